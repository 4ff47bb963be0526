namespace MenuDinamico {
	public partial class frmConfiguracoes {
		
		private System.ComponentModel.IContainer components;
		private Elegant.Ui.FormFrameSkinner formFrameSkinner;
		private Elegant.Ui.Label label1;
		private NorviTro.CRIARTextBox textBox1;
		private Elegant.Ui.Label label2;
		private NorviTro.CRIARTextBox textBox2;
		private Elegant.Ui.Label label3;
		private NorviTro.CRIARTextBox textBox3;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
		private NorviTro.CRIARButton CaminhoPesq;
		private Elegant.Ui.Label lblPath;
		private Elegant.Ui.Label lblServidor;
		private Elegant.Ui.Label lblSenha;
		private Elegant.Ui.Label lblUsuario;
		private NorviTro.CRIARButton btFechar;
		private NorviTro.CRIARButton btTestar;
		private NorviTro.CRIARButton btSalvar;
		private NorviTro.CRIARTextBox txtUsuario;
		private NorviTro.CRIARTextBox txtCaminho;
		private NorviTro.CRIARTextBox txtServidor;
		private NorviTro.CRIARMaskEdit txtSenha;
		private System.Windows.Forms.TabControl tbcConfig;
		private System.Windows.Forms.TabPage tbpDB;
		private System.Windows.Forms.TabPage tbpPag;
		private System.Windows.Forms.CheckBox chkProxy;
		private System.Windows.Forms.GroupBox grpProxy;
		private Elegant.Ui.Label lblDominioProxy;
		private NorviTro.CRIARTextBox txtDominioProxy;
		private Elegant.Ui.Label lblSenhaProxy;
		private Elegant.Ui.Label lblUsuarioProxy;
		private NorviTro.CRIARTextBox txtUsuarioProxy;
		private Elegant.Ui.Label lblPortaProxy;
		private Elegant.Ui.Label lblServidorProxy;
		private NorviTro.CRIARTextBox txtServidorProxy;
		private NorviTro.CRIARMaskEdit mskPortaProxy;
		private NorviTro.CRIARTextBox txtSenhaProxy;
		private NorviTro.CRIARMaskEdit txtPorta;
		private Elegant.Ui.Label lblPorta;
		
		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		  {
		    if (disposing && (components != null))
		      {
		        components.Dispose();
		      }
		    base.Dispose(disposing);
		    if(btnCall != null)
		    btnCall.OPEN = false;
		  }
		
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
			this.label1 = new Elegant.Ui.Label();
			this.label2 = new Elegant.Ui.Label();
			this.label3 = new Elegant.Ui.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbcConfig = new System.Windows.Forms.TabControl();
			this.tbpDB = new System.Windows.Forms.TabPage();
			this.txtPorta = new NorviTro.CRIARMaskEdit();
			this.lblPorta = new Elegant.Ui.Label();
			this.lblServidor = new Elegant.Ui.Label();
			this.txtSenha = new NorviTro.CRIARMaskEdit();
			this.lblUsuario = new Elegant.Ui.Label();
			this.txtUsuario = new NorviTro.CRIARTextBox();
			this.lblSenha = new Elegant.Ui.Label();
			this.txtCaminho = new NorviTro.CRIARTextBox();
			this.lblPath = new Elegant.Ui.Label();
			this.txtServidor = new NorviTro.CRIARTextBox();
			this.CaminhoPesq = new NorviTro.CRIARButton();
			this.tbpPag = new System.Windows.Forms.TabPage();
			this.chkProxy = new System.Windows.Forms.CheckBox();
			this.grpProxy = new System.Windows.Forms.GroupBox();
			this.txtSenhaProxy = new NorviTro.CRIARTextBox();
			this.mskPortaProxy = new NorviTro.CRIARMaskEdit();
			this.lblDominioProxy = new Elegant.Ui.Label();
			this.txtDominioProxy = new NorviTro.CRIARTextBox();
			this.lblSenhaProxy = new Elegant.Ui.Label();
			this.lblUsuarioProxy = new Elegant.Ui.Label();
			this.txtUsuarioProxy = new NorviTro.CRIARTextBox();
			this.lblPortaProxy = new Elegant.Ui.Label();
			this.lblServidorProxy = new Elegant.Ui.Label();
			this.txtServidorProxy = new NorviTro.CRIARTextBox();
			this.btFechar = new NorviTro.CRIARButton();
			this.btSalvar = new NorviTro.CRIARButton();
			this.btTestar = new NorviTro.CRIARButton();
			this.textBox1 = new NorviTro.CRIARTextBox();
			this.textBox2 = new NorviTro.CRIARTextBox();
			this.textBox3 = new NorviTro.CRIARTextBox();
			this.groupBox1.SuspendLayout();
			this.tbcConfig.SuspendLayout();
			this.tbpDB.SuspendLayout();
			this.tbpPag.SuspendLayout();
			this.grpProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// formFrameSkinner
			// 
			this.formFrameSkinner.Form = this;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Senha:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Usuário:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Servidor:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.Controls.Add(this.tbcConfig);
			this.groupBox1.Controls.Add(this.btFechar);
			this.groupBox1.Controls.Add(this.btSalvar);
			this.groupBox1.Controls.Add(this.btTestar);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(388, 375);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// tbcConfig
			// 
			this.tbcConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbcConfig.Controls.Add(this.tbpDB);
			this.tbcConfig.Controls.Add(this.tbpPag);
			this.tbcConfig.Location = new System.Drawing.Point(9, 18);
			this.tbcConfig.Name = "tbcConfig";
			this.tbcConfig.SelectedIndex = 0;
			this.tbcConfig.Size = new System.Drawing.Size(369, 323);
			this.tbcConfig.TabIndex = 12;
			// 
			// tbpDB
			// 
			this.tbpDB.Controls.Add(this.txtPorta);
			this.tbpDB.Controls.Add(this.lblPorta);
			this.tbpDB.Controls.Add(this.lblServidor);
			this.tbpDB.Controls.Add(this.txtSenha);
			this.tbpDB.Controls.Add(this.lblUsuario);
			this.tbpDB.Controls.Add(this.txtUsuario);
			this.tbpDB.Controls.Add(this.lblSenha);
			this.tbpDB.Controls.Add(this.txtCaminho);
			this.tbpDB.Controls.Add(this.lblPath);
			this.tbpDB.Controls.Add(this.txtServidor);
			this.tbpDB.Controls.Add(this.CaminhoPesq);
			this.tbpDB.Location = new System.Drawing.Point(4, 22);
			this.tbpDB.Name = "tbpDB";
			this.tbpDB.Padding = new System.Windows.Forms.Padding(3);
			this.tbpDB.Size = new System.Drawing.Size(361, 297);
			this.tbpDB.TabIndex = 0;
			this.tbpDB.Text = "Banco de dados";
			this.tbpDB.UseVisualStyleBackColor = true;
			// 
			// txtPorta
			// 
			this.txtPorta.AllowPromptAsInput = true;
			this.txtPorta.BackColor = System.Drawing.Color.Transparent;
			this.txtPorta.Calendario = false;
			this.txtPorta.CorDaBorda = System.Drawing.Color.Black;
			this.txtPorta.Culture = new System.Globalization.CultureInfo("en-US");
			this.txtPorta.HidePromptOnLeave = false;
			this.txtPorta.Id = null;
			this.txtPorta.IsPassword = false;
			this.txtPorta.Location = new System.Drawing.Point(18, 229);
			this.txtPorta.Mascara = "";
			this.txtPorta.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtPorta.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtPorta.Name = "txtPorta";
			this.txtPorta.Obrigatorio = false;
			this.txtPorta.PermiteEspacos = false;
			this.txtPorta.PromptChar = '9';
			this.txtPorta.Property = null;
			this.txtPorta.Size = new System.Drawing.Size(305, 22);
			this.txtPorta.SoNumeros = true;
			this.txtPorta.TabIndex = 10;
			this.txtPorta.TamanhoPadrao = true;
			// 
			// lblPorta
			// 
			this.lblPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblPorta.Location = new System.Drawing.Point(18, 213);
			this.lblPorta.Name = "lblPorta";
			this.lblPorta.Size = new System.Drawing.Size(36, 13);
			this.lblPorta.TabIndex = 9;
			this.lblPorta.Text = "Porta";
			// 
			// lblServidor
			// 
			this.lblServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblServidor.Location = new System.Drawing.Point(18, 46);
			this.lblServidor.Name = "lblServidor";
			this.lblServidor.Size = new System.Drawing.Size(46, 13);
			this.lblServidor.TabIndex = 0;
			this.lblServidor.Text = "Servidor";
			// 
			// txtSenha
			// 
			this.txtSenha.AllowPromptAsInput = true;
			this.txtSenha.BackColor = System.Drawing.Color.Transparent;
			this.txtSenha.Calendario = false;
			this.txtSenha.CorDaBorda = System.Drawing.Color.Black;
			this.txtSenha.Culture = new System.Globalization.CultureInfo("en-US");
			this.txtSenha.HidePromptOnLeave = false;
			this.txtSenha.Id = null;
			this.txtSenha.IsPassword = true;
			this.txtSenha.Location = new System.Drawing.Point(18, 147);
			this.txtSenha.Mascara = "";
			this.txtSenha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtSenha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.txtSenha.Name = "txtSenha";
			this.txtSenha.Obrigatorio = false;
			this.txtSenha.PermiteEspacos = true;
			this.txtSenha.PromptChar = ' ';
			this.txtSenha.Property = null;
			this.txtSenha.Size = new System.Drawing.Size(305, 22);
			this.txtSenha.SoNumeros = false;
			this.txtSenha.TabIndex = 4;
			this.txtSenha.TamanhoPadrao = true;
			this.txtSenha.UsePassowrd = true;
			// 
			// lblUsuario
			// 
			this.lblUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblUsuario.Location = new System.Drawing.Point(18, 88);
			this.lblUsuario.Name = "lblUsuario";
			this.lblUsuario.Size = new System.Drawing.Size(36, 13);
			this.lblUsuario.TabIndex = 2;
			this.lblUsuario.Text = "Usuário";
			// 
			// txtUsuario
			// 
			this.txtUsuario.AcceptsReturn = false;
			this.txtUsuario.AllTextSelect = false;
			this.txtUsuario.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtUsuario.BackColor = System.Drawing.Color.Transparent;
			this.txtUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtUsuario.CorDaBorda = System.Drawing.Color.Black;
			this.txtUsuario.Id = null;
			this.txtUsuario.IsPassword = false;
			this.txtUsuario.isReadOnly = false;
			this.txtUsuario.Location = new System.Drawing.Point(18, 104);
			this.txtUsuario.MaxLength = 30;
			this.txtUsuario.Multiline = false;
			this.txtUsuario.Name = "txtUsuario";
			this.txtUsuario.Obrigatorio = false;
			this.txtUsuario.PasswordChar = '\0';
			this.txtUsuario.Property = null;
			this.txtUsuario.Size = new System.Drawing.Size(305, 23);
			this.txtUsuario.TabIndex = 3;
			this.txtUsuario.TamanhoPadrao = true;
			// 
			// lblSenha
			// 
			this.lblSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblSenha.Location = new System.Drawing.Point(18, 130);
			this.lblSenha.Name = "lblSenha";
			this.lblSenha.Size = new System.Drawing.Size(33, 13);
			this.lblSenha.TabIndex = 4;
			this.lblSenha.Text = "Senha";
			// 
			// txtCaminho
			// 
			this.txtCaminho.AcceptsReturn = false;
			this.txtCaminho.AllTextSelect = false;
			this.txtCaminho.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtCaminho.BackColor = System.Drawing.Color.Transparent;
			this.txtCaminho.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtCaminho.CorDaBorda = System.Drawing.Color.Black;
			this.txtCaminho.Id = null;
			this.txtCaminho.IsPassword = false;
			this.txtCaminho.isReadOnly = false;
			this.txtCaminho.Location = new System.Drawing.Point(18, 187);
			this.txtCaminho.MaxLength = 50;
			this.txtCaminho.Multiline = false;
			this.txtCaminho.Name = "txtCaminho";
			this.txtCaminho.Obrigatorio = false;
			this.txtCaminho.PasswordChar = '\0';
			this.txtCaminho.Property = null;
			this.txtCaminho.Size = new System.Drawing.Size(275, 23);
			this.txtCaminho.TabIndex = 7;
			this.txtCaminho.TamanhoPadrao = true;
			// 
			// lblPath
			// 
			this.lblPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblPath.Location = new System.Drawing.Point(18, 172);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(45, 13);
			this.lblPath.TabIndex = 6;
			this.lblPath.Text = "Banco";
			// 
			// txtServidor
			// 
			this.txtServidor.AcceptsReturn = false;
			this.txtServidor.AllTextSelect = false;
			this.txtServidor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtServidor.BackColor = System.Drawing.Color.Transparent;
			this.txtServidor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtServidor.CorDaBorda = System.Drawing.Color.Black;
			this.txtServidor.Id = null;
			this.txtServidor.IsPassword = false;
			this.txtServidor.isReadOnly = false;
			this.txtServidor.Location = new System.Drawing.Point(18, 62);
			this.txtServidor.MaxLength = 50;
			this.txtServidor.Multiline = false;
			this.txtServidor.Name = "txtServidor";
			this.txtServidor.Obrigatorio = false;
			this.txtServidor.PasswordChar = '\0';
			this.txtServidor.Property = null;
			this.txtServidor.Size = new System.Drawing.Size(305, 23);
			this.txtServidor.TabIndex = 1;
			this.txtServidor.TamanhoPadrao = true;
			// 
			// CaminhoPesq
			// 
			this.CaminhoPesq.BackColor = System.Drawing.Color.Transparent;
			this.CaminhoPesq.DialogResult = System.Windows.Forms.DialogResult.None;
			this.CaminhoPesq.Id = "af29aaa8-94ed-4379-bf40-815ad24ad0a4";
			this.CaminhoPesq.Image = null;
			this.CaminhoPesq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CaminhoPesq.Location = new System.Drawing.Point(296, 189);
			this.CaminhoPesq.Name = "CaminhoPesq";
			this.CaminhoPesq.OPEN = false;
			this.CaminhoPesq.ScreenTipCaption = "";
			this.CaminhoPesq.ScreenTipText = "";
			this.CaminhoPesq.Size = new System.Drawing.Size(27, 21);
			this.CaminhoPesq.TabIndex = 8;
			this.CaminhoPesq.TextBtn = "...";
			this.CaminhoPesq.Click += new System.EventHandler(this.CaminhoPesq_Click);
			// 
			// tbpPag
			// 
			this.tbpPag.Controls.Add(this.chkProxy);
			this.tbpPag.Controls.Add(this.grpProxy);
			this.tbpPag.Location = new System.Drawing.Point(4, 22);
			this.tbpPag.Name = "tbpPag";
			this.tbpPag.Padding = new System.Windows.Forms.Padding(3);
			this.tbpPag.Size = new System.Drawing.Size(351, 287);
			this.tbpPag.TabIndex = 1;
			this.tbpPag.Text = "Rede";
			this.tbpPag.UseVisualStyleBackColor = true;
			// 
			// chkProxy
			// 
			this.chkProxy.AutoSize = true;
			this.chkProxy.Location = new System.Drawing.Point(13, 7);
			this.chkProxy.Name = "chkProxy";
			this.chkProxy.Size = new System.Drawing.Size(89, 17);
			this.chkProxy.TabIndex = 0;
			this.chkProxy.Text = "Utiliza Proxy?";
			this.chkProxy.UseVisualStyleBackColor = true;
			this.chkProxy.CheckedChanged += new System.EventHandler(this.chkProxy_CheckedChanged);
			// 
			// grpProxy
			// 
			this.grpProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpProxy.Controls.Add(this.txtSenhaProxy);
			this.grpProxy.Controls.Add(this.mskPortaProxy);
			this.grpProxy.Controls.Add(this.lblDominioProxy);
			this.grpProxy.Controls.Add(this.txtDominioProxy);
			this.grpProxy.Controls.Add(this.lblSenhaProxy);
			this.grpProxy.Controls.Add(this.lblUsuarioProxy);
			this.grpProxy.Controls.Add(this.txtUsuarioProxy);
			this.grpProxy.Controls.Add(this.lblPortaProxy);
			this.grpProxy.Controls.Add(this.lblServidorProxy);
			this.grpProxy.Controls.Add(this.txtServidorProxy);
			this.grpProxy.Enabled = false;
			this.grpProxy.Location = new System.Drawing.Point(6, 30);
			this.grpProxy.Name = "grpProxy";
			this.grpProxy.Size = new System.Drawing.Size(328, 241);
			this.grpProxy.TabIndex = 1;
			this.grpProxy.TabStop = false;
			this.grpProxy.Text = "Proxy";
			// 
			// txtSenhaProxy
			// 
			this.txtSenhaProxy.AcceptsReturn = false;
			this.txtSenhaProxy.AllTextSelect = false;
			this.txtSenhaProxy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtSenhaProxy.BackColor = System.Drawing.Color.Transparent;
			this.txtSenhaProxy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtSenhaProxy.CorDaBorda = System.Drawing.Color.Black;
			this.txtSenhaProxy.Id = null;
			this.txtSenhaProxy.IsPassword = true;
			this.txtSenhaProxy.isReadOnly = false;
			this.txtSenhaProxy.Location = new System.Drawing.Point(13, 168);
			this.txtSenhaProxy.MaxLength = 50;
			this.txtSenhaProxy.Multiline = false;
			this.txtSenhaProxy.Name = "txtSenhaProxy";
			this.txtSenhaProxy.Obrigatorio = false;
			this.txtSenhaProxy.PasswordChar = '*';
			this.txtSenhaProxy.Property = null;
			this.txtSenhaProxy.Size = new System.Drawing.Size(305, 23);
			this.txtSenhaProxy.TabIndex = 3;
			this.txtSenhaProxy.TamanhoPadrao = true;
			// 
			// mskPortaProxy
			// 
			this.mskPortaProxy.AllowPromptAsInput = true;
			this.mskPortaProxy.BackColor = System.Drawing.Color.Transparent;
			this.mskPortaProxy.Calendario = false;
			this.mskPortaProxy.CorDaBorda = System.Drawing.Color.Black;
			this.mskPortaProxy.Culture = new System.Globalization.CultureInfo("en-US");
			this.mskPortaProxy.HidePromptOnLeave = false;
			this.mskPortaProxy.Id = null;
			this.mskPortaProxy.IsPassword = false;
			this.mskPortaProxy.Location = new System.Drawing.Point(13, 82);
			this.mskPortaProxy.Mascara = "9999";
			this.mskPortaProxy.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.mskPortaProxy.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.mskPortaProxy.Name = "mskPortaProxy";
			this.mskPortaProxy.Obrigatorio = false;
			this.mskPortaProxy.PermiteEspacos = true;
			this.mskPortaProxy.PromptChar = ' ';
			this.mskPortaProxy.Property = null;
			this.mskPortaProxy.Size = new System.Drawing.Size(305, 22);
			this.mskPortaProxy.SoNumeros = false;
			this.mskPortaProxy.TabIndex = 1;
			this.mskPortaProxy.TamanhoPadrao = true;
			this.mskPortaProxy.UsePassowrd = false;
			// 
			// lblDominioProxy
			// 
			this.lblDominioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblDominioProxy.Location = new System.Drawing.Point(13, 194);
			this.lblDominioProxy.Name = "lblDominioProxy";
			this.lblDominioProxy.Size = new System.Drawing.Size(46, 13);
			this.lblDominioProxy.TabIndex = 4;
			this.lblDominioProxy.Text = "Domínio";
			// 
			// txtDominioProxy
			// 
			this.txtDominioProxy.AcceptsReturn = false;
			this.txtDominioProxy.AllTextSelect = false;
			this.txtDominioProxy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtDominioProxy.BackColor = System.Drawing.Color.Transparent;
			this.txtDominioProxy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtDominioProxy.CorDaBorda = System.Drawing.Color.Black;
			this.txtDominioProxy.Id = null;
			this.txtDominioProxy.IsPassword = false;
			this.txtDominioProxy.isReadOnly = false;
			this.txtDominioProxy.Location = new System.Drawing.Point(13, 210);
			this.txtDominioProxy.MaxLength = 50;
			this.txtDominioProxy.Multiline = false;
			this.txtDominioProxy.Name = "txtDominioProxy";
			this.txtDominioProxy.Obrigatorio = false;
			this.txtDominioProxy.PasswordChar = '\0';
			this.txtDominioProxy.Property = null;
			this.txtDominioProxy.Size = new System.Drawing.Size(305, 23);
			this.txtDominioProxy.TabIndex = 4;
			this.txtDominioProxy.TamanhoPadrao = true;
			// 
			// lblSenhaProxy
			// 
			this.lblSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblSenhaProxy.Location = new System.Drawing.Point(13, 152);
			this.lblSenhaProxy.Name = "lblSenhaProxy";
			this.lblSenhaProxy.Size = new System.Drawing.Size(46, 13);
			this.lblSenhaProxy.TabIndex = 3;
			this.lblSenhaProxy.Text = "Senha";
			// 
			// lblUsuarioProxy
			// 
			this.lblUsuarioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblUsuarioProxy.Location = new System.Drawing.Point(13, 109);
			this.lblUsuarioProxy.Name = "lblUsuarioProxy";
			this.lblUsuarioProxy.Size = new System.Drawing.Size(46, 13);
			this.lblUsuarioProxy.TabIndex = 2;
			this.lblUsuarioProxy.Text = "Usuário";
			// 
			// txtUsuarioProxy
			// 
			this.txtUsuarioProxy.AcceptsReturn = false;
			this.txtUsuarioProxy.AllTextSelect = false;
			this.txtUsuarioProxy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtUsuarioProxy.BackColor = System.Drawing.Color.Transparent;
			this.txtUsuarioProxy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtUsuarioProxy.CorDaBorda = System.Drawing.Color.Black;
			this.txtUsuarioProxy.Id = null;
			this.txtUsuarioProxy.IsPassword = false;
			this.txtUsuarioProxy.isReadOnly = false;
			this.txtUsuarioProxy.Location = new System.Drawing.Point(11, 125);
			this.txtUsuarioProxy.MaxLength = 50;
			this.txtUsuarioProxy.Multiline = false;
			this.txtUsuarioProxy.Name = "txtUsuarioProxy";
			this.txtUsuarioProxy.Obrigatorio = false;
			this.txtUsuarioProxy.PasswordChar = '\0';
			this.txtUsuarioProxy.Property = null;
			this.txtUsuarioProxy.Size = new System.Drawing.Size(307, 23);
			this.txtUsuarioProxy.TabIndex = 2;
			this.txtUsuarioProxy.TamanhoPadrao = true;
			// 
			// lblPortaProxy
			// 
			this.lblPortaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblPortaProxy.Location = new System.Drawing.Point(13, 66);
			this.lblPortaProxy.Name = "lblPortaProxy";
			this.lblPortaProxy.Size = new System.Drawing.Size(46, 13);
			this.lblPortaProxy.TabIndex = 1;
			this.lblPortaProxy.Text = "Porta";
			// 
			// lblServidorProxy
			// 
			this.lblServidorProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lblServidorProxy.Location = new System.Drawing.Point(13, 22);
			this.lblServidorProxy.Name = "lblServidorProxy";
			this.lblServidorProxy.Size = new System.Drawing.Size(46, 13);
			this.lblServidorProxy.TabIndex = 0;
			this.lblServidorProxy.Text = "Servidor";
			// 
			// txtServidorProxy
			// 
			this.txtServidorProxy.AcceptsReturn = false;
			this.txtServidorProxy.AllTextSelect = false;
			this.txtServidorProxy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtServidorProxy.BackColor = System.Drawing.Color.Transparent;
			this.txtServidorProxy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtServidorProxy.CorDaBorda = System.Drawing.Color.Black;
			this.txtServidorProxy.Id = null;
			this.txtServidorProxy.IsPassword = false;
			this.txtServidorProxy.isReadOnly = false;
			this.txtServidorProxy.Location = new System.Drawing.Point(13, 38);
			this.txtServidorProxy.MaxLength = 50;
			this.txtServidorProxy.Multiline = false;
			this.txtServidorProxy.Name = "txtServidorProxy";
			this.txtServidorProxy.Obrigatorio = false;
			this.txtServidorProxy.PasswordChar = '\0';
			this.txtServidorProxy.Property = null;
			this.txtServidorProxy.Size = new System.Drawing.Size(305, 23);
			this.txtServidorProxy.TabIndex = 0;
			this.txtServidorProxy.TamanhoPadrao = true;
			// 
			// btFechar
			// 
			this.btFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btFechar.BackColor = System.Drawing.Color.Transparent;
			this.btFechar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btFechar.Id = "374db722-63eb-4750-87da-65c91fbb9055";
			this.btFechar.Image = global::MenuDinamico.Properties.Resources.delete2;
			this.btFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btFechar.Location = new System.Drawing.Point(303, 346);
			this.btFechar.Name = "btFechar";
			this.btFechar.OPEN = false;
			this.btFechar.ScreenTipCaption = "";
			this.btFechar.ScreenTipText = "";
			this.btFechar.Size = new System.Drawing.Size(75, 23);
			this.btFechar.TabIndex = 11;
			this.btFechar.TextBtn = "Fechar";
			this.btFechar.Click += new System.EventHandler(this.btnFechar_Click);
			// 
			// btSalvar
			// 
			this.btSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSalvar.BackColor = System.Drawing.Color.Transparent;
			this.btSalvar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btSalvar.Id = "e959e532-ce6f-472f-80e1-d8581693ce45";
			this.btSalvar.Image = global::MenuDinamico.Properties.Resources.save3;
			this.btSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSalvar.Location = new System.Drawing.Point(9, 346);
			this.btSalvar.Name = "btSalvar";
			this.btSalvar.OPEN = false;
			this.btSalvar.ScreenTipCaption = "";
			this.btSalvar.ScreenTipText = "";
			this.btSalvar.Size = new System.Drawing.Size(75, 23);
			this.btSalvar.TabIndex = 9;
			this.btSalvar.TextBtn = "Salvar";
			this.btSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// btTestar
			// 
			this.btTestar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTestar.BackColor = System.Drawing.Color.Transparent;
			this.btTestar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btTestar.Id = "fc80ca9b-26be-4fc7-b1dc-efb42bc207a1";
			this.btTestar.Image = global::MenuDinamico.Properties.Resources.concluido;
			this.btTestar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btTestar.Location = new System.Drawing.Point(101, 346);
			this.btTestar.Name = "btTestar";
			this.btTestar.OPEN = false;
			this.btTestar.ScreenTipCaption = "";
			this.btTestar.ScreenTipText = "";
			this.btTestar.Size = new System.Drawing.Size(75, 23);
			this.btTestar.TabIndex = 10;
			this.btTestar.TextBtn = "Testar";
			this.btTestar.Click += new System.EventHandler(this.btnTestar_Click);
			// 
			// textBox1
			// 
			this.textBox1.AcceptsReturn = false;
			this.textBox1.AllTextSelect = false;
			this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBox1.BackColor = System.Drawing.Color.Transparent;
			this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.textBox1.CorDaBorda = System.Drawing.Color.Transparent;
			this.textBox1.Id = "28f1210c-a41a-433e-89f0-0131db7a99c1";
			this.textBox1.IsPassword = true;
			this.textBox1.isReadOnly = false;
			this.textBox1.Location = new System.Drawing.Point(65, 66);
			this.textBox1.MaxLength = 32767;
			this.textBox1.Multiline = false;
			this.textBox1.Name = "textBox1";
			this.textBox1.Obrigatorio = true;
			this.textBox1.PasswordChar = '*';
			this.textBox1.Property = null;
			this.textBox1.Size = new System.Drawing.Size(139, 23);
			this.textBox1.TabIndex = 4;
			this.textBox1.TamanhoPadrao = true;
			// 
			// textBox2
			// 
			this.textBox2.AcceptsReturn = false;
			this.textBox2.AllTextSelect = false;
			this.textBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBox2.BackColor = System.Drawing.Color.Transparent;
			this.textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.textBox2.CorDaBorda = System.Drawing.Color.Transparent;
			this.textBox2.Id = "7bccf445-14cb-428b-8814-5d985e785e2b";
			this.textBox2.IsPassword = false;
			this.textBox2.isReadOnly = false;
			this.textBox2.Location = new System.Drawing.Point(65, 33);
			this.textBox2.MaxLength = 32767;
			this.textBox2.Multiline = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.Obrigatorio = true;
			this.textBox2.PasswordChar = '\0';
			this.textBox2.Property = null;
			this.textBox2.Size = new System.Drawing.Size(139, 23);
			this.textBox2.TabIndex = 2;
			this.textBox2.TamanhoPadrao = true;
			// 
			// textBox3
			// 
			this.textBox3.AcceptsReturn = false;
			this.textBox3.AllTextSelect = false;
			this.textBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBox3.BackColor = System.Drawing.Color.Transparent;
			this.textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.textBox3.CorDaBorda = System.Drawing.Color.Transparent;
			this.textBox3.Id = "d64c3cb1-d464-463d-a593-20c7c2440f57";
			this.textBox3.IsPassword = false;
			this.textBox3.isReadOnly = false;
			this.textBox3.Location = new System.Drawing.Point(65, 0);
			this.textBox3.MaxLength = 32767;
			this.textBox3.Multiline = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.Obrigatorio = true;
			this.textBox3.PasswordChar = '\0';
			this.textBox3.Property = null;
			this.textBox3.Size = new System.Drawing.Size(139, 23);
			this.textBox3.TabIndex = 0;
			this.textBox3.TamanhoPadrao = true;
			// 
			// frmConfiguracoes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
			this.ClientSize = new System.Drawing.Size(388, 375);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "frmConfiguracoes";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Configurações de sistema";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCadMenu_FormClosed);
			this.Load += new System.EventHandler(this.frmConfiguracoes_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConfiguracoes_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.tbcConfig.ResumeLayout(false);
			this.tbpDB.ResumeLayout(false);
			this.tbpDB.PerformLayout();
			this.tbpPag.ResumeLayout(false);
			this.tbpPag.PerformLayout();
			this.grpProxy.ResumeLayout(false);
			this.grpProxy.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
