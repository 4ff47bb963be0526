/*
 * Defines a Crystal Reports filter screen for exam scheduling, built on frmRelatorioBase. The
 * constructor builds the controls and attaches a MontaQueryRelMarcacaoExames query builder to the
 * paging grid, which then configures that grid. The base class calls AtribuiRelControl to get the
 * controller that prints RelMarcacaoExames. Filters cover a date range, exam type, municipality,
 * instructor, vehicle, student, exam location and category.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using BLBase;
using PrintCnhSystem;
using Util;
using blCnhSystem;
using blCnhSystem.MontaQuerys;
using ListaPesquisas;
using BaseForm;

namespace RelMarcacaoExames
{
    /// <summary>
    /// The string key identifies this report screen to the framework reading ExtendedProperties.
    /// </summary>
    [Util.Annotations.ExtendedProperties ("RLMRXX", false, false, false, true)] 
    public class frmRelMarcacaoExames : PrintCnhSystem.frmRelatorioBase
    {
        private IContainer components;

        /// <summary>
        /// Paging grid that the constructor's query builder configures; the designer leaves its
        /// MQuery, Table and FieldPk null.
        /// </summary>
        internal NorviTro.GridPaginacao grpVisualizacao;
        internal NorviTro.CRIARMaskEdit mskDataInicioProc;
        internal NorviTro.CRIARMaskEdit mskDataConclusaoProc;
        private NorviTro.CRIARLabel lblDataInicio;
        private NorviTro.CRIARLabel lblDataConclusao;
        private GroupBox grpSentidoOrdenacao;
        /// <summary>
        /// These three share grpSentidoOrdenacao, so only one can be checked; rdbTodos starts
        /// checked.
        /// </summary>
        internal RadioButton rdbPratico;
        internal RadioButton rdbTeorico;
        internal RadioButton rdbTodos;
        internal NorviTro.CRIARLabel lblMunicipio;
        /// <summary>
        /// Only this loader gets a Property ("Municipio"); ldrInstrutor, ldrVeiculos and ldrAluno
        /// keep Property null.
        /// </summary>
        internal ListaPesquisas.LoaderForeignNew ldrMunicipios;
        /// <summary>
        /// Created with Enabled set to false.
        /// </summary>
        internal NorviTro.CRIARComboBox cboLocalExame;
        internal NorviTro.CRIARLabel lblLocalExame;
        internal NorviTro.CRIARComboBox cboCategoria;
        internal NorviTro.CRIARLabel lblCategoria;
        private GroupBox grpOrdenacao;
        /// <summary>
        /// This shows the caption "Nome" while rdbOrdNome shows "Sala"; grpOrdenacao starts with
        /// Visible set to false.
        /// </summary>
        internal RadioButton OrdCategoria;
        internal RadioButton rdbOrdNome;
        private GroupBox groupBox2;
        /// <summary>
        /// groupBox2 starts hidden; radioButton3 ("Crescente") is checked by default.
        /// </summary>
        internal RadioButton radioButton2;
        internal RadioButton radioButton3;
        internal NorviTro.CRIARButton btnConsultar;
        private GroupBox groupBox3;
        private NorviTro.CRIARLabel lblInstrutor;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutor;
        internal ListaPesquisas.LoaderForeignNew ldrVeiculos;
        /// <summary>
        /// Displays "Veículos" and sits above ldrVeiculos.
        /// </summary>
        private NorviTro.CRIARLabel lblSalas;
        private GroupBox groupBox4;
        /// <summary>
        /// Exclusive inside groupBox4; rdbNormal starts checked.
        /// </summary>
        internal RadioButton rdbGuiaDupla;
        internal RadioButton rdbGuia;
        internal RadioButton rdbNormal;
        /// <summary>
        /// Caption for ldrAluno.
        /// </summary>
        private NorviTro.CRIARLabel criarLabel1;
        internal ListaPesquisas.LoaderForeignNew ldrAluno;

        public frmRelMarcacaoExames()
            : base()
        {
            // Set before InitializeComponent so the flag is already in place while the designer
            // code runs.
            this._IsFinalForm = true;

            // InitializeComponent sets grpVisualizacao.MQuery to null, so the query builder has to
            // be assigned after this call.
            InitializeComponent();

            // MQuery is assigned before ImplementaConfiguracoes runs, since that call casts
            // grpVisualizacao.MQuery back to MontaQueryRelMarcacaoExames; the grid is passed by
            // ref so the configuration can act on the grid instance itself.
            grpVisualizacao.MQuery = new MontaQueryRelMarcacaoExames() as IMontaQuery;
			((IMontaQueryConfig)(MontaQueryRelMarcacaoExames )grpVisualizacao.MQuery).ImplementaConfiguracoes(ref grpVisualizacao);
        }
		
		public override void AtribuiRelControl()
        {
            // The base class calls this to build the report controller; it ties this form, the
            // report title and the Crystal report object together for printing.
            this.RelControl = new frmRelMarcacaoExamesControl(this, "Relatório de marcação de exames", new RelMarcacaoExames()); 
        }

        /// <summary>
        /// Subscribed to groupBox1.Enter in InitializeComponent; deleting this method needs that
        /// subscription removed too.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch only runs if a derived or
            // designer change creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// groupBox1, btnVisualizar, btnFechar and btnAjuda are inherited from frmRelatorioBase, so
        /// only their position, size and tab order are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpVisualizacao = new NorviTro.GridPaginacao();
            this.mskDataInicioProc = new NorviTro.CRIARMaskEdit();
            this.mskDataConclusaoProc = new NorviTro.CRIARMaskEdit();
            this.lblDataInicio = new NorviTro.CRIARLabel();
            this.lblDataConclusao = new NorviTro.CRIARLabel();
            this.grpSentidoOrdenacao = new System.Windows.Forms.GroupBox();
            this.rdbPratico = new System.Windows.Forms.RadioButton();
            this.rdbTeorico = new System.Windows.Forms.RadioButton();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.lblMunicipio = new NorviTro.CRIARLabel();
            this.ldrMunicipios = new ListaPesquisas.LoaderForeignNew();
            this.cboLocalExame = new NorviTro.CRIARComboBox();
            this.lblLocalExame = new NorviTro.CRIARLabel();
            this.cboCategoria = new NorviTro.CRIARComboBox();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.grpOrdenacao = new System.Windows.Forms.GroupBox();
            this.OrdCategoria = new System.Windows.Forms.RadioButton();
            this.rdbOrdNome = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblInstrutor = new NorviTro.CRIARLabel();
            this.ldrInstrutor = new ListaPesquisas.LoaderForeignNew();
            this.ldrVeiculos = new ListaPesquisas.LoaderForeignNew();
            this.lblSalas = new NorviTro.CRIARLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbGuiaDupla = new System.Windows.Forms.RadioButton();
            this.rdbGuia = new System.Windows.Forms.RadioButton();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.ldrAluno = new ListaPesquisas.LoaderForeignNew();
            this.groupBox1.SuspendLayout();
            this.grpSentidoOrdenacao.SuspendLayout();
            this.grpOrdenacao.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(4, 349);
            this.btnVisualizar.TabIndex = 12;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(745, 348);
            this.btnFechar.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.criarLabel1);
            this.groupBox1.Controls.Add(this.ldrAluno);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.ldrVeiculos);
            this.groupBox1.Controls.Add(this.lblSalas);
            this.groupBox1.Controls.Add(this.lblInstrutor);
            this.groupBox1.Controls.Add(this.ldrInstrutor);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.btnConsultar);
            this.groupBox1.Controls.Add(this.grpOrdenacao);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cboCategoria);
            this.groupBox1.Controls.Add(this.lblCategoria);
            this.groupBox1.Controls.Add(this.cboLocalExame);
            this.groupBox1.Controls.Add(this.lblLocalExame);
            this.groupBox1.Controls.Add(this.lblMunicipio);
            this.groupBox1.Controls.Add(this.ldrMunicipios);
            this.groupBox1.Controls.Add(this.grpSentidoOrdenacao);
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Size = new System.Drawing.Size(846, 380);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpSentidoOrdenacao, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrMunicipios, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblMunicipio, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblLocalExame, 0);
            this.groupBox1.Controls.SetChildIndex(this.cboLocalExame, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblCategoria, 0);
            this.groupBox1.Controls.SetChildIndex(this.cboCategoria, 0);
            this.groupBox1.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpOrdenacao, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnConsultar, 0);
            this.groupBox1.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrInstrutor, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblInstrutor, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblSalas, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrVeiculos, 0);
            this.groupBox1.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.ldrAluno, 0);
            this.groupBox1.Controls.SetChildIndex(this.criarLabel1, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(867, 1);
            // 
            // grpVisualizacao
            // 
            this.grpVisualizacao.FieldInativacao = null;
            this.grpVisualizacao.FieldPk = null;
            this.grpVisualizacao.id_programa = 0;
            this.grpVisualizacao.id_usuario = 0;
            this.grpVisualizacao.Imprimir = false;
            this.grpVisualizacao.IncluiInativos = false;
            this.grpVisualizacao.IndiceColunaInicial = 0;
            this.grpVisualizacao.Location = new System.Drawing.Point(7, 110);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(813, 186);
            this.grpVisualizacao.TabIndex = 9;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = BLBase.TiposCompQuery.Nenhum;
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            // 
            // mskDataInicioProc
            // 
            this.mskDataInicioProc.AllowPromptAsInput = true;
            this.mskDataInicioProc.BackColor = System.Drawing.Color.Transparent;
            this.mskDataInicioProc.Calendario = true;
            this.mskDataInicioProc.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataInicioProc.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataInicioProc.HidePromptOnLeave = false;
            this.mskDataInicioProc.Id = null;
            this.mskDataInicioProc.IsPassword = false;
            this.mskDataInicioProc.Location = new System.Drawing.Point(8, 30);
            this.mskDataInicioProc.Mascara = "99/99/9999";
            this.mskDataInicioProc.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProc.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProc.Name = "mskDataInicioProc";
            this.mskDataInicioProc.Obrigatorio = false;
            this.mskDataInicioProc.PermiteEspacos = true;
            this.mskDataInicioProc.PromptChar = '_';
            this.mskDataInicioProc.Property = null;
            this.mskDataInicioProc.Size = new System.Drawing.Size(88, 22);
            this.mskDataInicioProc.SoNumeros = false;
            this.mskDataInicioProc.TabIndex = 1;
            this.mskDataInicioProc.TamanhoPadrao = true;
            this.mskDataInicioProc.UsePassowrd = false;
            // 
            // mskDataConclusaoProc
            // 
            this.mskDataConclusaoProc.AllowPromptAsInput = true;
            this.mskDataConclusaoProc.BackColor = System.Drawing.Color.Transparent;
            this.mskDataConclusaoProc.Calendario = true;
            this.mskDataConclusaoProc.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataConclusaoProc.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataConclusaoProc.HidePromptOnLeave = false;
            this.mskDataConclusaoProc.Id = null;
            this.mskDataConclusaoProc.IsPassword = false;
            this.mskDataConclusaoProc.Location = new System.Drawing.Point(117, 30);
            this.mskDataConclusaoProc.Mascara = "99/99/9999";
            this.mskDataConclusaoProc.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataConclusaoProc.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataConclusaoProc.Name = "mskDataConclusaoProc";
            this.mskDataConclusaoProc.Obrigatorio = false;
            this.mskDataConclusaoProc.PermiteEspacos = true;
            this.mskDataConclusaoProc.PromptChar = '_';
            this.mskDataConclusaoProc.Property = null;
            this.mskDataConclusaoProc.Size = new System.Drawing.Size(93, 22);
            this.mskDataConclusaoProc.SoNumeros = false;
            this.mskDataConclusaoProc.TabIndex = 3;
            this.mskDataConclusaoProc.TamanhoPadrao = true;
            this.mskDataConclusaoProc.UsePassowrd = false;
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.AutoSize = true;
            this.lblDataInicio.Id = "af320854-322a-4b39-9306-6bad43bd5de2";
            this.lblDataInicio.Location = new System.Drawing.Point(8, 14);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(64, 13);
            this.lblDataInicio.TabIndex = 0;
            this.lblDataInicio.Text = "Data exame";
            this.lblDataInicio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataInicio.UseVisualThemeForBackground = false;
            // 
            // lblDataConclusao
            // 
            this.lblDataConclusao.AutoSize = true;
            this.lblDataConclusao.Id = "f1a26c34-2169-4576-a189-e001814d7ff6";
            this.lblDataConclusao.Location = new System.Drawing.Point(117, 13);
            this.lblDataConclusao.Name = "lblDataConclusao";
            this.lblDataConclusao.Size = new System.Drawing.Size(80, 13);
            this.lblDataConclusao.TabIndex = 2;
            this.lblDataConclusao.Text = "Data exame fim";
            this.lblDataConclusao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataConclusao.UseVisualThemeForBackground = false;
            // 
            // grpSentidoOrdenacao
            // 
            this.grpSentidoOrdenacao.Controls.Add(this.rdbPratico);
            this.grpSentidoOrdenacao.Controls.Add(this.rdbTeorico);
            this.grpSentidoOrdenacao.Controls.Add(this.rdbTodos);
            this.grpSentidoOrdenacao.ForeColor = System.Drawing.Color.Black;
            this.grpSentidoOrdenacao.Location = new System.Drawing.Point(245, 11);
            this.grpSentidoOrdenacao.Name = "grpSentidoOrdenacao";
            this.grpSentidoOrdenacao.Size = new System.Drawing.Size(191, 48);
            this.grpSentidoOrdenacao.TabIndex = 1;
            this.grpSentidoOrdenacao.TabStop = false;
            this.grpSentidoOrdenacao.Text = "Tipo exame";
            // 
            // rdbPratico
            // 
            this.rdbPratico.Location = new System.Drawing.Point(130, 16);
            this.rdbPratico.Name = "rdbPratico";
            this.rdbPratico.Size = new System.Drawing.Size(59, 23);
            this.rdbPratico.TabIndex = 2;
            this.rdbPratico.Text = "Prático";
            // 
            // rdbTeorico
            // 
            this.rdbTeorico.Location = new System.Drawing.Point(68, 16);
            this.rdbTeorico.Name = "rdbTeorico";
            this.rdbTeorico.Size = new System.Drawing.Size(62, 23);
            this.rdbTeorico.TabIndex = 1;
            this.rdbTeorico.Text = "Teórico";
            // 
            // rdbTodos
            // 
            this.rdbTodos.Checked = true;
            this.rdbTodos.Location = new System.Drawing.Point(11, 16);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(55, 23);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.TabStop = true;
            this.rdbTodos.Text = "Todos";
            // 
            // lblMunicipio
            // 
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.ForeColor = System.Drawing.Color.Black;
            this.lblMunicipio.Id = null;
            this.lblMunicipio.Location = new System.Drawing.Point(305, 64);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Size = new System.Drawing.Size(54, 13);
            this.lblMunicipio.TabIndex = 2;
            this.lblMunicipio.Text = "Município";
            this.lblMunicipio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblMunicipio.UseVisualThemeForBackground = false;
            // 
            // ldrMunicipios
            // 
            this.ldrMunicipios.ConfigPesquisa = null;
            this.ldrMunicipios.frmAdicionar = "";
            this.ldrMunicipios.Location = new System.Drawing.Point(304, 81);
            this.ldrMunicipios.Name = "ldrMunicipios";
            this.ldrMunicipios.Obrigatorio = false;
            this.ldrMunicipios.Property = "Municipio";
            this.ldrMunicipios.Size = new System.Drawing.Size(204, 24);
            this.ldrMunicipios.TabIndex = 3;
            // 
            // cboLocalExame
            // 
            this.cboLocalExame.BackColor = System.Drawing.Color.Transparent;
            this.cboLocalExame.Enabled = false;
            this.cboLocalExame.Id = null;
            this.cboLocalExame.Location = new System.Drawing.Point(508, 81);
            this.cboLocalExame.Name = "cboLocalExame";
            this.cboLocalExame.Obrigatorio = false;
            this.cboLocalExame.Property = "Local_Exame";
            this.cboLocalExame.Size = new System.Drawing.Size(144, 23);
            this.cboLocalExame.TabIndex = 5;
            this.cboLocalExame.TamanhoPadrao = true;
            // 
            // lblLocalExame
            // 
            this.lblLocalExame.AutoSize = true;
            this.lblLocalExame.ForeColor = System.Drawing.Color.Black;
            this.lblLocalExame.Id = null;
            this.lblLocalExame.Location = new System.Drawing.Point(508, 65);
            this.lblLocalExame.Name = "lblLocalExame";
            this.lblLocalExame.Size = new System.Drawing.Size(68, 13);
            this.lblLocalExame.TabIndex = 4;
            this.lblLocalExame.Text = "Local Exame";
            this.lblLocalExame.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLocalExame.UseVisualThemeForBackground = false;
            // 
            // cboCategoria
            // 
            this.cboCategoria.BackColor = System.Drawing.Color.Transparent;
            this.cboCategoria.Id = null;
            this.cboCategoria.Location = new System.Drawing.Point(656, 81);
            this.cboCategoria.Name = "cboCategoria";
            this.cboCategoria.Obrigatorio = false;
            this.cboCategoria.Property = "Categoria";
            this.cboCategoria.Size = new System.Drawing.Size(78, 23);
            this.cboCategoria.TabIndex = 7;
            this.cboCategoria.TamanhoPadrao = true;
            // 
            // lblCategoria
            // 
            this.lblCategoria.AutoSize = true;
            this.lblCategoria.ForeColor = System.Drawing.Color.Black;
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(656, 64);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(52, 13);
            this.lblCategoria.TabIndex = 6;
            this.lblCategoria.Text = "Categoria";
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // grpOrdenacao
            // 
            this.grpOrdenacao.Controls.Add(this.OrdCategoria);
            this.grpOrdenacao.Controls.Add(this.rdbOrdNome);
            this.grpOrdenacao.ForeColor = System.Drawing.Color.Black;
            this.grpOrdenacao.Location = new System.Drawing.Point(454, 303);
            this.grpOrdenacao.Name = "grpOrdenacao";
            this.grpOrdenacao.Size = new System.Drawing.Size(139, 39);
            this.grpOrdenacao.TabIndex = 10;
            this.grpOrdenacao.TabStop = false;
            this.grpOrdenacao.Text = "Ordenar/Agrupar por:";
            this.grpOrdenacao.Visible = false;
            // 
            // OrdCategoria
            // 
            this.OrdCategoria.Location = new System.Drawing.Point(64, 13);
            this.OrdCategoria.Name = "OrdCategoria";
            this.OrdCategoria.Size = new System.Drawing.Size(75, 23);
            this.OrdCategoria.TabIndex = 1;
            this.OrdCategoria.Text = "Nome";
            // 
            // rdbOrdNome
            // 
            this.rdbOrdNome.Checked = true;
            this.rdbOrdNome.Location = new System.Drawing.Point(7, 13);
            this.rdbOrdNome.Name = "rdbOrdNome";
            this.rdbOrdNome.Size = new System.Drawing.Size(75, 23);
            this.rdbOrdNome.TabIndex = 0;
            this.rdbOrdNome.TabStop = true;
            this.rdbOrdNome.Text = "Sala";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(237, 302);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(197, 44);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sentido";
            this.groupBox2.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(99, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(92, 23);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Decrescente";
            // 
            // radioButton3
            // 
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(13, 16);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(75, 23);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Crescente";
            // 
            // btnConsultar
            // 
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultar.Id = "ae22ee1b-b192-481f-9115-d1460a52c5ea";
            this.btnConsultar.Image = null;
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(745, 81);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.OPEN = false;
            this.btnConsultar.ScreenTipCaption = "";
            this.btnConsultar.ScreenTipText = "";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 8;
            this.btnConsultar.TextBtn = "Consultar";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblDataConclusao);
            this.groupBox3.Controls.Add(this.lblDataInicio);
            this.groupBox3.Controls.Add(this.mskDataConclusaoProc);
            this.groupBox3.Controls.Add(this.mskDataInicioProc);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(11, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 54);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Intervalo";
            // 
            // lblInstrutor
            // 
            this.lblInstrutor.AutoSize = true;
            this.lblInstrutor.Id = "0163e055-816e-43b3-b0e4-bc8e8bef7076";
            this.lblInstrutor.Location = new System.Drawing.Point(451, 15);
            this.lblInstrutor.Name = "lblInstrutor";
            this.lblInstrutor.Size = new System.Drawing.Size(45, 13);
            this.lblInstrutor.TabIndex = 14;
            this.lblInstrutor.Text = "Instrutor";
            this.lblInstrutor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInstrutor.UseVisualThemeForBackground = false;
            // 
            // ldrInstrutor
            // 
            this.ldrInstrutor.ConfigPesquisa = null;
            this.ldrInstrutor.frmAdicionar = "";
            this.ldrInstrutor.Location = new System.Drawing.Point(450, 31);
            this.ldrInstrutor.Name = "ldrInstrutor";
            this.ldrInstrutor.Obrigatorio = false;
            this.ldrInstrutor.Property = null;
            this.ldrInstrutor.Size = new System.Drawing.Size(190, 23);
            this.ldrInstrutor.TabIndex = 15;
            // 
            // ldrVeiculos
            // 
            this.ldrVeiculos.ConfigPesquisa = null;
            this.ldrVeiculos.frmAdicionar = "";
            this.ldrVeiculos.Location = new System.Drawing.Point(648, 33);
            this.ldrVeiculos.Name = "ldrVeiculos";
            this.ldrVeiculos.Obrigatorio = false;
            this.ldrVeiculos.Property = null;
            this.ldrVeiculos.Size = new System.Drawing.Size(172, 23);
            this.ldrVeiculos.TabIndex = 18;
            // 
            // lblSalas
            // 
            this.lblSalas.AutoSize = true;
            this.lblSalas.Id = "77379dbb-fbfe-4d18-85ec-f1b7aa201649";
            this.lblSalas.Location = new System.Drawing.Point(648, 15);
            this.lblSalas.Name = "lblSalas";
            this.lblSalas.Size = new System.Drawing.Size(49, 13);
            this.lblSalas.TabIndex = 17;
            this.lblSalas.Text = "Veículos";
            this.lblSalas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalas.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSalas.UseVisualThemeForBackground = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbGuiaDupla);
            this.groupBox4.Controls.Add(this.rdbGuia);
            this.groupBox4.Controls.Add(this.rdbNormal);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Location = new System.Drawing.Point(608, 303);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(212, 39);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tipo:";
            // 
            // rdbGuiaDupla
            // 
            this.rdbGuiaDupla.Location = new System.Drawing.Point(130, 12);
            this.rdbGuiaDupla.Name = "rdbGuiaDupla";
            this.rdbGuiaDupla.Size = new System.Drawing.Size(78, 23);
            this.rdbGuiaDupla.TabIndex = 2;
            this.rdbGuiaDupla.Text = "Guia dupla";
            // 
            // rdbGuia
            // 
            this.rdbGuia.Location = new System.Drawing.Point(78, 12);
            this.rdbGuia.Name = "rdbGuia";
            this.rdbGuia.Size = new System.Drawing.Size(47, 23);
            this.rdbGuia.TabIndex = 1;
            this.rdbGuia.Text = "Guia";
            // 
            // rdbNormal
            // 
            this.rdbNormal.Checked = true;
            this.rdbNormal.Location = new System.Drawing.Point(12, 12);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(75, 23);
            this.rdbNormal.TabIndex = 0;
            this.rdbNormal.TabStop = true;
            this.rdbNormal.Text = "Normal";
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.Id = "0163e055-816e-43b3-b0e4-bc8e8bef7076";
            this.criarLabel1.Location = new System.Drawing.Point(16, 64);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(34, 13);
            this.criarLabel1.TabIndex = 20;
            this.criarLabel1.Text = "Aluno";
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // ldrAluno
            // 
            this.ldrAluno.ConfigPesquisa = null;
            this.ldrAluno.frmAdicionar = "";
            this.ldrAluno.Location = new System.Drawing.Point(15, 80);
            this.ldrAluno.Name = "ldrAluno";
            this.ldrAluno.Obrigatorio = false;
            this.ldrAluno.Property = null;
            this.ldrAluno.Size = new System.Drawing.Size(271, 23);
            this.ldrAluno.TabIndex = 21;
            // 
            // frmRelMarcacaoExames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(855, 391);
            this.Name = "frmRelMarcacaoExames";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSentidoOrdenacao.ResumeLayout(false);
            this.grpOrdenacao.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
