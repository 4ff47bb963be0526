namespace Processos
{
    partial class dlgEntregaDocumentos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpFonteDocumento;
        private NorviTro.CRIARLabel lblDocumento;
        internal System.Windows.Forms.Button btnImportarDeCliente;
        internal System.Windows.Forms.Button btnScanear;
        internal System.Windows.Forms.Button btnAnexar;
        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.PictureBox pctDocumento;
        private NorviTro.CRIARLabel lblDtEntrega;
        internal NorviTro.CRIARMaskEdit mskDtEntrega;
        internal NorviTro.CRIARButton btnConcluirF { get { return this.btnConcluido; } }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEntregaDocumentos));
            this.grpFonteDocumento = new System.Windows.Forms.GroupBox();
            this.btnImportarDeCliente = new System.Windows.Forms.Button();
            this.btnScanear = new System.Windows.Forms.Button();
            this.btnAnexar = new System.Windows.Forms.Button();
            this.pctDocumento = new System.Windows.Forms.PictureBox();
            this.lblDocumento = new NorviTro.CRIARLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mskDtEntrega = new NorviTro.CRIARMaskEdit();
            this.lblDtEntrega = new NorviTro.CRIARLabel();
            this.pnlTopo.SuspendLayout();
            this.grpFonteDocumento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDocumento)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 356);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(360, 358);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.pnlTopo.Size = new System.Drawing.Size(444, 23);
            // 
            // lblAcao
            // 
            this.lblAcao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcao.Dock = System.Windows.Forms.DockStyle.None;
            this.lblAcao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcao.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpFonteDocumento
            // 
            this.grpFonteDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFonteDocumento.Controls.Add(this.btnImportarDeCliente);
            this.grpFonteDocumento.Controls.Add(this.btnScanear);
            this.grpFonteDocumento.Controls.Add(this.btnAnexar);
            this.grpFonteDocumento.ForeColor = System.Drawing.Color.Black;
            this.grpFonteDocumento.Location = new System.Drawing.Point(9, 30);
            this.grpFonteDocumento.Name = "grpFonteDocumento";
            this.grpFonteDocumento.Size = new System.Drawing.Size(426, 58);
            this.grpFonteDocumento.TabIndex = 3;
            this.grpFonteDocumento.TabStop = false;
            this.grpFonteDocumento.Text = "Escolha a fonte do documento";
            // 
            // btnImportarDeCliente
            // 
            this.btnImportarDeCliente.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImportarDeCliente.BackgroundImage")));
            this.btnImportarDeCliente.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImportarDeCliente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportarDeCliente.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnImportarDeCliente.FlatAppearance.BorderSize = 0;
            this.btnImportarDeCliente.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImportarDeCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImportarDeCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportarDeCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportarDeCliente.Location = new System.Drawing.Point(82, 19);
            this.btnImportarDeCliente.Name = "btnImportarDeCliente";
            this.btnImportarDeCliente.Size = new System.Drawing.Size(29, 32);
            this.btnImportarDeCliente.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnImportarDeCliente, "Utilizar documento do aluno");
            this.btnImportarDeCliente.UseVisualStyleBackColor = true;
            // 
            // btnScanear
            // 
            this.btnScanear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScanear.BackgroundImage")));
            this.btnScanear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnScanear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScanear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnScanear.FlatAppearance.BorderSize = 0;
            this.btnScanear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScanear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnScanear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScanear.Location = new System.Drawing.Point(44, 19);
            this.btnScanear.Name = "btnScanear";
            this.btnScanear.Size = new System.Drawing.Size(32, 32);
            this.btnScanear.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnScanear, "Scannear documento");
            this.btnScanear.UseVisualStyleBackColor = true;
            // 
            // btnAnexar
            // 
            this.btnAnexar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAnexar.BackgroundImage")));
            this.btnAnexar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAnexar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnexar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAnexar.FlatAppearance.BorderSize = 0;
            this.btnAnexar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAnexar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAnexar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnexar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnexar.Location = new System.Drawing.Point(6, 19);
            this.btnAnexar.Name = "btnAnexar";
            this.btnAnexar.Size = new System.Drawing.Size(32, 32);
            this.btnAnexar.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnAnexar, "Carregar documento");
            this.btnAnexar.UseVisualStyleBackColor = true;
            // 
            // pctDocumento
            // 
            this.pctDocumento.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctDocumento.Location = new System.Drawing.Point(200, 121);
            this.pctDocumento.Name = "pctDocumento";
            this.pctDocumento.Size = new System.Drawing.Size(235, 219);
            this.pctDocumento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctDocumento.TabIndex = 4;
            this.pctDocumento.TabStop = false;
            // 
            // lblDocumento
            // 
            this.lblDocumento.Id = "35f949eb-66fc-4eba-af30-9ebfca7b6b87";
            this.lblDocumento.Location = new System.Drawing.Point(260, 102);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(103, 13);
            this.lblDocumento.TabIndex = 5;
            this.lblDocumento.Text = "Documento escolhido";
            this.lblDocumento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDocumento.UseVisualThemeForBackground = false;
            // 
            // mskDtEntrega
            // 
            this.mskDtEntrega.AllowPromptAsInput = true;
            this.mskDtEntrega.BackColor = System.Drawing.Color.Transparent;
            this.mskDtEntrega.Calendario = false;
            this.mskDtEntrega.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtEntrega.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtEntrega.HidePromptOnLeave = false;
            this.mskDtEntrega.Id = null;
            this.mskDtEntrega.IsPassword = false;
            this.mskDtEntrega.Location = new System.Drawing.Point(10, 121);
            this.mskDtEntrega.Mascara = "99/99/9999";
            this.mskDtEntrega.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtEntrega.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtEntrega.Name = "mskDtEntrega";
            this.mskDtEntrega.Obrigatorio = false;
            this.mskDtEntrega.PermiteEspacos = true;
            this.mskDtEntrega.PromptChar = '_';
            this.mskDtEntrega.Property = "DtEntrega";
            this.mskDtEntrega.Size = new System.Drawing.Size(71, 22);
            this.mskDtEntrega.SoNumeros = false;
            this.mskDtEntrega.TabIndex = 6;
            this.mskDtEntrega.TamanhoPadrao = true;
            this.mskDtEntrega.UsePassowrd = false;
            // 
            // lblDtEntrega
            // 
            this.lblDtEntrega.Id = "b20f175d-411e-4e08-a63d-778dac9ddaaf";
            this.lblDtEntrega.Location = new System.Drawing.Point(10, 102);
            this.lblDtEntrega.Name = "lblDtEntrega";
            this.lblDtEntrega.Size = new System.Drawing.Size(85, 13);
            this.lblDtEntrega.TabIndex = 8;
            this.lblDtEntrega.Text = "Data da entrega";
            this.lblDtEntrega.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtEntrega.UseVisualThemeForBackground = false;
            // 
            // dlgEntregaDocumentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 388);
            this.Controls.Add(this.grpFonteDocumento);
            this.Controls.Add(this.mskDtEntrega);
            this.Controls.Add(this.lblDtEntrega);
            this.Controls.Add(this.pctDocumento);
            this.Controls.Add(this.lblDocumento);
            this.Name = "dlgEntregaDocumentos";
            this.Controls.SetChildIndex(this.lblDocumento, 0);
            this.Controls.SetChildIndex(this.pctDocumento, 0);
            this.Controls.SetChildIndex(this.lblDtEntrega, 0);
            this.Controls.SetChildIndex(this.mskDtEntrega, 0);
            this.Controls.SetChildIndex(this.grpFonteDocumento, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.pnlTopo.ResumeLayout(false);
            this.grpFonteDocumento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDocumento)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
