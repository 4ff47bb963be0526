/*
 * A dialog that lists a client's open processes, highest process number first, and hands back the
 * primary key of the row the user picks. On Load the list is fetched, sorted and bound to the
 * grid. Each selection change enables or disables the Concluído button. Its click reads the key of
 * the list entry at the selected row's index into ReturnIdProcesso and sets DialogResult to OK.
 */
namespace UtilCNHSystem
{
    using BaseForm;
    using blCnhSystem;
    using NorviTro;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class dlgProcessosAlunos : frmBaseSemRibbon
    {
        private CRIARButton btnConcluido;
        private DataGridViewTextBoxColumn clnNome;
        private DataGridViewTextBoxColumn clnNumero_processo;
        private DataGridViewTextBoxColumn clnServico;
        private DataGridViewTextBoxColumn clnSituacao;
        private DataGridViewTextBoxColumn clnTpProcesso;
        private IContainer components;
        private DataGridView dtgProcessos;
        private int IdClientes;
        /// <summary>
        /// The grid is bound to this list, so grid row indexes are used directly as indexes into
        /// it.
        /// </summary>
        private List<Processo> lstProcessos;

        public int ReturnIdProcesso { get; set; }

        public dlgProcessosAlunos(int IdClientes)
        {
            this.InitializeComponent();
            this.IdClientes = IdClientes;
            this.dtgProcessos.AutoGenerateColumns = false;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            if (this.dtgProcessos.SelectedRows.Count > 0)
            {
                // The row index equals the list index because rows can't be added or sorted in the
                // grid.
                this.ReturnIdProcesso = this.lstProcessos[this.dtgProcessos.SelectedRows[0].Index].GetPK();
                base.DialogResult = DialogResult.OK;
            }
        }

        private void dlgProcessosAlunos_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 is marked handled, and ControlBox is turned off as well.
            if (e.Alt && (e.KeyCode == Keys.F4))
            {
                e.Handled = true;
            }
        }

        private void dlgProcessosAlunos_Load(object sender, EventArgs e)
        {
            // The sort compares NumeroProcesso as strings, so in descending order "9" comes before
            // "10".
            this.lstProcessos = Enumerable.ToList<Processo>(Enumerable.OrderByDescending<Processo, string>(new ProcessoControl().GetProcessosAbertosByClienteList(this.IdClientes), ((p) => p.NumeroProcesso)));
            this.dtgProcessos.DataSource = this.lstProcessos;
        }

        private void dtgProcessos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dtgProcessos_SelectionChanged(object sender, EventArgs e)
        {
            // The button starts disabled and stays enabled only while a row is selected.
            this.btnConcluido.Enabled = this.dtgProcessos.SelectedRows.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows can't be added, deleted or sorted, and only one row can be selected, which keeps
        /// row indexes aligned with lstProcessos.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(dlgProcessosAlunos));
            this.btnConcluido = new CRIARButton();
            this.dtgProcessos = new DataGridView();
            this.clnNumero_processo = new DataGridViewTextBoxColumn();
            this.clnNome = new DataGridViewTextBoxColumn();
            this.clnServico = new DataGridViewTextBoxColumn();
            this.clnTpProcesso = new DataGridViewTextBoxColumn();
            this.clnSituacao = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.dtgProcessos).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.dtgProcessos);
            this.groupBox1.Controls.Add(this.btnConcluido);
            this.groupBox1.Size = new System.Drawing.Size(0x291, 0xf7);
            this.btnAjuda.Image = (Image) resources.GetObject("btnAjuda.Image");
            this.btnAjuda.Location = new System.Drawing.Point(0x27f, -5);
            this.btnConcluido.BackColor = System.Drawing.Color.Transparent;
            this.btnConcluido.DialogResult = DialogResult.None;
            this.btnConcluido.Enabled = false;
            this.btnConcluido.Id = "9d2b91ed-d8b1-470c-9331-fb3b36674bea";
            this.btnConcluido.Image = null;
            this.btnConcluido.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConcluido.Location = new System.Drawing.Point(14, 0xe1);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.OPEN = false;
            this.btnConcluido.ScreenTipCaption = "";
            this.btnConcluido.ScreenTipText = "";
            this.btnConcluido.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnConcluido.TabIndex = 0;
            this.btnConcluido.TextBtn = "Concluído";
            this.btnConcluido.Click += new EventHandler(this.btnConcluido_Click);
            this.dtgProcessos.AllowUserToAddRows = false;
            this.dtgProcessos.AllowUserToDeleteRows = false;
            this.dtgProcessos.AllowUserToResizeRows = false;
            this.dtgProcessos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgProcessos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgProcessos.Columns.AddRange(new DataGridViewColumn[] { this.clnNumero_processo, this.clnNome, this.clnServico, this.clnTpProcesso, this.clnSituacao });
            this.dtgProcessos.Location = new System.Drawing.Point(14, 0x13);
            this.dtgProcessos.MultiSelect = false;
            this.dtgProcessos.Name = "dtgProcessos";
            this.dtgProcessos.ReadOnly = true;
            this.dtgProcessos.RowHeadersVisible = false;
            this.dtgProcessos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgProcessos.Size = new System.Drawing.Size(0x273, 0xcb);
            this.dtgProcessos.TabIndex = 2;
            this.dtgProcessos.CellContentClick += new DataGridViewCellEventHandler(this.dtgProcessos_CellContentClick);
            this.dtgProcessos.SelectionChanged += new EventHandler(this.dtgProcessos_SelectionChanged);
            this.clnNumero_processo.DataPropertyName = "NumeroProcesso";
            this.clnNumero_processo.HeaderText = "Número processo";
            this.clnNumero_processo.Name = "clnNumero_processo";
            this.clnNumero_processo.ReadOnly = true;
            this.clnNumero_processo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clnNome.DataPropertyName = "NomeCliente";
            this.clnNome.HeaderText = "Nome";
            this.clnNome.Name = "clnNome";
            this.clnNome.ReadOnly = true;
            this.clnNome.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clnServico.DataPropertyName = "servico";
            this.clnServico.HeaderText = "Serviço";
            this.clnServico.Name = "clnServico";
            this.clnServico.ReadOnly = true;
            this.clnServico.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clnTpProcesso.DataPropertyName = "DescTpProc";
            this.clnTpProcesso.HeaderText = "Tipo processo";
            this.clnTpProcesso.Name = "clnTpProcesso";
            this.clnTpProcesso.ReadOnly = true;
            this.clnTpProcesso.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clnSituacao.DataPropertyName = "DescSitProcEnum";
            this.clnSituacao.HeaderText = "Situação";
            this.clnSituacao.Name = "clnSituacao";
            this.clnSituacao.ReadOnly = true;
            this.clnSituacao.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.BackColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.ClientSize = new System.Drawing.Size(0x294, 0x102);
            base.ControlBox = false;
            base.Name = "dlgProcessosAlunos";
            this.Text = "Selecione o processo para marcação";
            base.Load += new EventHandler(this.dlgProcessosAlunos_Load);
            base.KeyDown += new KeyEventHandler(this.dlgProcessosAlunos_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize) this.dtgProcessos).EndInit();
            base.ResumeLayout(false);
        }
    }
}
