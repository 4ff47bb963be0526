namespace Processos
{
    public class dlgComplementoOperacao2000 : BaseForm.dlgBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public dlgComplementoOperacao2000()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgComplementoOperacao2000));
            this.lblTpCertificado = new NorviTro.CRIARLabel();            
            this.lblNumLivro = new NorviTro.CRIARLabel();
            this.lblNumFolha = new NorviTro.CRIARLabel();
            this.lblDtEmissao = new NorviTro.CRIARLabel();
            this.cmbTpCertificado = new NorviTro.CRIARComboBox();
            this.mskData = new NorviTro.CRIARMaskEdit();
            this.txtNumLivro = new NorviTro.CRIARMaskEdit();
            this.txtNumFolha = new NorviTro.CRIARMaskEdit();
            this.txtNumCertificado = new NorviTro.CRIARTextBox();
            this.lblNumeroCertificado = new NorviTro.CRIARLabel();
            this.ldrInstrutor = new ListaPesquisas.LoaderForeignNew();
            this.ldrDiretor = new ListaPesquisas.LoaderForeignNew();
            this.lblNumInstrutor = new NorviTro.CRIARLabel();
            this.lblCodDiretorEnsino = new NorviTro.CRIARLabel();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(34, 206);
            this.btnConcluido.TabIndex = 14;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(392, 206);
            this.btnCancelar.TabIndex = 15;
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(502, 23);
            this.pnlTopo.TabIndex = 0;
            // 
            // lblAcao
            // 
            this.lblAcao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAcao.Size = new System.Drawing.Size(492, 23);
            // 
            // cmbTpCertificado
            // 
            this.cmbTpCertificado.BackColor = System.Drawing.Color.Transparent;
            this.cmbTpCertificado.Id = null;
            this.cmbTpCertificado.Location = new System.Drawing.Point(34, 62);
            this.cmbTpCertificado.Name = "cmbTpCertificado";
            this.cmbTpCertificado.Obrigatorio = true;
            this.cmbTpCertificado.Property = "TpCertificado";
            this.cmbTpCertificado.Size = new System.Drawing.Size(278, 23);
            this.cmbTpCertificado.TabIndex = 1;
            this.cmbTpCertificado.TamanhoPadrao = true;
            // 
            // mskData
            // 
            this.mskData.AllowPromptAsInput = true;
            this.mskData.BackColor = System.Drawing.Color.Transparent;
            this.mskData.Calendario = false;
            this.mskData.CorDaBorda = System.Drawing.Color.Black;
            this.mskData.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskData.HidePromptOnLeave = false;
            this.mskData.Id = null;
            this.mskData.IsPassword = false;
            this.mskData.Location = new System.Drawing.Point(345, 62);
            this.mskData.Mascara = "99/99/9999";
            this.mskData.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskData.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskData.Name = "mskData";
            this.mskData.Obrigatorio = true;
            this.mskData.PermiteEspacos = true;
            this.mskData.PromptChar = '_';
            this.mskData.Property = "DtEmiss";
            this.mskData.Size = new System.Drawing.Size(77, 22);
            this.mskData.SoNumeros = false;
            this.mskData.TabIndex = 5;
            this.mskData.TamanhoPadrao = true;
            this.mskData.UsePassowrd = false;
            // 
            // lblTpCertificado
            // 
            this.lblTpCertificado.Id = null;
            this.lblTpCertificado.Location = new System.Drawing.Point(34, 46);
            this.lblTpCertificado.Name = "lblTpCertificado";
            this.lblTpCertificado.Size = new System.Drawing.Size(113, 13);
            this.lblTpCertificado.TabIndex = 0;
            this.lblTpCertificado.Text = "Tipo de certificado";
            this.lblTpCertificado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTpCertificado.UseVisualThemeForBackground = false;
            // 
            // lblNumLivro
            // 
            this.lblNumLivro.Id = null;
            this.lblNumLivro.Location = new System.Drawing.Point(34, 151);
            this.lblNumLivro.Name = "lblNumLivro";
            this.lblNumLivro.Size = new System.Drawing.Size(146, 13);
            this.lblNumLivro.TabIndex = 10;
            this.lblNumLivro.Text = "Número do livro";
            this.lblNumLivro.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumLivro.UseVisualThemeForBackground = false;
            // 
            // lblNumFolha
            // 
            this.lblNumFolha.Id = null;
            this.lblNumFolha.Location = new System.Drawing.Point(175, 151);
            this.lblNumFolha.Name = "lblNumFolha";
            this.lblNumFolha.Size = new System.Drawing.Size(137, 13);
            this.lblNumFolha.TabIndex = 12;
            this.lblNumFolha.Text = "Número da folha";
            this.lblNumFolha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumFolha.UseVisualThemeForBackground = false;
            // 
            // lblDtEmissao
            // 
            this.lblDtEmissao.Id = null;
            this.lblDtEmissao.Location = new System.Drawing.Point(347, 47);
            this.lblDtEmissao.Name = "lblDtEmissao";
            this.lblDtEmissao.Size = new System.Drawing.Size(115, 13);
            this.lblDtEmissao.TabIndex = 4;
            this.lblDtEmissao.Text = "Data da emissão";
            this.lblDtEmissao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtEmissao.UseVisualThemeForBackground = false;
            // 
            // txtNumLivro
            // 
            this.txtNumLivro.AllowPromptAsInput = true;
            this.txtNumLivro.BackColor = System.Drawing.Color.Transparent;
            this.txtNumLivro.Calendario = false;
            this.txtNumLivro.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumLivro.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtNumLivro.HidePromptOnLeave = false;
            this.txtNumLivro.Id = null;
            this.txtNumLivro.IsPassword = false;
            this.txtNumLivro.Location = new System.Drawing.Point(35, 167);
            this.txtNumLivro.Mascara = "999";
            this.txtNumLivro.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtNumLivro.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtNumLivro.Name = "txtNumLivro";
            this.txtNumLivro.Obrigatorio = true;
            this.txtNumLivro.PermiteEspacos = true;
            this.txtNumLivro.PromptChar = ' ';
            this.txtNumLivro.Property = "NumLivro";
            this.txtNumLivro.Size = new System.Drawing.Size(88, 22);
            this.txtNumLivro.SoNumeros = false;
            this.txtNumLivro.TabIndex = 11;
            this.txtNumLivro.TamanhoPadrao = true;
            this.txtNumLivro.UsePassowrd = false;
            // 
            // txtNumFolha
            // 
            this.txtNumFolha.AllowPromptAsInput = true;
            this.txtNumFolha.BackColor = System.Drawing.Color.Transparent;
            this.txtNumFolha.Calendario = false;
            this.txtNumFolha.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumFolha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtNumFolha.HidePromptOnLeave = false;
            this.txtNumFolha.Id = null;
            this.txtNumFolha.IsPassword = false;
            this.txtNumFolha.Location = new System.Drawing.Point(175, 168);
            this.txtNumFolha.Mascara = "9999";
            this.txtNumFolha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtNumFolha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtNumFolha.Name = "txtNumFolha";
            this.txtNumFolha.Obrigatorio = true;
            this.txtNumFolha.PermiteEspacos = true;
            this.txtNumFolha.PromptChar = ' ';
            this.txtNumFolha.Property = "NumFolha";
            this.txtNumFolha.Size = new System.Drawing.Size(85, 22);
            this.txtNumFolha.SoNumeros = false;
            this.txtNumFolha.TabIndex = 13;
            this.txtNumFolha.TamanhoPadrao = true;
            this.txtNumFolha.UsePassowrd = false;
            // 
            // txtNumCertificado
            // 
            this.txtNumCertificado.AcceptsReturn = false;
            this.txtNumCertificado.AllTextSelect = false;
            this.txtNumCertificado.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumCertificado.BackColor = System.Drawing.Color.Transparent;
            this.txtNumCertificado.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumCertificado.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumCertificado.Id = null;
            this.txtNumCertificado.IsPassword = false;
            this.txtNumCertificado.isReadOnly = false;
            this.txtNumCertificado.Location = new System.Drawing.Point(331, 113);
            this.txtNumCertificado.MaxLength = 20;
            this.txtNumCertificado.Multiline = false;
            this.txtNumCertificado.Name = "txtNumCertificado";
            this.txtNumCertificado.Obrigatorio = true;
            this.txtNumCertificado.PasswordChar = '\0';
            this.txtNumCertificado.Property = "NumCert";
            this.txtNumCertificado.Size = new System.Drawing.Size(104, 23);
            this.txtNumCertificado.TabIndex = 3;
            this.txtNumCertificado.TamanhoPadrao = true;
            // 
            // lblNumeroCertificado
            // 
            this.lblNumeroCertificado.Id = null;
            this.lblNumeroCertificado.Location = new System.Drawing.Point(331, 98);
            this.lblNumeroCertificado.Name = "lblNumeroCertificado";
            this.lblNumeroCertificado.Size = new System.Drawing.Size(138, 13);
            this.lblNumeroCertificado.TabIndex = 2;
            this.lblNumeroCertificado.Text = "Número do certificado";
            this.lblNumeroCertificado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumeroCertificado.UseVisualThemeForBackground = false;
            // 
            // ldrInstrutor
            // 
            this.ldrInstrutor.ConfigPesquisa = null;
            this.ldrInstrutor.frmAdicionar = "";
            this.ldrInstrutor.Location = new System.Drawing.Point(34, 112);
            this.ldrInstrutor.Name = "ldrInstrutor";
            this.ldrInstrutor.Obrigatorio = true;
            this.ldrInstrutor.Property = "CondInstr";
            this.ldrInstrutor.Size = new System.Drawing.Size(124, 24);
            this.ldrInstrutor.TabIndex = 7;
            // 
            // ldrDiretor
            // 
            this.ldrDiretor.ConfigPesquisa = null;
            this.ldrDiretor.frmAdicionar = "";
            this.ldrDiretor.Location = new System.Drawing.Point(178, 112);
            this.ldrDiretor.Name = "ldrDiretor";
            this.ldrDiretor.Obrigatorio = true;
            this.ldrDiretor.Property = "CondDirEns";
            this.ldrDiretor.Size = new System.Drawing.Size(138, 24);
            this.ldrDiretor.TabIndex = 9;
            // 
            // lblNumInstrutor
            // 
            this.lblNumInstrutor.Id = null;
            this.lblNumInstrutor.Location = new System.Drawing.Point(34, 95);
            this.lblNumInstrutor.Name = "lblNumInstrutor";
            this.lblNumInstrutor.Size = new System.Drawing.Size(116, 13);
            this.lblNumInstrutor.TabIndex = 6;
            this.lblNumInstrutor.Text = "CPF do instrutor";
            this.lblNumInstrutor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumInstrutor.UseVisualThemeForBackground = false;
            // 
            // lblCodDiretorEnsino
            // 
            this.lblCodDiretorEnsino.Id = null;
            this.lblCodDiretorEnsino.Location = new System.Drawing.Point(178, 95);
            this.lblCodDiretorEnsino.Name = "lblCodDiretorEnsino";
            this.lblCodDiretorEnsino.Size = new System.Drawing.Size(138, 13);
            this.lblCodDiretorEnsino.TabIndex = 8;
            this.lblCodDiretorEnsino.Text = "CPF do diretor";
            this.lblCodDiretorEnsino.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCodDiretorEnsino.UseVisualThemeForBackground = false;
            // 
            // dlgComplementoOperacao2000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(502, 238);
            this.Controls.Add(this.lblCodDiretorEnsino);
            this.Controls.Add(this.lblNumInstrutor);
            this.Controls.Add(this.ldrDiretor);
            this.Controls.Add(this.ldrInstrutor);
            this.Controls.Add(this.txtNumFolha);
            this.Controls.Add(this.txtNumLivro);
            this.Controls.Add(this.lblNumFolha);
            this.Controls.Add(this.lblTpCertificado);
            this.Controls.Add(this.lblNumeroCertificado);
            this.Controls.Add(this.lblDtEmissao);
            this.Controls.Add(this.txtNumCertificado);
            this.Controls.Add(this.lblNumLivro);
            this.Controls.Add(this.mskData);
            this.Controls.Add(this.cmbTpCertificado);
            this.Name = "dlgComplementoOperacao2000";
            this.Controls.SetChildIndex(this.cmbTpCertificado, 0);
            this.Controls.SetChildIndex(this.mskData, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.lblNumLivro, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.txtNumCertificado, 0);
            this.Controls.SetChildIndex(this.lblDtEmissao, 0);
            this.Controls.SetChildIndex(this.lblNumeroCertificado, 0);
            this.Controls.SetChildIndex(this.lblTpCertificado, 0);
            this.Controls.SetChildIndex(this.lblNumFolha, 0);
            this.Controls.SetChildIndex(this.txtNumLivro, 0);
            this.Controls.SetChildIndex(this.txtNumFolha, 0);
            this.Controls.SetChildIndex(this.ldrInstrutor, 0);
            this.Controls.SetChildIndex(this.ldrDiretor, 0);
            this.Controls.SetChildIndex(this.lblNumInstrutor, 0);
            this.Controls.SetChildIndex(this.lblCodDiretorEnsino, 0);
            this.pnlTopo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.CRIARLabel lblTpCertificado;
        private NorviTro.CRIARLabel lblNumLivro;
        private NorviTro.CRIARLabel lblNumFolha;
        private NorviTro.CRIARLabel lblDtEmissao;
        internal NorviTro.CRIARComboBox cmbTpCertificado;
        internal NorviTro.CRIARMaskEdit mskData;
        internal NorviTro.CRIARTextBox txtNumCertificado;
        private NorviTro.CRIARLabel lblNumeroCertificado;
        internal NorviTro.CRIARMaskEdit txtNumLivro;
        internal NorviTro.CRIARMaskEdit txtNumFolha;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutor;
        internal ListaPesquisas.LoaderForeignNew ldrDiretor;
        private NorviTro.CRIARLabel lblNumInstrutor;
        private NorviTro.CRIARLabel lblCodDiretorEnsino;
    }
}
