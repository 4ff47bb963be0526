namespace RelControleFrequencia
{
    partial class frmRelControleFrequencia
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelControleFrequencia));
            this.dgvConsultas = new System.Windows.Forms.DataGridView();
            this.clnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnHoraChegada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnHoraInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnDataSaida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnHoraSaida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCargaHoraria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDetran = new UtilCNHSystem.btIntegracao();
            this.popupMenu1 = new Elegant.Ui.PopupMenu(this.components);
            this.btnConsultaFrequencia = new Elegant.Ui.Button();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.lblAluno = new NorviTro.CRIARLabel();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.Image")));
            this.btnVisualizar.Location = new System.Drawing.Point(4, 296);
            this.btnVisualizar.TabIndex = 4;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(618, 296);
            this.btnFechar.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAluno);
            this.groupBox1.Controls.Add(this.ldrAluno);
            this.groupBox1.Controls.Add(this.btnDetran);
            this.groupBox1.Controls.Add(this.dgvConsultas);
            this.groupBox1.Size = new System.Drawing.Size(719, 327);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.dgvConsultas, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnDetran, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrAluno, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblAluno, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(730, 11);
            // 
            // dgvConsultas
            // 
            this.dgvConsultas.AllowUserToAddRows = false;
            this.dgvConsultas.AllowUserToDeleteRows = false;
            this.dgvConsultas.AllowUserToResizeRows = false;
            this.dgvConsultas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvConsultas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConsultas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConsultas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnData,
            this.clnTema,
            this.clnHoraChegada,
            this.clnHoraInicio,
            this.clnDataSaida,
            this.clnHoraSaida,
            this.clnCargaHoraria,
            this.clnSituacao});
            this.dgvConsultas.Location = new System.Drawing.Point(5, 58);
            this.dgvConsultas.Name = "dgvConsultas";
            this.dgvConsultas.ReadOnly = true;
            this.dgvConsultas.RowHeadersVisible = false;
            this.dgvConsultas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConsultas.Size = new System.Drawing.Size(707, 203);
            this.dgvConsultas.TabIndex = 3;
            // 
            // clnData
            // 
            this.clnData.DataPropertyName = "Data";
            this.clnData.HeaderText = "Data";
            this.clnData.Name = "clnData";
            this.clnData.ReadOnly = true;
            // 
            // clnTema
            // 
            this.clnTema.DataPropertyName = "Tema";
            this.clnTema.HeaderText = "Tema";
            this.clnTema.Name = "clnTema";
            this.clnTema.ReadOnly = true;
            // 
            // clnHoraChegada
            // 
            this.clnHoraChegada.DataPropertyName = "HoraChegada";
            this.clnHoraChegada.HeaderText = "Hora chegada";
            this.clnHoraChegada.Name = "clnHoraChegada";
            this.clnHoraChegada.ReadOnly = true;
            // 
            // clnHoraInicio
            // 
            this.clnHoraInicio.DataPropertyName = "HoraInicio";
            this.clnHoraInicio.HeaderText = "Hora início";
            this.clnHoraInicio.Name = "clnHoraInicio";
            this.clnHoraInicio.ReadOnly = true;
            // 
            // clnDataSaida
            // 
            this.clnDataSaida.DataPropertyName = "DataSaida";
            this.clnDataSaida.HeaderText = "Data saída";
            this.clnDataSaida.Name = "clnDataSaida";
            this.clnDataSaida.ReadOnly = true;
            // 
            // clnHoraSaida
            // 
            this.clnHoraSaida.DataPropertyName = "HoraSaida";
            this.clnHoraSaida.HeaderText = "Hora saída";
            this.clnHoraSaida.Name = "clnHoraSaida";
            this.clnHoraSaida.ReadOnly = true;
            // 
            // clnCargaHoraria
            // 
            this.clnCargaHoraria.DataPropertyName = "CargaHoraria";
            this.clnCargaHoraria.HeaderText = "Carga horária";
            this.clnCargaHoraria.Name = "clnCargaHoraria";
            this.clnCargaHoraria.ReadOnly = true;
            // 
            // clnSituacao
            // 
            this.clnSituacao.DataPropertyName = "Situacao";
            this.clnSituacao.HeaderText = "Situação";
            this.clnSituacao.Name = "clnSituacao";
            this.clnSituacao.ReadOnly = true;
            // 
            // btnDetran
            // 
            this.btnDetran.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetran.DescriptionText = null;
            this.btnDetran.Enabled = false;
            this.btnDetran.Id = "43a47e81-cd96-43db-9bf7-f12ca4b2ce6a";
            this.btnDetran.Location = new System.Drawing.Point(637, 29);
            this.btnDetran.Name = "btnDetran";
            this.btnDetran.Popup = this.popupMenu1;
            this.btnDetran.Size = new System.Drawing.Size(75, 23);
            this.btnDetran.TabIndex = 2;
            this.btnDetran.Text = "Detran";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnConsultaFrequencia});
            this.popupMenu1.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Bottom;
            this.popupMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // btnConsultaFrequencia
            // 
            this.btnConsultaFrequencia.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultaFrequencia.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultaFrequencia.Id = "604dd110-e76c-409c-b510-efb33b8a05ac";
            this.btnConsultaFrequencia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultaFrequencia.Location = new System.Drawing.Point(2, 2);
            this.btnConsultaFrequencia.Name = "btnConsultaFrequencia";
            this.btnConsultaFrequencia.Size = new System.Drawing.Size(171, 23);
            this.btnConsultaFrequencia.TabIndex = 2;
            this.btnConsultaFrequencia.Text = "Consultar Frequência";
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "";
            this.ldrAluno.Location = new System.Drawing.Point(5, 31);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = false;
            this.ldrAluno.Property = null;
            this.ldrAluno.Size = new System.Drawing.Size(383, 21);
            this.ldrAluno.TabIndex = 1;
            // 
            // lblAluno
            // 
            this.lblAluno.Id = null;
            this.lblAluno.Location = new System.Drawing.Point(5, 15);
            this.lblAluno.Name = "lblAluno";
            this.lblAluno.Size = new System.Drawing.Size(49, 13);
            this.lblAluno.TabIndex = 0;
            this.lblAluno.Text = "Aluno";
            this.lblAluno.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAluno.UseVisualThemeForBackground = false;
            // 
            // frmRelControleFrequencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(728, 338);
            this.Name = "frmRelControleFrequencia";
            this.Text = "Relatório de consulta de frequência";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView dgvConsultas;
        private NorviTro.CRIARLabel lblAluno;
        internal UtilCNHSystem.btIntegracao btnDetran;
        private Elegant.Ui.PopupMenu popupMenu1;
        internal Elegant.Ui.Button btnConsultaFrequencia;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;
        internal System.ComponentModel.BackgroundWorker bgWork;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnData;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnTema;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnHoraChegada;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnHoraInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnDataSaida;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnHoraSaida;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnCargaHoraria;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnSituacao;
    }
}
