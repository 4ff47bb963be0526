/*
 * A WinForms registration form for Processo records, built on frmCadastroBaseNew. The class
 * attribute attaches four option labels and a short key to the form type. Either constructor runs
 * InitializeComponent, fixes the close-editor button position and picks the Processo to work on: a
 * fresh one, or one supplied by the caller together with a flag saying the form opens with data.
 * SetCadControl then builds the search-grid column list and hands it, that flag and the record to
 * a new frmProcessosControl, which carries the form's behaviour. SetCadControl reads fields the
 * constructors set, so it sees those values only if it runs after them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util.Annotations;
using BaseForm;
using BLBase;
using blCnhSystem;
using NorviTro;
using Elegant.Ui;
using PrintCnhSystem;
using RelRecibo;
using UtilCNHSystem;
using Util;

namespace Processos
{
    [ExtendedProperties(new string[] { "Carga Horária Adicional", "Baixar Título", "Cancelar Título", "Desabilitar adição e remoção de taxas" }, "PRCSSS")]
    public partial class frmProcessos : frmCadastroBaseNew
    {
        // Starts false and becomes true only in the constructor that receives an existing
        // Processo. SetCadControl passes it as is to frmProcessosControl, so it must be set before
        // that method runs.
        bool IniciaComDados;

        // The record passed to frmProcessosControl as its last argument. The parameterless
        // constructor gives it a new empty Processo, and the other constructor replaces that with
        // the caller's instance, including a null one.
        Processo obj;

        // Container for designer components. It stays null unless designer code assigns it, which
        // is why Dispose checks it before use.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        // The step items, tab pages and grids that follow make up the form's wizard-style layout.
        // They are declared here and built by InitializeComponent, so none of them exists before
        // that call.
        internal UtilCNHSystem.ItemEtapa etapaDados;
        internal UtilCNHSystem.ItemEtapa etapaConclusao;
        internal UtilCNHSystem.ItemEtapa etapaAulas;
        internal UtilCNHSystem.ItemEtapa etapaContrato;
        internal UtilCNHSystem.ItemEtapa etapaResumo;
        internal UtilCNHSystem.ItemEtapa etapaTaxas;
        internal UtilCNHSystem.ItemEtapa etapaDocumentos;
        internal UtilCNHSystem.ItemEtapa etapaServico;
        internal System.Windows.Forms.Panel pnlEtapas;
        internal System.Windows.Forms.TabControl tabEtapas;
        internal System.Windows.Forms.TabPage tabServicos;
        internal System.Windows.Forms.TabPage tabDocumentos;
        internal System.Windows.Forms.TabPage tabTaxas;
        internal System.Windows.Forms.TabPage tabResumo;
        internal System.Windows.Forms.TabPage tabContrato;
        internal System.Windows.Forms.TabPage tabAulas;
        internal System.Windows.Forms.TabPage tabCertificado;
        private System.Windows.Forms.Panel panel2;
        private NorviTro.CRIARLabel label6;
        private NorviTro.CRIARLabel label5;
        private NorviTro.CRIARLabel label3;
        internal NorviTro.CRIARLabel lblCategoria;
        internal NorviTro.CRIARLabel lblServico;
        internal NorviTro.CRIARLabel lblNome;
        private NorviTro.CRIARLabel label7;
        internal NorviTro.CRIARComboBox cmbCategoria;
        internal NorviTro.CRIARComboBoxNew cmbServico;
        internal System.Windows.Forms.DataGridView dgvDocumentos;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TabPage tabDados;
        private System.Windows.Forms.GroupBox grpObservacoes;
        private System.Windows.Forms.GroupBox groupBox1;
        // Lookup control for the person's name. ldrCFC and ldrVendedor below use the same
        // LoaderForeignNew type.
        internal ListaPesquisas.LoaderForeignNew ldrNome;
        private NorviTro.CRIARLabel label1;
        private NorviTro.CRIARLabel label2;
        internal NorviTro.CRIARMaskEdit txtCPF;
        internal System.Windows.Forms.DataGridView dgvTaxas;
        internal System.Windows.Forms.DataGridView dgvAulasTeoricas;
        private System.Windows.Forms.GroupBox groupBox8;
        internal NorviTro.CRIARButton btnAnexarDocumentos;
        internal System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        internal NorviTro.CRIARButton btnGerarContrato;
        internal System.Windows.Forms.DataGridView dgvContratos;
        internal NorviTro.CRIARButton btnImprimirContrato;
        private System.Windows.Forms.ToolTip toolTip1;
        internal NorviTro.CRIARLabel lblVSituacao;
        internal NorviTro.CRIARLabel lblCategoriaPret;
        internal System.Windows.Forms.Button btnEditaItem;
        internal System.Windows.Forms.Button btnNovoItem;
        private System.Windows.Forms.GroupBox grpTipoProcesso;
        internal NorviTro.CRIARLabel lblTeoricoPratico;
        internal System.Windows.Forms.RadioButton rdbPraticoTeorico;
        internal System.Windows.Forms.RadioButton rdbPratico;
        internal System.Windows.Forms.RadioButton rdbTeorico;
        internal System.Windows.Forms.ContextMenuStrip cmnDocumentos;
        private System.Windows.Forms.ToolStripMenuItem tlsSalvDoc;
        internal UtilCNHSystem.ItemEtapa etapaExames;
        private System.Windows.Forms.TabPage tabExames;
        internal System.Windows.Forms.Button btnExcluirExame;
        internal System.Windows.Forms.Button btnEditarExame;
        internal System.Windows.Forms.Button btnIncluirExame;
        internal System.Windows.Forms.DataGridView dgvExames;
        private System.Windows.Forms.GroupBox groupBox11;
        internal System.Windows.Forms.DataGridView dtgExamesRes;
        internal System.Windows.Forms.DataGridView dtgDocumentosRes;
        internal System.Windows.Forms.DataGridView dtgTaxaRes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        internal System.Windows.Forms.DataGridView dtgItAgrRes;
        internal NorviTro.CRIARButton btnExcluirContrato;
        internal System.Windows.Forms.DataGridView dgvAulasPraticasA;
        internal NorviTro.CRIARButton btnUtilizarAula;
        private System.Windows.Forms.Panel pblBot;
        private System.Windows.Forms.Panel panel3;
        private NorviTro.CRIARLabel lblCargaHorariaTeorica;
        private NorviTro.CRIARLabel lblCHRealTeo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        internal System.Windows.Forms.FlowLayoutPanel flwCertificados;
        internal NorviTro.CRIARLabel lblValCargaHorariaTeorica;
        internal NorviTro.CRIARLabel lblValCHRelTeo;
        private System.Windows.Forms.Panel pnlCertRight;
        internal NorviTro.CRIARButton btnEmitirCertificado;
        internal System.Windows.Forms.Button btnEntregarTaxa;
        internal NorviTro.CRIARLabel lblNrProcesso;
        private NorviTro.CRIARLabel label4;
        private NorviTro.CRIARLabel lblRenach;
        internal NorviTro.CRIARMaskEdit txtRenach;
        private Elegant.Ui.PopupMenu popupMenu1;
        internal UtilCNHSystem.btIntegracao btnDetran;
        internal Elegant.Ui.Button btnConsultarExames;
        internal Elegant.Ui.Button btnIncluirCandidato;
        internal Elegant.Ui.Button btnCertificadoDetran;
        internal Elegant.Ui.Button btnLadv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnTentativa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnPontuacao;
        internal NorviTro.CRIARButton btnVisualizarCliente;
        internal System.Windows.Forms.Button btnRemoverTaxa;
        internal System.Windows.Forms.Button btnAddTaxa;
        // Declared public, unlike most buttons here, which are internal, so code outside this
        // assembly can reach it.
        public Elegant.Ui.Button btnEmitirDAE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnVlTaxa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNumeroTaxa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panel4;
        private NorviTro.CRIARLabel lblCHAdicionalTeorica;
        private System.Windows.Forms.Panel panel5;
        private NorviTro.CRIARLabel lblCHPratReal;
        internal NorviTro.CRIARLabel lblValCHRealPrat;
        private NorviTro.CRIARLabel lblCHAdicionalPratica;
        internal NorviTro.CRIARMaskEdit mskCHAdicionalTeorica;
        internal NorviTro.CRIARMaskEdit mskCHAdicionalPratica;
        private NorviTro.CRIARLabel label8;
        private NorviTro.CRIARLabel lblIndicação;
        internal ListaPesquisas.LoaderForeignNew ldrCFC;
        internal System.Windows.Forms.Button btnMostraInfItens;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmChecar2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        // The tab control, its two pages and bsAulasModulo below are public fields, so they can be
        // reached from outside the assembly as well.
        public System.Windows.Forms.TabControl tabAulaTeoricaPratica;
        public System.Windows.Forms.TabPage tabTeorica;
        public System.Windows.Forms.TabPage tabPratica;
        internal System.Windows.Forms.DataGridView dgvAulasPorModulo;
        public System.Windows.Forms.BindingSource bsAulasModulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnRealizado;
        internal System.Windows.Forms.ToolStripMenuItem tlsDesmarcarEntrega;
        internal NorviTro.CRIARButton btnMarcarComoEntregue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmChecar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataEntrega;
        internal NorviTro.CRIARButton btnCancelarProcesso;
        private NorviTro.CRIARLabel label10;
        internal System.Windows.Forms.DataGridView dgvDistrato;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        internal NorviTro.CRIARButton btnImprimirDistrato;
        private NorviTro.CRIARLabel label11;
        private NorviTro.CRIARLabel label12;
        internal ListaPesquisas.LoaderForeignNew ldrVendedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContratoData;
        internal System.Windows.Forms.Button btnDeletaItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        internal NorviTro.CRIARButton btnReativarProcesso;
        internal NorviTro.CRIARButton btnConfiguracoes;
        private System.Windows.Forms.FontDialog fontDialog1;
        // One tab page per category from A to E, each with its own grid. The label and masked-edit
        // groups further down repeat the same set of daytime and night-time fields for each
        // category and for the simulator.
        private System.Windows.Forms.TabControl tbAulasPraticas;
        private System.Windows.Forms.TabPage tbCategoriaA;
        private System.Windows.Forms.TabPage tbpCategoriaB;
        internal System.Windows.Forms.DataGridView dgvAulasPraticasB;
        private System.Windows.Forms.TabPage tbpCategoriaC;
        internal System.Windows.Forms.DataGridView dgvAulasPraticasC;
        private System.Windows.Forms.TabPage tbpCategoriaD;
        internal System.Windows.Forms.DataGridView dgvAulasPraticasD;
        private System.Windows.Forms.TabPage tbpCategoriaE;
        internal System.Windows.Forms.DataGridView dgvAulasPraticasE;
        internal NorviTro.CRIARLabel lblValCargaHorariaPratica;
        private NorviTro.CRIARLabel lblCargaHorariaAulasPraticas;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaA;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaNoturnaA;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private NorviTro.CRIARLabel label13;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalDiurnaB;
        private NorviTro.CRIARLabel label14;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaB;
        internal NorviTro.CRIARLabel lblCargaHorariaDiurnaB;
        private NorviTro.CRIARLabel label21;
        private NorviTro.CRIARLabel label24;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaB;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaNoturnaB;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private NorviTro.CRIARLabel label19;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalDiurnaC;
        private NorviTro.CRIARLabel label20;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaC;
        internal NorviTro.CRIARLabel lblCargaHorariaDiurnaC;
        private NorviTro.CRIARLabel label33;
        private NorviTro.CRIARLabel label36;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaC;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaNoturnaC;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private NorviTro.CRIARLabel label25;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalDiurnaD;
        private NorviTro.CRIARLabel label26;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaD;
        internal NorviTro.CRIARLabel lblCargaHorariaDiurnaD;
        private NorviTro.CRIARLabel label39;
        private NorviTro.CRIARLabel label40;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaD;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaNoturnaD;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private NorviTro.CRIARLabel label31;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalDiurnaE;
        private NorviTro.CRIARLabel label32;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaE;
        internal NorviTro.CRIARLabel lblCargaHorariaDiurnaE;
        private NorviTro.CRIARLabel label43;
        private NorviTro.CRIARLabel label44;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaE;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaNoturnaE;
        private NorviTro.CRIARLabel label16;
        // The night-time additional-lesson inputs for categories A to E are declared in this run
        // of fields, each after its caption label.
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaA;
        private NorviTro.CRIARLabel label9;
        private NorviTro.CRIARLabel label17;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaB;
        private NorviTro.CRIARLabel label18;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaC;
        private NorviTro.CRIARLabel label22;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaD;
        private NorviTro.CRIARLabel label23;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaE;
        internal NorviTro.CRIARComboBox cmbTipoProcesso;
        internal NorviTro.CRIARLabel lblTipoProcesso;
        internal System.Windows.Forms.TextBox txtObservacoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasTeorico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCHTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisciplina;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCHRealizada;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasCategoriaA;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTipoAula;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasCategoriaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTipoAulaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasCategoriaC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTipoAulaC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasCategoriaD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTipoAulaD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDAulasCategoriaE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTipoAulaE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        // The simulator tab has its own grid and its own copy of the daytime/night-time workload
        // labels and inputs, on the same pattern as the category tabs.
        private System.Windows.Forms.TabPage tbSimulador;
        internal System.Windows.Forms.DataGridView dgvSimulador;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private NorviTro.CRIARLabel criarLabel1;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalNoturnaSimulador;
        private NorviTro.CRIARLabel criarLabel2;
        internal NorviTro.CRIARMaskEdit txtAulaAdicionalDiurnaSimulador;
        private NorviTro.CRIARLabel criarLabel3;
        internal NorviTro.CRIARLabel lblCargaHorariaNoturnaSimulador;
        internal NorviTro.CRIARLabel lblCargaHorariaDiurnaSimulador;
        private NorviTro.CRIARLabel criarLabel6;
        private NorviTro.CRIARLabel criarLabel7;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaSimuladorDiurna;
        internal NorviTro.CRIARLabel lblCargaHorariaRealizadaSimuladorNoturna;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnDatPag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colForma;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCondicoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSitProcEnum;

        // Public settable value. The parameterless constructor sets it to 0, and the other
        // constructor chains to that one, so every instance starts at 0.
        public int ReturnId { get; set; }

        // Vertical position that SetCadControl gives btnFecharEditor. The parameterless
        // constructor sets it to 441, and a caller may change it before SetCadControl runs.
        public int top { get; set; }

        // Sets up an empty form: the controls, a new Processo, the no-data flag and the default
        // button position. The overload that takes a Processo runs this first.
        public frmProcessos()
            : base()
        {
            // Must come first, because the lines below and SetCadControl touch controls that exist
            // only after this call.
            InitializeComponent();
            ReturnId = 0;
            // A new empty record, so obj is not null after this constructor even when no record is
            // supplied.
            this.obj = new Processo();
            this.IniciaComDados = false;
            (this.btnFecharEditor).Left = 857;
            // With this default, SetCadControl puts btnFecharEditor at Top 441. The Left of 857
            // set just above is later replaced by 820 in SetCadControl.
            top = 441;
        }

        // Opens the form on an existing record. Chaining to this() runs all the default setup
        // first, and the body then overwrites obj and IniciaComDados. A null argument is stored as
        // is.
        public frmProcessos(Processo obj)
            : this()
        {
            // Replaces the empty Processo created by the parameterless constructor.
            this.obj = obj;
            this.IniciaComDados = true;
        }
        
        // Builds the form's controller. It sets the search-grid columns, creates
        // frmProcessosControl with the current flag and record, then positions the close-editor
        // button and fixes the window size. Because it reads IniciaComDados, obj and top, its
        // result depends on those being set before it runs.
        protected override void SetCadControl()
        {
            // Each entry pairs a grid caption with a data field name and a type text. Every entry
            // here uses "string", including the date column. Only the CPF column gets a formatter,
            // Formatacoes.FormataCpf, applied through FormataTextoFiltro.
            var aDataGridFields = new CamposDataGrid[]                               
                                {new CamposDataGrid("Nome", "nome", "string"),
                                 new CamposDataGrid("Número", "numero_processo", "string"),
                                 new CamposDataGrid("CPF", "cpf_formatado", "string",new FormataTextoFiltro(Formatacoes.FormataCpf)),
                                 new CamposDataGrid("Serviço", "servico", "string"),
                                 new CamposDataGrid("Tipo", "tp_processo_formatado", "string"),
                                 new CamposDataGrid("Situação", "sit_formatada", "string"),
                                 new CamposDataGrid("Data", "data_hora_inclusao", "string") };      


            // The controller receives this form and a separate new Processo, distinct from obj. It
            // also receives a ProcessoControl wrapping a receipt report controller, built from a
            // new frmRelRecibo and RelReciboNew with the title "Emissão de recibo". The number 14,
            // the join kind LeftJoin, the field name "data_hora_exclusao" and the text "Processo"
            // are passed through unchanged, followed by IniciaComDados and obj.
            this.ControlerForm = new frmProcessosControl(this,
                                                         new Processo(),
                                                         new ProcessoControl(new RelRecibo.frmRelReciboControl(new RelRecibo.frmRelRecibo(), "Emissão de recibo", new RelRecibo.RelReciboNew(), true)),
                                                                             14,
                                                                             aDataGridFields,
                                                                             BLBase.TiposCompQuery.LeftJoin,
                                                                             "data_hora_exclusao",
                                                                             "Processo",
                                                                             IniciaComDados,
                                                                             obj);

            (this.btnFecharEditor).Left = 820;
            (this.btnFecharEditor).Top = top;
            // Sets the window to 941 by 522 after the controller is created, replacing any size
            // set before this point. The close-editor button's Left of 820 and Top from top are
            // assigned just above.
            this.Size = new Size(941, 522);
        }

        private void lblCHAdicionalPratica_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose call and only when the
            // container was created. On the finalizer path, disposing is false and this block is
            // skipped.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component that designer code added
                // to it.
                components.Dispose();
            }
            // Runs in every case, whatever disposing is and whether components is null, so the
            // base form always releases its own resources.
            base.Dispose(disposing);
        }

    }
}
