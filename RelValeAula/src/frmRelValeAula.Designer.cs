namespace RelValeAula
{
    [Util.Annotations.ExtendedProperties("RLVLAL", false, false, false, true)]
    public class frmRelValeAula : PrintCnhSystem.frmRelatorioBase
    {
        private System.ComponentModel.IContainer components;

        internal NorviTro.GridPaginacao grVisualizacao;
        internal NorviTro.CRIARButton btnConsultar;
        private System.Windows.Forms.GroupBox groupBox2;
        private NorviTro.CRIARLabel lblQuantidade;
        private NorviTro.CRIARLabel lblAluno;
        internal System.Windows.Forms.RadioButton rdbAvulso;
        internal System.Windows.Forms.RadioButton rdbNominal;
        internal NorviTro.CRIARMaskEdit mskQuantidade;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;
        internal NorviTro.CRIARMaskEdit txtEsquerda;
        internal NorviTro.CRIARMaskEdit txtDireita;
        internal NorviTro.CRIARMaskEdit txtBot;
        internal NorviTro.CRIARMaskEdit txtTop;
        private NorviTro.CRIARLabel label4;
        private NorviTro.CRIARLabel label3;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARLabel label1;
        internal NorviTro.CRIARMaskEdit mskItensLinha;
        private NorviTro.CRIARLabel lblItensLinha;
        private NorviTro.CRIARLabel lblEspacoHoriz;
        internal NorviTro.CRIARMaskEdit mskEspacoHorizontal;
        private NorviTro.CRIARLabel lblAlturaFolha;
        internal NorviTro.CRIARMaskEdit mskAlturaFolha;
        private NorviTro.CRIARLabel lblLarguraFolha;
        internal NorviTro.CRIARMaskEdit mskLarguraFolha;
        private NorviTro.CRIARLabel label5;
        private NorviTro.CRIARLabel lblEspacoVertical;
        internal NorviTro.CRIARMaskEdit mskEspacoVertical;
        internal Elegant.Ui.ToggleButton tgbA0;
        internal Elegant.Ui.ToggleButton tgbA2;
        internal Elegant.Ui.ToggleButton tgbA1;
        private NorviTro.CRIARLabel label7;
        private NorviTro.CRIARLabel label6;
        private System.Windows.Forms.GroupBox grpTamanhoFonte;
        private NorviTro.CRIARLabel label12;
        private NorviTro.CRIARLabel label11;
        private NorviTro.CRIARLabel label10;
        private NorviTro.CRIARLabel label9;
        private NorviTro.CRIARLabel label8;
        internal System.Windows.Forms.Button btnInfTamFolha;
        internal System.Windows.Forms.Button btnInfLayout;
        internal System.Windows.Forms.Button btnInfMargens;
        internal NorviTro.CRIARButton btnVisualizarNew;
        internal System.Windows.Forms.GroupBox grpTamFolha;
        internal System.Windows.Forms.GroupBox grpLayout;
        internal System.Windows.Forms.GroupBox grpMargens;
        internal System.Windows.Forms.CheckBox chkImprimeCabecalho;
        internal System.Windows.Forms.CheckBox chkResumido;
        internal System.Windows.Forms.GroupBox grpMargin;
        internal NorviTro.CRIARButton btnImprimirTermica;
        internal System.Windows.Forms.CheckBox chkTermica;
        internal System.Windows.Forms.CheckBox chkAulasRealizadas;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARLabel lblCategoria;

        public frmRelValeAula()
        {
            InitializeComponent();
            this.grVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryValeAula(false);
            ((blCnhSystem.MontaQuerys.IMontaQueryConfig)this.grVisualizacao.MQuery).ImplementaConfiguracoes(ref grVisualizacao);
        }
 
        public override void AtribuiRelControl()
        {
            RelControl = new RelValeAulasControl(this, "Impressão de vale aula", new RelValeAulaAluno(), "");
        }
        
         protected override void Dispose(bool disposing)
         {
             if (disposing && (components != null))
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelValeAula));
            this.grVisualizacao = new NorviTro.GridPaginacao();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbAvulso = new System.Windows.Forms.RadioButton();
            this.rdbNominal = new System.Windows.Forms.RadioButton();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.lblAluno = new NorviTro.CRIARLabel();
            this.mskQuantidade = new NorviTro.CRIARMaskEdit();
            this.lblQuantidade = new NorviTro.CRIARLabel();
            this.grpMargin = new System.Windows.Forms.GroupBox();
            this.grpTamFolha = new System.Windows.Forms.GroupBox();
            this.btnInfTamFolha = new System.Windows.Forms.Button();
            this.label7 = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.lblLarguraFolha = new NorviTro.CRIARLabel();
            this.mskLarguraFolha = new NorviTro.CRIARMaskEdit();
            this.lblAlturaFolha = new NorviTro.CRIARLabel();
            this.mskAlturaFolha = new NorviTro.CRIARMaskEdit();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.chkImprimeCabecalho = new System.Windows.Forms.CheckBox();
            this.btnInfLayout = new System.Windows.Forms.Button();
            this.grpTamanhoFonte = new System.Windows.Forms.GroupBox();
            this.tgbA2 = new Elegant.Ui.ToggleButton();
            this.tgbA0 = new Elegant.Ui.ToggleButton();
            this.tgbA1 = new Elegant.Ui.ToggleButton();
            this.label12 = new NorviTro.CRIARLabel();
            this.label11 = new NorviTro.CRIARLabel();
            this.lblItensLinha = new NorviTro.CRIARLabel();
            this.mskItensLinha = new NorviTro.CRIARMaskEdit();
            this.lblEspacoVertical = new NorviTro.CRIARLabel();
            this.mskEspacoVertical = new NorviTro.CRIARMaskEdit();
            this.lblEspacoHoriz = new NorviTro.CRIARLabel();
            this.mskEspacoHorizontal = new NorviTro.CRIARMaskEdit();
            this.grpMargens = new System.Windows.Forms.GroupBox();
            this.btnInfMargens = new System.Windows.Forms.Button();
            this.label10 = new NorviTro.CRIARLabel();
            this.label9 = new NorviTro.CRIARLabel();
            this.label8 = new NorviTro.CRIARLabel();
            this.label1 = new NorviTro.CRIARLabel();
            this.txtTop = new NorviTro.CRIARMaskEdit();
            this.txtEsquerda = new NorviTro.CRIARMaskEdit();
            this.label5 = new NorviTro.CRIARLabel();
            this.label2 = new NorviTro.CRIARLabel();
            this.txtDireita = new NorviTro.CRIARMaskEdit();
            this.label4 = new NorviTro.CRIARLabel();
            this.txtBot = new NorviTro.CRIARMaskEdit();
            this.label3 = new NorviTro.CRIARLabel();
            this.btnVisualizarNew = new NorviTro.CRIARButton();
            this.chkResumido = new System.Windows.Forms.CheckBox();
            this.btnImprimirTermica = new NorviTro.CRIARButton();
            this.chkTermica = new System.Windows.Forms.CheckBox();
            this.chkAulasRealizadas = new System.Windows.Forms.CheckBox();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpMargin.SuspendLayout();
            this.grpTamFolha.SuspendLayout();
            this.grpLayout.SuspendLayout();
            this.grpTamanhoFonte.SuspendLayout();
            this.grpMargens.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.Image")));
            this.btnVisualizar.Location = new System.Drawing.Point(281, 394);
            this.btnVisualizar.TabIndex = 14;
            this.btnVisualizar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(644, 394);
            this.btnFechar.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCategoria);
            this.groupBox1.Controls.Add(this.cmbCategoria);
            this.groupBox1.Controls.Add(this.chkTermica);
            this.groupBox1.Controls.Add(this.btnImprimirTermica);
            this.groupBox1.Controls.Add(this.chkAulasRealizadas);
            this.groupBox1.Controls.Add(this.chkResumido);
            this.groupBox1.Controls.Add(this.btnVisualizarNew);
            this.groupBox1.Controls.Add(this.grpMargin);
            this.groupBox1.Controls.Add(this.lblQuantidade);
            this.groupBox1.Controls.Add(this.mskQuantidade);
            this.groupBox1.Controls.Add(this.lblAluno);
            this.groupBox1.Controls.Add(this.ldrAluno);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnConsultar);
            this.groupBox1.Controls.Add(this.grVisualizacao);
            this.groupBox1.Size = new System.Drawing.Size(746, 422);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.grVisualizacao, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnConsultar, 0);
            this.groupBox1.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrAluno, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblAluno, 0);
            this.groupBox1.Controls.SetChildIndex(this.mskQuantidade, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblQuantidade, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpMargin, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizarNew, 0);
            this.groupBox1.Controls.SetChildIndex(this.chkResumido, 0);
            this.groupBox1.Controls.SetChildIndex(this.chkAulasRealizadas, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnImprimirTermica, 0);
            this.groupBox1.Controls.SetChildIndex(this.chkTermica, 0);
            this.groupBox1.Controls.SetChildIndex(this.cmbCategoria, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblCategoria, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(711, 28);
            // 
            // grVisualizacao
            // 
            this.grVisualizacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grVisualizacao.FieldInativacao = null;
            this.grVisualizacao.FieldPk = null;
            this.grVisualizacao.id_programa = 0;
            this.grVisualizacao.id_usuario = 0;
            this.grVisualizacao.Imprimir = false;
            this.grVisualizacao.IncluiInativos = false;
            this.grVisualizacao.IndiceColunaInicial = 0;
            this.grVisualizacao.Location = new System.Drawing.Point(5, 69);
            this.grVisualizacao.MQuery = null;
            this.grVisualizacao.Name = "grVisualizacao";
            this.grVisualizacao.RegistrosPorPagina = 0;
            this.grVisualizacao.Size = new System.Drawing.Size(728, 150);
            this.grVisualizacao.TabIndex = 10;
            this.grVisualizacao.Table = null;
            this.grVisualizacao.TabStop = false;
            this.grVisualizacao.TipoRestricaoAdicional = BLBase.TiposCompQuery.IGUAL;
            this.grVisualizacao.UnicoFiltro = false;
            this.grVisualizacao.Zebrar = true;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultar.Id = "741dfc19-e158-4142-8126-502ef50c02c5";
            this.btnConsultar.Image = null;
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(658, 36);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.OPEN = false;
            this.btnConsultar.ScreenTipCaption = "";
            this.btnConsultar.ScreenTipText = "";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 9;
            this.btnConsultar.TextBtn = "Consultar";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbAvulso);
            this.groupBox2.Controls.Add(this.rdbNominal);
            this.groupBox2.Location = new System.Drawing.Point(8, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(80, 54);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo do vale";
            // 
            // rdbAvulso
            // 
            this.rdbAvulso.Location = new System.Drawing.Point(6, 31);
            this.rdbAvulso.Name = "rdbAvulso";
            this.rdbAvulso.Size = new System.Drawing.Size(58, 23);
            this.rdbAvulso.TabIndex = 1;
            this.rdbAvulso.Text = "Avulso";
            // 
            // rdbNominal
            // 
            this.rdbNominal.Checked = true;
            this.rdbNominal.Location = new System.Drawing.Point(6, 12);
            this.rdbNominal.Name = "rdbNominal";
            this.rdbNominal.Size = new System.Drawing.Size(64, 23);
            this.rdbNominal.TabIndex = 0;
            this.rdbNominal.TabStop = true;
            this.rdbNominal.Text = "Nominal";
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "";
            this.ldrAluno.Location = new System.Drawing.Point(310, 37);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = true;
            this.ldrAluno.Property = null;
            this.ldrAluno.Size = new System.Drawing.Size(194, 23);
            this.ldrAluno.TabIndex = 5;
            // 
            // lblAluno
            // 
            this.lblAluno.AutoSize = true;
            this.lblAluno.Id = null;
            this.lblAluno.Location = new System.Drawing.Point(310, 21);
            this.lblAluno.Name = "lblAluno";
            this.lblAluno.Size = new System.Drawing.Size(34, 13);
            this.lblAluno.TabIndex = 4;
            this.lblAluno.Text = "Aluno";
            this.lblAluno.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAluno.UseVisualThemeForBackground = false;
            // 
            // mskQuantidade
            // 
            this.mskQuantidade.AllowPromptAsInput = true;
            this.mskQuantidade.BackColor = System.Drawing.Color.Transparent;
            this.mskQuantidade.Calendario = false;
            this.mskQuantidade.CorDaBorda = System.Drawing.Color.Black;
            this.mskQuantidade.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskQuantidade.Enabled = false;
            this.mskQuantidade.HidePromptOnLeave = false;
            this.mskQuantidade.Id = null;
            this.mskQuantidade.IsPassword = false;
            this.mskQuantidade.Location = new System.Drawing.Point(589, 37);
            this.mskQuantidade.Mascara = "999";
            this.mskQuantidade.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskQuantidade.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskQuantidade.Name = "mskQuantidade";
            this.mskQuantidade.Obrigatorio = false;
            this.mskQuantidade.PermiteEspacos = true;
            this.mskQuantidade.PromptChar = ' ';
            this.mskQuantidade.Property = null;
            this.mskQuantidade.Size = new System.Drawing.Size(55, 21);
            this.mskQuantidade.SoNumeros = false;
            this.mskQuantidade.TabIndex = 8;
            this.mskQuantidade.TamanhoPadrao = true;
            this.mskQuantidade.UsePassowrd = false;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Id = null;
            this.lblQuantidade.Location = new System.Drawing.Point(590, 20);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(62, 13);
            this.lblQuantidade.TabIndex = 6;
            this.lblQuantidade.Text = "Quantidade";
            this.lblQuantidade.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblQuantidade.UseVisualThemeForBackground = false;
            // 
            // grpMargin
            // 
            this.grpMargin.Controls.Add(this.grpTamFolha);
            this.grpMargin.Controls.Add(this.grpLayout);
            this.grpMargin.Controls.Add(this.grpMargens);
            this.grpMargin.Location = new System.Drawing.Point(10, 223);
            this.grpMargin.Name = "grpMargin";
            this.grpMargin.Size = new System.Drawing.Size(621, 161);
            this.grpMargin.TabIndex = 11;
            this.grpMargin.TabStop = false;
            this.grpMargin.Text = "Configurações de página";
            // 
            // grpTamFolha
            // 
            this.grpTamFolha.Controls.Add(this.btnInfTamFolha);
            this.grpTamFolha.Controls.Add(this.label7);
            this.grpTamFolha.Controls.Add(this.label6);
            this.grpTamFolha.Controls.Add(this.lblLarguraFolha);
            this.grpTamFolha.Controls.Add(this.mskLarguraFolha);
            this.grpTamFolha.Controls.Add(this.lblAlturaFolha);
            this.grpTamFolha.Controls.Add(this.mskAlturaFolha);
            this.grpTamFolha.Location = new System.Drawing.Point(8, 22);
            this.grpTamFolha.Name = "grpTamFolha";
            this.grpTamFolha.Size = new System.Drawing.Size(134, 133);
            this.grpTamFolha.TabIndex = 0;
            this.grpTamFolha.TabStop = false;
            this.grpTamFolha.Text = "Tamanho da folha";
            // 
            // btnInfTamFolha
            // 
            this.btnInfTamFolha.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfTamFolha.BackgroundImage")));
            this.btnInfTamFolha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInfTamFolha.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfTamFolha.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInfTamFolha.FlatAppearance.BorderSize = 0;
            this.btnInfTamFolha.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfTamFolha.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfTamFolha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfTamFolha.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInfTamFolha.Location = new System.Drawing.Point(109, 16);
            this.btnInfTamFolha.Name = "btnInfTamFolha";
            this.btnInfTamFolha.Size = new System.Drawing.Size(19, 18);
            this.btnInfTamFolha.TabIndex = 6;
            this.btnInfTamFolha.TabStop = false;
            this.btnInfTamFolha.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Id = null;
            this.label7.Location = new System.Drawing.Point(61, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "mm";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label7.UseVisualThemeForBackground = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Id = null;
            this.label6.Location = new System.Drawing.Point(61, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "mm";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label6.UseVisualThemeForBackground = false;
            // 
            // lblLarguraFolha
            // 
            this.lblLarguraFolha.AutoSize = true;
            this.lblLarguraFolha.Id = null;
            this.lblLarguraFolha.Location = new System.Drawing.Point(3, 16);
            this.lblLarguraFolha.Name = "lblLarguraFolha";
            this.lblLarguraFolha.Size = new System.Drawing.Size(43, 13);
            this.lblLarguraFolha.TabIndex = 0;
            this.lblLarguraFolha.Text = "Largura";
            this.lblLarguraFolha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLarguraFolha.UseVisualThemeForBackground = false;
            // 
            // mskLarguraFolha
            // 
            this.mskLarguraFolha.AllowPromptAsInput = true;
            this.mskLarguraFolha.BackColor = System.Drawing.Color.Transparent;
            this.mskLarguraFolha.Calendario = false;
            this.mskLarguraFolha.CorDaBorda = System.Drawing.Color.Black;
            this.mskLarguraFolha.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskLarguraFolha.HidePromptOnLeave = false;
            this.mskLarguraFolha.Id = null;
            this.mskLarguraFolha.IsPassword = false;
            this.mskLarguraFolha.Location = new System.Drawing.Point(3, 33);
            this.mskLarguraFolha.Mascara = "999";
            this.mskLarguraFolha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskLarguraFolha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskLarguraFolha.Name = "mskLarguraFolha";
            this.mskLarguraFolha.Obrigatorio = true;
            this.mskLarguraFolha.PermiteEspacos = true;
            this.mskLarguraFolha.PromptChar = ' ';
            this.mskLarguraFolha.Property = "mskLarguraFolha";
            this.mskLarguraFolha.Size = new System.Drawing.Size(55, 22);
            this.mskLarguraFolha.SoNumeros = true;
            this.mskLarguraFolha.TabIndex = 1;
            this.mskLarguraFolha.TamanhoPadrao = true;
            this.mskLarguraFolha.UsePassowrd = false;
            // 
            // lblAlturaFolha
            // 
            this.lblAlturaFolha.AutoSize = true;
            this.lblAlturaFolha.Id = null;
            this.lblAlturaFolha.Location = new System.Drawing.Point(3, 69);
            this.lblAlturaFolha.Name = "lblAlturaFolha";
            this.lblAlturaFolha.Size = new System.Drawing.Size(34, 13);
            this.lblAlturaFolha.TabIndex = 3;
            this.lblAlturaFolha.Text = "Altura";
            this.lblAlturaFolha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblAlturaFolha.UseVisualThemeForBackground = false;
            // 
            // mskAlturaFolha
            // 
            this.mskAlturaFolha.AllowPromptAsInput = true;
            this.mskAlturaFolha.BackColor = System.Drawing.Color.Transparent;
            this.mskAlturaFolha.Calendario = false;
            this.mskAlturaFolha.CorDaBorda = System.Drawing.Color.Black;
            this.mskAlturaFolha.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskAlturaFolha.HidePromptOnLeave = false;
            this.mskAlturaFolha.Id = null;
            this.mskAlturaFolha.IsPassword = false;
            this.mskAlturaFolha.Location = new System.Drawing.Point(3, 85);
            this.mskAlturaFolha.Mascara = "999";
            this.mskAlturaFolha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskAlturaFolha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskAlturaFolha.Name = "mskAlturaFolha";
            this.mskAlturaFolha.Obrigatorio = true;
            this.mskAlturaFolha.PermiteEspacos = true;
            this.mskAlturaFolha.PromptChar = ' ';
            this.mskAlturaFolha.Property = "mskAlturaFolha";
            this.mskAlturaFolha.Size = new System.Drawing.Size(55, 22);
            this.mskAlturaFolha.SoNumeros = true;
            this.mskAlturaFolha.TabIndex = 4;
            this.mskAlturaFolha.TamanhoPadrao = true;
            this.mskAlturaFolha.UsePassowrd = false;
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.chkImprimeCabecalho);
            this.grpLayout.Controls.Add(this.btnInfLayout);
            this.grpLayout.Controls.Add(this.grpTamanhoFonte);
            this.grpLayout.Controls.Add(this.label12);
            this.grpLayout.Controls.Add(this.label11);
            this.grpLayout.Controls.Add(this.lblItensLinha);
            this.grpLayout.Controls.Add(this.mskItensLinha);
            this.grpLayout.Controls.Add(this.lblEspacoVertical);
            this.grpLayout.Controls.Add(this.mskEspacoVertical);
            this.grpLayout.Controls.Add(this.lblEspacoHoriz);
            this.grpLayout.Controls.Add(this.mskEspacoHorizontal);
            this.grpLayout.Location = new System.Drawing.Point(377, 22);
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.Size = new System.Drawing.Size(235, 133);
            this.grpLayout.TabIndex = 2;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = "Layout";
            // 
            // chkImprimeCabecalho
            // 
            this.chkImprimeCabecalho.Location = new System.Drawing.Point(3, 107);
            this.chkImprimeCabecalho.Name = "chkImprimeCabecalho";
            this.chkImprimeCabecalho.Size = new System.Drawing.Size(117, 23);
            this.chkImprimeCabecalho.TabIndex = 11;
            this.chkImprimeCabecalho.Text = "Imprime Cabeçalho";
            // 
            // btnInfLayout
            // 
            this.btnInfLayout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfLayout.BackgroundImage")));
            this.btnInfLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInfLayout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfLayout.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInfLayout.FlatAppearance.BorderSize = 0;
            this.btnInfLayout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfLayout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfLayout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInfLayout.Location = new System.Drawing.Point(208, 12);
            this.btnInfLayout.Name = "btnInfLayout";
            this.btnInfLayout.Size = new System.Drawing.Size(19, 18);
            this.btnInfLayout.TabIndex = 12;
            this.btnInfLayout.TabStop = false;
            this.btnInfLayout.UseVisualStyleBackColor = true;
            // 
            // grpTamanhoFonte
            // 
            this.grpTamanhoFonte.Controls.Add(this.tgbA2);
            this.grpTamanhoFonte.Controls.Add(this.tgbA0);
            this.grpTamanhoFonte.Controls.Add(this.tgbA1);
            this.grpTamanhoFonte.Location = new System.Drawing.Point(93, 60);
            this.grpTamanhoFonte.Name = "grpTamanhoFonte";
            this.grpTamanhoFonte.Size = new System.Drawing.Size(138, 46);
            this.grpTamanhoFonte.TabIndex = 10;
            this.grpTamanhoFonte.TabStop = false;
            this.grpTamanhoFonte.Text = "Tamanho da fonte";
            // 
            // tgbA2
            // 
            this.tgbA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tgbA2.Id = "d1050e24-d482-4ea8-955e-a5e6aadceaa8";
            this.tgbA2.Location = new System.Drawing.Point(97, 16);
            this.tgbA2.Name = "tgbA2";
            this.tgbA2.RadioGroupName = "rdgTamanhoFonte";
            this.tgbA2.Size = new System.Drawing.Size(37, 25);
            this.tgbA2.TabIndex = 1;
            this.tgbA2.Text = "A";
            // 
            // tgbA0
            // 
            this.tgbA0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.tgbA0.Id = "f1be2a9a-60b0-4214-98a1-844fe68f7334";
            this.tgbA0.Location = new System.Drawing.Point(3, 16);
            this.tgbA0.Name = "tgbA0";
            this.tgbA0.RadioGroupName = "rdgTamanhoFonte";
            this.tgbA0.Size = new System.Drawing.Size(37, 25);
            this.tgbA0.TabIndex = 0;
            this.tgbA0.Text = "A";
            // 
            // tgbA1
            // 
            this.tgbA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tgbA1.Id = "4fbc9a2b-6930-42bd-ab60-a860a6be845e";
            this.tgbA1.Location = new System.Drawing.Point(50, 16);
            this.tgbA1.Name = "tgbA1";
            this.tgbA1.RadioGroupName = "rdgTamanhoFonte";
            this.tgbA1.Size = new System.Drawing.Size(37, 25);
            this.tgbA1.TabIndex = 1;
            this.tgbA1.Text = "A";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Id = null;
            this.label12.Location = new System.Drawing.Point(156, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "mm";
            this.label12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label12.UseVisualThemeForBackground = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Id = null;
            this.label11.Location = new System.Drawing.Point(59, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "mm";
            this.label11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label11.UseVisualThemeForBackground = false;
            // 
            // lblItensLinha
            // 
            this.lblItensLinha.AutoSize = true;
            this.lblItensLinha.Id = null;
            this.lblItensLinha.Location = new System.Drawing.Point(3, 63);
            this.lblItensLinha.Name = "lblItensLinha";
            this.lblItensLinha.Size = new System.Drawing.Size(76, 13);
            this.lblItensLinha.TabIndex = 7;
            this.lblItensLinha.Text = "Vales por linha";
            this.lblItensLinha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblItensLinha.UseVisualThemeForBackground = false;
            // 
            // mskItensLinha
            // 
            this.mskItensLinha.AllowPromptAsInput = true;
            this.mskItensLinha.BackColor = System.Drawing.Color.Transparent;
            this.mskItensLinha.Calendario = false;
            this.mskItensLinha.CorDaBorda = System.Drawing.Color.Black;
            this.mskItensLinha.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskItensLinha.HidePromptOnLeave = false;
            this.mskItensLinha.Id = null;
            this.mskItensLinha.IsPassword = false;
            this.mskItensLinha.Location = new System.Drawing.Point(3, 79);
            this.mskItensLinha.Mascara = "99";
            this.mskItensLinha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskItensLinha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskItensLinha.Name = "mskItensLinha";
            this.mskItensLinha.Obrigatorio = true;
            this.mskItensLinha.PermiteEspacos = true;
            this.mskItensLinha.PromptChar = ' ';
            this.mskItensLinha.Property = "mskItensLinha";
            this.mskItensLinha.Size = new System.Drawing.Size(55, 22);
            this.mskItensLinha.SoNumeros = true;
            this.mskItensLinha.TabIndex = 8;
            this.mskItensLinha.TamanhoPadrao = true;
            this.mskItensLinha.UsePassowrd = false;
            // 
            // lblEspacoVertical
            // 
            this.lblEspacoVertical.AutoSize = true;
            this.lblEspacoVertical.Id = null;
            this.lblEspacoVertical.Location = new System.Drawing.Point(96, 16);
            this.lblEspacoVertical.Name = "lblEspacoVertical";
            this.lblEspacoVertical.Size = new System.Drawing.Size(80, 13);
            this.lblEspacoVertical.TabIndex = 3;
            this.lblEspacoVertical.Text = "Espaço vertical";
            this.lblEspacoVertical.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEspacoVertical.UseVisualThemeForBackground = false;
            // 
            // mskEspacoVertical
            // 
            this.mskEspacoVertical.AllowPromptAsInput = true;
            this.mskEspacoVertical.BackColor = System.Drawing.Color.Transparent;
            this.mskEspacoVertical.Calendario = false;
            this.mskEspacoVertical.CorDaBorda = System.Drawing.Color.Black;
            this.mskEspacoVertical.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskEspacoVertical.HidePromptOnLeave = false;
            this.mskEspacoVertical.Id = null;
            this.mskEspacoVertical.IsPassword = false;
            this.mskEspacoVertical.Location = new System.Drawing.Point(98, 32);
            this.mskEspacoVertical.Mascara = "999";
            this.mskEspacoVertical.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskEspacoVertical.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskEspacoVertical.Name = "mskEspacoVertical";
            this.mskEspacoVertical.Obrigatorio = true;
            this.mskEspacoVertical.PermiteEspacos = true;
            this.mskEspacoVertical.PromptChar = ' ';
            this.mskEspacoVertical.Property = "mskEspacoVertical";
            this.mskEspacoVertical.Size = new System.Drawing.Size(55, 22);
            this.mskEspacoVertical.SoNumeros = true;
            this.mskEspacoVertical.TabIndex = 4;
            this.mskEspacoVertical.TamanhoPadrao = true;
            this.mskEspacoVertical.UsePassowrd = false;
            // 
            // lblEspacoHoriz
            // 
            this.lblEspacoHoriz.AutoSize = true;
            this.lblEspacoHoriz.Id = null;
            this.lblEspacoHoriz.Location = new System.Drawing.Point(3, 16);
            this.lblEspacoHoriz.Name = "lblEspacoHoriz";
            this.lblEspacoHoriz.Size = new System.Drawing.Size(91, 13);
            this.lblEspacoHoriz.TabIndex = 0;
            this.lblEspacoHoriz.Text = "Espaço horizontal";
            this.lblEspacoHoriz.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEspacoHoriz.UseVisualThemeForBackground = false;
            // 
            // mskEspacoHorizontal
            // 
            this.mskEspacoHorizontal.AllowPromptAsInput = true;
            this.mskEspacoHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.mskEspacoHorizontal.Calendario = false;
            this.mskEspacoHorizontal.CorDaBorda = System.Drawing.Color.Black;
            this.mskEspacoHorizontal.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskEspacoHorizontal.HidePromptOnLeave = false;
            this.mskEspacoHorizontal.Id = null;
            this.mskEspacoHorizontal.IsPassword = false;
            this.mskEspacoHorizontal.Location = new System.Drawing.Point(3, 32);
            this.mskEspacoHorizontal.Mascara = "999";
            this.mskEspacoHorizontal.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskEspacoHorizontal.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskEspacoHorizontal.Name = "mskEspacoHorizontal";
            this.mskEspacoHorizontal.Obrigatorio = true;
            this.mskEspacoHorizontal.PermiteEspacos = true;
            this.mskEspacoHorizontal.PromptChar = ' ';
            this.mskEspacoHorizontal.Property = "mskEspacoHorizontal";
            this.mskEspacoHorizontal.Size = new System.Drawing.Size(55, 22);
            this.mskEspacoHorizontal.SoNumeros = true;
            this.mskEspacoHorizontal.TabIndex = 1;
            this.mskEspacoHorizontal.TamanhoPadrao = true;
            this.mskEspacoHorizontal.UsePassowrd = false;
            // 
            // grpMargens
            // 
            this.grpMargens.Controls.Add(this.btnInfMargens);
            this.grpMargens.Controls.Add(this.label10);
            this.grpMargens.Controls.Add(this.label9);
            this.grpMargens.Controls.Add(this.label8);
            this.grpMargens.Controls.Add(this.label1);
            this.grpMargens.Controls.Add(this.txtTop);
            this.grpMargens.Controls.Add(this.txtEsquerda);
            this.grpMargens.Controls.Add(this.label5);
            this.grpMargens.Controls.Add(this.label2);
            this.grpMargens.Controls.Add(this.txtDireita);
            this.grpMargens.Controls.Add(this.label4);
            this.grpMargens.Controls.Add(this.txtBot);
            this.grpMargens.Controls.Add(this.label3);
            this.grpMargens.Location = new System.Drawing.Point(148, 22);
            this.grpMargens.Name = "grpMargens";
            this.grpMargens.Size = new System.Drawing.Size(223, 133);
            this.grpMargens.TabIndex = 1;
            this.grpMargens.TabStop = false;
            this.grpMargens.Text = "Margens";
            // 
            // btnInfMargens
            // 
            this.btnInfMargens.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfMargens.BackgroundImage")));
            this.btnInfMargens.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInfMargens.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfMargens.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnInfMargens.FlatAppearance.BorderSize = 0;
            this.btnInfMargens.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfMargens.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfMargens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfMargens.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInfMargens.Location = new System.Drawing.Point(198, 12);
            this.btnInfMargens.Name = "btnInfMargens";
            this.btnInfMargens.Size = new System.Drawing.Size(19, 18);
            this.btnInfMargens.TabIndex = 12;
            this.btnInfMargens.TabStop = false;
            this.btnInfMargens.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Id = null;
            this.label10.Location = new System.Drawing.Point(142, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "mm";
            this.label10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label10.UseVisualThemeForBackground = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Id = null;
            this.label9.Location = new System.Drawing.Point(61, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "mm";
            this.label9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label9.UseVisualThemeForBackground = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Id = null;
            this.label8.Location = new System.Drawing.Point(142, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "mm";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label8.UseVisualThemeForBackground = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Superior";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // txtTop
            // 
            this.txtTop.AllowPromptAsInput = true;
            this.txtTop.BackColor = System.Drawing.Color.Transparent;
            this.txtTop.Calendario = false;
            this.txtTop.CorDaBorda = System.Drawing.Color.Black;
            this.txtTop.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtTop.HidePromptOnLeave = false;
            this.txtTop.Id = null;
            this.txtTop.IsPassword = false;
            this.txtTop.Location = new System.Drawing.Point(3, 33);
            this.txtTop.Mascara = "999";
            this.txtTop.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtTop.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtTop.Name = "txtTop";
            this.txtTop.Obrigatorio = true;
            this.txtTop.PermiteEspacos = true;
            this.txtTop.PromptChar = ' ';
            this.txtTop.Property = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(55, 22);
            this.txtTop.SoNumeros = true;
            this.txtTop.TabIndex = 1;
            this.txtTop.TamanhoPadrao = true;
            this.txtTop.UsePassowrd = false;
            // 
            // txtEsquerda
            // 
            this.txtEsquerda.AllowPromptAsInput = true;
            this.txtEsquerda.BackColor = System.Drawing.Color.Transparent;
            this.txtEsquerda.Calendario = false;
            this.txtEsquerda.CorDaBorda = System.Drawing.Color.Black;
            this.txtEsquerda.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtEsquerda.HidePromptOnLeave = false;
            this.txtEsquerda.Id = null;
            this.txtEsquerda.IsPassword = false;
            this.txtEsquerda.Location = new System.Drawing.Point(85, 85);
            this.txtEsquerda.Mascara = "999";
            this.txtEsquerda.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtEsquerda.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtEsquerda.Name = "txtEsquerda";
            this.txtEsquerda.Obrigatorio = true;
            this.txtEsquerda.PermiteEspacos = true;
            this.txtEsquerda.PromptChar = ' ';
            this.txtEsquerda.Property = "txtEsquerda";
            this.txtEsquerda.Size = new System.Drawing.Size(55, 22);
            this.txtEsquerda.SoNumeros = true;
            this.txtEsquerda.TabIndex = 10;
            this.txtEsquerda.TamanhoPadrao = true;
            this.txtEsquerda.UsePassowrd = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Id = null;
            this.label5.Location = new System.Drawing.Point(61, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "mm";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(85, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Inferior";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // txtDireita
            // 
            this.txtDireita.AllowPromptAsInput = true;
            this.txtDireita.BackColor = System.Drawing.Color.Transparent;
            this.txtDireita.Calendario = false;
            this.txtDireita.CorDaBorda = System.Drawing.Color.Black;
            this.txtDireita.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtDireita.HidePromptOnLeave = false;
            this.txtDireita.Id = null;
            this.txtDireita.IsPassword = false;
            this.txtDireita.Location = new System.Drawing.Point(3, 85);
            this.txtDireita.Mascara = "999";
            this.txtDireita.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtDireita.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtDireita.Name = "txtDireita";
            this.txtDireita.Obrigatorio = true;
            this.txtDireita.PermiteEspacos = true;
            this.txtDireita.PromptChar = ' ';
            this.txtDireita.Property = "txtDireita";
            this.txtDireita.Size = new System.Drawing.Size(55, 22);
            this.txtDireita.SoNumeros = true;
            this.txtDireita.TabIndex = 7;
            this.txtDireita.TamanhoPadrao = true;
            this.txtDireita.UsePassowrd = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(85, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Esquerda";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // txtBot
            // 
            this.txtBot.AllowPromptAsInput = true;
            this.txtBot.BackColor = System.Drawing.Color.Transparent;
            this.txtBot.Calendario = false;
            this.txtBot.CorDaBorda = System.Drawing.Color.Black;
            this.txtBot.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtBot.HidePromptOnLeave = false;
            this.txtBot.Id = null;
            this.txtBot.IsPassword = false;
            this.txtBot.Location = new System.Drawing.Point(85, 33);
            this.txtBot.Mascara = "999";
            this.txtBot.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtBot.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtBot.Name = "txtBot";
            this.txtBot.Obrigatorio = true;
            this.txtBot.PermiteEspacos = true;
            this.txtBot.PromptChar = ' ';
            this.txtBot.Property = "txtBot";
            this.txtBot.Size = new System.Drawing.Size(55, 22);
            this.txtBot.SoNumeros = true;
            this.txtBot.TabIndex = 4;
            this.txtBot.TamanhoPadrao = true;
            this.txtBot.UsePassowrd = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Id = null;
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Direita";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label3.UseVisualThemeForBackground = false;
            // 
            // btnVisualizarNew
            // 
            this.btnVisualizarNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVisualizarNew.BackColor = System.Drawing.Color.Transparent;
            this.btnVisualizarNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVisualizarNew.Enabled = false;
            this.btnVisualizarNew.Id = "fd0ca809-1954-4347-93bc-fc8a9b44667c";
            this.btnVisualizarNew.Image = global::RelValeAula.Properties.Resources.visualizar2;
            this.btnVisualizarNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisualizarNew.Location = new System.Drawing.Point(8, 394);
            this.btnVisualizarNew.Name = "btnVisualizarNew";
            this.btnVisualizarNew.OPEN = false;
            this.btnVisualizarNew.ScreenTipCaption = "";
            this.btnVisualizarNew.ScreenTipText = "";
            this.btnVisualizarNew.Size = new System.Drawing.Size(93, 23);
            this.btnVisualizarNew.TabIndex = 12;
            this.btnVisualizarNew.TextBtn = "Visualizar";

            // 
            // chkResumido
            // 
            this.chkResumido.Location = new System.Drawing.Point(222, 17);
            this.chkResumido.Name = "chkResumido";
            this.chkResumido.Size = new System.Drawing.Size(78, 23);
            this.chkResumido.TabIndex = 3;
            this.chkResumido.Text = "Resumido";
            // 
            // btnImprimirTermica
            // 
            this.btnImprimirTermica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirTermica.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirTermica.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirTermica.Enabled = false;
            this.btnImprimirTermica.Id = "a511d264-f416-40de-9af5-540681355120";
            this.btnImprimirTermica.Image = null;
            this.btnImprimirTermica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirTermica.Location = new System.Drawing.Point(103, 394);
            this.btnImprimirTermica.Name = "btnImprimirTermica";
            this.btnImprimirTermica.OPEN = false;
            this.btnImprimirTermica.ScreenTipCaption = "";
            this.btnImprimirTermica.ScreenTipText = "";
            this.btnImprimirTermica.Size = new System.Drawing.Size(140, 23);
            this.btnImprimirTermica.TabIndex = 13;
            this.btnImprimirTermica.TextBtn = "Imprimir impressora térmica";

            // 
            // chkTermica
            // 
            this.chkTermica.Location = new System.Drawing.Point(93, 17);
            this.chkTermica.Name = "chkTermica";
            this.chkTermica.Size = new System.Drawing.Size(114, 23);
            this.chkTermica.TabIndex = 1;
            this.chkTermica.Text = "Impressora térmica";
            // 
            // chkAulasRealizadas
            // 
            this.chkAulasRealizadas.Location = new System.Drawing.Point(93, 40);
            this.chkAulasRealizadas.Name = "chkAulasRealizadas";
            this.chkAulasRealizadas.Size = new System.Drawing.Size(139, 23);
            this.chkAulasRealizadas.TabIndex = 2;
            this.chkAulasRealizadas.Text = "Incluir Aulas Realizadas";
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(512, 22);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 8;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cmbCategoria.Id = null;
            this.cmbCategoria.Location = new System.Drawing.Point(510, 37);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = false;
            this.cmbCategoria.Property = "";
            this.cmbCategoria.Size = new System.Drawing.Size(73, 22);
            this.cmbCategoria.TabIndex = 7;
            this.cmbCategoria.TamanhoPadrao = true;
            // 
            // frmRelValeAula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(753, 428);
            this.Name = "frmRelValeAula";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.grpMargin.ResumeLayout(false);
            this.grpTamFolha.ResumeLayout(false);
            this.grpTamFolha.PerformLayout();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpTamanhoFonte.ResumeLayout(false);
            this.grpMargens.ResumeLayout(false);
            this.grpMargens.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
