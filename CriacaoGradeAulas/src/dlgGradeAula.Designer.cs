namespace CriacaoGradeAulas
{
    partial class dlgGradeAula
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgGradeAula));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnMarcarAulas = new NorviTro.CRIARButton();
            this.btnCancelarAulas = new NorviTro.CRIARButton();
            this.dtgAulasSugeridas = new System.Windows.Forms.DataGridView();
            this.clnChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnSala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnFrequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGerarNovamente = new NorviTro.CRIARButton();
            this.btnExcluirSelecionadas = new NorviTro.CRIARButton();
            this.grpAulas = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMediPorDia = new System.Windows.Forms.Label();
            this.lblvMediaPorDia = new System.Windows.Forms.Label();
            this.lblEspaco = new System.Windows.Forms.Label();
            this.lblTotalAulas = new System.Windows.Forms.Label();
            this.lblVTotalAulas = new System.Windows.Forms.Label();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAulasSugeridas)).BeginInit();
            this.grpAulas.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpAulas);
            this.groupBox1.Controls.Add(this.btnCancelarAulas);
            this.groupBox1.Controls.Add(this.btnMarcarAulas);
            this.groupBox1.Size = new System.Drawing.Size(876, 316);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(844, 4);
            // 
            // btnMarcarAulas
            // 
            this.btnMarcarAulas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMarcarAulas.BackColor = System.Drawing.Color.Transparent;
            this.btnMarcarAulas.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMarcarAulas.Id = "c070e62e-9f82-426f-9dc6-387b930aea6f";
            this.btnMarcarAulas.Image = null;
            this.btnMarcarAulas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMarcarAulas.Location = new System.Drawing.Point(8, 283);
            this.btnMarcarAulas.Name = "btnMarcarAulas";
            this.btnMarcarAulas.OPEN = false;
            this.btnMarcarAulas.ScreenTipCaption = "";
            this.btnMarcarAulas.ScreenTipText = "";
            this.btnMarcarAulas.Size = new System.Drawing.Size(75, 23);
            this.btnMarcarAulas.TabIndex = 0;
            this.btnMarcarAulas.TextBtn = "Marcar aulas";
            this.btnMarcarAulas.Click += new System.EventHandler(this.btnMarcarAulas_Click);
            // 
            // btnCancelarAulas
            // 
            this.btnCancelarAulas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelarAulas.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelarAulas.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelarAulas.Id = "d9bc1016-e214-4a38-89a4-fbfef4d60760";
            this.btnCancelarAulas.Image = null;
            this.btnCancelarAulas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarAulas.Location = new System.Drawing.Point(782, 283);
            this.btnCancelarAulas.Name = "btnCancelarAulas";
            this.btnCancelarAulas.OPEN = false;
            this.btnCancelarAulas.ScreenTipCaption = "";
            this.btnCancelarAulas.ScreenTipText = "";
            this.btnCancelarAulas.Size = new System.Drawing.Size(89, 23);
            this.btnCancelarAulas.TabIndex = 1;
            this.btnCancelarAulas.TextBtn = "Cancelar aulas";
            this.btnCancelarAulas.Click += new System.EventHandler(this.btnCancelarAulas_Click);
            // 
            // dtgAulasSugeridas
            // 
            this.dtgAulasSugeridas.AllowUserToAddRows = false;
            this.dtgAulasSugeridas.AllowUserToDeleteRows = false;
            this.dtgAulasSugeridas.AllowUserToResizeColumns = false;
            this.dtgAulasSugeridas.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtgAulasSugeridas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgAulasSugeridas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgAulasSugeridas.ColumnHeadersHeight = 20;
            this.dtgAulasSugeridas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgAulasSugeridas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnChk,
            this.clnData,
            this.clnSala,
            this.clnFrequencia,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dtgAulasSugeridas.Location = new System.Drawing.Point(6, 19);
            this.dtgAulasSugeridas.Name = "dtgAulasSugeridas";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgAulasSugeridas.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgAulasSugeridas.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgAulasSugeridas.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgAulasSugeridas.RowTemplate.Height = 20;
            this.dtgAulasSugeridas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtgAulasSugeridas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAulasSugeridas.Size = new System.Drawing.Size(812, 195);
            this.dtgAulasSugeridas.TabIndex = 10;
            this.dtgAulasSugeridas.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgAulasSugeridas_ColumnHeaderMouseClick);
            // 
            // clnChk
            // 
            this.clnChk.DataPropertyName = "Selecionado";
            this.clnChk.HeaderText = "";
            this.clnChk.MinimumWidth = 20;
            this.clnChk.Name = "clnChk";
            this.clnChk.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnChk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clnData
            // 
            this.clnData.DataPropertyName = "Data";
            this.clnData.HeaderText = "Data";
            this.clnData.MinimumWidth = 80;
            this.clnData.Name = "clnData";
            this.clnData.ReadOnly = true;
            // 
            // clnSala
            // 
            this.clnSala.DataPropertyName = "SalaVeiculo";
            this.clnSala.HeaderText = "Sala/Veículo";
            this.clnSala.MinimumWidth = 220;
            this.clnSala.Name = "clnSala";
            this.clnSala.ReadOnly = true;
            // 
            // clnFrequencia
            // 
            this.clnFrequencia.DataPropertyName = "HoraInicio";
            this.clnFrequencia.HeaderText = "Hora início";
            this.clnFrequencia.MinimumWidth = 150;
            this.clnFrequencia.Name = "clnFrequencia";
            this.clnFrequencia.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "HoraFim";
            this.dataGridViewTextBoxColumn1.FillWeight = 262.7024F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Hora final";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DesDiciplinaCarro";
            this.dataGridViewTextBoxColumn2.FillWeight = 29.6839F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Disciplinas";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 200;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // btnGerarNovamente
            // 
            this.btnGerarNovamente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGerarNovamente.BackColor = System.Drawing.Color.Transparent;
            this.btnGerarNovamente.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGerarNovamente.Id = "1e946394-b146-4385-bbff-060898cc4dcd";
            this.btnGerarNovamente.Image = null;
            this.btnGerarNovamente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarNovamente.Location = new System.Drawing.Point(6, 221);
            this.btnGerarNovamente.Name = "btnGerarNovamente";
            this.btnGerarNovamente.OPEN = false;
            this.btnGerarNovamente.ScreenTipCaption = "";
            this.btnGerarNovamente.ScreenTipText = "";
            this.btnGerarNovamente.Size = new System.Drawing.Size(187, 23);
            this.btnGerarNovamente.TabIndex = 11;
            this.btnGerarNovamente.TextBtn = "Gerar novamente aulas selecionadas";
            this.btnGerarNovamente.Click += new System.EventHandler(this.btnGerarNovamente_Click);
            // 
            // btnExcluirSelecionadas
            // 
            this.btnExcluirSelecionadas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExcluirSelecionadas.BackColor = System.Drawing.Color.Transparent;
            this.btnExcluirSelecionadas.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExcluirSelecionadas.Id = "d39c389d-a07d-4778-a29a-6ef127884c83";
            this.btnExcluirSelecionadas.Image = null;
            this.btnExcluirSelecionadas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluirSelecionadas.Location = new System.Drawing.Point(202, 221);
            this.btnExcluirSelecionadas.Name = "btnExcluirSelecionadas";
            this.btnExcluirSelecionadas.OPEN = false;
            this.btnExcluirSelecionadas.ScreenTipCaption = "";
            this.btnExcluirSelecionadas.ScreenTipText = "";
            this.btnExcluirSelecionadas.Size = new System.Drawing.Size(139, 23);
            this.btnExcluirSelecionadas.TabIndex = 12;
            this.btnExcluirSelecionadas.TextBtn = "Excluir aulas selecionadas";
            this.btnExcluirSelecionadas.Click += new System.EventHandler(this.button1_Click);
            // 
            // grpAulas
            // 
            this.grpAulas.Controls.Add(this.panel1);
            this.grpAulas.Controls.Add(this.dtgAulasSugeridas);
            this.grpAulas.Controls.Add(this.btnExcluirSelecionadas);
            this.grpAulas.Controls.Add(this.btnGerarNovamente);
            this.grpAulas.ForeColor = System.Drawing.Color.Black;
            this.grpAulas.Location = new System.Drawing.Point(8, 18);
            this.grpAulas.Name = "grpAulas";
            this.grpAulas.Size = new System.Drawing.Size(826, 247);
            this.grpAulas.TabIndex = 13;
            this.grpAulas.TabStop = false;
            this.grpAulas.Text = "Grade de aulas";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMediPorDia);
            this.panel1.Controls.Add(this.lblvMediaPorDia);
            this.panel1.Controls.Add(this.lblEspaco);
            this.panel1.Controls.Add(this.lblTotalAulas);
            this.panel1.Controls.Add(this.lblVTotalAulas);
            this.panel1.Location = new System.Drawing.Point(361, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 21);
            this.panel1.TabIndex = 13;
            // 
            // lblMediPorDia
            // 
            this.lblMediPorDia.AutoSize = true;
            this.lblMediPorDia.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMediPorDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMediPorDia.ForeColor = System.Drawing.Color.Gray;
            this.lblMediPorDia.Location = new System.Drawing.Point(153, 0);
            this.lblMediPorDia.Name = "lblMediPorDia";
            this.lblMediPorDia.Size = new System.Drawing.Size(152, 17);
            this.lblMediPorDia.TabIndex = 4;
            this.lblMediPorDia.Text = "Média de aulas por dia";
            // 
            // lblvMediaPorDia
            // 
            this.lblvMediaPorDia.AutoSize = true;
            this.lblvMediaPorDia.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblvMediaPorDia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblvMediaPorDia.ForeColor = System.Drawing.Color.Gray;
            this.lblvMediaPorDia.Location = new System.Drawing.Point(305, 0);
            this.lblvMediaPorDia.Name = "lblvMediaPorDia";
            this.lblvMediaPorDia.Size = new System.Drawing.Size(17, 17);
            this.lblvMediaPorDia.TabIndex = 3;
            this.lblvMediaPorDia.Text = "0";
            // 
            // lblEspaco
            // 
            this.lblEspaco.AutoSize = true;
            this.lblEspaco.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEspaco.Location = new System.Drawing.Point(322, 0);
            this.lblEspaco.Name = "lblEspaco";
            this.lblEspaco.Size = new System.Drawing.Size(16, 13);
            this.lblEspaco.TabIndex = 2;
            this.lblEspaco.Text = "   ";
            // 
            // lblTotalAulas
            // 
            this.lblTotalAulas.AutoSize = true;
            this.lblTotalAulas.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalAulas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAulas.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalAulas.Location = new System.Drawing.Point(338, 0);
            this.lblTotalAulas.Name = "lblTotalAulas";
            this.lblTotalAulas.Size = new System.Drawing.Size(102, 17);
            this.lblTotalAulas.TabIndex = 1;
            this.lblTotalAulas.Text = "Total de aulas:";
            // 
            // lblVTotalAulas
            // 
            this.lblVTotalAulas.AutoSize = true;
            this.lblVTotalAulas.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblVTotalAulas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVTotalAulas.ForeColor = System.Drawing.Color.Gray;
            this.lblVTotalAulas.Location = new System.Drawing.Point(440, 0);
            this.lblVTotalAulas.Name = "lblVTotalAulas";
            this.lblVTotalAulas.Size = new System.Drawing.Size(17, 17);
            this.lblVTotalAulas.TabIndex = 0;
            this.lblVTotalAulas.Text = "0";
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // dlgGradeAula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(885, 327);
            this.MinimizeBox = false;
            this.Name = "dlgGradeAula";
            this.Text = "Grade de aulas";
            this.Load += new System.EventHandler(this.dlgGradeAula_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAulasSugeridas)).EndInit();
            this.grpAulas.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.CRIARButton btnCancelarAulas;
        private NorviTro.CRIARButton btnMarcarAulas;
        private NorviTro.CRIARButton btnExcluirSelecionadas;
        private NorviTro.CRIARButton btnGerarNovamente;
        internal System.Windows.Forms.DataGridView dtgAulasSugeridas;
        private System.Windows.Forms.GroupBox grpAulas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMediPorDia;
        private System.Windows.Forms.Label lblvMediaPorDia;
        private System.Windows.Forms.Label lblEspaco;
        private System.Windows.Forms.Label lblTotalAulas;
        private System.Windows.Forms.Label lblVTotalAulas;
        private System.ComponentModel.BackgroundWorker bgWork;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clnChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnData;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnSala;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnFrequencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
