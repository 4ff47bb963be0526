namespace MenuDinamico
{
    using Util.Annotations;
    using BLBase;
    using BaseForm;
    using NorviTro;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    [ExtendedProperties("SRS")]
    public partial class frmUsuariosNew : frmCadastroBaseNew
    {
        internal bool alterouSenha;
        private System.ComponentModel.IContainer components;

        public frmUsuariosNew()
        {
            this.InitializeComponent();    
        }
        protected override void SetCadControl()
        {
            _Incluir = false;
            _Excluir = false;
            CamposDataGrid[] arrayCampos = new CamposDataGrid[] { 
                new CamposDataGrid("Nome", "nome", "string")
            };
            List<CamposRelatorio> lista = new List<CamposRelatorio>();
            lista.Add(new CamposRelatorio("Nome", "nome", 40));
            base.ControlerForm = new frmUsuariosControl(this, new MenuBase.Usuarios(), new MenuBase.UsuariosControl(), 5, arrayCampos, TiposCompQuery.Like, "data_hora_exclusao", "Usuário", lista, "Relatório de usuários");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuariosNew));
            this.label1 = new NorviTro.CRIARLabel();
            this.label2 = new NorviTro.CRIARLabel();
            this.label3 = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.label5 = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.cmbTipoInscricao = new NorviTro.CRIARComboBox();
            this.txtDominio = new NorviTro.CRIARTextBox();
            this.txtUsuario = new NorviTro.CRIARTextBox();
            this.txtNome = new NorviTro.CRIARTextBox();
            this.txtSenha = new NorviTro.CRIARMaskEdit();
            this.pctLogo = new NorviTro.pctCarregar();
            this.grpAcesso = new System.Windows.Forms.GroupBox();
            this.txtConfirmarSenha = new NorviTro.CRIARMaskEdit();
            this.lblConfirmacaoSenha = new NorviTro.CRIARLabel();
            this.lblSeuNome = new NorviTro.CRIARLabel();
            this.txtInscricao = new NorviTro.CRIARMaskEdit();
            this.txtNumeroCredencimento = new NorviTro.CRIARTextBox();
            this.label7 = new NorviTro.CRIARLabel();
            this.txtCodigoCFC = new NorviTro.CRIARTextBox();
            this.label8 = new NorviTro.CRIARLabel();
            this.txtFilialCFC = new NorviTro.CRIARTextBox();
            this.label9 = new NorviTro.CRIARLabel();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpAcesso.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.txtFilialCFC);
            this.pnlEditor.Controls.Add(this.label9);
            this.pnlEditor.Controls.Add(this.txtCodigoCFC);
            this.pnlEditor.Controls.Add(this.label8);
            this.pnlEditor.Controls.Add(this.txtNumeroCredencimento);
            this.pnlEditor.Controls.Add(this.txtInscricao);
            this.pnlEditor.Controls.Add(this.label7);
            this.pnlEditor.Controls.Add(this.label1);
            this.pnlEditor.Controls.Add(this.label2);
            this.pnlEditor.Controls.Add(this.pctLogo);
            this.pnlEditor.Controls.Add(this.txtNome);
            this.pnlEditor.Controls.Add(this.cmbTipoInscricao);
            this.pnlEditor.Controls.Add(this.grpAcesso);
            this.pnlEditor.Controls.Add(this.label3);
            this.pnlEditor.Size = new System.Drawing.Size(583, 288);
            this.pnlEditor.Controls.SetChildIndex(this.label3, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpAcesso, 0);
            this.pnlEditor.Controls.SetChildIndex(this.cmbTipoInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtNome, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pctLogo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label2, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label1, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label7, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtInscricao, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtNumeroCredencimento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label8, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtCodigoCFC, 0);
            this.pnlEditor.Controls.SetChildIndex(this.label9, 0);
            this.pnlEditor.Controls.SetChildIndex(this.txtFilialCFC, 0);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(497, 261);
            this.btnFecharEditor.TabIndex = 9;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(171, 261);
            this.btnExcluir.TabIndex = 8;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(89, 261);
            this.btnSalvar.TabIndex = 7;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(7, 261);
            this.btnNovo.TabIndex = 6;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            // 
            // label1
            // 
            this.label1.Id = "fb921531-287e-4560-8554-3ece869fc04f";
            this.label1.Location = new System.Drawing.Point(133, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nome";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // label2
            // 
            this.label2.Id = "e914a197-d088-4831-9b36-62b7eaabb532";
            this.label2.Location = new System.Drawing.Point(133, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tipo de Inscrição";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // label3
            // 
            this.label3.Id = "41aedb99-8bf0-436a-922b-b94375902d67";
            this.label3.Location = new System.Drawing.Point(293, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Inscrição";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // label4
            // 
            this.label4.Id = "c2eb7f64-8fca-4920-94c1-b280acde8aad";
            this.label4.Location = new System.Drawing.Point(183, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Domínio";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // label5
            // 
            this.label5.Id = "d3cf121b-5a89-4a7b-830f-d214a545dd6e";
            this.label5.Location = new System.Drawing.Point(6, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Usuário";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // label6
            // 
            this.label6.Id = "558fc010-b604-4526-8c98-92bc04a72ca7";
            this.label6.Location = new System.Drawing.Point(5, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Senha";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label6.UseVisualThemeForBackground = false;
            // 
            // cmbTipoInscricao
            // 
            this.cmbTipoInscricao.BackColor = System.Drawing.Color.Transparent;
            this.cmbTipoInscricao.Enabled = false;
            this.cmbTipoInscricao.Id = null;
            this.cmbTipoInscricao.Location = new System.Drawing.Point(133, 87);
            this.cmbTipoInscricao.Name = "cmbTipoInscricao";
            this.cmbTipoInscricao.Obrigatorio = true;
            this.cmbTipoInscricao.Property = "TipoInscricao";
            this.cmbTipoInscricao.Size = new System.Drawing.Size(140, 23);
            this.cmbTipoInscricao.TabIndex = 5;
            this.cmbTipoInscricao.TamanhoPadrao = true;
            // 
            // txtDominio
            // 
            this.txtDominio.AcceptsReturn = false;
            this.txtDominio.AllTextSelect = false;
            this.txtDominio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDominio.BackColor = System.Drawing.Color.Transparent;
            this.txtDominio.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDominio.CorDaBorda = System.Drawing.Color.Black;
            this.txtDominio.Enabled = false;
            this.txtDominio.Id = null;
            this.txtDominio.IsPassword = false;
            this.txtDominio.isReadOnly = false;
            this.txtDominio.Location = new System.Drawing.Point(183, 32);
            this.txtDominio.MaxLength = 15;
            this.txtDominio.Multiline = false;
            this.txtDominio.Name = "txtDominio";
            this.txtDominio.Obrigatorio = true;
            this.txtDominio.PasswordChar = '\0';
            this.txtDominio.Property = "Dominio";
            this.txtDominio.Size = new System.Drawing.Size(140, 23);
            this.txtDominio.TabIndex = 3;
            this.txtDominio.TamanhoPadrao = true;
            // 
            // txtUsuario
            // 
            this.txtUsuario.AcceptsReturn = false;
            this.txtUsuario.AllTextSelect = false;
            this.txtUsuario.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUsuario.BackColor = System.Drawing.Color.Transparent;
            this.txtUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUsuario.CorDaBorda = System.Drawing.Color.Black;
            this.txtUsuario.Enabled = false;
            this.txtUsuario.Id = null;
            this.txtUsuario.IsPassword = false;
            this.txtUsuario.isReadOnly = false;
            this.txtUsuario.Location = new System.Drawing.Point(6, 32);
            this.txtUsuario.MaxLength = 10;
            this.txtUsuario.Multiline = false;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Obrigatorio = true;
            this.txtUsuario.PasswordChar = '\0';
            this.txtUsuario.Property = "Usuario";
            this.txtUsuario.Size = new System.Drawing.Size(149, 23);
            this.txtUsuario.TabIndex = 1;
            this.txtUsuario.TamanhoPadrao = true;
            // 
            // txtNome
            // 
            this.txtNome.AcceptsReturn = false;
            this.txtNome.AllTextSelect = false;
            this.txtNome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNome.BackColor = System.Drawing.Color.Transparent;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNome.CorDaBorda = System.Drawing.Color.Black;
            this.txtNome.Enabled = false;
            this.txtNome.Id = null;
            this.txtNome.IsPassword = false;
            this.txtNome.isReadOnly = false;
            this.txtNome.Location = new System.Drawing.Point(133, 44);
            this.txtNome.MaxLength = 50;
            this.txtNome.Multiline = false;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.PasswordChar = '\0';
            this.txtNome.Property = "Nome";
            this.txtNome.Size = new System.Drawing.Size(373, 23);
            this.txtNome.TabIndex = 3;
            this.txtNome.TamanhoPadrao = true;
            // 
            // txtSenha
            // 
            this.txtSenha.AllowPromptAsInput = true;
            this.txtSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtSenha.Calendario = false;
            this.txtSenha.CorDaBorda = System.Drawing.Color.Black;
            this.txtSenha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtSenha.Enabled = false;
            this.txtSenha.HidePromptOnLeave = false;
            this.txtSenha.Id = null;
            this.txtSenha.IsPassword = true;
            this.txtSenha.Location = new System.Drawing.Point(5, 91);
            this.txtSenha.Mascara = "";
            this.txtSenha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.PermiteEspacos = true;
            this.txtSenha.PromptChar = ' ';
            this.txtSenha.Property = "Senha";
            this.txtSenha.Size = new System.Drawing.Size(149, 22);
            this.txtSenha.SoNumeros = false;
            this.txtSenha.TabIndex = 6;
            this.txtSenha.TamanhoPadrao = true;
            this.txtSenha.UsePassowrd = true;
            // 
            // pctLogo
            // 
            this.pctLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctLogo.Capturar = true;
            this.pctLogo.Carregar = true;
            this.pctLogo.ControlDisable = null;
            this.pctLogo.Image = null;
            this.pctLogo.LabelSemImagem = "Sem Logotipo";
            this.pctLogo.Location = new System.Drawing.Point(7, 38);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Remover = true;
            this.pctLogo.Size = new System.Drawing.Size(123, 70);
            this.pctLogo.TabIndex = 1;
            // 
            // grpAcesso
            // 
            this.grpAcesso.Controls.Add(this.txtConfirmarSenha);
            this.grpAcesso.Controls.Add(this.lblConfirmacaoSenha);
            this.grpAcesso.Controls.Add(this.lblSeuNome);
            this.grpAcesso.Controls.Add(this.txtUsuario);
            this.grpAcesso.Controls.Add(this.label5);
            this.grpAcesso.Controls.Add(this.txtDominio);
            this.grpAcesso.Controls.Add(this.label4);
            this.grpAcesso.Controls.Add(this.txtSenha);
            this.grpAcesso.Controls.Add(this.label6);
            this.grpAcesso.Location = new System.Drawing.Point(7, 114);
            this.grpAcesso.Name = "grpAcesso";
            this.grpAcesso.Size = new System.Drawing.Size(345, 121);
            this.grpAcesso.TabIndex = 10;
            this.grpAcesso.TabStop = false;
            // 
            // txtConfirmarSenha
            // 
            this.txtConfirmarSenha.AllowPromptAsInput = true;
            this.txtConfirmarSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtConfirmarSenha.Calendario = false;
            this.txtConfirmarSenha.CorDaBorda = System.Drawing.Color.Black;
            this.txtConfirmarSenha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtConfirmarSenha.Enabled = false;
            this.txtConfirmarSenha.HidePromptOnLeave = false;
            this.txtConfirmarSenha.Id = null;
            this.txtConfirmarSenha.IsPassword = true;
            this.txtConfirmarSenha.Location = new System.Drawing.Point(183, 91);
            this.txtConfirmarSenha.Mascara = "";
            this.txtConfirmarSenha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtConfirmarSenha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtConfirmarSenha.Name = "txtConfirmarSenha";
            this.txtConfirmarSenha.Obrigatorio = true;
            this.txtConfirmarSenha.PermiteEspacos = true;
            this.txtConfirmarSenha.PromptChar = ' ';
            this.txtConfirmarSenha.Property = "Senha";
            this.txtConfirmarSenha.Size = new System.Drawing.Size(140, 22);
            this.txtConfirmarSenha.SoNumeros = false;
            this.txtConfirmarSenha.TabIndex = 8;
            this.txtConfirmarSenha.TamanhoPadrao = true;
            this.txtConfirmarSenha.UsePassowrd = true;
            // 
            // lblConfirmacaoSenha
            // 
            this.lblConfirmacaoSenha.Id = "743e056f-521b-4a9c-aa82-8ba16adf2c05";
            this.lblConfirmacaoSenha.Location = new System.Drawing.Point(183, 76);
            this.lblConfirmacaoSenha.Name = "lblConfirmacaoSenha";
            this.lblConfirmacaoSenha.Size = new System.Drawing.Size(140, 13);
            this.lblConfirmacaoSenha.TabIndex = 7;
            this.lblConfirmacaoSenha.Text = "Confirmação senha";
            this.lblConfirmacaoSenha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblConfirmacaoSenha.UseVisualThemeForBackground = false;
            // 
            // lblSeuNome
            // 
            this.lblSeuNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeuNome.Id = "3eb0ab29-c2fb-4df9-9a93-2299785dfaa7";
            this.lblSeuNome.Location = new System.Drawing.Point(6, 57);
            this.lblSeuNome.Name = "lblSeuNome";
            this.lblSeuNome.Size = new System.Drawing.Size(148, 18);
            this.lblSeuNome.TabIndex = 4;
            this.lblSeuNome.Text = "Ex:SEUNOME";
            this.lblSeuNome.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSeuNome.UseVisualThemeForBackground = false;
            // 
            // txtInscricao
            // 
            this.txtInscricao.AllowPromptAsInput = true;
            this.txtInscricao.BackColor = System.Drawing.Color.Transparent;
            this.txtInscricao.Calendario = false;
            this.txtInscricao.CorDaBorda = System.Drawing.Color.Black;
            this.txtInscricao.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtInscricao.Enabled = false;
            this.txtInscricao.HidePromptOnLeave = false;
            this.txtInscricao.Id = null;
            this.txtInscricao.IsPassword = false;
            this.txtInscricao.Location = new System.Drawing.Point(293, 87);
            this.txtInscricao.Mascara = "999.999.999-99";
            this.txtInscricao.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtInscricao.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtInscricao.Name = "txtInscricao";
            this.txtInscricao.Obrigatorio = true;
            this.txtInscricao.PermiteEspacos = true;
            this.txtInscricao.PromptChar = '_';
            this.txtInscricao.Property = "INSCRICAO";
            this.txtInscricao.Size = new System.Drawing.Size(115, 22);
            this.txtInscricao.SoNumeros = false;
            this.txtInscricao.TabIndex = 7;
            this.txtInscricao.TamanhoPadrao = true;
            this.txtInscricao.UsePassowrd = false;
            // 
            // txtNumeroCredencimento
            // 
            this.txtNumeroCredencimento.AcceptsReturn = false;
            this.txtNumeroCredencimento.AllTextSelect = false;
            this.txtNumeroCredencimento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumeroCredencimento.BackColor = System.Drawing.Color.Transparent;
            this.txtNumeroCredencimento.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumeroCredencimento.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumeroCredencimento.Id = null;
            this.txtNumeroCredencimento.IsPassword = false;
            this.txtNumeroCredencimento.isReadOnly = false;
            this.txtNumeroCredencimento.Location = new System.Drawing.Point(427, 86);
            this.txtNumeroCredencimento.MaxLength = 15;
            this.txtNumeroCredencimento.Multiline = false;
            this.txtNumeroCredencimento.Name = "txtNumeroCredencimento";
            this.txtNumeroCredencimento.Obrigatorio = false;
            this.txtNumeroCredencimento.PasswordChar = '\0';
            this.txtNumeroCredencimento.Property = "Dominio";
            this.txtNumeroCredencimento.Size = new System.Drawing.Size(136, 23);
            this.txtNumeroCredencimento.TabIndex = 9;
            this.txtNumeroCredencimento.TamanhoPadrao = true;
            // 
            // label7
            // 
            this.label7.Id = "d3009209-2426-461a-8ee6-e2f72f4351a7";
            this.label7.Location = new System.Drawing.Point(427, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(149, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Número de credenciamento";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label7.UseVisualThemeForBackground = false;
            // 
            // txtCodigoCFC
            // 
            this.txtCodigoCFC.AcceptsReturn = false;
            this.txtCodigoCFC.AllTextSelect = false;
            this.txtCodigoCFC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCodigoCFC.BackColor = System.Drawing.Color.Transparent;
            this.txtCodigoCFC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodigoCFC.CorDaBorda = System.Drawing.Color.Black;
            this.txtCodigoCFC.Id = null;
            this.txtCodigoCFC.IsPassword = false;
            this.txtCodigoCFC.isReadOnly = false;
            this.txtCodigoCFC.Location = new System.Drawing.Point(375, 146);
            this.txtCodigoCFC.MaxLength = 15;
            this.txtCodigoCFC.Multiline = false;
            this.txtCodigoCFC.Name = "txtCodigoCFC";
            this.txtCodigoCFC.Obrigatorio = false;
            this.txtCodigoCFC.PasswordChar = '\0';
            this.txtCodigoCFC.Property = "Dominio";
            this.txtCodigoCFC.Size = new System.Drawing.Size(131, 23);
            this.txtCodigoCFC.TabIndex = 12;
            this.txtCodigoCFC.TamanhoPadrao = true;
            // 
            // label8
            // 
            this.label8.Id = "836724f0-d976-449b-a508-9c21fa52502a";
            this.label8.Location = new System.Drawing.Point(375, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Código do CFC";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label8.UseVisualThemeForBackground = false;
            // 
            // txtFilialCFC
            // 
            this.txtFilialCFC.AcceptsReturn = false;
            this.txtFilialCFC.AllTextSelect = false;
            this.txtFilialCFC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFilialCFC.BackColor = System.Drawing.Color.Transparent;
            this.txtFilialCFC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFilialCFC.CorDaBorda = System.Drawing.Color.Black;
            this.txtFilialCFC.Id = null;
            this.txtFilialCFC.IsPassword = false;
            this.txtFilialCFC.isReadOnly = false;
            this.txtFilialCFC.Location = new System.Drawing.Point(375, 205);
            this.txtFilialCFC.MaxLength = 15;
            this.txtFilialCFC.Multiline = false;
            this.txtFilialCFC.Name = "txtFilialCFC";
            this.txtFilialCFC.Obrigatorio = false;
            this.txtFilialCFC.PasswordChar = '\0';
            this.txtFilialCFC.Property = "Dominio";
            this.txtFilialCFC.Size = new System.Drawing.Size(131, 23);
            this.txtFilialCFC.TabIndex = 14;
            this.txtFilialCFC.TamanhoPadrao = true;
            // 
            // label9
            // 
            this.label9.Id = "1d89f8a8-f1d7-4b6d-8184-e1657d5a37b3";
            this.label9.Location = new System.Drawing.Point(375, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Filial do CFC";
            this.label9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label9.UseVisualThemeForBackground = false;
            // 
            // frmUsuariosNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(588, 315);
            this.Name = "frmUsuariosNew";
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.grpAcesso.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private CRIARLabel label2;
        private CRIARLabel label1;
        private CRIARLabel label3;
        private CRIARLabel label4;
        private CRIARLabel label6;
        private CRIARLabel label5;
        internal CRIARComboBox cmbTipoInscricao;
        internal CRIARTextBox txtNome;
        internal CRIARTextBox txtUsuario;
        internal CRIARTextBox txtDominio;
        internal CRIARMaskEdit txtSenha;
        private GroupBox grpAcesso;
        internal CRIARMaskEdit txtConfirmarSenha;
        private CRIARLabel lblConfirmacaoSenha;
        private CRIARLabel lblSeuNome;
        internal pctCarregar pctLogo;
        internal CRIARMaskEdit txtInscricao;
        internal CRIARTextBox txtFilialCFC;
        private CRIARLabel label9;
        internal CRIARTextBox txtCodigoCFC;
        private CRIARLabel label8;
        internal CRIARTextBox txtNumeroCredencimento;
        private CRIARLabel label7;
    }
}
