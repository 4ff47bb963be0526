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
    /// Alunos de uma aula do mapa (ItemMapaAula, MapaAulasNovo): marca quem sai da aula ("Remover") e quem
    /// faltou ("Faltou"). Ao concluir, AlunosRemove / AlunosRemoveByIdCliente trazem os removidos e
    /// Alunos os que ficam, com a falta marcada; cancelando nada muda.
    /// </summary>
    public class frmRemoveAlunoMapasAulas : dlgBase
    {
        private readonly List<AlunoParaMapaAula> _alunos;
        internal DataGridView dgvAlunos;

        public frmRemoveAlunoMapasAulas(List<AlunoParaMapaAula> alunos)
        {
            _alunos = alunos;
            ClientSize = new Size(370, 222);
            dgvAlunos = GradeAlunos.Cria(new Point(12, 32), new Size(346, 150), "Remover", "Faltou");
            foreach (AlunoParaMapaAula aluno in alunos)
                dgvAlunos.Rows.Add(aluno.Nome, false, aluno.Faltou);
            Controls.Add(dgvAlunos);
            Text = "Alunos da aula";
            lblAcao.Text = "Remover aluno / marcar falta";
            btnConcluido.Location = new Point(9, 190);
            btnCancelar.Location = new Point(275, 190);
            btnConcluido.Click += btnConcluido_Click;
        }

        public List<AlunoParaMapaAula> AlunosRemove { get; private set; }

        public List<int> AlunosRemoveByIdCliente { get; private set; }

        public List<AlunoParaMapaAula> Alunos { get; private set; }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            // Commits a check box still being edited before the marks are read.
            dgvAlunos.EndEdit();
            AlunosRemove = new List<AlunoParaMapaAula>();
            Alunos = new List<AlunoParaMapaAula>();
            for (int i = 0; i < _alunos.Count; i++)
            {
                if (GradeAlunos.Marcado(dgvAlunos.Rows[i], 1))
                    AlunosRemove.Add(_alunos[i]);
                else
                {
                    // This writes to the caller's own objects, because the list was taken by
                    // reference. Removed students keep their previous Faltou. On cancel nothing is
                    // written.
                    _alunos[i].Faltou = GradeAlunos.Marcado(dgvAlunos.Rows[i], 2);
                    Alunos.Add(_alunos[i]);
                }
            }
            // The ids are in the same order as AlunosRemove.
            AlunosRemoveByIdCliente = AlunosRemove.Select(a => a.IDClientes).ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
