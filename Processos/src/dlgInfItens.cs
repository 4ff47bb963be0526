/*
 * A fixed dialog, built in code, shows a read-only grid of item rows with description, needed and
 * hired quantities under a heading naming the service. The caller decides whether the inclusion
 * button shows and can refresh the rows through AtualizaItens.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using blCnhSystem;

namespace Processos
{
    /// <summary>
    /// Lists the items of the service whose quantity in the process is below the service's minimum
    /// (needed versus hired); btnInclusaoItem lets the caller open the item inclusion.
    /// </summary>
    public class dlgInfItens : Form
    {
        internal DataGridView dgvItens;
        internal NorviTro.CRIARButton btnInclusaoItem;
        internal NorviTro.CRIARButton btnFechar;
        private NorviTro.CRIARLabel lblServico;

        /// <param name="lst">Items below the minimum.</param>
        /// <param name="MostraInclusao">Shows the button that opens the item inclusion.</param>
        /// <param name="Servico">Description of the process's service.</param>
        public dlgInfItens(List<LinhaGridItensNecessarios> lst, bool MostraInclusao, string Servico)
        {
            InitializeComponent();
            lblServico.Text = "Itens do serviço " + Servico + " com quantidade inferior ao mínimo:";
            btnInclusaoItem.Visible = MostraInclusao;
            AtualizaItens(lst);
        }

        public void AtualizaItens(List<LinhaGridItensNecessarios> lst)
        {
            // Clearing first makes the grid rebind even when the same list is passed again with
            // changed contents.
            dgvItens.DataSource = null;
            dgvItens.DataSource = lst;
        }

        /// <summary>
        /// With StartPosition Manual the dialog opens at its Location, which the caller sets.
        /// </summary>
        private void InitializeComponent()
        {
            dgvItens = new DataGridView();
            btnInclusaoItem = new NorviTro.CRIARButton();
            btnFechar = new NorviTro.CRIARButton();
            lblServico = new NorviTro.CRIARLabel();
            ((System.ComponentModel.ISupportInitialize)dgvItens).BeginInit();
            SuspendLayout();
            lblServico.Dock = DockStyle.Top;
            lblServico.Height = 24;
            lblServico.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            dgvItens.Location = new Point(8, 28);
            dgvItens.Size = new Size(464, 180);
            dgvItens.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvItens.AutoGenerateColumns = false;
            dgvItens.AllowUserToAddRows = dgvItens.AllowUserToDeleteRows = false;
            dgvItens.ReadOnly = true;
            dgvItens.RowHeadersVisible = false;
            dgvItens.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnDescricao", HeaderText = "Item", DataPropertyName = "Descricao", FillWeight = 200 });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnQtdNecessaria", HeaderText = "Necessário", DataPropertyName = "QtdNecessaria" });
            dgvItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnQtdAtual", HeaderText = "Contratado", DataPropertyName = "QtdAtual" });
            btnInclusaoItem.Text = "Incluir itens";
            btnInclusaoItem.Location = new Point(8, 216);
            btnInclusaoItem.Size = new Size(100, 23);
            btnInclusaoItem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnFechar.Text = "Fechar";
            btnFechar.Location = new Point(392, 216);
            btnFechar.Size = new Size(80, 23);
            btnFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnFechar.Click += delegate { Close(); };
            ClientSize = new Size(480, 247);
            Controls.Add(dgvItens);
            Controls.Add(btnInclusaoItem);
            Controls.Add(btnFechar);
            Controls.Add(lblServico);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Itens do serviço";
            ((System.ComponentModel.ISupportInitialize)dgvItens).EndInit();
            ResumeLayout(false);
        }
    }
}
