namespace MapaAulasNovo
{
    partial class dlgFiltrosAlunoTeorico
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
            this.lblHeader = new NorviTro.CRIARLabel();
            this.chkSomenteClientesComContrato = new System.Windows.Forms.CheckBox();
            this.chkClienteProcessoAtivo = new System.Windows.Forms.CheckBox();
            this.mskDataInicioProcesso = new NorviTro.CRIARMaskEdit();
            this.lblDtInicio = new NorviTro.CRIARLabel();
            this.lblSubTitlhe = new NorviTro.CRIARLabel();
            this.chkClientesCargaHorariaNConcluida = new System.Windows.Forms.CheckBox();
            this.btnFiltrar = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Id = null;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(124, 16);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Filtros de Alunos";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeader.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeader.UseVisualThemeForBackground = false;
            // 
            // chkSomenteClientesComContrato
            // 
            this.chkSomenteClientesComContrato.Location = new System.Drawing.Point(9, 54);
            this.chkSomenteClientesComContrato.Name = "chkSomenteClientesComContrato";
            this.chkSomenteClientesComContrato.Size = new System.Drawing.Size(203, 24);
            this.chkSomenteClientesComContrato.TabIndex = 2;
            this.chkSomenteClientesComContrato.Text = "Somente alunos com contrato gerado";
            // 
            // chkClienteProcessoAtivo
            // 
            this.chkClienteProcessoAtivo.Location = new System.Drawing.Point(9, 78);
            this.chkClienteProcessoAtivo.Name = "chkClienteProcessoAtivo";
            this.chkClienteProcessoAtivo.Size = new System.Drawing.Size(203, 24);
            this.chkClienteProcessoAtivo.TabIndex = 3;
            this.chkClienteProcessoAtivo.Text = "Somentes alunos com processo ativo";
            // 
            // mskDataInicioProcesso
            // 
            this.mskDataInicioProcesso.AllowPromptAsInput = true;
            this.mskDataInicioProcesso.BackColor = System.Drawing.Color.Transparent;
            this.mskDataInicioProcesso.Calendario = true;
            this.mskDataInicioProcesso.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataInicioProcesso.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataInicioProcesso.HidePromptOnLeave = false;
            this.mskDataInicioProcesso.Id = null;
            this.mskDataInicioProcesso.IsPassword = false;
            this.mskDataInicioProcesso.Location = new System.Drawing.Point(9, 154);
            this.mskDataInicioProcesso.Mascara = "99/99/9999";
            this.mskDataInicioProcesso.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProcesso.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProcesso.Name = "mskDataInicioProcesso";
            this.mskDataInicioProcesso.Obrigatorio = false;
            this.mskDataInicioProcesso.PermiteEspacos = true;
            this.mskDataInicioProcesso.PromptChar = '_';
            this.mskDataInicioProcesso.Property = null;
            this.mskDataInicioProcesso.Size = new System.Drawing.Size(89, 22);
            this.mskDataInicioProcesso.SoNumeros = false;
            this.mskDataInicioProcesso.TabIndex = 6;
            this.mskDataInicioProcesso.TamanhoPadrao = true;
            this.mskDataInicioProcesso.UsePassowrd = false;
            this.mskDataInicioProcesso.txtChanged += new System.EventHandler(this.mskDataInicioProcesso_txtChanged);
            // 
            // lblDtInicio
            // 
            this.lblDtInicio.AutoSize = true;
            this.lblDtInicio.Id = null;
            this.lblDtInicio.Location = new System.Drawing.Point(9, 139);
            this.lblDtInicio.Name = "lblDtInicio";
            this.lblDtInicio.Size = new System.Drawing.Size(254, 13);
            this.lblDtInicio.TabIndex = 5;
            this.lblDtInicio.Text = "Somente alunos com processos iniciados a partir de:";
            this.lblDtInicio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtInicio.UseVisualThemeForBackground = false;
            // 
            // lblSubTitlhe
            // 
            this.lblSubTitlhe.AutoSize = true;
            this.lblSubTitlhe.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubTitlhe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitlhe.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblSubTitlhe.Id = null;
            this.lblSubTitlhe.Location = new System.Drawing.Point(0, 16);
            this.lblSubTitlhe.Name = "lblSubTitlhe";
            this.lblSubTitlhe.Size = new System.Drawing.Size(289, 13);
            this.lblSubTitlhe.TabIndex = 1;
            this.lblSubTitlhe.Text = "Deixar todos os filtros desmarcados pode ocasionar lentidão";
            this.lblSubTitlhe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubTitlhe.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubTitlhe.UseVisualThemeForBackground = false;
            // 
            // chkClientesCargaHorariaNConcluida
            // 
            this.chkClientesCargaHorariaNConcluida.Location = new System.Drawing.Point(9, 102);
            this.chkClientesCargaHorariaNConcluida.Name = "chkClientesCargaHorariaNConcluida";
            this.chkClientesCargaHorariaNConcluida.Size = new System.Drawing.Size(272, 24);
            this.chkClientesCargaHorariaNConcluida.TabIndex = 4;
            this.chkClientesCargaHorariaNConcluida.Text = "Somente alunos com carga horária não concluída";
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFiltrar.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltrar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFiltrar.Id = "cd2be6f6-0511-4e04-b8c7-cf9e9961f820";
            this.btnFiltrar.Image = null;
            this.btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFiltrar.Location = new System.Drawing.Point(9, 182);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.OPEN = false;
            this.btnFiltrar.ScreenTipCaption = "";
            this.btnFiltrar.ScreenTipText = "";
            this.btnFiltrar.Size = new System.Drawing.Size(75, 23);
            this.btnFiltrar.TabIndex = 7;
            this.btnFiltrar.TextBtn = "Filtrar";
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Id = "cd2be6f6-0511-4e04-b8c7-cf9e9961f820";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(206, 182);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgFiltrosAlunoTeorico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(288, 214);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnFiltrar);
            this.Controls.Add(this.chkClientesCargaHorariaNConcluida);
            this.Controls.Add(this.lblSubTitlhe);
            this.Controls.Add(this.lblDtInicio);
            this.Controls.Add(this.mskDataInicioProcesso);
            this.Controls.Add(this.chkClienteProcessoAtivo);
            this.Controls.Add(this.chkSomenteClientesComContrato);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dlgFiltrosAlunoTeorico";
            this.ShowIcon = false;
            this.Text = "Filtro de Alunos";
            this.Load += new System.EventHandler(this.dlgFiltrosAlunoTeorico_Load);
            this.Shown += new System.EventHandler(this.dlgFiltrosAlunoTeorico_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorviTro.CRIARLabel lblHeader;
        private System.Windows.Forms.CheckBox chkSomenteClientesComContrato;
        private System.Windows.Forms.CheckBox chkClienteProcessoAtivo;
        private NorviTro.CRIARMaskEdit mskDataInicioProcesso;
        private NorviTro.CRIARLabel lblDtInicio;
        private NorviTro.CRIARLabel lblSubTitlhe;
        private System.Windows.Forms.CheckBox chkClientesCargaHorariaNConcluida;
        private NorviTro.CRIARButton btnFiltrar;
        private NorviTro.CRIARButton btnCancelar;
    }
}
