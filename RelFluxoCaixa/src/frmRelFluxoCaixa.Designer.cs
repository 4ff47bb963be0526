namespace RelFluxoCaixa
{
    partial class frmRelFluxoCaixa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpPeriodo;
        private System.Windows.Forms.GroupBox grpFiltros;
        private System.Windows.Forms.GroupBox grpTipoRelatorio;
        private NorviTro.CRIARLabel lblFinal;
        private NorviTro.CRIARLabel lblDtIni;
        internal System.Windows.Forms.RadioButton rdbDetalhado;
        internal System.Windows.Forms.RadioButton rdbResumido;
        internal NorviTro.CRIARMaskEdit mskDtFin;
        internal NorviTro.CRIARMaskEdit mskDtIni;
        private System.Windows.Forms.GroupBox grpRecebimentos;
        internal ListaPesquisas.LoaderForeignNew ldrCaixa;
        internal NorviTro.CRIARLabel lblSaldoAnterior;
        internal NorviTro.CRIARButton btnConsultar;
        private System.Windows.Forms.GroupBox grpPagamentos;
        private System.Windows.Forms.GroupBox grpSaldo;
        private NorviTro.CRIARLabel lblCaixa;
        internal NorviTro.CRIARLabel lblValRecebido;
        internal NorviTro.CRIARLabel lblValReceber;
        internal NorviTro.CRIARLabel lblValPago;
        internal NorviTro.CRIARLabel lblValPagar;
        internal NorviTro.CRIARLabel blValSadoAnt;
        internal NorviTro.CRIARLabel lblSaldo;
        private NorviTro.CRIARLabel lblTotalRecebido;
        private NorviTro.CRIARLabel lblTotReceber;
        private NorviTro.CRIARLabel lblTotPago;
        private NorviTro.CRIARLabel lblTotPagar;
        internal System.Windows.Forms.DataGridView dataGridView1;
        internal System.Windows.Forms.BindingSource bsGrid;
        private System.Windows.Forms.GroupBox grpSaldoAnt;
        private System.Windows.Forms.GroupBox groupBox2;
        private NorviTro.CRIARLabel label1;
        private NorviTro.CRIARLabel label2;
        internal NorviTro.CRIARMaskEdit dtBaixaFim;
        internal NorviTro.CRIARMaskEdit dtInicioBaixa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataMovimentacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn VlReceber;
        private System.Windows.Forms.DataGridViewTextBoxColumn VlPagar;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDataBaixa;
        private System.Windows.Forms.DataGridViewTextBoxColumn VlRecebido;
        private System.Windows.Forms.DataGridViewTextBoxColumn VlPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saldo;
        internal ListaPesquisas.LoaderForeignNew ldrAgente;
        private NorviTro.CRIARLabel criarLabel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelFluxoCaixa));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpPeriodo = new System.Windows.Forms.GroupBox();
            this.lblFinal = new NorviTro.CRIARLabel();
            this.lblDtIni = new NorviTro.CRIARLabel();
            this.mskDtFin = new NorviTro.CRIARMaskEdit();
            this.mskDtIni = new NorviTro.CRIARMaskEdit();
            this.grpTipoRelatorio = new System.Windows.Forms.GroupBox();
            this.rdbDetalhado = new System.Windows.Forms.RadioButton();
            this.rdbResumido = new System.Windows.Forms.RadioButton();
            this.grpFiltros = new System.Windows.Forms.GroupBox();
            this.ldrAgente = new ListaPesquisas.LoaderForeignNew();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new NorviTro.CRIARLabel();
            this.label2 = new NorviTro.CRIARLabel();
            this.dtBaixaFim = new NorviTro.CRIARMaskEdit();
            this.dtInicioBaixa = new NorviTro.CRIARMaskEdit();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.ldrCaixa = new ListaPesquisas.LoaderForeignNew();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.lblCaixa = new NorviTro.CRIARLabel();
            this.lblSaldoAnterior = new NorviTro.CRIARLabel();
            this.grpRecebimentos = new System.Windows.Forms.GroupBox();
            this.lblValRecebido = new NorviTro.CRIARLabel();
            this.lblValReceber = new NorviTro.CRIARLabel();
            this.lblTotalRecebido = new NorviTro.CRIARLabel();
            this.lblTotReceber = new NorviTro.CRIARLabel();
            this.grpSaldo = new System.Windows.Forms.GroupBox();
            this.lblSaldo = new NorviTro.CRIARLabel();
            this.grpPagamentos = new System.Windows.Forms.GroupBox();
            this.lblValPago = new NorviTro.CRIARLabel();
            this.lblValPagar = new NorviTro.CRIARLabel();
            this.lblTotPago = new NorviTro.CRIARLabel();
            this.lblTotPagar = new NorviTro.CRIARLabel();
            this.blValSadoAnt = new NorviTro.CRIARLabel();
            this.grpSaldoAnt = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataMovimentacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VlReceber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VlPagar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDataBaixa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VlRecebido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VlPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Saldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsGrid = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            this.grpPeriodo.SuspendLayout();
            this.grpTipoRelatorio.SuspendLayout();
            this.grpFiltros.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpRecebimentos.SuspendLayout();
            this.grpSaldo.SuspendLayout();
            this.grpPagamentos.SuspendLayout();
            this.grpSaldoAnt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.Image")));
            this.btnVisualizar.Location = new System.Drawing.Point(10, 344);
            this.btnVisualizar.TabIndex = 6;
            this.btnVisualizar.EnabledChanged += new System.EventHandler(this.btnVisualizar_EnabledChanged);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(608, 344);
            this.btnFechar.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.grpFiltros);
            this.groupBox1.Controls.Add(this.grpTipoRelatorio);
            this.groupBox1.Controls.Add(this.grpPagamentos);
            this.groupBox1.Controls.Add(this.grpSaldo);
            this.groupBox1.Controls.Add(this.grpSaldoAnt);
            this.groupBox1.Size = new System.Drawing.Size(715, 377);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.grpSaldoAnt, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpSaldo, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpPagamentos, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpTipoRelatorio, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpFiltros, 0);
            this.groupBox1.Controls.SetChildIndex(this.dataGridView1, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(604, 16);
            // 
            // grpPeriodo
            // 
            this.grpPeriodo.Controls.Add(this.lblFinal);
            this.grpPeriodo.Controls.Add(this.lblDtIni);
            this.grpPeriodo.Controls.Add(this.mskDtFin);
            this.grpPeriodo.Controls.Add(this.mskDtIni);
            this.grpPeriodo.ForeColor = System.Drawing.Color.Black;
            this.grpPeriodo.Location = new System.Drawing.Point(8, 15);
            this.grpPeriodo.Name = "grpPeriodo";
            this.grpPeriodo.Size = new System.Drawing.Size(134, 100);
            this.grpPeriodo.TabIndex = 0;
            this.grpPeriodo.TabStop = false;
            this.grpPeriodo.Text = "Período data emissão";
            // 
            // lblFinal
            // 
            this.lblFinal.AutoSize = true;
            this.lblFinal.Id = null;
            this.lblFinal.Location = new System.Drawing.Point(7, 56);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.Size = new System.Drawing.Size(46, 13);
            this.lblFinal.TabIndex = 2;
            this.lblFinal.Text = "Data fim";
            this.lblFinal.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblFinal.UseVisualThemeForBackground = false;
            // 
            // lblDtIni
            // 
            this.lblDtIni.AutoSize = true;
            this.lblDtIni.Id = null;
            this.lblDtIni.Location = new System.Drawing.Point(7, 16);
            this.lblDtIni.Name = "lblDtIni";
            this.lblDtIni.Size = new System.Drawing.Size(59, 13);
            this.lblDtIni.TabIndex = 0;
            this.lblDtIni.Text = "Data início";
            this.lblDtIni.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtIni.UseVisualThemeForBackground = false;
            // 
            // mskDtFin
            // 
            this.mskDtFin.AllowPromptAsInput = true;
            this.mskDtFin.BackColor = System.Drawing.Color.White;
            this.mskDtFin.Calendario = true;
            this.mskDtFin.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtFin.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtFin.HidePromptOnLeave = false;
            this.mskDtFin.Id = null;
            this.mskDtFin.IsPassword = false;
            this.mskDtFin.Location = new System.Drawing.Point(7, 72);
            this.mskDtFin.Mascara = "99/99/9999";
            this.mskDtFin.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mskDtFin.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mskDtFin.Name = "mskDtFin";
            this.mskDtFin.Obrigatorio = false;
            this.mskDtFin.PermiteEspacos = true;
            this.mskDtFin.PromptChar = '_';
            this.mskDtFin.Property = null;
            this.mskDtFin.Size = new System.Drawing.Size(97, 22);
            this.mskDtFin.SoNumeros = false;
            this.mskDtFin.TabIndex = 3;
            this.mskDtFin.TamanhoPadrao = true;
            this.mskDtFin.UsePassowrd = false;
            // 
            // mskDtIni
            // 
            this.mskDtIni.AllowPromptAsInput = true;
            this.mskDtIni.BackColor = System.Drawing.Color.White;
            this.mskDtIni.Calendario = true;
            this.mskDtIni.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtIni.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtIni.HidePromptOnLeave = false;
            this.mskDtIni.Id = null;
            this.mskDtIni.IsPassword = false;
            this.mskDtIni.Location = new System.Drawing.Point(7, 32);
            this.mskDtIni.Mascara = "99/99/9999";
            this.mskDtIni.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mskDtIni.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mskDtIni.Name = "mskDtIni";
            this.mskDtIni.Obrigatorio = false;
            this.mskDtIni.PermiteEspacos = true;
            this.mskDtIni.PromptChar = '_';
            this.mskDtIni.Property = null;
            this.mskDtIni.Size = new System.Drawing.Size(96, 22);
            this.mskDtIni.SoNumeros = false;
            this.mskDtIni.TabIndex = 1;
            this.mskDtIni.TamanhoPadrao = true;
            this.mskDtIni.UsePassowrd = false;
            // 
            // grpTipoRelatorio
            // 
            this.grpTipoRelatorio.Controls.Add(this.rdbDetalhado);
            this.grpTipoRelatorio.Controls.Add(this.rdbResumido);
            this.grpTipoRelatorio.Location = new System.Drawing.Point(10, 267);
            this.grpTipoRelatorio.Name = "grpTipoRelatorio";
            this.grpTipoRelatorio.Size = new System.Drawing.Size(180, 41);
            this.grpTipoRelatorio.TabIndex = 5;
            this.grpTipoRelatorio.TabStop = false;
            this.grpTipoRelatorio.Text = "Relatório";
            // 
            // rdbDetalhado
            // 
            this.rdbDetalhado.Location = new System.Drawing.Point(87, 16);
            this.rdbDetalhado.Name = "rdbDetalhado";
            this.rdbDetalhado.Size = new System.Drawing.Size(75, 23);
            this.rdbDetalhado.TabIndex = 1;
            this.rdbDetalhado.Text = "Detalhado";
            // 
            // rdbResumido
            // 
            this.rdbResumido.Checked = true;
            this.rdbResumido.Location = new System.Drawing.Point(8, 16);
            this.rdbResumido.Name = "rdbResumido";
            this.rdbResumido.Size = new System.Drawing.Size(75, 23);
            this.rdbResumido.TabIndex = 0;
            this.rdbResumido.TabStop = true;
            this.rdbResumido.Text = "Resumido";
            // 
            // grpFiltros
            // 
            this.grpFiltros.Controls.Add(this.ldrAgente);
            this.grpFiltros.Controls.Add(this.groupBox2);
            this.grpFiltros.Controls.Add(this.criarLabel1);
            this.grpFiltros.Controls.Add(this.ldrCaixa);
            this.grpFiltros.Controls.Add(this.grpPeriodo);
            this.grpFiltros.Controls.Add(this.btnConsultar);
            this.grpFiltros.Controls.Add(this.lblCaixa);
            this.grpFiltros.ForeColor = System.Drawing.Color.Black;
            this.grpFiltros.Location = new System.Drawing.Point(10, 8);
            this.grpFiltros.Name = "grpFiltros";
            this.grpFiltros.Size = new System.Drawing.Size(692, 119);
            this.grpFiltros.TabIndex = 0;
            this.grpFiltros.TabStop = false;
            this.grpFiltros.Text = "Filtros";
            // 
            // ldrAgente
            // 
            this.ldrAgente.ConfigPesquisa = null;
            this.ldrAgente.frmAdicionar = "";
            this.ldrAgente.Location = new System.Drawing.Point(306, 83);
            this.ldrAgente.Name = "ldrAgente";
            this.ldrAgente.Obrigatorio = false;
            this.ldrAgente.Property = null;
            this.ldrAgente.Size = new System.Drawing.Size(233, 24);
            this.ldrAgente.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtBaixaFim);
            this.groupBox2.Controls.Add(this.dtInicioBaixa);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(151, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 100);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Período data baixa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(7, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Data fim";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Data início";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // dtBaixaFim
            // 
            this.dtBaixaFim.AllowPromptAsInput = true;
            this.dtBaixaFim.BackColor = System.Drawing.Color.White;
            this.dtBaixaFim.Calendario = true;
            this.dtBaixaFim.CorDaBorda = System.Drawing.Color.Black;
            this.dtBaixaFim.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtBaixaFim.HidePromptOnLeave = false;
            this.dtBaixaFim.Id = null;
            this.dtBaixaFim.IsPassword = false;
            this.dtBaixaFim.Location = new System.Drawing.Point(7, 72);
            this.dtBaixaFim.Mascara = "99/99/9999";
            this.dtBaixaFim.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtBaixaFim.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtBaixaFim.Name = "dtBaixaFim";
            this.dtBaixaFim.Obrigatorio = false;
            this.dtBaixaFim.PermiteEspacos = true;
            this.dtBaixaFim.PromptChar = '_';
            this.dtBaixaFim.Property = null;
            this.dtBaixaFim.Size = new System.Drawing.Size(97, 22);
            this.dtBaixaFim.SoNumeros = false;
            this.dtBaixaFim.TabIndex = 3;
            this.dtBaixaFim.TamanhoPadrao = true;
            this.dtBaixaFim.UsePassowrd = false;
            // 
            // dtInicioBaixa
            // 
            this.dtInicioBaixa.AllowPromptAsInput = true;
            this.dtInicioBaixa.BackColor = System.Drawing.Color.White;
            this.dtInicioBaixa.Calendario = true;
            this.dtInicioBaixa.CorDaBorda = System.Drawing.Color.Black;
            this.dtInicioBaixa.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtInicioBaixa.HidePromptOnLeave = false;
            this.dtInicioBaixa.Id = null;
            this.dtInicioBaixa.IsPassword = false;
            this.dtInicioBaixa.Location = new System.Drawing.Point(7, 32);
            this.dtInicioBaixa.Mascara = "99/99/9999";
            this.dtInicioBaixa.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtInicioBaixa.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtInicioBaixa.Name = "dtInicioBaixa";
            this.dtInicioBaixa.Obrigatorio = false;
            this.dtInicioBaixa.PermiteEspacos = true;
            this.dtInicioBaixa.PromptChar = '_';
            this.dtInicioBaixa.Property = null;
            this.dtInicioBaixa.Size = new System.Drawing.Size(96, 22);
            this.dtInicioBaixa.SoNumeros = false;
            this.dtInicioBaixa.TabIndex = 1;
            this.dtInicioBaixa.TamanhoPadrao = true;
            this.dtInicioBaixa.UsePassowrd = false;
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.Id = null;
            this.criarLabel1.Location = new System.Drawing.Point(306, 67);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(98, 13);
            this.criarLabel1.TabIndex = 3;
            this.criarLabel1.Text = "Cliente/Fornecedor";
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // ldrCaixa
            // 
            this.ldrCaixa.ConfigPesquisa = null;
            this.ldrCaixa.frmAdicionar = "";
            this.ldrCaixa.Location = new System.Drawing.Point(306, 39);
            this.ldrCaixa.Name = "ldrCaixa";
            this.ldrCaixa.Obrigatorio = false;
            this.ldrCaixa.Property = null;
            this.ldrCaixa.Size = new System.Drawing.Size(233, 23);
            this.ldrCaixa.TabIndex = 2;
            // 
            // btnConsultar
            // 
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultar.Id = "612103a9-613a-411a-9f89-9014a705e2fd";
            this.btnConsultar.Image = null;
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(611, 84);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.OPEN = false;
            this.btnConsultar.ScreenTipCaption = "";
            this.btnConsultar.ScreenTipText = "";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 5;
            this.btnConsultar.TextBtn = "Consultar";
            // 
            // lblCaixa
            // 
            this.lblCaixa.AutoSize = true;
            this.lblCaixa.Id = null;
            this.lblCaixa.Location = new System.Drawing.Point(306, 23);
            this.lblCaixa.Name = "lblCaixa";
            this.lblCaixa.Size = new System.Drawing.Size(51, 13);
            this.lblCaixa.TabIndex = 1;
            this.lblCaixa.Text = "Operador";
            this.lblCaixa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCaixa.UseVisualThemeForBackground = false;
            // 
            // lblSaldoAnterior
            // 
            this.lblSaldoAnterior.AutoSize = true;
            this.lblSaldoAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoAnterior.Id = null;
            this.lblSaldoAnterior.Location = new System.Drawing.Point(8, 16);
            this.lblSaldoAnterior.Name = "lblSaldoAnterior";
            this.lblSaldoAnterior.Size = new System.Drawing.Size(116, 17);
            this.lblSaldoAnterior.TabIndex = 0;
            this.lblSaldoAnterior.Text = "Saldo anterior:";
            this.lblSaldoAnterior.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSaldoAnterior.UseVisualThemeForBackground = false;
            // 
            // grpRecebimentos
            // 
            this.grpRecebimentos.Controls.Add(this.lblValRecebido);
            this.grpRecebimentos.Controls.Add(this.lblValReceber);
            this.grpRecebimentos.Controls.Add(this.lblTotalRecebido);
            this.grpRecebimentos.Controls.Add(this.lblTotReceber);
            this.grpRecebimentos.Location = new System.Drawing.Point(94, 4);
            this.grpRecebimentos.Name = "grpRecebimentos";
            this.grpRecebimentos.Size = new System.Drawing.Size(213, 38);
            this.grpRecebimentos.TabIndex = 2;
            this.grpRecebimentos.TabStop = false;
            this.grpRecebimentos.Text = "Recebimentos";
            this.grpRecebimentos.Visible = false;
            // 
            // lblValRecebido
            // 
            this.lblValRecebido.AutoSize = true;
            this.lblValRecebido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValRecebido.Id = null;
            this.lblValRecebido.Location = new System.Drawing.Point(111, 45);
            this.lblValRecebido.Name = "lblValRecebido";
            this.lblValRecebido.Size = new System.Drawing.Size(67, 16);
            this.lblValRecebido.TabIndex = 3;
            this.lblValRecebido.Text = "R$ 00,00";
            this.lblValRecebido.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValRecebido.UseVisualThemeForBackground = false;
            // 
            // lblValReceber
            // 
            this.lblValReceber.AutoSize = true;
            this.lblValReceber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValReceber.Id = null;
            this.lblValReceber.Location = new System.Drawing.Point(111, 20);
            this.lblValReceber.Name = "lblValReceber";
            this.lblValReceber.Size = new System.Drawing.Size(67, 16);
            this.lblValReceber.TabIndex = 1;
            this.lblValReceber.Text = "R$ 00,00";
            this.lblValReceber.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValReceber.UseVisualThemeForBackground = false;
            // 
            // lblTotalRecebido
            // 
            this.lblTotalRecebido.AutoSize = true;
            this.lblTotalRecebido.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecebido.Id = null;
            this.lblTotalRecebido.Location = new System.Drawing.Point(8, 45);
            this.lblTotalRecebido.Name = "lblTotalRecebido";
            this.lblTotalRecebido.Size = new System.Drawing.Size(103, 17);
            this.lblTotalRecebido.TabIndex = 2;
            this.lblTotalRecebido.Tag = "";
            this.lblTotalRecebido.Text = "Total recebido:";
            this.lblTotalRecebido.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTotalRecebido.UseVisualThemeForBackground = false;
            // 
            // lblTotReceber
            // 
            this.lblTotReceber.AutoSize = true;
            this.lblTotReceber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotReceber.Id = null;
            this.lblTotReceber.Location = new System.Drawing.Point(8, 20);
            this.lblTotReceber.Name = "lblTotReceber";
            this.lblTotReceber.Size = new System.Drawing.Size(103, 16);
            this.lblTotReceber.TabIndex = 0;
            this.lblTotReceber.Text = "Total à receber:";
            this.lblTotReceber.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTotReceber.UseVisualThemeForBackground = false;
            // 
            // grpSaldo
            // 
            this.grpSaldo.Controls.Add(this.lblSaldo);
            this.grpSaldo.ForeColor = System.Drawing.Color.Black;
            this.grpSaldo.Location = new System.Drawing.Point(472, 244);
            this.grpSaldo.Name = "grpSaldo";
            this.grpSaldo.Size = new System.Drawing.Size(213, 64);
            this.grpSaldo.TabIndex = 4;
            this.grpSaldo.TabStop = false;
            this.grpSaldo.Text = "Saldo";
            // 
            // lblSaldo
            // 
            this.lblSaldo.AutoSize = true;
            this.lblSaldo.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldo.ForeColor = System.Drawing.Color.Black;
            this.lblSaldo.Id = null;
            this.lblSaldo.Location = new System.Drawing.Point(13, 26);
            this.lblSaldo.Name = "lblSaldo";
            this.lblSaldo.Size = new System.Drawing.Size(132, 31);
            this.lblSaldo.TabIndex = 0;
            this.lblSaldo.Text = "R$ 00,00";
            this.lblSaldo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSaldo.UseVisualThemeForBackground = false;
            // 
            // grpPagamentos
            // 
            this.grpPagamentos.Controls.Add(this.lblValPago);
            this.grpPagamentos.Controls.Add(this.lblValPagar);
            this.grpPagamentos.Controls.Add(this.lblTotPago);
            this.grpPagamentos.Controls.Add(this.lblTotPagar);
            this.grpPagamentos.Controls.Add(this.grpRecebimentos);
            this.grpPagamentos.Location = new System.Drawing.Point(220, 310);
            this.grpPagamentos.Name = "grpPagamentos";
            this.grpPagamentos.Size = new System.Drawing.Size(213, 35);
            this.grpPagamentos.TabIndex = 3;
            this.grpPagamentos.TabStop = false;
            this.grpPagamentos.Text = "Pagamentos";
            this.grpPagamentos.Visible = false;
            // 
            // lblValPago
            // 
            this.lblValPago.AutoSize = true;
            this.lblValPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValPago.Id = null;
            this.lblValPago.Location = new System.Drawing.Point(94, 45);
            this.lblValPago.Name = "lblValPago";
            this.lblValPago.Size = new System.Drawing.Size(67, 16);
            this.lblValPago.TabIndex = 3;
            this.lblValPago.Text = "R$ 00,00";
            this.lblValPago.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValPago.UseVisualThemeForBackground = false;
            // 
            // lblValPagar
            // 
            this.lblValPagar.AutoSize = true;
            this.lblValPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValPagar.Id = null;
            this.lblValPagar.Location = new System.Drawing.Point(94, 20);
            this.lblValPagar.Name = "lblValPagar";
            this.lblValPagar.Size = new System.Drawing.Size(67, 16);
            this.lblValPagar.TabIndex = 1;
            this.lblValPagar.Text = "R$ 00,00";
            this.lblValPagar.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValPagar.UseVisualThemeForBackground = false;
            // 
            // lblTotPago
            // 
            this.lblTotPago.AutoSize = true;
            this.lblTotPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPago.Id = null;
            this.lblTotPago.Location = new System.Drawing.Point(7, 45);
            this.lblTotPago.Name = "lblTotPago";
            this.lblTotPago.Size = new System.Drawing.Size(76, 17);
            this.lblTotPago.TabIndex = 2;
            this.lblTotPago.Tag = "";
            this.lblTotPago.Text = "Total pago";
            this.lblTotPago.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTotPago.UseVisualThemeForBackground = false;
            // 
            // lblTotPagar
            // 
            this.lblTotPagar.AutoSize = true;
            this.lblTotPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPagar.Id = null;
            this.lblTotPagar.Location = new System.Drawing.Point(7, 20);
            this.lblTotPagar.Name = "lblTotPagar";
            this.lblTotPagar.Size = new System.Drawing.Size(93, 17);
            this.lblTotPagar.TabIndex = 0;
            this.lblTotPagar.Text = "Total à pagar";
            this.lblTotPagar.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTotPagar.UseVisualThemeForBackground = false;
            // 
            // blValSadoAnt
            // 
            this.blValSadoAnt.AutoSize = true;
            this.blValSadoAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blValSadoAnt.ForeColor = System.Drawing.Color.Black;
            this.blValSadoAnt.Id = null;
            this.blValSadoAnt.Location = new System.Drawing.Point(114, 16);
            this.blValSadoAnt.Name = "blValSadoAnt";
            this.blValSadoAnt.Size = new System.Drawing.Size(74, 17);
            this.blValSadoAnt.TabIndex = 1;
            this.blValSadoAnt.Text = "R$ 00,00";
            this.blValSadoAnt.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.blValSadoAnt.UseVisualThemeForBackground = false;
            // 
            // grpSaldoAnt
            // 
            this.grpSaldoAnt.Controls.Add(this.blValSadoAnt);
            this.grpSaldoAnt.Controls.Add(this.lblSaldoAnterior);
            this.grpSaldoAnt.Location = new System.Drawing.Point(7, 308);
            this.grpSaldoAnt.Name = "grpSaldoAnt";
            this.grpSaldoAnt.Size = new System.Drawing.Size(692, 10);
            this.grpSaldoAnt.TabIndex = 1;
            this.grpSaldoAnt.TabStop = false;
            this.grpSaldoAnt.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nome,
            this.DataMovimentacao,
            this.VlReceber,
            this.VlPagar,
            this.clmDataBaixa,
            this.VlRecebido,
            this.VlPago,
            this.Saldo});
            this.dataGridView1.DataSource = this.bsGrid;
            this.dataGridView1.Location = new System.Drawing.Point(9, 134);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(692, 109);
            this.dataGridView1.TabIndex = 8;
            // 
            // Nome
            // 
            this.Nome.DataPropertyName = "cli_nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            // 
            // DataMovimentacao
            // 
            this.DataMovimentacao.DataPropertyName = "Data";
            this.DataMovimentacao.HeaderText = "Data";
            this.DataMovimentacao.Name = "DataMovimentacao";
            this.DataMovimentacao.ReadOnly = true;
            // 
            // VlReceber
            // 
            this.VlReceber.DataPropertyName = "Entrada";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.VlReceber.DefaultCellStyle = dataGridViewCellStyle1;
            this.VlReceber.HeaderText = "Entrada";
            this.VlReceber.Name = "VlReceber";
            this.VlReceber.ReadOnly = true;
            // 
            // VlPagar
            // 
            this.VlPagar.DataPropertyName = "Saida";
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.VlPagar.DefaultCellStyle = dataGridViewCellStyle2;
            this.VlPagar.HeaderText = "Saída";
            this.VlPagar.Name = "VlPagar";
            this.VlPagar.ReadOnly = true;
            // 
            // clmDataBaixa
            // 
            this.clmDataBaixa.DataPropertyName = "data_baixa";
            this.clmDataBaixa.HeaderText = "Data baixa";
            this.clmDataBaixa.Name = "clmDataBaixa";
            this.clmDataBaixa.ReadOnly = true;
            // 
            // VlRecebido
            // 
            this.VlRecebido.DataPropertyName = "TotalRecebido";
            this.VlRecebido.HeaderText = "Valor recebido";
            this.VlRecebido.Name = "VlRecebido";
            this.VlRecebido.ReadOnly = true;
            this.VlRecebido.Visible = false;
            // 
            // VlPago
            // 
            this.VlPago.DataPropertyName = "TotalPago";
            this.VlPago.HeaderText = "Valor pago";
            this.VlPago.Name = "VlPago";
            this.VlPago.ReadOnly = true;
            this.VlPago.Visible = false;
            // 
            // Saldo
            // 
            this.Saldo.DataPropertyName = "Saldo";
            this.Saldo.HeaderText = "Saldo";
            this.Saldo.Name = "Saldo";
            this.Saldo.ReadOnly = true;
            this.Saldo.Visible = false;
            // 
            // frmRelFluxoCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(724, 388);
            this.Name = "frmRelFluxoCaixa";
            this.groupBox1.ResumeLayout(false);
            this.grpPeriodo.ResumeLayout(false);
            this.grpPeriodo.PerformLayout();
            this.grpTipoRelatorio.ResumeLayout(false);
            this.grpFiltros.ResumeLayout(false);
            this.grpFiltros.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpRecebimentos.ResumeLayout(false);
            this.grpRecebimentos.PerformLayout();
            this.grpSaldo.ResumeLayout(false);
            this.grpSaldo.PerformLayout();
            this.grpPagamentos.ResumeLayout(false);
            this.grpPagamentos.PerformLayout();
            this.grpSaldoAnt.ResumeLayout(false);
            this.grpSaldoAnt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
