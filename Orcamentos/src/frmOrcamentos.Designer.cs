namespace Orcamentos
{
    partial class frmOrcamentos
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrcamentos));
            this.txtNome = new NorviTro.CRIARTextBox();
            this.txtEmail = new NorviTro.CRIARTextBox();
            this.lblNome = new NorviTro.CRIARLabel();
            this.lblCpf = new NorviTro.CRIARLabel();
            this.lblEmail = new NorviTro.CRIARLabel();
            this.grpCliente = new System.Windows.Forms.GroupBox();
            this.pnlDadosExclusivosCliente = new System.Windows.Forms.Panel();
            this.lblTelefone = new NorviTro.CRIARLabel();
            this.btnCriarCliente = new NorviTro.CRIARButton();
            this.mskCpf = new NorviTro.CRIARMaskEdit();
            this.txtTelefone = new NorviTro.CRIARMaskEdit();
            this.mskDtNasc = new NorviTro.CRIARMaskEdit();
            this.lblDataNasc = new NorviTro.CRIARLabel();
            this.grpOrcamento = new System.Windows.Forms.GroupBox();
            this.lnkObservacoes = new System.Windows.Forms.LinkLabel();
            this.lblModeloDeOrcamento = new NorviTro.CRIARLabel();
            this.cmbModeloOrcamento = new NorviTro.CRIARComboBoxNew();
            this.mskValidade = new NorviTro.CRIARMaskEdit();
            this.btnEfetivarOrcamento = new NorviTro.CRIARButton();
            this.lblNumeroProcesso = new NorviTro.CRIARLabel();
            this.lblValidade = new NorviTro.CRIARLabel();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.lblServico = new NorviTro.CRIARLabel();
            this.txtNumeroProcesso = new NorviTro.CRIARTextBox();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.ldrServico = new ListaPesquisas.LoaderForeignNew();
            this.lblPacotes = new NorviTro.CRIARLabel();
            this.lblItens = new NorviTro.CRIARLabel();
            this.lstPacotes = new System.Windows.Forms.ListBox();
            this.btnImprimirOrcamento = new NorviTro.CRIARButton();
            this.btnEnviarEmail = new NorviTro.CRIARButton();
            this.tblGrid = new System.Windows.Forms.TableLayoutPanel();
            this.lblFornecedor = new NorviTro.CRIARLabel();
            this.lblVlTotal = new NorviTro.CRIARLabel();
            this.lblValorUnitario = new NorviTro.CRIARLabel();
            this.lblQuantidade = new NorviTro.CRIARLabel();
            this.lblProduto = new NorviTro.CRIARLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDesconto = new NorviTro.CRIARLabel();
            this.btnExcluirSelecionados = new NorviTro.CRIARButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.flwDrig = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderFornecedor = new NorviTro.CRIARLabel();
            this.label8 = new NorviTro.CRIARLabel();
            this.label9 = new NorviTro.CRIARLabel();
            this.label10 = new NorviTro.CRIARLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new NorviTro.CRIARLabel();
            this.label3 = new NorviTro.CRIARLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblValor = new NorviTro.CRIARLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new NorviTro.CRIARLabel();
            this.lblTotalItens = new NorviTro.CRIARLabel();
            this.txtFiltroPacotes = new NorviTro.CRIARTextBox();
            this.txtFiltroItens = new NorviTro.CRIARTextBox();
            this.lblFormaPagamento = new NorviTro.CRIARLabel();
            this.lblCondPagto = new NorviTro.CRIARLabel();
            this.cmbFormaPag = new NorviTro.CRIARComboBoxNew();
            this.cmbCondPag = new NorviTro.CRIARComboBoxNew();
            this.grpPagamento = new System.Windows.Forms.GroupBox();
            this.grpDesconto = new System.Windows.Forms.GroupBox();
            this.rdbDescontoReais = new System.Windows.Forms.RadioButton();
            this.rdbDescontoPorcentagem = new System.Windows.Forms.RadioButton();
            this.mskDesconto = new ProjectControlsCnhSystem.MonetaryTextBox();
            this.lblDescontoSimbolo = new NorviTro.CRIARLabel();
            this.btnMostraInfParcelas = new System.Windows.Forms.Button();
            this.label17 = new NorviTro.CRIARLabel();
            this.mskEntrada = new ProjectControlsCnhSystem.MonetaryTextBox();
            this.mskJuros = new ProjectControlsCnhSystem.MonetaryTextBox();
            this.lblJurosMes = new NorviTro.CRIARLabel();
            this.label18 = new NorviTro.CRIARLabel();
            this.btnSalvarArquivo = new NorviTro.CRIARButton();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.clnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsListItens = new System.Windows.Forms.BindingSource(this.components);
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label12 = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.label5 = new NorviTro.CRIARLabel();
            this.label13 = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label14 = new NorviTro.CRIARLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label15 = new NorviTro.CRIARLabel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.lblCompOcupado = new NorviTro.CRIARLabel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lblLivres = new NorviTro.CRIARLabel();
            this.pnlInferiorItens = new System.Windows.Forms.Panel();
            this.pnlDemonstrativoOrcPadrao = new System.Windows.Forms.Panel();
            this.grpDemonstrativo = new System.Windows.Forms.GroupBox();
            this.lblItensDemonstrativo = new NorviTro.CRIARLabel();
            this.lblDRServico = new NorviTro.CRIARLabel();
            this.dtgItensModelo = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDVServico = new NorviTro.CRIARLabel();
            this.lblDRResumoParcelas = new NorviTro.CRIARLabel();
            this.lblDRCategoria = new NorviTro.CRIARLabel();
            this.lblDVResumoParcelas = new NorviTro.CRIARLabel();
            this.lblDVCategoria = new NorviTro.CRIARLabel();
            this.lblDVFormPag = new NorviTro.CRIARLabel();
            this.lblDRFormPag = new NorviTro.CRIARLabel();
            this.btnImprimirTermica = new NorviTro.CRIARButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grpCliente.SuspendLayout();
            this.pnlDadosExclusivosCliente.SuspendLayout();
            this.grpOrcamento.SuspendLayout();
            this.tblGrid.SuspendLayout();
            this.panel9.SuspendLayout();
            this.flwDrig.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpPagamento.SuspendLayout();
            this.grpDesconto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItens)).BeginInit();
            this.panel11.SuspendLayout();
            this.pnlInferiorItens.SuspendLayout();
            this.pnlDemonstrativoOrcPadrao.SuspendLayout();
            this.grpDemonstrativo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItensModelo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEditor.Controls.Add(this.btnImprimirTermica);
            this.pnlEditor.Controls.Add(this.btnSalvarArquivo);
            this.pnlEditor.Controls.Add(this.grpOrcamento);
            this.pnlEditor.Controls.Add(this.btnImprimirOrcamento);
            this.pnlEditor.Controls.Add(this.grpCliente);
            this.pnlEditor.Controls.Add(this.btnEnviarEmail);
            this.pnlEditor.Controls.Add(this.pnlInferiorItens);
            this.pnlEditor.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlEditor.Size = new System.Drawing.Size(922, 515);
            this.pnlEditor.Controls.SetChildIndex(this.pnlInferiorItens, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnEnviarEmail, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpCliente, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImprimirOrcamento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.grpOrcamento, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvarArquivo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnImprimirTermica, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(260, 76);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(833, 488);
            this.btnFecharEditor.TabIndex = 14;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(177, 488);
            this.btnExcluir.TabIndex = 11;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(95, 488);
            this.btnSalvar.TabIndex = 10;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(169, 6);
            this.btnFechar.TabIndex = 0;
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(12, 488);
            this.btnNovo.TabIndex = 9;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(244, 26);
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.TabIndex = 0;
            // 
            // txtNome
            // 
            this.txtNome.AcceptsReturn = false;
            this.txtNome.AllTextSelect = false;
            this.txtNome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNome.BackColor = System.Drawing.Color.Transparent;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNome.CorDaBorda = System.Drawing.Color.Black;
            this.txtNome.Id = null;
            this.txtNome.IsPassword = false;
            this.txtNome.isReadOnly = false;
            this.txtNome.Location = new System.Drawing.Point(6, 31);
            this.txtNome.MaxLength = 50;
            this.txtNome.Multiline = false;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.PasswordChar = '\0';
            this.txtNome.Property = "Nome";
            this.txtNome.Size = new System.Drawing.Size(300, 23);
            this.txtNome.TabIndex = 1;
            this.txtNome.TamanhoPadrao = true;
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsReturn = false;
            this.txtEmail.AllTextSelect = false;
            this.txtEmail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.CorDaBorda = System.Drawing.Color.Black;
            this.txtEmail.Id = null;
            this.txtEmail.IsPassword = false;
            this.txtEmail.isReadOnly = false;
            this.txtEmail.Location = new System.Drawing.Point(114, 20);
            this.txtEmail.MaxLength = 30;
            this.txtEmail.Multiline = false;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Obrigatorio = false;
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.Property = "Email";
            this.txtEmail.Size = new System.Drawing.Size(152, 23);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.TamanhoPadrao = true;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Id = null;
            this.lblNome.Location = new System.Drawing.Point(6, 15);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Nome";
            this.lblNome.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNome.UseVisualThemeForBackground = false;
            // 
            // lblCpf
            // 
            this.lblCpf.AutoSize = true;
            this.lblCpf.Id = null;
            this.lblCpf.Location = new System.Drawing.Point(6, 4);
            this.lblCpf.Name = "lblCpf";
            this.lblCpf.Size = new System.Drawing.Size(27, 13);
            this.lblCpf.TabIndex = 0;
            this.lblCpf.Text = "CPF";
            this.lblCpf.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCpf.UseVisualThemeForBackground = false;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Id = null;
            this.lblEmail.Location = new System.Drawing.Point(114, 4);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(32, 13);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEmail.UseVisualThemeForBackground = false;
            // 
            // grpCliente
            // 
            this.grpCliente.Controls.Add(this.pnlDadosExclusivosCliente);
            this.grpCliente.Controls.Add(this.txtNome);
            this.grpCliente.Controls.Add(this.lblNome);
            this.grpCliente.ForeColor = System.Drawing.Color.Black;
            this.grpCliente.Location = new System.Drawing.Point(3, 25);
            this.grpCliente.Name = "grpCliente";
            this.grpCliente.Size = new System.Drawing.Size(900, 57);
            this.grpCliente.TabIndex = 0;
            this.grpCliente.TabStop = false;
            this.grpCliente.Text = "Dados do aluno";
            // 
            // pnlDadosExclusivosCliente
            // 
            this.pnlDadosExclusivosCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDadosExclusivosCliente.Controls.Add(this.lblCpf);
            this.pnlDadosExclusivosCliente.Controls.Add(this.lblEmail);
            this.pnlDadosExclusivosCliente.Controls.Add(this.lblTelefone);
            this.pnlDadosExclusivosCliente.Controls.Add(this.btnCriarCliente);
            this.pnlDadosExclusivosCliente.Controls.Add(this.mskCpf);
            this.pnlDadosExclusivosCliente.Controls.Add(this.txtEmail);
            this.pnlDadosExclusivosCliente.Controls.Add(this.txtTelefone);
            this.pnlDadosExclusivosCliente.Controls.Add(this.mskDtNasc);
            this.pnlDadosExclusivosCliente.Controls.Add(this.lblDataNasc);
            this.pnlDadosExclusivosCliente.Location = new System.Drawing.Point(311, 11);
            this.pnlDadosExclusivosCliente.Name = "pnlDadosExclusivosCliente";
            this.pnlDadosExclusivosCliente.Size = new System.Drawing.Size(580, 46);
            this.pnlDadosExclusivosCliente.TabIndex = 2;
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Id = null;
            this.lblTelefone.Location = new System.Drawing.Point(279, 4);
            this.lblTelefone.Name = "lblTelefone";
            this.lblTelefone.Size = new System.Drawing.Size(49, 13);
            this.lblTelefone.TabIndex = 4;
            this.lblTelefone.Text = "Telefone";
            this.lblTelefone.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTelefone.UseVisualThemeForBackground = false;
            // 
            // btnCriarCliente
            // 
            this.btnCriarCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCriarCliente.BackColor = System.Drawing.Color.Transparent;
            this.btnCriarCliente.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCriarCliente.Enabled = false;
            this.btnCriarCliente.Id = "834a8730-b6c0-40af-a587-17d693f51fa0";
            this.btnCriarCliente.Image = null;
            this.btnCriarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCriarCliente.Location = new System.Drawing.Point(480, 18);
            this.btnCriarCliente.Name = "btnCriarCliente";
            this.btnCriarCliente.OPEN = false;
            this.btnCriarCliente.ScreenTipCaption = "";
            this.btnCriarCliente.ScreenTipText = "";
            this.btnCriarCliente.Size = new System.Drawing.Size(98, 23);
            this.btnCriarCliente.TabIndex = 8;
            this.btnCriarCliente.TextBtn = "Criar aluno";
            // 
            // mskCpf
            // 
            this.mskCpf.AllowPromptAsInput = true;
            this.mskCpf.BackColor = System.Drawing.Color.Transparent;
            this.mskCpf.Calendario = false;
            this.mskCpf.CorDaBorda = System.Drawing.Color.Black;
            this.mskCpf.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskCpf.HidePromptOnLeave = false;
            this.mskCpf.Id = null;
            this.mskCpf.IsPassword = false;
            this.mskCpf.Location = new System.Drawing.Point(6, 20);
            this.mskCpf.Mascara = "999.999.999-99";
            this.mskCpf.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCpf.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskCpf.Name = "mskCpf";
            this.mskCpf.Obrigatorio = false;
            this.mskCpf.PermiteEspacos = true;
            this.mskCpf.PromptChar = '_';
            this.mskCpf.Property = "cpf";
            this.mskCpf.Size = new System.Drawing.Size(90, 22);
            this.mskCpf.SoNumeros = false;
            this.mskCpf.TabIndex = 1;
            this.mskCpf.TamanhoPadrao = true;
            this.mskCpf.UsePassowrd = false;
            // 
            // txtTelefone
            // 
            this.txtTelefone.AllowPromptAsInput = true;
            this.txtTelefone.BackColor = System.Drawing.Color.White;
            this.txtTelefone.Calendario = false;
            this.txtTelefone.CorDaBorda = System.Drawing.Color.Black;
            this.txtTelefone.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtTelefone.HidePromptOnLeave = false;
            this.txtTelefone.Id = null;
            this.txtTelefone.IsPassword = false;
            this.txtTelefone.Location = new System.Drawing.Point(280, 20);
            this.txtTelefone.Mascara = "(99) 999999999";
            this.txtTelefone.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtTelefone.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Obrigatorio = true;
            this.txtTelefone.PermiteEspacos = true;
            this.txtTelefone.PromptChar = ' ';
            this.txtTelefone.Property = "Contato";
            this.txtTelefone.Size = new System.Drawing.Size(92, 22);
            this.txtTelefone.SoNumeros = false;
            this.txtTelefone.TabIndex = 5;
            this.txtTelefone.TamanhoPadrao = true;
            this.txtTelefone.UsePassowrd = false;
            // 
            // mskDtNasc
            // 
            this.mskDtNasc.AllowPromptAsInput = true;
            this.mskDtNasc.BackColor = System.Drawing.Color.Transparent;
            this.mskDtNasc.Calendario = true;
            this.mskDtNasc.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtNasc.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtNasc.HidePromptOnLeave = false;
            this.mskDtNasc.Id = null;
            this.mskDtNasc.IsPassword = false;
            this.mskDtNasc.Location = new System.Drawing.Point(378, 20);
            this.mskDtNasc.Mascara = "99/99/9999";
            this.mskDtNasc.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtNasc.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtNasc.Name = "mskDtNasc";
            this.mskDtNasc.Obrigatorio = false;
            this.mskDtNasc.PermiteEspacos = true;
            this.mskDtNasc.PromptChar = '_';
            this.mskDtNasc.Property = null;
            this.mskDtNasc.Size = new System.Drawing.Size(87, 22);
            this.mskDtNasc.SoNumeros = false;
            this.mskDtNasc.TabIndex = 7;
            this.mskDtNasc.TamanhoPadrao = true;
            this.mskDtNasc.UsePassowrd = false;
            // 
            // lblDataNasc
            // 
            this.lblDataNasc.AutoSize = true;
            this.lblDataNasc.Id = null;
            this.lblDataNasc.Location = new System.Drawing.Point(379, 4);
            this.lblDataNasc.Name = "lblDataNasc";
            this.lblDataNasc.Size = new System.Drawing.Size(87, 13);
            this.lblDataNasc.TabIndex = 6;
            this.lblDataNasc.Text = "Data nascimento";
            this.lblDataNasc.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataNasc.UseVisualThemeForBackground = false;
            // 
            // grpOrcamento
            // 
            this.grpOrcamento.Controls.Add(this.lnkObservacoes);
            this.grpOrcamento.Controls.Add(this.lblModeloDeOrcamento);
            this.grpOrcamento.Controls.Add(this.cmbModeloOrcamento);
            this.grpOrcamento.Controls.Add(this.mskValidade);
            this.grpOrcamento.Controls.Add(this.btnEfetivarOrcamento);
            this.grpOrcamento.Controls.Add(this.lblNumeroProcesso);
            this.grpOrcamento.Controls.Add(this.lblValidade);
            this.grpOrcamento.Controls.Add(this.lblCategoria);
            this.grpOrcamento.Controls.Add(this.lblServico);
            this.grpOrcamento.Controls.Add(this.txtNumeroProcesso);
            this.grpOrcamento.Controls.Add(this.cmbCategoria);
            this.grpOrcamento.Controls.Add(this.ldrServico);
            this.grpOrcamento.ForeColor = System.Drawing.Color.Black;
            this.grpOrcamento.Location = new System.Drawing.Point(3, 82);
            this.grpOrcamento.Name = "grpOrcamento";
            this.grpOrcamento.Size = new System.Drawing.Size(900, 65);
            this.grpOrcamento.TabIndex = 1;
            this.grpOrcamento.TabStop = false;
            this.grpOrcamento.Text = "Orçamento";
            // 
            // lnkObservacoes
            // 
            this.lnkObservacoes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkObservacoes.Location = new System.Drawing.Point(576, 13);
            this.lnkObservacoes.Name = "lnkObservacoes";
            this.lnkObservacoes.Size = new System.Drawing.Size(70, 46);
            this.lnkObservacoes.TabIndex = 10;
            this.lnkObservacoes.TabStop = true;
            this.lnkObservacoes.Text = "Observações do Orçamento";
            this.lnkObservacoes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModeloDeOrcamento
            // 
            this.lblModeloDeOrcamento.AutoSize = true;
            this.lblModeloDeOrcamento.Id = null;
            this.lblModeloDeOrcamento.Location = new System.Drawing.Point(10, 17);
            this.lblModeloDeOrcamento.Name = "lblModeloDeOrcamento";
            this.lblModeloDeOrcamento.Size = new System.Drawing.Size(110, 13);
            this.lblModeloDeOrcamento.TabIndex = 0;
            this.lblModeloDeOrcamento.Text = "Modelo de orçamento";
            this.lblModeloDeOrcamento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblModeloDeOrcamento.UseVisualThemeForBackground = false;
            // 
            // cmbModeloOrcamento
            // 
            this.cmbModeloOrcamento.frmAdicionar = "";
            this.cmbModeloOrcamento.Location = new System.Drawing.Point(10, 31);
            this.cmbModeloOrcamento.Name = "cmbModeloOrcamento";
            this.cmbModeloOrcamento.Obrigatorio = true;
            this.cmbModeloOrcamento.Property = "Mod";
            this.cmbModeloOrcamento.Size = new System.Drawing.Size(293, 23);
            this.cmbModeloOrcamento.TabIndex = 1;
            this.cmbModeloOrcamento.TamanhoPadrao = true;
            // 
            // mskValidade
            // 
            this.mskValidade.AllowPromptAsInput = true;
            this.mskValidade.BackColor = System.Drawing.Color.Transparent;
            this.mskValidade.Calendario = true;
            this.mskValidade.CorDaBorda = System.Drawing.Color.Black;
            this.mskValidade.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskValidade.HidePromptOnLeave = false;
            this.mskValidade.Id = null;
            this.mskValidade.IsPassword = false;
            this.mskValidade.Location = new System.Drawing.Point(474, 33);
            this.mskValidade.Mascara = "99/99/9999";
            this.mskValidade.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskValidade.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskValidade.Name = "mskValidade";
            this.mskValidade.Obrigatorio = true;
            this.mskValidade.PermiteEspacos = true;
            this.mskValidade.PromptChar = '_';
            this.mskValidade.Property = "Validade";
            this.mskValidade.Size = new System.Drawing.Size(96, 22);
            this.mskValidade.SoNumeros = false;
            this.mskValidade.TabIndex = 6;
            this.mskValidade.TamanhoPadrao = true;
            this.mskValidade.UsePassowrd = false;
            // 
            // btnEfetivarOrcamento
            // 
            this.btnEfetivarOrcamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEfetivarOrcamento.BackColor = System.Drawing.Color.Transparent;
            this.btnEfetivarOrcamento.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEfetivarOrcamento.Enabled = false;
            this.btnEfetivarOrcamento.Id = "5b42848d-1655-46f0-9478-80b3574c88ca";
            this.btnEfetivarOrcamento.Image = null;
            this.btnEfetivarOrcamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEfetivarOrcamento.Location = new System.Drawing.Point(791, 31);
            this.btnEfetivarOrcamento.Name = "btnEfetivarOrcamento";
            this.btnEfetivarOrcamento.OPEN = false;
            this.btnEfetivarOrcamento.ScreenTipCaption = "";
            this.btnEfetivarOrcamento.ScreenTipText = "";
            this.btnEfetivarOrcamento.Size = new System.Drawing.Size(98, 23);
            this.btnEfetivarOrcamento.TabIndex = 9;
            this.btnEfetivarOrcamento.TextBtn = "Efetivar processo";
            // 
            // lblNumeroProcesso
            // 
            this.lblNumeroProcesso.AutoSize = true;
            this.lblNumeroProcesso.Id = null;
            this.lblNumeroProcesso.Location = new System.Drawing.Point(651, 15);
            this.lblNumeroProcesso.Name = "lblNumeroProcesso";
            this.lblNumeroProcesso.Size = new System.Drawing.Size(105, 13);
            this.lblNumeroProcesso.TabIndex = 7;
            this.lblNumeroProcesso.Text = "Número do processo";
            this.lblNumeroProcesso.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumeroProcesso.UseVisualThemeForBackground = false;
            // 
            // lblValidade
            // 
            this.lblValidade.AutoSize = true;
            this.lblValidade.Id = null;
            this.lblValidade.Location = new System.Drawing.Point(474, 17);
            this.lblValidade.Name = "lblValidade";
            this.lblValidade.Size = new System.Drawing.Size(48, 13);
            this.lblValidade.TabIndex = 5;
            this.lblValidade.Text = "Validade";
            this.lblValidade.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValidade.UseVisualThemeForBackground = false;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(358, 17);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(105, 13);
            this.lblCategoria.TabIndex = 3;
            this.lblCategoria.Text = "Categoria pretendida";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // lblServico
            // 
            this.lblServico.AutoSize = true;
            this.lblServico.Id = null;
            this.lblServico.Location = new System.Drawing.Point(9, 17);
            this.lblServico.Name = "lblServico";
            this.lblServico.Size = new System.Drawing.Size(43, 13);
            this.lblServico.TabIndex = 0;
            this.lblServico.Text = "Serviço";
            this.lblServico.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblServico.UseVisualThemeForBackground = false;
            // 
            // txtNumeroProcesso
            // 
            this.txtNumeroProcesso.AcceptsReturn = false;
            this.txtNumeroProcesso.AllTextSelect = false;
            this.txtNumeroProcesso.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumeroProcesso.BackColor = System.Drawing.Color.White;
            this.txtNumeroProcesso.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumeroProcesso.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumeroProcesso.Enabled = false;
            this.txtNumeroProcesso.Id = null;
            this.txtNumeroProcesso.IsPassword = false;
            this.txtNumeroProcesso.isReadOnly = true;
            this.txtNumeroProcesso.Location = new System.Drawing.Point(654, 31);
            this.txtNumeroProcesso.MaxLength = 30;
            this.txtNumeroProcesso.Multiline = false;
            this.txtNumeroProcesso.Name = "txtNumeroProcesso";
            this.txtNumeroProcesso.Obrigatorio = false;
            this.txtNumeroProcesso.PasswordChar = '\0';
            this.txtNumeroProcesso.Property = null;
            this.txtNumeroProcesso.Size = new System.Drawing.Size(131, 23);
            this.txtNumeroProcesso.TabIndex = 8;
            this.txtNumeroProcesso.TamanhoPadrao = true;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cmbCategoria.Id = null;
            this.cmbCategoria.Location = new System.Drawing.Point(358, 33);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = true;
            this.cmbCategoria.Property = "Categoria";
            this.cmbCategoria.Size = new System.Drawing.Size(98, 23);
            this.cmbCategoria.TabIndex = 4;
            this.cmbCategoria.TamanhoPadrao = true;
            // 
            // ldrServico
            // 
            this.ldrServico.ConfigPesquisa = null;
            this.ldrServico.frmAdicionar = "Servicos.frmServicos,Servicos";
            this.ldrServico.Location = new System.Drawing.Point(10, 33);
            this.ldrServico.Name = "ldrServico";
            this.ldrServico.Obrigatorio = true;
            this.ldrServico.Property = "Servico";
            this.ldrServico.Size = new System.Drawing.Size(332, 23);
            this.ldrServico.TabIndex = 2;
            // 
            // lblPacotes
            // 
            this.lblPacotes.AutoSize = true;
            this.lblPacotes.Id = null;
            this.lblPacotes.Location = new System.Drawing.Point(9, 21);
            this.lblPacotes.Name = "lblPacotes";
            this.lblPacotes.Size = new System.Drawing.Size(197, 13);
            this.lblPacotes.TabIndex = 3;
            this.lblPacotes.Text = "Pacotes (Arraste para o quadro a direita)";
            this.lblPacotes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPacotes.UseVisualThemeForBackground = false;
            // 
            // lblItens
            // 
            this.lblItens.AutoSize = true;
            this.lblItens.Id = null;
            this.lblItens.Location = new System.Drawing.Point(9, 129);
            this.lblItens.Name = "lblItens";
            this.lblItens.Size = new System.Drawing.Size(172, 13);
            this.lblItens.TabIndex = 6;
            this.lblItens.Text = "Itens (Arraste para quadro a direita)";
            this.lblItens.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblItens.UseVisualThemeForBackground = false;
            // 
            // lstPacotes
            // 
            this.lstPacotes.FormattingEnabled = true;
            this.lstPacotes.Location = new System.Drawing.Point(9, 63);
            this.lstPacotes.Name = "lstPacotes";
            this.lstPacotes.Size = new System.Drawing.Size(199, 56);
            this.lstPacotes.TabIndex = 5;
            this.lstPacotes.TabStop = false;
            // 
            // btnImprimirOrcamento
            // 
            this.btnImprimirOrcamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirOrcamento.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirOrcamento.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirOrcamento.Enabled = false;
            this.btnImprimirOrcamento.Id = "4315d2e7-a70e-487d-8fff-beaa65d60af0";
            this.btnImprimirOrcamento.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirOrcamento.Image")));
            this.btnImprimirOrcamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirOrcamento.Location = new System.Drawing.Point(297, 488);
            this.btnImprimirOrcamento.Name = "btnImprimirOrcamento";
            this.btnImprimirOrcamento.OPEN = false;
            this.btnImprimirOrcamento.ScreenTipCaption = "";
            this.btnImprimirOrcamento.ScreenTipText = "";
            this.btnImprimirOrcamento.Size = new System.Drawing.Size(75, 23);
            this.btnImprimirOrcamento.TabIndex = 12;
            this.btnImprimirOrcamento.TextBtn = "Imprimir";
            // 
            // btnEnviarEmail
            // 
            this.btnEnviarEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEnviarEmail.BackColor = System.Drawing.Color.Transparent;
            this.btnEnviarEmail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEnviarEmail.Enabled = false;
            this.btnEnviarEmail.Id = "1b8aee58-5bf5-4904-a1ac-8b9e7ffdeec0";
            this.btnEnviarEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviarEmail.Image")));
            this.btnEnviarEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarEmail.Location = new System.Drawing.Point(375, 488);
            this.btnEnviarEmail.Name = "btnEnviarEmail";
            this.btnEnviarEmail.OPEN = false;
            this.btnEnviarEmail.ScreenTipCaption = "";
            this.btnEnviarEmail.ScreenTipText = "";
            this.btnEnviarEmail.Size = new System.Drawing.Size(98, 23);
            this.btnEnviarEmail.TabIndex = 13;
            this.btnEnviarEmail.TextBtn = "Enviar email";
            // 
            // tblGrid
            // 
            this.tblGrid.AllowDrop = true;
            this.tblGrid.ColumnCount = 7;
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblGrid.Controls.Add(this.lblFornecedor, 6, 0);
            this.tblGrid.Controls.Add(this.lblVlTotal, 5, 0);
            this.tblGrid.Controls.Add(this.lblValorUnitario, 3, 0);
            this.tblGrid.Controls.Add(this.lblQuantidade, 2, 0);
            this.tblGrid.Controls.Add(this.lblProduto, 1, 0);
            this.tblGrid.Controls.Add(this.label1, 0, 0);
            this.tblGrid.Controls.Add(this.lblDesconto, 4, 0);
            this.tblGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblGrid.Location = new System.Drawing.Point(5, 5);
            this.tblGrid.Name = "tblGrid";
            this.tblGrid.RowCount = 1;
            this.tblGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblGrid.Size = new System.Drawing.Size(665, 28);
            this.tblGrid.TabIndex = 0;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AllowDrop = true;
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFornecedor.Id = null;
            this.lblFornecedor.Location = new System.Drawing.Point(532, 0);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(130, 30);
            this.lblFornecedor.TabIndex = 6;
            this.lblFornecedor.Text = "Fornecedor";
            this.lblFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFornecedor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFornecedor.UseVisualThemeForBackground = false;
            // 
            // lblVlTotal
            // 
            this.lblVlTotal.AllowDrop = true;
            this.lblVlTotal.AutoSize = true;
            this.lblVlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVlTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVlTotal.Id = null;
            this.lblVlTotal.Location = new System.Drawing.Point(433, 0);
            this.lblVlTotal.Name = "lblVlTotal";
            this.lblVlTotal.Size = new System.Drawing.Size(93, 30);
            this.lblVlTotal.TabIndex = 5;
            this.lblVlTotal.Text = "Valor total";
            this.lblVlTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVlTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVlTotal.UseVisualThemeForBackground = false;
            // 
            // lblValorUnitario
            // 
            this.lblValorUnitario.AllowDrop = true;
            this.lblValorUnitario.AutoSize = true;
            this.lblValorUnitario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValorUnitario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorUnitario.Id = null;
            this.lblValorUnitario.Location = new System.Drawing.Point(248, 0);
            this.lblValorUnitario.Name = "lblValorUnitario";
            this.lblValorUnitario.Size = new System.Drawing.Size(93, 30);
            this.lblValorUnitario.TabIndex = 4;
            this.lblValorUnitario.Text = "Valor unitário";
            this.lblValorUnitario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValorUnitario.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValorUnitario.UseVisualThemeForBackground = false;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AllowDrop = true;
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuantidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidade.Id = null;
            this.lblQuantidade.Location = new System.Drawing.Point(162, 0);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(80, 30);
            this.lblQuantidade.TabIndex = 3;
            this.lblQuantidade.Text = "Quantidade";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuantidade.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuantidade.UseVisualThemeForBackground = false;
            // 
            // lblProduto
            // 
            this.lblProduto.AllowDrop = true;
            this.lblProduto.AutoSize = true;
            this.lblProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduto.Id = null;
            this.lblProduto.Location = new System.Drawing.Point(29, 0);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Size = new System.Drawing.Size(127, 30);
            this.lblProduto.TabIndex = 1;
            this.lblProduto.Text = "Produto";
            this.lblProduto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProduto.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProduto.UseVisualThemeForBackground = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 30);
            this.label1.TabIndex = 2;
            // 
            // lblDesconto
            // 
            this.lblDesconto.AllowDrop = true;
            this.lblDesconto.AutoSize = true;
            this.lblDesconto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesconto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesconto.Id = null;
            this.lblDesconto.Location = new System.Drawing.Point(347, 0);
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.Size = new System.Drawing.Size(80, 30);
            this.lblDesconto.TabIndex = 5;
            this.lblDesconto.Text = "Desconto";
            this.lblDesconto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesconto.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesconto.UseVisualThemeForBackground = false;
            // 
            // btnExcluirSelecionados
            // 
            this.btnExcluirSelecionados.BackColor = System.Drawing.Color.Transparent;
            this.btnExcluirSelecionados.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExcluirSelecionados.ForeColor = System.Drawing.Color.Black;
            this.btnExcluirSelecionados.Id = "95c91b59-c6f2-43b5-8e15-1783fea0e2e7";
            this.btnExcluirSelecionados.Image = null;
            this.btnExcluirSelecionados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluirSelecionados.Location = new System.Drawing.Point(6, 5);
            this.btnExcluirSelecionados.Name = "btnExcluirSelecionados";
            this.btnExcluirSelecionados.OPEN = false;
            this.btnExcluirSelecionados.ScreenTipCaption = "";
            this.btnExcluirSelecionados.ScreenTipText = "";
            this.btnExcluirSelecionados.Size = new System.Drawing.Size(106, 23);
            this.btnExcluirSelecionados.TabIndex = 0;
            this.btnExcluirSelecionados.TextBtn = "Excluir selecionados";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.flwDrig);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Location = new System.Drawing.Point(214, 86);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(677, 222);
            this.panel9.TabIndex = 37;
            // 
            // flwDrig
            // 
            this.flwDrig.AllowDrop = true;
            this.flwDrig.AutoScroll = true;
            this.flwDrig.BackColor = System.Drawing.Color.White;
            this.flwDrig.Controls.Add(this.tblGrid);
            this.flwDrig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwDrig.Location = new System.Drawing.Point(0, 17);
            this.flwDrig.Name = "flwDrig";
            this.flwDrig.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.flwDrig.Size = new System.Drawing.Size(675, 170);
            this.flwDrig.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.panel10.Controls.Add(this.tableLayoutPanel2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.panel10.Size = new System.Drawing.Size(675, 17);
            this.panel10.TabIndex = 37;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AllowDrop = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel2.Controls.Add(this.lblHeaderFornecedor, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.label8, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(671, 17);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblHeaderFornecedor
            // 
            this.lblHeaderFornecedor.AllowDrop = true;
            this.lblHeaderFornecedor.AutoSize = true;
            this.lblHeaderFornecedor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.lblHeaderFornecedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderFornecedor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderFornecedor.ForeColor = System.Drawing.Color.White;
            this.lblHeaderFornecedor.Id = null;
            this.lblHeaderFornecedor.Location = new System.Drawing.Point(545, 0);
            this.lblHeaderFornecedor.Name = "lblHeaderFornecedor";
            this.lblHeaderFornecedor.Size = new System.Drawing.Size(123, 36);
            this.lblHeaderFornecedor.TabIndex = 6;
            this.lblHeaderFornecedor.Text = "Fornecedor";
            this.lblHeaderFornecedor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblHeaderFornecedor.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblHeaderFornecedor.UseVisualThemeForBackground = false;
            // 
            // label8
            // 
            this.label8.AllowDrop = true;
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Id = null;
            this.label8.Location = new System.Drawing.Point(257, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 36);
            this.label8.TabIndex = 3;
            this.label8.Text = "Valor unitário";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label8.UseVisualThemeForBackground = false;
            // 
            // label9
            // 
            this.label9.AllowDrop = true;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Id = null;
            this.label9.Location = new System.Drawing.Point(170, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 36);
            this.label9.TabIndex = 2;
            this.label9.Text = " Quantidade";
            this.label9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label9.UseVisualThemeForBackground = false;
            // 
            // label10
            // 
            this.label10.AllowDrop = true;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Id = null;
            this.label10.Location = new System.Drawing.Point(36, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 36);
            this.label10.TabIndex = 1;
            this.label10.Text = "Produto";
            this.label10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label10.UseVisualThemeForBackground = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(27, 36);
            this.label11.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AllowDrop = true;
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Id = null;
            this.label7.Location = new System.Drawing.Point(431, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 36);
            this.label7.TabIndex = 5;
            this.label7.Text = "Valor total  ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.label7.UseVisualThemeForBackground = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(94)))), ((int)(((byte)(97))))); 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(344, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 36);
            this.label3.TabIndex = 4;
            this.label3.Text = "Desconto %";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblValor);
            this.panel3.Controls.Add(this.btnExcluirSelecionados);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.ForeColor = System.Drawing.Color.Cornsilk;
            this.panel3.Location = new System.Drawing.Point(0, 187);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 5, 10, 5);
            this.panel3.Size = new System.Drawing.Size(675, 33);
            this.panel3.TabIndex = 1;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValor.ForeColor = System.Drawing.Color.Black;
            this.lblValor.Id = null;
            this.lblValor.Location = new System.Drawing.Point(543, 5);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(122, 25);
            this.lblValor.TabIndex = 1;
            this.lblValor.Text = "R$ 0000,00";
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblValor.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblValor.UseVisualThemeForBackground = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblTotalItens);
            this.panel2.Location = new System.Drawing.Point(720, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(170, 23);
            this.panel2.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Total de itens:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // lblTotalItens
            // 
            this.lblTotalItens.AutoSize = true;
            this.lblTotalItens.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalItens.Id = null;
            this.lblTotalItens.Location = new System.Drawing.Point(130, 0);
            this.lblTotalItens.Name = "lblTotalItens";
            this.lblTotalItens.Size = new System.Drawing.Size(19, 20);
            this.lblTotalItens.TabIndex = 1;
            this.lblTotalItens.Text = "0";
            this.lblTotalItens.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalItens.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalItens.UseVisualThemeForBackground = false;
            // 
            // txtFiltroPacotes
            // 
            this.txtFiltroPacotes.AcceptsReturn = false;
            this.txtFiltroPacotes.AllTextSelect = false;
            this.txtFiltroPacotes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFiltroPacotes.BackColor = System.Drawing.Color.Transparent;
            this.txtFiltroPacotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFiltroPacotes.CorDaBorda = System.Drawing.Color.Black;
            this.txtFiltroPacotes.Id = null;
            this.txtFiltroPacotes.IsPassword = false;
            this.txtFiltroPacotes.isReadOnly = false;
            this.txtFiltroPacotes.Location = new System.Drawing.Point(9, 37);
            this.txtFiltroPacotes.MaxLength = 32767;
            this.txtFiltroPacotes.Multiline = false;
            this.txtFiltroPacotes.Name = "txtFiltroPacotes";
            this.txtFiltroPacotes.Obrigatorio = false;
            this.txtFiltroPacotes.PasswordChar = '\0';
            this.txtFiltroPacotes.Property = null;
            this.txtFiltroPacotes.Size = new System.Drawing.Size(199, 23);
            this.txtFiltroPacotes.TabIndex = 4;
            this.txtFiltroPacotes.TamanhoPadrao = true;
            // 
            // txtFiltroItens
            // 
            this.txtFiltroItens.AcceptsReturn = false;
            this.txtFiltroItens.AllTextSelect = false;
            this.txtFiltroItens.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFiltroItens.BackColor = System.Drawing.Color.Transparent;
            this.txtFiltroItens.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFiltroItens.CorDaBorda = System.Drawing.Color.Black;
            this.txtFiltroItens.Id = null;
            this.txtFiltroItens.IsPassword = false;
            this.txtFiltroItens.isReadOnly = false;
            this.txtFiltroItens.Location = new System.Drawing.Point(9, 145);
            this.txtFiltroItens.MaxLength = 32767;
            this.txtFiltroItens.Multiline = false;
            this.txtFiltroItens.Name = "txtFiltroItens";
            this.txtFiltroItens.Obrigatorio = false;
            this.txtFiltroItens.PasswordChar = '\0';
            this.txtFiltroItens.Property = null;
            this.txtFiltroItens.Size = new System.Drawing.Size(199, 23);
            this.txtFiltroItens.TabIndex = 7;
            this.txtFiltroItens.TamanhoPadrao = true;
            // 
            // lblFormaPagamento
            // 
            this.lblFormaPagamento.AutoSize = true;
            this.lblFormaPagamento.Id = null;
            this.lblFormaPagamento.Location = new System.Drawing.Point(145, 15);
            this.lblFormaPagamento.Name = "lblFormaPagamento";
            this.lblFormaPagamento.Size = new System.Drawing.Size(107, 13);
            this.lblFormaPagamento.TabIndex = 3;
            this.lblFormaPagamento.Text = "Forma de pagamento";
            this.lblFormaPagamento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblFormaPagamento.UseVisualThemeForBackground = false;
            // 
            // lblCondPagto
            // 
            this.lblCondPagto.AutoSize = true;
            this.lblCondPagto.Id = null;
            this.lblCondPagto.Location = new System.Drawing.Point(10, 14);
            this.lblCondPagto.Name = "lblCondPagto";
            this.lblCondPagto.Size = new System.Drawing.Size(123, 13);
            this.lblCondPagto.TabIndex = 0;
            this.lblCondPagto.Text = "Condição de pagamento";
            this.lblCondPagto.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCondPagto.UseVisualThemeForBackground = false;
            // 
            // cmbFormaPag
            // 
            this.cmbFormaPag.frmAdicionar = "FormasPgto.frmFormasPgto,FormasPgto";
            this.cmbFormaPag.Location = new System.Drawing.Point(145, 30);
            this.cmbFormaPag.Name = "cmbFormaPag";
            this.cmbFormaPag.Obrigatorio = true;
            this.cmbFormaPag.Property = "FormaPag";
            this.cmbFormaPag.Size = new System.Drawing.Size(129, 23);
            this.cmbFormaPag.TabIndex = 4;
            this.cmbFormaPag.TamanhoPadrao = true;
            // 
            // cmbCondPag
            // 
            this.cmbCondPag.frmAdicionar = "CondicoesPagto.frmCondicoesPagto,CondicoesPagto";
            this.cmbCondPag.Location = new System.Drawing.Point(10, 30);
            this.cmbCondPag.Name = "cmbCondPag";
            this.cmbCondPag.Obrigatorio = true;
            this.cmbCondPag.Property = "CondPag";
            this.cmbCondPag.Size = new System.Drawing.Size(129, 23);
            this.cmbCondPag.TabIndex = 4;
            this.cmbCondPag.TamanhoPadrao = true;
            // 
            // grpPagamento
            // 
            this.grpPagamento.Controls.Add(this.grpDesconto);
            this.grpPagamento.Controls.Add(this.btnMostraInfParcelas);
            this.grpPagamento.Controls.Add(this.label17);
            this.grpPagamento.Controls.Add(this.mskEntrada);
            this.grpPagamento.Controls.Add(this.mskJuros);
            this.grpPagamento.Controls.Add(this.lblJurosMes);
            this.grpPagamento.Controls.Add(this.lblFormaPagamento);
            this.grpPagamento.Controls.Add(this.lblCondPagto);
            this.grpPagamento.Controls.Add(this.label18);
            this.grpPagamento.Controls.Add(this.cmbCondPag);
            this.grpPagamento.Controls.Add(this.cmbFormaPag);
            this.grpPagamento.ForeColor = System.Drawing.Color.Black;
            this.grpPagamento.Location = new System.Drawing.Point(214, 2);
            this.grpPagamento.Name = "grpPagamento";
            this.grpPagamento.Size = new System.Drawing.Size(676, 63);
            this.grpPagamento.TabIndex = 2;
            this.grpPagamento.TabStop = false;
            this.grpPagamento.Text = "Pagamento";
            // 
            // grpDesconto
            // 
            this.grpDesconto.Controls.Add(this.rdbDescontoReais);
            this.grpDesconto.Controls.Add(this.rdbDescontoPorcentagem);
            this.grpDesconto.Controls.Add(this.mskDesconto);
            this.grpDesconto.Controls.Add(this.lblDescontoSimbolo);
            this.grpDesconto.Location = new System.Drawing.Point(283, 8);
            this.grpDesconto.Name = "grpDesconto";
            this.grpDesconto.Size = new System.Drawing.Size(193, 49);
            this.grpDesconto.TabIndex = 5;
            this.grpDesconto.TabStop = false;
            this.grpDesconto.Text = "Desconto";
            // 
            // rdbDescontoReais
            // 
            this.rdbDescontoReais.AutoSize = true;
            this.rdbDescontoReais.Location = new System.Drawing.Point(6, 31);
            this.rdbDescontoReais.Name = "rdbDescontoReais";
            this.rdbDescontoReais.Size = new System.Drawing.Size(52, 17);
            this.rdbDescontoReais.TabIndex = 1;
            this.rdbDescontoReais.Text = "Reais";
            this.rdbDescontoReais.UseVisualStyleBackColor = true;
            // 
            // rdbDescontoPorcentagem
            // 
            this.rdbDescontoPorcentagem.AutoSize = true;
            this.rdbDescontoPorcentagem.Checked = true;
            this.rdbDescontoPorcentagem.Location = new System.Drawing.Point(6, 14);
            this.rdbDescontoPorcentagem.Name = "rdbDescontoPorcentagem";
            this.rdbDescontoPorcentagem.Size = new System.Drawing.Size(88, 17);
            this.rdbDescontoPorcentagem.TabIndex = 0;
            this.rdbDescontoPorcentagem.TabStop = true;
            this.rdbDescontoPorcentagem.Text = "Porcentagem";
            this.rdbDescontoPorcentagem.UseVisualStyleBackColor = true;
            // 
            // mskDesconto
            // 
            this.mskDesconto.BackColor = System.Drawing.Color.White;
            this.mskDesconto.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mskDesconto.Location = new System.Drawing.Point(97, 21);
            this.mskDesconto.Name = "mskDesconto";
            this.mskDesconto.Obrigatorio = false;
            this.mskDesconto.Property = null;
            this.mskDesconto.ReadOnly = false;
            this.mskDesconto.ScreenTip = "";
            this.mskDesconto.Size = new System.Drawing.Size(78, 23);
            this.mskDesconto.TabIndex = 2;
            this.mskDesconto.TamanhoMaximo = 6;
            this.mskDesconto.Text = "monetaryTextBox1";
            this.mskDesconto.TextColor = System.Drawing.Color.Empty;
            this.mskDesconto.Valor = 0D;
            this.mskDesconto.Click += new System.EventHandler(this.mskDesconto_Click);
            // 
            // lblDescontoSimbolo
            // 
            this.lblDescontoSimbolo.AutoSize = true;
            this.lblDescontoSimbolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescontoSimbolo.Id = null;
            this.lblDescontoSimbolo.Location = new System.Drawing.Point(177, 26);
            this.lblDescontoSimbolo.Name = "lblDescontoSimbolo";
            this.lblDescontoSimbolo.Size = new System.Drawing.Size(15, 13);
            this.lblDescontoSimbolo.TabIndex = 3;
            this.lblDescontoSimbolo.Text = "%";
            this.lblDescontoSimbolo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescontoSimbolo.UseVisualThemeForBackground = false;
            // 
            // btnMostraInfParcelas
            // 
            this.btnMostraInfParcelas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMostraInfParcelas.BackgroundImage")));
            this.btnMostraInfParcelas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMostraInfParcelas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMostraInfParcelas.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMostraInfParcelas.FlatAppearance.BorderSize = 0;
            this.btnMostraInfParcelas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMostraInfParcelas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMostraInfParcelas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMostraInfParcelas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMostraInfParcelas.Location = new System.Drawing.Point(653, 31);
            this.btnMostraInfParcelas.Name = "btnMostraInfParcelas";
            this.btnMostraInfParcelas.Size = new System.Drawing.Size(19, 18);
            this.btnMostraInfParcelas.TabIndex = 0;
            this.btnMostraInfParcelas.TabStop = false;
            this.btnMostraInfParcelas.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Id = null;
            this.label17.Location = new System.Drawing.Point(569, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Entrada";
            this.label17.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label17.UseVisualThemeForBackground = false;
            // 
            // mskEntrada
            // 
            this.mskEntrada.BackColor = System.Drawing.Color.White;
            this.mskEntrada.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mskEntrada.ForeColor = System.Drawing.Color.Black;
            this.mskEntrada.Location = new System.Drawing.Point(569, 29);
            this.mskEntrada.Name = "mskEntrada";
            this.mskEntrada.Obrigatorio = false;
            this.mskEntrada.Property = null;
            this.mskEntrada.ReadOnly = false;
            this.mskEntrada.ScreenTip = "";
            this.mskEntrada.Size = new System.Drawing.Size(78, 23);
            this.mskEntrada.TabIndex = 10;
            this.mskEntrada.TamanhoMaximo = 10;
            this.mskEntrada.Text = "monetaryTextBox1";
            this.mskEntrada.TextColor = System.Drawing.Color.Empty;
            this.mskEntrada.Valor = 0D;
            // 
            // mskJuros
            // 
            this.mskJuros.BackColor = System.Drawing.Color.White;
            this.mskJuros.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mskJuros.Location = new System.Drawing.Point(485, 28);
            this.mskJuros.Name = "mskJuros";
            this.mskJuros.Obrigatorio = false;
            this.mskJuros.Property = null;
            this.mskJuros.ReadOnly = false;
            this.mskJuros.ScreenTip = "";
            this.mskJuros.Size = new System.Drawing.Size(61, 23);
            this.mskJuros.TabIndex = 7;
            this.mskJuros.TamanhoMaximo = 6;
            this.mskJuros.Text = "monetaryTextBox1";
            this.mskJuros.TextColor = System.Drawing.Color.Empty;
            this.mskJuros.Valor = 0D;
            // 
            // lblJurosMes
            // 
            this.lblJurosMes.AutoSize = true;
            this.lblJurosMes.Id = null;
            this.lblJurosMes.Location = new System.Drawing.Point(485, 14);
            this.lblJurosMes.Name = "lblJurosMes";
            this.lblJurosMes.Size = new System.Drawing.Size(69, 13);
            this.lblJurosMes.TabIndex = 6;
            this.lblJurosMes.Text = "Juros ao mês";
            this.lblJurosMes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblJurosMes.UseVisualThemeForBackground = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Id = null;
            this.label18.Location = new System.Drawing.Point(548, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(15, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "%";
            this.label18.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label18.UseVisualThemeForBackground = false;
            // 
            // btnSalvarArquivo
            // 
            this.btnSalvarArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvarArquivo.BackColor = System.Drawing.Color.Transparent;
            this.btnSalvarArquivo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSalvarArquivo.Enabled = false;
            this.btnSalvarArquivo.Id = "75660063-2796-4daf-b1fd-787fffe86039";
            this.btnSalvarArquivo.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvarArquivo.Image")));
            this.btnSalvarArquivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvarArquivo.Location = new System.Drawing.Point(476, 488);
            this.btnSalvarArquivo.Name = "btnSalvarArquivo";
            this.btnSalvarArquivo.OPEN = false;
            this.btnSalvarArquivo.ScreenTipCaption = "";
            this.btnSalvarArquivo.ScreenTipText = "";
            this.btnSalvarArquivo.Size = new System.Drawing.Size(124, 23);
            this.btnSalvarArquivo.TabIndex = 39;
            this.btnSalvarArquivo.TextBtn = "Salvar arquivo em";
            // 
            // dgvItens
            // 
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AllowUserToDeleteRows = false;
            this.dgvItens.AllowUserToResizeColumns = false;
            this.dgvItens.AllowUserToResizeRows = false;
            this.dgvItens.AutoGenerateColumns = false;
            this.dgvItens.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItens.BackgroundColor = System.Drawing.Color.White;
            this.dgvItens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.ColumnHeadersVisible = false;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnID,
            this.clnCor,
            this.clnTipo});
            this.dgvItens.DataSource = this.bsListItens;
            this.dgvItens.Location = new System.Drawing.Point(9, 171);
            this.dgvItens.MultiSelect = false;
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.RowTemplate.Height = 17;
            this.dgvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvItens.Size = new System.Drawing.Size(199, 136);
            this.dgvItens.TabIndex = 41;
            this.dgvItens.TabStop = false;
            // 
            // clnID
            // 
            this.clnID.DataPropertyName = "id_itens";
            this.clnID.HeaderText = "clnID";
            this.clnID.Name = "clnID";
            this.clnID.Visible = false;
            // 
            // clnCor
            // 
            this.clnCor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clnCor.HeaderText = "Número";
            this.clnCor.Name = "clnCor";
            this.clnCor.ReadOnly = true;
            this.clnCor.Width = 7;
            // 
            // clnTipo
            // 
            this.clnTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clnTipo.DataPropertyName = "DescricaoTipo";
            this.clnTipo.FillWeight = 7.614212F;
            this.clnTipo.HeaderText = "Tipo";
            this.clnTipo.MinimumWidth = 140;
            this.clnTipo.Name = "clnTipo";
            this.clnTipo.ReadOnly = true;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel11.Controls.Add(this.panel20);
            this.panel11.Controls.Add(this.panel19);
            this.panel11.Controls.Add(this.panel18);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.label12);
            this.panel11.Controls.Add(this.label4);
            this.panel11.Controls.Add(this.label5);
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.label6);
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Controls.Add(this.panel15);
            this.panel11.Controls.Add(this.label15);
            this.panel11.Controls.Add(this.panel16);
            this.panel11.Controls.Add(this.lblCompOcupado);
            this.panel11.Controls.Add(this.panel17);
            this.panel11.Controls.Add(this.lblLivres);
            this.panel11.Location = new System.Drawing.Point(9, 310);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(606, 21);
            this.panel11.TabIndex = 43;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Black;
            this.panel20.ForeColor = System.Drawing.Color.Transparent;
            this.panel20.Location = new System.Drawing.Point(551, 6);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(10, 10);
            this.panel20.TabIndex = 30;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Red;
            this.panel19.ForeColor = System.Drawing.Color.Transparent;
            this.panel19.Location = new System.Drawing.Point(488, 6);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(10, 10);
            this.panel19.TabIndex = 30;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel18.ForeColor = System.Drawing.Color.Transparent;
            this.panel18.Location = new System.Drawing.Point(429, 6);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(10, 10);
            this.panel18.TabIndex = 30;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Orange;
            this.panel12.ForeColor = System.Drawing.Color.Transparent;
            this.panel12.Location = new System.Drawing.Point(319, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(10, 10);
            this.panel12.TabIndex = 30;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Yellow;
            this.panel13.ForeColor = System.Drawing.Color.Transparent;
            this.panel13.Location = new System.Drawing.Point(215, 6);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.TabIndex = 31;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Id = null;
            this.label12.Location = new System.Drawing.Point(564, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Outros";
            this.label12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label12.UseVisualThemeForBackground = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(501, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Simulado";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Id = null;
            this.label5.Location = new System.Drawing.Point(442, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Contrato";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Id = null;
            this.label13.Location = new System.Drawing.Point(332, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Item complementar";
            this.label13.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label13.UseVisualThemeForBackground = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Id = null;
            this.label6.Location = new System.Drawing.Point(228, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Materiais didáticos";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label6.UseVisualThemeForBackground = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Brown;
            this.panel14.ForeColor = System.Drawing.Color.Transparent;
            this.panel14.Location = new System.Drawing.Point(164, 6);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(10, 10);
            this.panel14.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.DimGray;
            this.label14.Id = null;
            this.label14.Location = new System.Drawing.Point(178, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Exame";
            this.label14.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label14.UseVisualThemeForBackground = false;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Purple;
            this.panel15.ForeColor = System.Drawing.Color.Transparent;
            this.panel15.Location = new System.Drawing.Point(4, 6);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(10, 10);
            this.panel15.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.DimGray;
            this.label15.Id = null;
            this.label15.Location = new System.Drawing.Point(17, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Aula";
            this.label15.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label15.UseVisualThemeForBackground = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Blue;
            this.panel16.ForeColor = System.Drawing.Color.Transparent;
            this.panel16.Location = new System.Drawing.Point(89, 6);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(10, 10);
            this.panel16.TabIndex = 26;
            // 
            // lblCompOcupado
            // 
            this.lblCompOcupado.AutoSize = true;
            this.lblCompOcupado.ForeColor = System.Drawing.Color.DimGray;
            this.lblCompOcupado.Id = null;
            this.lblCompOcupado.Location = new System.Drawing.Point(102, 4);
            this.lblCompOcupado.Name = "lblCompOcupado";
            this.lblCompOcupado.Size = new System.Drawing.Size(62, 13);
            this.lblCompOcupado.TabIndex = 14;
            this.lblCompOcupado.Text = "Documento";
            this.lblCompOcupado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCompOcupado.UseVisualThemeForBackground = false;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Green;
            this.panel17.ForeColor = System.Drawing.Color.Transparent;
            this.panel17.Location = new System.Drawing.Point(44, 6);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(10, 10);
            this.panel17.TabIndex = 25;
            // 
            // lblLivres
            // 
            this.lblLivres.AutoSize = true;
            this.lblLivres.ForeColor = System.Drawing.Color.DimGray;
            this.lblLivres.Id = null;
            this.lblLivres.Location = new System.Drawing.Point(57, 4);
            this.lblLivres.Name = "lblLivres";
            this.lblLivres.Size = new System.Drawing.Size(31, 13);
            this.lblLivres.TabIndex = 3;
            this.lblLivres.Text = "Taxa";
            this.lblLivres.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLivres.UseVisualThemeForBackground = false;
            // 
            // pnlInferiorItens
            // 
            this.pnlInferiorItens.Controls.Add(this.grpPagamento);
            this.pnlInferiorItens.Controls.Add(this.lblPacotes);
            this.pnlInferiorItens.Controls.Add(this.lblItens);
            this.pnlInferiorItens.Controls.Add(this.lstPacotes);
            this.pnlInferiorItens.Controls.Add(this.txtFiltroPacotes);
            this.pnlInferiorItens.Controls.Add(this.panel2);
            this.pnlInferiorItens.Controls.Add(this.panel11);
            this.pnlInferiorItens.Controls.Add(this.txtFiltroItens);
            this.pnlInferiorItens.Controls.Add(this.panel9);
            this.pnlInferiorItens.Controls.Add(this.dgvItens);
            this.pnlInferiorItens.Controls.Add(this.pnlDemonstrativoOrcPadrao);
            this.pnlInferiorItens.Location = new System.Drawing.Point(4, 143);
            this.pnlInferiorItens.Name = "pnlInferiorItens";
            this.pnlInferiorItens.Size = new System.Drawing.Size(900, 333);
            this.pnlInferiorItens.TabIndex = 2;
            // 
            // pnlDemonstrativoOrcPadrao
            // 
            this.pnlDemonstrativoOrcPadrao.Controls.Add(this.grpDemonstrativo);
            this.pnlDemonstrativoOrcPadrao.Location = new System.Drawing.Point(3, 8);
            this.pnlDemonstrativoOrcPadrao.Name = "pnlDemonstrativoOrcPadrao";
            this.pnlDemonstrativoOrcPadrao.Size = new System.Drawing.Size(913, 263);
            this.pnlDemonstrativoOrcPadrao.TabIndex = 2;
            this.pnlDemonstrativoOrcPadrao.Visible = false;
            this.pnlDemonstrativoOrcPadrao.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDemonstrativoOrcPadrao_Paint);
            // 
            // grpDemonstrativo
            // 
            this.grpDemonstrativo.Controls.Add(this.lblItensDemonstrativo);
            this.grpDemonstrativo.Controls.Add(this.lblDRServico);
            this.grpDemonstrativo.Controls.Add(this.dtgItensModelo);
            this.grpDemonstrativo.Controls.Add(this.lblDVServico);
            this.grpDemonstrativo.Controls.Add(this.lblDRResumoParcelas);
            this.grpDemonstrativo.Controls.Add(this.lblDRCategoria);
            this.grpDemonstrativo.Controls.Add(this.lblDVResumoParcelas);
            this.grpDemonstrativo.Controls.Add(this.lblDVCategoria);
            this.grpDemonstrativo.Controls.Add(this.lblDVFormPag);
            this.grpDemonstrativo.Controls.Add(this.lblDRFormPag);
            this.grpDemonstrativo.Location = new System.Drawing.Point(2, 12);
            this.grpDemonstrativo.Name = "grpDemonstrativo";
            this.grpDemonstrativo.Size = new System.Drawing.Size(891, 219);
            this.grpDemonstrativo.TabIndex = 27;
            this.grpDemonstrativo.TabStop = false;
            this.grpDemonstrativo.Text = "Demonstrativo do modelo";
            // 
            // lblItensDemonstrativo
            // 
            this.lblItensDemonstrativo.AutoSize = true;
            this.lblItensDemonstrativo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItensDemonstrativo.Id = null;
            this.lblItensDemonstrativo.Location = new System.Drawing.Point(630, 5);
            this.lblItensDemonstrativo.Name = "lblItensDemonstrativo";
            this.lblItensDemonstrativo.Size = new System.Drawing.Size(33, 15);
            this.lblItensDemonstrativo.TabIndex = 27;
            this.lblItensDemonstrativo.Text = "Itens";
            this.lblItensDemonstrativo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblItensDemonstrativo.UseVisualThemeForBackground = false;
            // 
            // lblDRServico
            // 
            this.lblDRServico.AutoSize = true;
            this.lblDRServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDRServico.Id = null;
            this.lblDRServico.Location = new System.Drawing.Point(17, 16);
            this.lblDRServico.Name = "lblDRServico";
            this.lblDRServico.Size = new System.Drawing.Size(92, 25);
            this.lblDRServico.TabIndex = 16;
            this.lblDRServico.Text = "Serviço:";
            this.lblDRServico.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDRServico.UseVisualThemeForBackground = false;
            // 
            // dtgItensModelo
            // 
            this.dtgItensModelo.AllowUserToAddRows = false;
            this.dtgItensModelo.AllowUserToDeleteRows = false;
            this.dtgItensModelo.AllowUserToResizeColumns = false;
            this.dtgItensModelo.AllowUserToResizeRows = false;
            this.dtgItensModelo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgItensModelo.BackgroundColor = System.Drawing.Color.White;
            this.dtgItensModelo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgItensModelo.ColumnHeadersVisible = false;
            this.dtgItensModelo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item});
            this.dtgItensModelo.GridColor = System.Drawing.Color.White;
            this.dtgItensModelo.Location = new System.Drawing.Point(630, 22);
            this.dtgItensModelo.Name = "dtgItensModelo";
            this.dtgItensModelo.ReadOnly = true;
            this.dtgItensModelo.RowHeadersVisible = false;
            this.dtgItensModelo.Size = new System.Drawing.Size(240, 191);
            this.dtgItensModelo.TabIndex = 26;
            // 
            // Item
            // 
            this.Item.DataPropertyName = "DescItem";
            this.Item.HeaderText = "DescItem";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            // 
            // lblDVServico
            // 
            this.lblDVServico.AutoSize = true;
            this.lblDVServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDVServico.Id = null;
            this.lblDVServico.Location = new System.Drawing.Point(17, 42);
            this.lblDVServico.Name = "lblDVServico";
            this.lblDVServico.Size = new System.Drawing.Size(78, 25);
            this.lblDVServico.TabIndex = 17;
            this.lblDVServico.Text = "Serviço";
            this.lblDVServico.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDVServico.UseVisualThemeForBackground = false;
            // 
            // lblDRResumoParcelas
            // 
            this.lblDRResumoParcelas.AutoSize = true;
            this.lblDRResumoParcelas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDRResumoParcelas.Id = null;
            this.lblDRResumoParcelas.Location = new System.Drawing.Point(17, 163);
            this.lblDRResumoParcelas.Name = "lblDRResumoParcelas";
            this.lblDRResumoParcelas.Size = new System.Drawing.Size(240, 25);
            this.lblDRResumoParcelas.TabIndex = 25;
            this.lblDRResumoParcelas.Text = "Resumo do pagamento:";
            this.lblDRResumoParcelas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDRResumoParcelas.UseVisualThemeForBackground = false;
            // 
            // lblDRCategoria
            // 
            this.lblDRCategoria.AutoSize = true;
            this.lblDRCategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDRCategoria.Id = null;
            this.lblDRCategoria.Location = new System.Drawing.Point(17, 93);
            this.lblDRCategoria.Name = "lblDRCategoria";
            this.lblDRCategoria.Size = new System.Drawing.Size(113, 25);
            this.lblDRCategoria.TabIndex = 18;
            this.lblDRCategoria.Text = "Categoria:";
            this.lblDRCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDRCategoria.UseVisualThemeForBackground = false;
            // 
            // lblDVResumoParcelas
            // 
            this.lblDVResumoParcelas.AutoSize = true;
            this.lblDVResumoParcelas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDVResumoParcelas.Id = null;
            this.lblDVResumoParcelas.Location = new System.Drawing.Point(17, 188);
            this.lblDVResumoParcelas.Name = "lblDVResumoParcelas";
            this.lblDVResumoParcelas.Size = new System.Drawing.Size(86, 25);
            this.lblDVResumoParcelas.TabIndex = 24;
            this.lblDVResumoParcelas.Text = "Res Pag";
            this.lblDVResumoParcelas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDVResumoParcelas.UseVisualThemeForBackground = false;
            // 
            // lblDVCategoria
            // 
            this.lblDVCategoria.AutoSize = true;
            this.lblDVCategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDVCategoria.Id = null;
            this.lblDVCategoria.Location = new System.Drawing.Point(17, 115);
            this.lblDVCategoria.Name = "lblDVCategoria";
            this.lblDVCategoria.Size = new System.Drawing.Size(97, 25);
            this.lblDVCategoria.TabIndex = 19;
            this.lblDVCategoria.Text = "Categoria";
            this.lblDVCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDVCategoria.UseVisualThemeForBackground = false;
            // 
            // lblDVFormPag
            // 
            this.lblDVFormPag.AutoSize = true;
            this.lblDVFormPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDVFormPag.Id = null;
            this.lblDVFormPag.Location = new System.Drawing.Point(309, 119);
            this.lblDVFormPag.Name = "lblDVFormPag";
            this.lblDVFormPag.Size = new System.Drawing.Size(97, 25);
            this.lblDVFormPag.TabIndex = 23;
            this.lblDVFormPag.Text = "Form Pag";
            this.lblDVFormPag.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDVFormPag.UseVisualThemeForBackground = false;
            // 
            // lblDRFormPag
            // 
            this.lblDRFormPag.AutoSize = true;
            this.lblDRFormPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDRFormPag.Id = null;
            this.lblDRFormPag.Location = new System.Drawing.Point(309, 93);
            this.lblDRFormPag.Name = "lblDRFormPag";
            this.lblDRFormPag.Size = new System.Drawing.Size(225, 25);
            this.lblDRFormPag.TabIndex = 22;
            this.lblDRFormPag.Text = "Forma de Pagamento:";
            this.lblDRFormPag.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDRFormPag.UseVisualThemeForBackground = false;
            // 
            // btnImprimirTermica
            // 
            this.btnImprimirTermica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirTermica.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirTermica.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirTermica.Enabled = false;
            this.btnImprimirTermica.Id = "6b52a3d9-85b3-4651-adfe-54ec8c8d56ce";
            this.btnImprimirTermica.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirTermica.Image")));
            this.btnImprimirTermica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirTermica.Location = new System.Drawing.Point(604, 488);
            this.btnImprimirTermica.Name = "btnImprimirTermica";
            this.btnImprimirTermica.OPEN = false;
            this.btnImprimirTermica.ScreenTipCaption = "";
            this.btnImprimirTermica.ScreenTipText = "";
            this.btnImprimirTermica.Size = new System.Drawing.Size(130, 23);
            this.btnImprimirTermica.TabIndex = 40;
            this.btnImprimirTermica.TextBtn = "Imprimir na térmica";
            // 
            // frmOrcamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(932, 543);
            this.Name = "frmOrcamentos";
            this.pnlEditor.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.grpCliente.ResumeLayout(false);
            this.grpCliente.PerformLayout();
            this.pnlDadosExclusivosCliente.ResumeLayout(false);
            this.pnlDadosExclusivosCliente.PerformLayout();
            this.grpOrcamento.ResumeLayout(false);
            this.grpOrcamento.PerformLayout();
            this.tblGrid.ResumeLayout(false);
            this.tblGrid.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.flwDrig.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpPagamento.ResumeLayout(false);
            this.grpPagamento.PerformLayout();
            this.grpDesconto.ResumeLayout(false);
            this.grpDesconto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItens)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlInferiorItens.ResumeLayout(false);
            this.pnlInferiorItens.PerformLayout();
            this.pnlDemonstrativoOrcPadrao.ResumeLayout(false);
            this.grpDemonstrativo.ResumeLayout(false);
            this.grpDemonstrativo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItensModelo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorviTro.CRIARLabel lblDataNasc;
        private NorviTro.CRIARLabel lblTelefone;
        private NorviTro.CRIARLabel lblCpf;
        private NorviTro.CRIARLabel lblEmail;
        private NorviTro.CRIARLabel lblItens;
        private NorviTro.CRIARLabel lblPacotes;
        internal NorviTro.CRIARTextBox txtEmail;
        internal NorviTro.CRIARTextBox txtNome;
        internal NorviTro.CRIARMaskEdit mskDtNasc;
        internal System.Windows.Forms.ListBox lstPacotes;
        internal NorviTro.CRIARTextBox txtNumeroProcesso;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal ListaPesquisas.LoaderForeignNew ldrServico;
        internal NorviTro.CRIARMaskEdit mskCpf;
        internal NorviTro.CRIARButton btnCriarCliente;
        internal NorviTro.CRIARButton btnEfetivarOrcamento;
        internal System.Windows.Forms.TableLayoutPanel tblGrid;
        internal NorviTro.CRIARLabel lblVlTotal;
        internal NorviTro.CRIARLabel lblValorUnitario;
        internal NorviTro.CRIARLabel lblQuantidade;
        internal NorviTro.CRIARLabel lblProduto;
        private System.Windows.Forms.Label label1;
        internal NorviTro.CRIARButton btnExcluirSelecionados;
        internal NorviTro.CRIARButton btnImprimirOrcamento;
        internal NorviTro.CRIARButton btnEnviarEmail;
        internal NorviTro.CRIARMaskEdit txtTelefone;
        internal NorviTro.CRIARMaskEdit mskValidade;
        private System.Windows.Forms.Panel panel9;
        internal System.Windows.Forms.Panel flwDrig;
        private System.Windows.Forms.Panel panel10;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal NorviTro.CRIARLabel label7;
        internal NorviTro.CRIARLabel label8;
        internal NorviTro.CRIARLabel label9;
        internal NorviTro.CRIARLabel label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel3;
        internal NorviTro.CRIARLabel lblValor;
        internal NorviTro.CRIARLabel lblDesconto;
        private NorviTro.CRIARLabel label3;
        internal NorviTro.CRIARLabel lblTotalItens;
        internal NorviTro.CRIARTextBox txtFiltroPacotes;
        internal NorviTro.CRIARTextBox txtFiltroItens;
        internal System.Windows.Forms.GroupBox grpOrcamento;
        private NorviTro.CRIARLabel lblFormaPagamento;
        private NorviTro.CRIARLabel lblCondPagto;
        internal NorviTro.CRIARComboBoxNew cmbFormaPag;
        internal NorviTro.CRIARComboBoxNew cmbCondPag;
        private System.Windows.Forms.GroupBox grpPagamento;
        internal NorviTro.CRIARButton btnSalvarArquivo;
        internal System.Windows.Forms.DataGridView dgvItens;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnCor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnTipo;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private NorviTro.CRIARLabel label12;
        private NorviTro.CRIARLabel label4;
        private NorviTro.CRIARLabel label5;
        private NorviTro.CRIARLabel label13;
        private NorviTro.CRIARLabel label6;
        private System.Windows.Forms.Panel panel14;
        private NorviTro.CRIARLabel label14;
        private System.Windows.Forms.Panel panel15;
        private NorviTro.CRIARLabel label15;
        private System.Windows.Forms.Panel panel16;
        private NorviTro.CRIARLabel lblCompOcupado;
        private System.Windows.Forms.Panel panel17;
        private NorviTro.CRIARLabel lblLivres;
        internal System.Windows.Forms.BindingSource bsListItens;
        private NorviTro.CRIARLabel lblJurosMes;
        internal ProjectControlsCnhSystem.MonetaryTextBox mskJuros;
        internal System.Windows.Forms.Button btnMostraInfParcelas;
        internal ProjectControlsCnhSystem.MonetaryTextBox mskDesconto;
        private NorviTro.CRIARLabel label17;
        internal ProjectControlsCnhSystem.MonetaryTextBox mskEntrada;
        private NorviTro.CRIARLabel label18;
        internal System.Windows.Forms.RadioButton rdbDescontoReais;
        internal System.Windows.Forms.RadioButton rdbDescontoPorcentagem;
        internal NorviTro.CRIARLabel lblDescontoSimbolo;
        internal System.Windows.Forms.GroupBox grpDesconto;
        internal System.Windows.Forms.GroupBox grpCliente;
        internal NorviTro.CRIARLabel lblNome;
        internal System.Windows.Forms.Panel pnlDadosExclusivosCliente;
        internal NorviTro.CRIARLabel lblValidade;
        internal NorviTro.CRIARComboBoxNew cmbModeloOrcamento;
        internal NorviTro.CRIARLabel lblNumeroProcesso;
        internal NorviTro.CRIARLabel lblCategoria;
        internal NorviTro.CRIARLabel lblServico;
        internal System.Windows.Forms.Panel pnlInferiorItens;
        internal NorviTro.CRIARLabel lblModeloDeOrcamento;
        internal NorviTro.CRIARLabel lblDVCategoria;
        internal NorviTro.CRIARLabel lblDRCategoria;
        internal NorviTro.CRIARLabel lblDVServico;
        internal NorviTro.CRIARLabel lblDRServico;
        internal NorviTro.CRIARLabel lblDVFormPag;
        internal NorviTro.CRIARLabel lblDRFormPag;
        internal NorviTro.CRIARLabel lblDRResumoParcelas;
        internal NorviTro.CRIARLabel lblDVResumoParcelas;
        internal System.Windows.Forms.Panel pnlDemonstrativoOrcPadrao;
        private System.Windows.Forms.GroupBox grpDemonstrativo;
        internal System.Windows.Forms.DataGridView dtgItensModelo;
        internal NorviTro.CRIARLabel lblItensDemonstrativo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        internal System.Windows.Forms.Panel panel2;
        internal NorviTro.CRIARLabel label2;
        internal NorviTro.CRIARButton btnImprimirTermica;
        internal System.Windows.Forms.LinkLabel lnkObservacoes;
        internal NorviTro.CRIARLabel lblFornecedor;
        internal NorviTro.CRIARLabel lblHeaderFornecedor;
        public System.Windows.Forms.ToolTip toolTip1;

    }
}
