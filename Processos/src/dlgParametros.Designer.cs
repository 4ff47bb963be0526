namespace Processos {
    partial class dlgParametros {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgParametros));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDeletaItem = new System.Windows.Forms.Button();
            this.btnNovoItem = new System.Windows.Forms.Button();
            this.txtHorariotermino = new NorviTro.CRIARMaskEdit();
            this.txtHorarioInicio = new NorviTro.CRIARMaskEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDataTermino = new NorviTro.CRIARMaskEdit();
            this.dtDataInicio = new NorviTro.CRIARMaskEdit();
            this.lblDataTermino = new System.Windows.Forms.Label();
            this.dgvHorarios = new System.Windows.Forms.DataGridView();
            this.clmDataInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDataTermino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHoraInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHoraTermino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDataInicio = new System.Windows.Forms.Label();
            this.pnlTopo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorarios)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 245);
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(321, 245);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(416, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeletaItem);
            this.groupBox1.Controls.Add(this.btnNovoItem);
            this.groupBox1.Controls.Add(this.txtHorariotermino);
            this.groupBox1.Controls.Add(this.txtHorarioInicio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtDataTermino);
            this.groupBox1.Controls.Add(this.dtDataInicio);
            this.groupBox1.Controls.Add(this.lblDataTermino);
            this.groupBox1.Controls.Add(this.dgvHorarios);
            this.groupBox1.Controls.Add(this.lblDataInicio);
            this.groupBox1.Location = new System.Drawing.Point(10, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 194);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuração de horários noturno";
            // 
            // btnDeletaItem
            // 
            this.btnDeletaItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeletaItem.BackgroundImage")));
            this.btnDeletaItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeletaItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeletaItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeletaItem.FlatAppearance.BorderSize = 0;
            this.btnDeletaItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeletaItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeletaItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletaItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeletaItem.Location = new System.Drawing.Point(372, 85);
            this.btnDeletaItem.Name = "btnDeletaItem";
            this.btnDeletaItem.Size = new System.Drawing.Size(16, 16);
            this.btnDeletaItem.TabIndex = 13;
            this.btnDeletaItem.UseVisualStyleBackColor = true;
            this.btnDeletaItem.Click += new System.EventHandler(this.btnDeletaItem_Click);
            // 
            // btnNovoItem
            // 
            this.btnNovoItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNovoItem.BackgroundImage")));
            this.btnNovoItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNovoItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovoItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNovoItem.FlatAppearance.BorderSize = 0;
            this.btnNovoItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNovoItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNovoItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovoItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNovoItem.Location = new System.Drawing.Point(372, 63);
            this.btnNovoItem.Name = "btnNovoItem";
            this.btnNovoItem.Size = new System.Drawing.Size(16, 16);
            this.btnNovoItem.TabIndex = 12;
            this.btnNovoItem.UseVisualStyleBackColor = true;
            this.btnNovoItem.Click += new System.EventHandler(this.btnNovoItem_Click);
            // 
            // txtHorariotermino
            // 
            this.txtHorariotermino.AllowPromptAsInput = true;
            this.txtHorariotermino.BackColor = System.Drawing.Color.Transparent;
            this.txtHorariotermino.Calendario = false;
            this.txtHorariotermino.CorDaBorda = System.Drawing.Color.Black;
            this.txtHorariotermino.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtHorariotermino.HidePromptOnLeave = false;
            this.txtHorariotermino.Id = null;
            this.txtHorariotermino.IsPassword = false;
            this.txtHorariotermino.Location = new System.Drawing.Point(310, 36);
            this.txtHorariotermino.Mascara = "99:99";
            this.txtHorariotermino.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.txtHorariotermino.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.txtHorariotermino.Name = "txtHorariotermino";
            this.txtHorariotermino.Obrigatorio = true;
            this.txtHorariotermino.PermiteEspacos = true;
            this.txtHorariotermino.PromptChar = '_';
            this.txtHorariotermino.Property = null;
            this.txtHorariotermino.Size = new System.Drawing.Size(56, 22);
            this.txtHorariotermino.SoNumeros = false;
            this.txtHorariotermino.TabIndex = 9;
            this.txtHorariotermino.TamanhoPadrao = true;
            this.txtHorariotermino.UsePassowrd = false;
            this.txtHorariotermino.Leave += new System.EventHandler(this.txtHorariotermino_Leave);
            // 
            // txtHorarioInicio
            // 
            this.txtHorarioInicio.AllowPromptAsInput = true;
            this.txtHorarioInicio.BackColor = System.Drawing.Color.Transparent;
            this.txtHorarioInicio.Calendario = false;
            this.txtHorarioInicio.CorDaBorda = System.Drawing.Color.Black;
            this.txtHorarioInicio.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtHorarioInicio.HidePromptOnLeave = false;
            this.txtHorarioInicio.Id = null;
            this.txtHorarioInicio.IsPassword = false;
            this.txtHorarioInicio.Location = new System.Drawing.Point(244, 36);
            this.txtHorarioInicio.Mascara = "99:99";
            this.txtHorarioInicio.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.txtHorarioInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.txtHorarioInicio.Name = "txtHorarioInicio";
            this.txtHorarioInicio.Obrigatorio = true;
            this.txtHorarioInicio.PermiteEspacos = true;
            this.txtHorarioInicio.PromptChar = '_';
            this.txtHorarioInicio.Property = null;
            this.txtHorarioInicio.Size = new System.Drawing.Size(56, 22);
            this.txtHorarioInicio.SoNumeros = false;
            this.txtHorarioInicio.TabIndex = 8;
            this.txtHorarioInicio.TamanhoPadrao = true;
            this.txtHorarioInicio.UsePassowrd = false;
            this.txtHorarioInicio.Leave += new System.EventHandler(this.txtHorarioInicio_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(307, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Hora término";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Hora início";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtDataTermino
            // 
            this.dtDataTermino.AllowPromptAsInput = true;
            this.dtDataTermino.BackColor = System.Drawing.Color.Transparent;
            this.dtDataTermino.Calendario = true;
            this.dtDataTermino.CorDaBorda = System.Drawing.Color.Black;
            this.dtDataTermino.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtDataTermino.HidePromptOnLeave = false;
            this.dtDataTermino.Id = null;
            this.dtDataTermino.IsPassword = false;
            this.dtDataTermino.Location = new System.Drawing.Point(110, 36);
            this.dtDataTermino.Mascara = "99/99/9999";
            this.dtDataTermino.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtDataTermino.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtDataTermino.Name = "dtDataTermino";
            this.dtDataTermino.Obrigatorio = true;
            this.dtDataTermino.PermiteEspacos = true;
            this.dtDataTermino.PromptChar = '_';
            this.dtDataTermino.Property = null;
            this.dtDataTermino.Size = new System.Drawing.Size(95, 22);
            this.dtDataTermino.SoNumeros = false;
            this.dtDataTermino.TabIndex = 5;
            this.dtDataTermino.TamanhoPadrao = true;
            this.dtDataTermino.UsePassowrd = false;
            this.dtDataTermino.Leave += new System.EventHandler(this.dtDataTermino_Leave);
            // 
            // dtDataInicio
            // 
            this.dtDataInicio.AllowPromptAsInput = true;
            this.dtDataInicio.BackColor = System.Drawing.Color.Transparent;
            this.dtDataInicio.Calendario = true;
            this.dtDataInicio.CorDaBorda = System.Drawing.Color.Black;
            this.dtDataInicio.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtDataInicio.HidePromptOnLeave = false;
            this.dtDataInicio.Id = null;
            this.dtDataInicio.IsPassword = false;
            this.dtDataInicio.Location = new System.Drawing.Point(9, 36);
            this.dtDataInicio.Mascara = "99/99/9999";
            this.dtDataInicio.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtDataInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtDataInicio.Name = "dtDataInicio";
            this.dtDataInicio.Obrigatorio = true;
            this.dtDataInicio.PermiteEspacos = true;
            this.dtDataInicio.PromptChar = '_';
            this.dtDataInicio.Property = null;
            this.dtDataInicio.Size = new System.Drawing.Size(95, 22);
            this.dtDataInicio.SoNumeros = false;
            this.dtDataInicio.TabIndex = 3;
            this.dtDataInicio.TamanhoPadrao = true;
            this.dtDataInicio.UsePassowrd = false;
            this.dtDataInicio.Leave += new System.EventHandler(this.dtDataInicio_Leave);
            // 
            // lblDataTermino
            // 
            this.lblDataTermino.AutoSize = true;
            this.lblDataTermino.Location = new System.Drawing.Point(107, 20);
            this.lblDataTermino.Name = "lblDataTermino";
            this.lblDataTermino.Size = new System.Drawing.Size(67, 13);
            this.lblDataTermino.TabIndex = 2;
            this.lblDataTermino.Text = "Data término";
            // 
            // dgvHorarios
            // 
            this.dgvHorarios.AllowUserToAddRows = false;
            this.dgvHorarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHorarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDataInicio,
            this.clmDataTermino,
            this.clmHoraInicio,
            this.clmHoraTermino});
            this.dgvHorarios.Location = new System.Drawing.Point(6, 63);
            this.dgvHorarios.Name = "dgvHorarios";
            this.dgvHorarios.RowHeadersVisible = false;
            this.dgvHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHorarios.Size = new System.Drawing.Size(360, 125);
            this.dgvHorarios.TabIndex = 1;
            // 
            // clmDataInicio
            // 
            this.clmDataInicio.DataPropertyName = "SomenteDataInicio";
            this.clmDataInicio.FillWeight = 70F;
            this.clmDataInicio.HeaderText = "Data início";
            this.clmDataInicio.Name = "clmDataInicio";
            this.clmDataInicio.ReadOnly = true;
            this.clmDataInicio.Width = 85;
            // 
            // clmDataTermino
            // 
            this.clmDataTermino.DataPropertyName = "SomenteDataTermino";
            this.clmDataTermino.HeaderText = "Data término";
            this.clmDataTermino.Name = "clmDataTermino";
            this.clmDataTermino.ReadOnly = true;
            this.clmDataTermino.Width = 90;
            // 
            // clmHoraInicio
            // 
            this.clmHoraInicio.DataPropertyName = "SomenteHoraInicio";
            this.clmHoraInicio.HeaderText = "Hora início";
            this.clmHoraInicio.Name = "clmHoraInicio";
            this.clmHoraInicio.ReadOnly = true;
            this.clmHoraInicio.Width = 85;
            // 
            // clmHoraTermino
            // 
            this.clmHoraTermino.DataPropertyName = "SomenteHoraTermino";
            this.clmHoraTermino.HeaderText = "Hora término";
            this.clmHoraTermino.Name = "clmHoraTermino";
            this.clmHoraTermino.ReadOnly = true;
            this.clmHoraTermino.Width = 90;
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.AutoSize = true;
            this.lblDataInicio.Location = new System.Drawing.Point(6, 20);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(59, 13);
            this.lblDataInicio.TabIndex = 0;
            this.lblDataInicio.Text = "Data início";
            // 
            // dlgParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 277);
            this.Controls.Add(this.groupBox1);
            this.Name = "dlgParametros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parâmetros ";
            this.Load += new System.EventHandler(this.dlgParametros_Load);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlTopo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorarios)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private NorviTro.CRIARMaskEdit txtHorariotermino;
        private NorviTro.CRIARMaskEdit txtHorarioInicio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private NorviTro.CRIARMaskEdit dtDataTermino;
        private NorviTro.CRIARMaskEdit dtDataInicio;
        private System.Windows.Forms.Label lblDataTermino;
        private System.Windows.Forms.DataGridView dgvHorarios;
        private System.Windows.Forms.Label lblDataInicio;
        internal System.Windows.Forms.Button btnDeletaItem;
        internal System.Windows.Forms.Button btnNovoItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDataInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDataTermino;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHoraInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHoraTermino;
    }
}
