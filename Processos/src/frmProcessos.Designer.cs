namespace Processos
{
    partial class frmProcessos
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessos));
            this.pnlEtapas = new System.Windows.Forms.Panel();
            this.etapaExames = new UtilCNHSystem.ItemEtapa();
            this.etapaDados = new UtilCNHSystem.ItemEtapa();
            this.etapaServico = new UtilCNHSystem.ItemEtapa();
            this.etapaDocumentos = new UtilCNHSystem.ItemEtapa();
            this.etapaTaxas = new UtilCNHSystem.ItemEtapa();
            this.etapaResumo = new UtilCNHSystem.ItemEtapa();
            this.etapaContrato = new UtilCNHSystem.ItemEtapa();
            this.etapaConclusao = new UtilCNHSystem.ItemEtapa();
            this.etapaAulas = new UtilCNHSystem.ItemEtapa();
            this.btnConfiguracoes = new NorviTro.CRIARButton();
            this.tabEtapas = new System.Windows.Forms.TabControl();
            this.tabDados = new System.Windows.Forms.TabPage();
            this.grpObservacoes = new System.Windows.Forms.GroupBox();
            this.txtObservacoes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new NorviTro.CRIARLabel();
            this.ldrVendedor = new ListaPesquisas.LoaderForeignNew();
            this.lblIndicação = new NorviTro.CRIARLabel();
            this.ldrCFC = new ListaPesquisas.LoaderForeignNew();
            this.btnVisualizarCliente = new NorviTro.CRIARButton();
            this.txtRenach = new NorviTro.CRIARMaskEdit();
            this.lblRenach = new NorviTro.CRIARLabel();
            this.label1 = new NorviTro.CRIARLabel();
            this.ldrNome = new ListaPesquisas.LoaderForeignNew();
            this.label2 = new NorviTro.CRIARLabel();
            this.txtCPF = new NorviTro.CRIARMaskEdit();
            this.tabServicos = new System.Windows.Forms.TabPage();
            this.cmbTipoProcesso = new NorviTro.CRIARComboBox();
            this.lblTipoProcesso = new NorviTro.CRIARLabel();
            this.cmbCategoria = new NorviTro.CRIARComboBox();
            this.cmbServico = new NorviTro.CRIARComboBoxNew();
            this.label7 = new NorviTro.CRIARLabel();
            this.lblCategoriaPret = new NorviTro.CRIARLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnMostraInfItens = new System.Windows.Forms.Button();
            this.btnDeletaItem = new System.Windows.Forms.Button();
            this.btnEditaItem = new System.Windows.Forms.Button();
            this.btnNovoItem = new System.Windows.Forms.Button();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.grpTipoProcesso = new System.Windows.Forms.GroupBox();
            this.rdbPraticoTeorico = new System.Windows.Forms.RadioButton();
            this.rdbPratico = new System.Windows.Forms.RadioButton();
            this.rdbTeorico = new System.Windows.Forms.RadioButton();
            this.tabDocumentos = new System.Windows.Forms.TabPage();
            this.btnMarcarComoEntregue = new NorviTro.CRIARButton();
            this.btnAnexarDocumentos = new NorviTro.CRIARButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvDocumentos = new System.Windows.Forms.DataGridView();
            this.clmChecar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTaxas = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRemoverTaxa = new System.Windows.Forms.Button();
            this.btnAddTaxa = new System.Windows.Forms.Button();
            this.btnEntregarTaxa = new System.Windows.Forms.Button();
            this.dgvTaxas = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnVlTaxa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnNumeroTaxa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabExames = new System.Windows.Forms.TabPage();
            this.btnExcluirExame = new System.Windows.Forms.Button();
            this.btnEditarExame = new System.Windows.Forms.Button();
            this.btnIncluirExame = new System.Windows.Forms.Button();
            this.dgvExames = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTentativa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnPontuacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabResumo = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.dtgExamesRes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dtgDocumentosRes = new System.Windows.Forms.DataGridView();
            this.clmChecar2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dtgTaxaRes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dtgItAgrRes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabContrato = new System.Windows.Forms.TabPage();
            this.btnImprimirDistrato = new NorviTro.CRIARButton();
            this.label11 = new NorviTro.CRIARLabel();
            this.label10 = new NorviTro.CRIARLabel();
            this.dgvDistrato = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcluirContrato = new NorviTro.CRIARButton();
            this.dgvContratos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContratoData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImprimirContrato = new NorviTro.CRIARButton();
            this.btnGerarContrato = new NorviTro.CRIARButton();
            this.tabAulas = new System.Windows.Forms.TabPage();
            this.btnUtilizarAula = new NorviTro.CRIARButton();
            this.tabAulaTeoricaPratica = new System.Windows.Forms.TabControl();
            this.tabTeorica = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dgvAulasPorModulo = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnRealizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAulasTeoricas = new System.Windows.Forms.DataGridView();
            this.IDAulasTeorico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCHTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisciplina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCHRealizada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new NorviTro.CRIARLabel();
            this.mskCHAdicionalTeorica = new NorviTro.CRIARMaskEdit();
            this.lblCHRealTeo = new NorviTro.CRIARLabel();
            this.lblValCHRelTeo = new NorviTro.CRIARLabel();
            this.lblCHAdicionalTeorica = new NorviTro.CRIARLabel();
            this.lblValCargaHorariaTeorica = new NorviTro.CRIARLabel();
            this.lblCargaHorariaTeorica = new NorviTro.CRIARLabel();
            this.tabPratica = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbAulasPraticas = new System.Windows.Forms.TabControl();
            this.tbCategoriaA = new System.Windows.Forms.TabPage();
            this.dgvAulasPraticasA = new System.Windows.Forms.DataGridView();
            this.IDAulasCategoriaA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTipoAula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pblBot = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label16 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaA = new NorviTro.CRIARMaskEdit();
            this.label9 = new NorviTro.CRIARLabel();
            this.mskCHAdicionalPratica = new NorviTro.CRIARMaskEdit();
            this.lblCHAdicionalPratica = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaA = new NorviTro.CRIARLabel();
            this.lblValCargaHorariaPratica = new NorviTro.CRIARLabel();
            this.lblCargaHorariaAulasPraticas = new NorviTro.CRIARLabel();
            this.lblCHPratReal = new NorviTro.CRIARLabel();
            this.lblValCHRealPrat = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaNoturnaA = new NorviTro.CRIARLabel();
            this.tbpCategoriaB = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label17 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaB = new NorviTro.CRIARMaskEdit();
            this.label13 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalDiurnaB = new NorviTro.CRIARMaskEdit();
            this.label14 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaB = new NorviTro.CRIARLabel();
            this.lblCargaHorariaDiurnaB = new NorviTro.CRIARLabel();
            this.label21 = new NorviTro.CRIARLabel();
            this.label24 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaB = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaNoturnaB = new NorviTro.CRIARLabel();
            this.dgvAulasPraticasB = new System.Windows.Forms.DataGridView();
            this.IDAulasCategoriaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTipoAulaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpCategoriaC = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label18 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaC = new NorviTro.CRIARMaskEdit();
            this.label19 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalDiurnaC = new NorviTro.CRIARMaskEdit();
            this.label20 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaC = new NorviTro.CRIARLabel();
            this.lblCargaHorariaDiurnaC = new NorviTro.CRIARLabel();
            this.label33 = new NorviTro.CRIARLabel();
            this.label36 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaC = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaNoturnaC = new NorviTro.CRIARLabel();
            this.dgvAulasPraticasC = new System.Windows.Forms.DataGridView();
            this.IDAulasCategoriaC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTipoAulaC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpCategoriaD = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label22 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaD = new NorviTro.CRIARMaskEdit();
            this.label25 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalDiurnaD = new NorviTro.CRIARMaskEdit();
            this.label26 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaD = new NorviTro.CRIARLabel();
            this.lblCargaHorariaDiurnaD = new NorviTro.CRIARLabel();
            this.label39 = new NorviTro.CRIARLabel();
            this.label40 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaD = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaNoturnaD = new NorviTro.CRIARLabel();
            this.dgvAulasPraticasD = new System.Windows.Forms.DataGridView();
            this.IDAulasCategoriaD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTipoAulaD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpCategoriaE = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label23 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaE = new NorviTro.CRIARMaskEdit();
            this.label31 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalDiurnaE = new NorviTro.CRIARMaskEdit();
            this.label32 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaE = new NorviTro.CRIARLabel();
            this.lblCargaHorariaDiurnaE = new NorviTro.CRIARLabel();
            this.label43 = new NorviTro.CRIARLabel();
            this.label44 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaE = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaNoturnaE = new NorviTro.CRIARLabel();
            this.dgvAulasPraticasE = new System.Windows.Forms.DataGridView();
            this.IDAulasCategoriaE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTipoAulaE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbSimulador = new System.Windows.Forms.TabPage();
            this.dgvSimulador = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalNoturnaSimulador = new NorviTro.CRIARMaskEdit();
            this.criarLabel2 = new NorviTro.CRIARLabel();
            this.txtAulaAdicionalDiurnaSimulador = new NorviTro.CRIARMaskEdit();
            this.criarLabel3 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaNoturnaSimulador = new NorviTro.CRIARLabel();
            this.lblCargaHorariaDiurnaSimulador = new NorviTro.CRIARLabel();
            this.criarLabel6 = new NorviTro.CRIARLabel();
            this.criarLabel7 = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaSimuladorDiurna = new NorviTro.CRIARLabel();
            this.lblCargaHorariaRealizadaSimuladorNoturna = new NorviTro.CRIARLabel();
            this.tabCertificado = new System.Windows.Forms.TabPage();
            this.flwCertificados = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCertRight = new System.Windows.Forms.Panel();
            this.btnEmitirCertificado = new NorviTro.CRIARButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblNrProcesso = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.lblVSituacao = new NorviTro.CRIARLabel();
            this.lblTeoricoPratico = new NorviTro.CRIARLabel();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.lblServico = new NorviTro.CRIARLabel();
            this.label5 = new NorviTro.CRIARLabel();
            this.lblNome = new NorviTro.CRIARLabel();
            this.label3 = new NorviTro.CRIARLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmnDocumentos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlsSalvDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsDesmarcarEntrega = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelarProcesso = new NorviTro.CRIARButton();
            this.bsAulasModulo = new System.Windows.Forms.BindingSource(this.components);
            this.btnReativarProcesso = new NorviTro.CRIARButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.btnDetran = new UtilCNHSystem.btIntegracao();
            this.popupMenu1 = new Elegant.Ui.PopupMenu(this.components);
            this.btnConsultarExames = new Elegant.Ui.Button();
            this.btnIncluirCandidato = new Elegant.Ui.Button();
            this.btnCertificadoDetran = new Elegant.Ui.Button();
            this.btnLadv = new Elegant.Ui.Button();
            this.btnEmitirDAE = new Elegant.Ui.Button();
            this.clnDatPag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colForma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCondicoes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSitProcEnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlEditor.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.pnlEtapas.SuspendLayout();
            this.tabEtapas.SuspendLayout();
            this.tabDados.SuspendLayout();
            this.grpObservacoes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabServicos.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.grpTipoProcesso.SuspendLayout();
            this.tabDocumentos.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).BeginInit();
            this.tabTaxas.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxas)).BeginInit();
            this.tabExames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExames)).BeginInit();
            this.tabResumo.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgExamesRes)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDocumentosRes)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTaxaRes)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItAgrRes)).BeginInit();
            this.tabContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDistrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContratos)).BeginInit();
            this.tabAulas.SuspendLayout();
            this.tabAulaTeoricaPratica.SuspendLayout();
            this.tabTeorica.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPorModulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasTeoricas)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPratica.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tbAulasPraticas.SuspendLayout();
            this.tbCategoriaA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasA)).BeginInit();
            this.pblBot.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tbpCategoriaB.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasB)).BeginInit();
            this.tbpCategoriaC.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasC)).BeginInit();
            this.tbpCategoriaD.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasD)).BeginInit();
            this.tbpCategoriaE.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAulasPraticasE)).BeginInit();
            this.tbSimulador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimulador)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabCertificado.SuspendLayout();
            this.pnlCertRight.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmnDocumentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsAulasModulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.btnReativarProcesso);
            this.pnlEditor.Controls.Add(this.btnCancelarProcesso);
            this.pnlEditor.Controls.Add(this.btnDetran);
            this.pnlEditor.Controls.Add(this.panel2);
            this.pnlEditor.Controls.Add(this.pnlEtapas);
            this.pnlEditor.Controls.Add(this.tabEtapas);
            this.pnlEditor.Size = new System.Drawing.Size(932, 466);
            this.pnlEditor.Controls.SetChildIndex(this.tabEtapas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.pnlEtapas, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnFecharEditor, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnNovo, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pnlEditor.Controls.SetChildIndex(this.panel2, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnDetran, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnCancelarProcesso, 0);
            this.pnlEditor.Controls.SetChildIndex(this.btnReativarProcesso, 0);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(525, 60);
            this.pnlGrid.Size = new System.Drawing.Size(407, 372);
            // 
            // btnFecharEditor
            // 
            this.btnFecharEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharEditor.Image")));
            this.btnFecharEditor.Location = new System.Drawing.Point(750, 440);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(181, 440);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(97, 440);
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.Location = new System.Drawing.Point(316, 6);
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(14, 440);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            // 
            // grpagBase
            // 
            this.grpagBase.Imprimir = true;
            this.grpagBase.Size = new System.Drawing.Size(391, 322);
            this.grpagBase.UnicoFiltro = true;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAjuda.Location = new System.Drawing.Point(879, 1);
            this.btnAjuda.Size = new System.Drawing.Size(22, 23);
            // 
            // pnlEtapas
            // 
            this.pnlEtapas.Controls.Add(this.etapaExames);
            this.pnlEtapas.Controls.Add(this.etapaDados);
            this.pnlEtapas.Controls.Add(this.etapaServico);
            this.pnlEtapas.Controls.Add(this.etapaDocumentos);
            this.pnlEtapas.Controls.Add(this.etapaTaxas);
            this.pnlEtapas.Controls.Add(this.etapaResumo);
            this.pnlEtapas.Controls.Add(this.etapaContrato);
            this.pnlEtapas.Controls.Add(this.etapaConclusao);
            this.pnlEtapas.Controls.Add(this.etapaAulas);
            this.pnlEtapas.Location = new System.Drawing.Point(3, 24);
            this.pnlEtapas.Name = "pnlEtapas";
            this.pnlEtapas.Size = new System.Drawing.Size(929, 85);
            this.pnlEtapas.TabIndex = 14;
            // 
            // etapaExames
            // 
            this.etapaExames.Atual = false;
            this.etapaExames.Location = new System.Drawing.Point(530, 2);
            this.etapaExames.Name = "etapaExames";
            this.etapaExames.NumeroEtapa = "6";
            this.etapaExames.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaExames.Size = new System.Drawing.Size(90, 80);
            this.etapaExames.TabIndex = 0;
            this.etapaExames.Tag = "tabExames";
            this.etapaExames.Texto = "Exames";
            // 
            // etapaDados
            // 
            this.etapaDados.Atual = false;
            this.etapaDados.Location = new System.Drawing.Point(7, 3);
            this.etapaDados.Name = "etapaDados";
            this.etapaDados.NumeroEtapa = "1";
            this.etapaDados.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Marcada;
            this.etapaDados.Size = new System.Drawing.Size(90, 80);
            this.etapaDados.TabIndex = 5;
            this.etapaDados.Tag = "tabDados";
            this.etapaDados.Texto = "Dados Cadastrais";
            // 
            // etapaServico
            // 
            this.etapaServico.Atual = false;
            this.etapaServico.Location = new System.Drawing.Point(110, 3);
            this.etapaServico.Name = "etapaServico";
            this.etapaServico.NumeroEtapa = "2";
            this.etapaServico.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaServico.Size = new System.Drawing.Size(90, 80);
            this.etapaServico.TabIndex = 6;
            this.etapaServico.Tag = "tabServicos";
            this.etapaServico.Texto = "Escolha do Serviço";
            // 
            // etapaDocumentos
            // 
            this.etapaDocumentos.Atual = false;
            this.etapaDocumentos.Location = new System.Drawing.Point(322, 3);
            this.etapaDocumentos.Name = "etapaDocumentos";
            this.etapaDocumentos.NumeroEtapa = "4";
            this.etapaDocumentos.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaDocumentos.Size = new System.Drawing.Size(90, 80);
            this.etapaDocumentos.TabIndex = 7;
            this.etapaDocumentos.Tag = "tabDocumentos";
            this.etapaDocumentos.Texto = "Documentos";
            // 
            // etapaTaxas
            // 
            this.etapaTaxas.Atual = false;
            this.etapaTaxas.Location = new System.Drawing.Point(426, 3);
            this.etapaTaxas.Name = "etapaTaxas";
            this.etapaTaxas.NumeroEtapa = "5";
            this.etapaTaxas.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaTaxas.Size = new System.Drawing.Size(90, 80);
            this.etapaTaxas.TabIndex = 8;
            this.etapaTaxas.Tag = "tabTaxas";
            this.etapaTaxas.Texto = "Taxas";
            // 
            // etapaResumo
            // 
            this.etapaResumo.Atual = false;
            this.etapaResumo.Location = new System.Drawing.Point(632, 2);
            this.etapaResumo.Name = "etapaResumo";
            this.etapaResumo.NumeroEtapa = "7";
            this.etapaResumo.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Marcada;
            this.etapaResumo.Size = new System.Drawing.Size(90, 80);
            this.etapaResumo.TabIndex = 1;
            this.etapaResumo.Tag = "tabResumo";
            this.etapaResumo.Texto = "Resumo";
            // 
            // etapaContrato
            // 
            this.etapaContrato.Atual = false;
            this.etapaContrato.Location = new System.Drawing.Point(215, 3);
            this.etapaContrato.Name = "etapaContrato";
            this.etapaContrato.NumeroEtapa = "3";
            this.etapaContrato.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaContrato.Size = new System.Drawing.Size(90, 80);
            this.etapaContrato.TabIndex = 2;
            this.etapaContrato.Tag = "tabContrato";
            this.etapaContrato.Texto = "Contrato";
            // 
            // etapaConclusao
            // 
            this.etapaConclusao.Atual = false;
            this.etapaConclusao.Location = new System.Drawing.Point(818, 3);
            this.etapaConclusao.Name = "etapaConclusao";
            this.etapaConclusao.NumeroEtapa = "9";
            this.etapaConclusao.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaConclusao.Size = new System.Drawing.Size(90, 80);
            this.etapaConclusao.TabIndex = 4;
            this.etapaConclusao.Tag = "tabCertificado";
            this.etapaConclusao.Texto = "Certificado de Conclusão";
            // 
            // etapaAulas
            // 
            this.etapaAulas.Atual = false;
            this.etapaAulas.Location = new System.Drawing.Point(728, 2);
            this.etapaAulas.Name = "etapaAulas";
            this.etapaAulas.NumeroEtapa = "8";
            this.etapaAulas.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.Desmarcada;
            this.etapaAulas.Size = new System.Drawing.Size(90, 80);
            this.etapaAulas.TabIndex = 3;
            this.etapaAulas.Tag = "tabAulas";
            this.etapaAulas.Texto = "Aulas";
            // 
            // btnConfiguracoes
            // 
            this.btnConfiguracoes.BackColor = System.Drawing.Color.Transparent;
            this.btnConfiguracoes.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfiguracoes.ForeColor = System.Drawing.Color.Bisque;
            this.btnConfiguracoes.Id = "0267b7d9-8784-4459-86c6-a8ab8b006866";
            this.btnConfiguracoes.Image = global::Processos.Properties.Resources.engrenagem;
            this.btnConfiguracoes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracoes.Location = new System.Drawing.Point(886, 1);
            this.btnConfiguracoes.Name = "btnConfiguracoes";
            this.btnConfiguracoes.OPEN = false;
            this.btnConfiguracoes.ScreenTipCaption = "";
            this.btnConfiguracoes.ScreenTipText = "";
            this.btnConfiguracoes.Size = new System.Drawing.Size(37, 23);
            this.btnConfiguracoes.TabIndex = 6;
            this.btnConfiguracoes.TextBtn = "";
            this.toolTip1.SetToolTip(this.btnConfiguracoes, "Parâmetros - Horários noturnos");
            // 
            // tabEtapas
            // 
            this.tabEtapas.Controls.Add(this.tabDados);
            this.tabEtapas.Controls.Add(this.tabServicos);
            this.tabEtapas.Controls.Add(this.tabDocumentos);
            this.tabEtapas.Controls.Add(this.tabTaxas);
            this.tabEtapas.Controls.Add(this.tabExames);
            this.tabEtapas.Controls.Add(this.tabResumo);
            this.tabEtapas.Controls.Add(this.tabContrato);
            this.tabEtapas.Controls.Add(this.tabAulas);
            this.tabEtapas.Controls.Add(this.tabCertificado);
            this.tabEtapas.Location = new System.Drawing.Point(3, 118);
            this.tabEtapas.Multiline = true;
            this.tabEtapas.Name = "tabEtapas";
            this.tabEtapas.SelectedIndex = 0;
            this.tabEtapas.Size = new System.Drawing.Size(929, 320);
            this.tabEtapas.TabIndex = 15;
            // 
            // tabDados
            // 
            this.tabDados.Controls.Add(this.grpObservacoes);
            this.tabDados.Controls.Add(this.groupBox1);
            this.tabDados.Location = new System.Drawing.Point(4, 22);
            this.tabDados.Name = "tabDados";
            this.tabDados.Padding = new System.Windows.Forms.Padding(3);
            this.tabDados.Size = new System.Drawing.Size(921, 294);
            this.tabDados.TabIndex = 9;
            this.tabDados.Text = "Dados";
            this.tabDados.UseVisualStyleBackColor = true;
            // 
            // grpObservacoes
            // 
            this.grpObservacoes.Controls.Add(this.txtObservacoes);
            this.grpObservacoes.ForeColor = System.Drawing.Color.Black;
            this.grpObservacoes.Location = new System.Drawing.Point(6, 140);
            this.grpObservacoes.Name = "grpObservacoes";
            this.grpObservacoes.Padding = new System.Windows.Forms.Padding(6);
            this.grpObservacoes.Size = new System.Drawing.Size(909, 136);
            this.grpObservacoes.TabIndex = 3;
            this.grpObservacoes.TabStop = false;
            this.grpObservacoes.Text = "Observações";
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtObservacoes.Location = new System.Drawing.Point(6, 19);
            this.txtObservacoes.MaxLength = 1500;
            this.txtObservacoes.Multiline = true;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtObservacoes.Size = new System.Drawing.Size(897, 111);
            this.txtObservacoes.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.ldrVendedor);
            this.groupBox1.Controls.Add(this.lblIndicação);
            this.groupBox1.Controls.Add(this.ldrCFC);
            this.groupBox1.Controls.Add(this.btnVisualizarCliente);
            this.groupBox1.Controls.Add(this.txtRenach);
            this.groupBox1.Controls.Add(this.lblRenach);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ldrNome);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCPF);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(909, 129);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do Cliente";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Id = null;
            this.label12.Location = new System.Drawing.Point(526, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Vendedor";
            this.label12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label12.UseVisualThemeForBackground = false;
            // 
            // ldrVendedor
            // 
            this.ldrVendedor.ConfigPesquisa = null;
            this.ldrVendedor.frmAdicionar = "";
            this.ldrVendedor.Location = new System.Drawing.Point(526, 92);
            this.ldrVendedor.Name = "ldrVendedor";
            this.ldrVendedor.Obrigatorio = false;
            this.ldrVendedor.Property = null;
            this.ldrVendedor.Size = new System.Drawing.Size(258, 23);
            this.ldrVendedor.TabIndex = 15;
            // 
            // lblIndicação
            // 
            this.lblIndicação.AutoSize = true;
            this.lblIndicação.Id = null;
            this.lblIndicação.Location = new System.Drawing.Point(526, 18);
            this.lblIndicação.Name = "lblIndicação";
            this.lblIndicação.Size = new System.Drawing.Size(80, 13);
            this.lblIndicação.TabIndex = 14;
            this.lblIndicação.Text = "Indicação(CFC)";
            this.lblIndicação.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblIndicação.UseVisualThemeForBackground = false;
            // 
            // ldrCFC
            // 
            this.ldrCFC.ConfigPesquisa = null;
            this.ldrCFC.frmAdicionar = "CFC.frmCFC,CFC";
            this.ldrCFC.Location = new System.Drawing.Point(526, 39);
            this.ldrCFC.Name = "ldrCFC";
            this.ldrCFC.Obrigatorio = false;
            this.ldrCFC.Property = "Cfc";
            this.ldrCFC.Size = new System.Drawing.Size(258, 23);
            this.ldrCFC.TabIndex = 4;
            // 
            // btnVisualizarCliente
            // 
            this.btnVisualizarCliente.BackColor = System.Drawing.Color.Transparent;
            this.btnVisualizarCliente.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVisualizarCliente.Enabled = false;
            this.btnVisualizarCliente.Id = "b9aeba81-2b27-40ec-84e5-5fe50f65ba5e";
            this.btnVisualizarCliente.Image = null;
            this.btnVisualizarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisualizarCliente.Location = new System.Drawing.Point(807, 38);
            this.btnVisualizarCliente.Name = "btnVisualizarCliente";
            this.btnVisualizarCliente.OPEN = false;
            this.btnVisualizarCliente.ScreenTipCaption = "";
            this.btnVisualizarCliente.ScreenTipText = "";
            this.btnVisualizarCliente.Size = new System.Drawing.Size(89, 23);
            this.btnVisualizarCliente.TabIndex = 5;
            this.btnVisualizarCliente.TextBtn = "Visualizar cliente";
            // 
            // txtRenach
            // 
            this.txtRenach.AllowPromptAsInput = true;
            this.txtRenach.BackColor = System.Drawing.Color.Transparent;
            this.txtRenach.Calendario = false;
            this.txtRenach.CorDaBorda = System.Drawing.Color.Black;
            this.txtRenach.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtRenach.HidePromptOnLeave = false;
            this.txtRenach.Id = null;
            this.txtRenach.IsPassword = false;
            this.txtRenach.Location = new System.Drawing.Point(444, 39);
            this.txtRenach.Mascara = "999999999";
            this.txtRenach.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtRenach.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtRenach.Name = "txtRenach";
            this.txtRenach.Obrigatorio = false;
            this.txtRenach.PermiteEspacos = true;
            this.txtRenach.PromptChar = ' ';
            this.txtRenach.Property = null;
            this.txtRenach.Size = new System.Drawing.Size(70, 22);
            this.txtRenach.SoNumeros = false;
            this.txtRenach.TabIndex = 3;
            this.txtRenach.TamanhoPadrao = true;
            this.txtRenach.UsePassowrd = false;
            // 
            // lblRenach
            // 
            this.lblRenach.AutoSize = true;
            this.lblRenach.Id = null;
            this.lblRenach.Location = new System.Drawing.Point(444, 23);
            this.lblRenach.Name = "lblRenach";
            this.lblRenach.Size = new System.Drawing.Size(52, 13);
            this.lblRenach.TabIndex = 10;
            this.lblRenach.Text = "RENACH";
            this.lblRenach.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblRenach.UseVisualThemeForBackground = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nome";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // ldrNome
            // 
            this.ldrNome.ConfigPesquisa = null;
            this.ldrNome.frmAdicionar = "Clientes.frmClientes,Clientes";
            this.ldrNome.Location = new System.Drawing.Point(6, 40);
            this.ldrNome.Name = "ldrNome";
            this.ldrNome.Obrigatorio = true;
            this.ldrNome.Property = "Cliente";
            this.ldrNome.Size = new System.Drawing.Size(325, 23);
            this.ldrNome.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(337, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "CPF";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // txtCPF
            // 
            this.txtCPF.AllowPromptAsInput = true;
            this.txtCPF.BackColor = System.Drawing.Color.Transparent;
            this.txtCPF.Calendario = false;
            this.txtCPF.CorDaBorda = System.Drawing.Color.Black;
            this.txtCPF.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtCPF.Enabled = false;
            this.txtCPF.HidePromptOnLeave = false;
            this.txtCPF.Id = null;
            this.txtCPF.IsPassword = false;
            this.txtCPF.Location = new System.Drawing.Point(337, 40);
            this.txtCPF.Mascara = "999.999.999-99";
            this.txtCPF.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtCPF.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtCPF.Name = "txtCPF";
            this.txtCPF.Obrigatorio = false;
            this.txtCPF.PermiteEspacos = true;
            this.txtCPF.PromptChar = '_';
            this.txtCPF.Property = null;
            this.txtCPF.Size = new System.Drawing.Size(86, 22);
            this.txtCPF.SoNumeros = false;
            this.txtCPF.TabIndex = 2;
            this.txtCPF.TamanhoPadrao = true;
            this.txtCPF.UsePassowrd = false;
            // 
            // tabServicos
            // 
            this.tabServicos.Controls.Add(this.cmbTipoProcesso);
            this.tabServicos.Controls.Add(this.lblTipoProcesso);
            this.tabServicos.Controls.Add(this.cmbCategoria);
            this.tabServicos.Controls.Add(this.cmbServico);
            this.tabServicos.Controls.Add(this.label7);
            this.tabServicos.Controls.Add(this.lblCategoriaPret);
            this.tabServicos.Controls.Add(this.groupBox7);
            this.tabServicos.Controls.Add(this.grpTipoProcesso);
            this.tabServicos.Location = new System.Drawing.Point(4, 22);
            this.tabServicos.Name = "tabServicos";
            this.tabServicos.Padding = new System.Windows.Forms.Padding(3);
            this.tabServicos.Size = new System.Drawing.Size(921, 294);
            this.tabServicos.TabIndex = 1;
            this.tabServicos.Text = "Serviços";
            this.tabServicos.UseVisualStyleBackColor = true;
            // 
            // cmbTipoProcesso
            // 
            this.cmbTipoProcesso.BackColor = System.Drawing.Color.Transparent;
            this.cmbTipoProcesso.Id = null;
            this.cmbTipoProcesso.Location = new System.Drawing.Point(521, 23);
            this.cmbTipoProcesso.Name = "cmbTipoProcesso";
            this.cmbTipoProcesso.Obrigatorio = true;
            this.cmbTipoProcesso.Property = "TipoProcesso";
            this.cmbTipoProcesso.Size = new System.Drawing.Size(99, 23);
            this.cmbTipoProcesso.TabIndex = 10;
            this.cmbTipoProcesso.TamanhoPadrao = true;
            // 
            // lblTipoProcesso
            // 
            this.lblTipoProcesso.AutoSize = true;
            this.lblTipoProcesso.Id = null;
            this.lblTipoProcesso.Location = new System.Drawing.Point(522, 7);
            this.lblTipoProcesso.Name = "lblTipoProcesso";
            this.lblTipoProcesso.Size = new System.Drawing.Size(89, 13);
            this.lblTipoProcesso.TabIndex = 9;
            this.lblTipoProcesso.Text = "Tipo do processo";
            this.lblTipoProcesso.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTipoProcesso.UseVisualThemeForBackground = false;
            // 
            // cmbCategoria
            // 
            this.cmbCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cmbCategoria.Id = null;
            this.cmbCategoria.Location = new System.Drawing.Point(400, 23);
            this.cmbCategoria.Name = "cmbCategoria";
            this.cmbCategoria.Obrigatorio = true;
            this.cmbCategoria.Property = "CategoriaPret";
            this.cmbCategoria.Size = new System.Drawing.Size(99, 23);
            this.cmbCategoria.TabIndex = 3;
            this.cmbCategoria.TamanhoPadrao = true;
            this.cmbCategoria.Visible = false;
            // 
            // cmbServico
            // 
            this.cmbServico.BackColor = System.Drawing.Color.White;
            this.cmbServico.frmAdicionar = "Servicos.frmServicos,Servicos";
            this.cmbServico.Location = new System.Drawing.Point(9, 23);
            this.cmbServico.Name = "cmbServico";
            this.cmbServico.Obrigatorio = true;
            this.cmbServico.Property = "Servicos";
            this.cmbServico.Size = new System.Drawing.Size(377, 23);
            this.cmbServico.TabIndex = 2;
            this.cmbServico.TamanhoPadrao = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Id = null;
            this.label7.Location = new System.Drawing.Point(9, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Serviço";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label7.UseVisualThemeForBackground = false;
            // 
            // lblCategoriaPret
            // 
            this.lblCategoriaPret.AutoSize = true;
            this.lblCategoriaPret.Id = null;
            this.lblCategoriaPret.Location = new System.Drawing.Point(401, 7);
            this.lblCategoriaPret.Name = "lblCategoriaPret";
            this.lblCategoriaPret.Size = new System.Drawing.Size(106, 13);
            this.lblCategoriaPret.TabIndex = 1;
            this.lblCategoriaPret.Text = "Categoria Pretendida";
            this.lblCategoriaPret.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoriaPret.UseVisualThemeForBackground = false;
            this.lblCategoriaPret.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnMostraInfItens);
            this.groupBox7.Controls.Add(this.btnDeletaItem);
            this.groupBox7.Controls.Add(this.btnEditaItem);
            this.groupBox7.Controls.Add(this.btnNovoItem);
            this.groupBox7.Controls.Add(this.dgvDados);
            this.groupBox7.ForeColor = System.Drawing.Color.Black;
            this.groupBox7.Location = new System.Drawing.Point(9, 60);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(906, 212);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Itens do Serviço";
            // 
            // btnMostraInfItens
            // 
            this.btnMostraInfItens.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMostraInfItens.BackgroundImage")));
            this.btnMostraInfItens.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMostraInfItens.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMostraInfItens.FlatAppearance.BorderSize = 0;
            this.btnMostraInfItens.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMostraInfItens.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMostraInfItens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMostraInfItens.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMostraInfItens.Location = new System.Drawing.Point(885, 178);
            this.btnMostraInfItens.Name = "btnMostraInfItens";
            this.btnMostraInfItens.Size = new System.Drawing.Size(19, 18);
            this.btnMostraInfItens.TabIndex = 12;
            this.toolTip1.SetToolTip(this.btnMostraInfItens, "Itens necessários");
            this.btnMostraInfItens.UseVisualStyleBackColor = true;
            // 
            // btnDeletaItem
            // 
            this.btnDeletaItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeletaItem.BackgroundImage")));
            this.btnDeletaItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeletaItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeletaItem.FlatAppearance.BorderSize = 0;
            this.btnDeletaItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeletaItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeletaItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletaItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeletaItem.Location = new System.Drawing.Point(884, 61);
            this.btnDeletaItem.Name = "btnDeletaItem";
            this.btnDeletaItem.Size = new System.Drawing.Size(16, 16);
            this.btnDeletaItem.TabIndex = 11;
            this.btnDeletaItem.UseVisualStyleBackColor = true;
            // 
            // btnEditaItem
            // 
            this.btnEditaItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditaItem.BackgroundImage")));
            this.btnEditaItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditaItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEditaItem.FlatAppearance.BorderSize = 0;
            this.btnEditaItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditaItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditaItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditaItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditaItem.Location = new System.Drawing.Point(886, 39);
            this.btnEditaItem.Name = "btnEditaItem";
            this.btnEditaItem.Size = new System.Drawing.Size(16, 16);
            this.btnEditaItem.TabIndex = 10;
            this.btnEditaItem.UseVisualStyleBackColor = true;
            // 
            // btnNovoItem
            // 
            this.btnNovoItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNovoItem.BackgroundImage")));
            this.btnNovoItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNovoItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNovoItem.FlatAppearance.BorderSize = 0;
            this.btnNovoItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNovoItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNovoItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovoItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNovoItem.Location = new System.Drawing.Point(884, 17);
            this.btnNovoItem.Name = "btnNovoItem";
            this.btnNovoItem.Size = new System.Drawing.Size(16, 16);
            this.btnNovoItem.TabIndex = 9;
            this.btnNovoItem.UseVisualStyleBackColor = true;
            // 
            // dgvDados
            // 
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.AllowUserToResizeColumns = false;
            this.dgvDados.AllowUserToResizeRows = false;
            this.dgvDados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnDatPag,
            this.colForma,
            this.colCondicoes,
            this.colTotal,
            this.ColSitProcEnum});
            this.dgvDados.Location = new System.Drawing.Point(6, 19);
            this.dgvDados.MultiSelect = false;
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.Size = new System.Drawing.Size(874, 178);
            this.dgvDados.TabIndex = 8;
            // 
            // grpTipoProcesso
            // 
            this.grpTipoProcesso.Controls.Add(this.rdbPraticoTeorico);
            this.grpTipoProcesso.Controls.Add(this.rdbPratico);
            this.grpTipoProcesso.Controls.Add(this.rdbTeorico);
            this.grpTipoProcesso.ForeColor = System.Drawing.Color.Black;
            this.grpTipoProcesso.Location = new System.Drawing.Point(643, 3);
            this.grpTipoProcesso.Name = "grpTipoProcesso";
            this.grpTipoProcesso.Size = new System.Drawing.Size(272, 48);
            this.grpTipoProcesso.TabIndex = 7;
            this.grpTipoProcesso.TabStop = false;
            this.grpTipoProcesso.Text = "Tipo do processo";
            this.grpTipoProcesso.Visible = false;
            // 
            // rdbPraticoTeorico
            // 
            this.rdbPraticoTeorico.Location = new System.Drawing.Point(161, 16);
            this.rdbPraticoTeorico.Name = "rdbPraticoTeorico";
            this.rdbPraticoTeorico.Size = new System.Drawing.Size(101, 23);
            this.rdbPraticoTeorico.TabIndex = 2;
            this.rdbPraticoTeorico.Text = "Prático/Teórico";
            // 
            // rdbPratico
            // 
            this.rdbPratico.Location = new System.Drawing.Point(90, 16);
            this.rdbPratico.Name = "rdbPratico";
            this.rdbPratico.Size = new System.Drawing.Size(54, 23);
            this.rdbPratico.TabIndex = 1;
            this.rdbPratico.Text = "Prático";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
