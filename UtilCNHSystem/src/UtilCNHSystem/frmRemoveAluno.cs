using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using blCnhSystem;

namespace UtilCNHSystem
{
    /// <summary>
    /// Escolha dos alunos a remover de um exame (ItemExamesMarcacao): lista os alunos com uma
    /// marca "Remover"; ao concluir, alunosRemove traz os marcados (null quando cancelado).
    /// </summary>
    public class frmRemoveAluno : dlgBase
    {
        private readonly List<Clientes> _alunos;
        internal DataGridView dgvAlunos;

        public frmRemoveAluno(List<Clientes> alunos)
        {
            _alunos = alunos;
            ClientSize = new Size(370, 222);
            dgvAlunos = GradeAlunos.Cria(new Point(12, 32), new Size(346, 150), "Remover");
            // Row i stands for alunos[i]; btnConcluido_Click maps the marks back to students by
            // that index alone.
            foreach (Clientes aluno in alunos)
                dgvAlunos.Rows.Add(aluno.Nome, false);
            Controls.Add(dgvAlunos);
            Text = "Remover aluno";
            lblAcao.Text = "Remover aluno(s) do exame";
            btnConcluido.Location = new Point(9, 190);
            btnCancelar.Location = new Point(275, 190);
            btnConcluido.Click += btnConcluido_Click;
        }

        public List<Clientes> alunosRemove { get; private set; }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            // Commits a check box still in edit, so the last click is in the cell's Value before
            // the rows are read.
            dgvAlunos.EndEdit();
            // Column 1 is the "Remover" mark, since column 0 holds the name.
            alunosRemove = _alunos.Where((a, i) => GradeAlunos.Marcado(dgvAlunos.Rows[i], 1)).ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>The students' grid of the lesson dialogs: the name and one or more check columns.</summary>
    internal static class GradeAlunos
    {
        public static DataGridView Cria(Point local, Size tamanho, params string[] marcas)
        {
            DataGridView dgv = new DataGridView
            {
                Name = "dgvAlunos",
                Location = local,
                Size = tamanho,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnNome", HeaderText = "Aluno", ReadOnly = true, FillWeight = 300 });
            // The check columns follow the name in the order of marcas, from index 1. With
            // FillWeight 300 to 80, one mark leaves the name about 79% of the width (300/380), and
            // two leave about 65% (300/460).
            foreach (string marca in marcas)
                dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = "cln" + marca, HeaderText = marca, FillWeight = 80 });
            return dgv;
        }

        public static bool Marcado(DataGridViewRow linha, int coluna)
        {
            // A cell whose value is not a bool, such as one never set, counts as unmarked.
            return linha.Cells[coluna].Value is bool && (bool)linha.Cells[coluna].Value;
        }
    }
}
