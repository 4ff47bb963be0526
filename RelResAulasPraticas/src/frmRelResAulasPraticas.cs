/*
 * Builds a report screen that summarises practical lessons, filtered by vehicle, instructor and a
 * date range, with a paged preview grid. The form's constructor gives the grid its query object,
 * and AtribuiRelControl pairs the form with RelResAulasPraticasControl. That controller sets up
 * the lookups and hooks the Consultar button and the grid refresh. Pressing Consultar first checks
 * both dates, then runs the grid search, during which the current filters are copied into the
 * query. Printing reads the same filter controls again to fill the report parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;

namespace RelResAulasPraticas
{
    [Util.Annotations.ExtendedProperties("RESALP", false, false, false, true)]
    public class frmRelResAulasPraticas : PrintCnhSystem.frmRelatorioBase
    {
        private IContainer components;
        private GroupBox grpFiltros;
        internal ListaPesquisas.LoaderForeignNew ldrVeiculo;
        private NorviTro.CRIARLabel lblSalas;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutor;
        private NorviTro.CRIARLabel lblInstrutor;
        internal NorviTro.CRIARButton btnConsultar;
        internal NorviTro.CRIARMaskEdit mskDataInicioProc;
        internal NorviTro.CRIARMaskEdit mskDataConclusaoProc;
        private NorviTro.CRIARLabel lblDataInicio;
        private NorviTro.CRIARLabel lblDataConclusao;
        internal NorviTro.GridPaginacao grpVisualizacao;

        public frmRelResAulasPraticas()
            : base()
        {
            _IsFinalForm = true;
            InitializeComponent();
            // InitializeComponent sets MQuery to null, so the query object must be assigned after
            // it and before the grid is configured from it.
            grpVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryResumoAulasPraticas();
            ((blCnhSystem.MontaQuerys.IMontaQueryConfig)this.grpVisualizacao.MQuery).ImplementaConfiguracoes(ref this.grpVisualizacao);
        }

        public override void AtribuiRelControl()
        {
            // Each call builds a fresh ResAulasPraticas document for the print control.
            RelControl = new RelResAulasPraticasControl(this, "Resumo de aulas práticas", new ResAulasPraticas());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer leaves the lookups' ConfigPesquisa and the grid's MQuery null. The
        /// controller and the constructor fill them in afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRelResAulasPraticas));
            this.grpFiltros = new GroupBox();
            this.ldrVeiculo = new ListaPesquisas.LoaderForeignNew();
            this.lblSalas = new NorviTro.CRIARLabel();
            this.ldrInstrutor = new ListaPesquisas.LoaderForeignNew();
            this.lblInstrutor = new NorviTro.CRIARLabel();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.mskDataInicioProc = new NorviTro.CRIARMaskEdit();
            this.mskDataConclusaoProc = new NorviTro.CRIARMaskEdit();
            this.lblDataInicio = new NorviTro.CRIARLabel();
            this.lblDataConclusao = new NorviTro.CRIARLabel();
            this.grpVisualizacao = new NorviTro.GridPaginacao();
            this.groupBox1.SuspendLayout();
            this.grpFiltros.SuspendLayout();
            this.SuspendLayout();
            //
            // btnVisualizar
            //
            this.btnVisualizar.Location = new System.Drawing.Point(4, 363);
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.SmallImages.Images")));
            this.btnVisualizar.TabIndex = 2;
            //
            // btnFechar
            //
            this.btnFechar.Location = new System.Drawing.Point(580, 363);
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.TabIndex = 3;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Controls.Add(this.grpFiltros);
            this.groupBox1.Size = new System.Drawing.Size(685, 394);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpFiltros, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            //
            // btnAjuda
            //
            this.btnAjuda.Location = new System.Drawing.Point(756, -9);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images")));
            //
            // grpFiltros
            //
            this.grpFiltros.Controls.Add(this.ldrVeiculo);
            this.grpFiltros.Controls.Add(this.lblSalas);
            this.grpFiltros.Controls.Add(this.ldrInstrutor);
            this.grpFiltros.Controls.Add(this.lblInstrutor);
            this.grpFiltros.Controls.Add(this.btnConsultar);
            this.grpFiltros.Controls.Add(this.mskDataInicioProc);
            this.grpFiltros.Controls.Add(this.mskDataConclusaoProc);
            this.grpFiltros.Controls.Add(this.lblDataInicio);
            this.grpFiltros.Controls.Add(this.lblDataConclusao);
            this.grpFiltros.ForeColor = System.Drawing.Color.Black;
            this.grpFiltros.Location = new System.Drawing.Point(7, 8);
            this.grpFiltros.Name = "grpFiltros";
            this.grpFiltros.Size = new System.Drawing.Size(657, 118);
            this.grpFiltros.TabIndex = 0;
            this.grpFiltros.TabStop = false;
            this.grpFiltros.Text = "Filtros";
            //
            // ldrVeiculo
            //
            this.ldrVeiculo.ConfigPesquisa = null;
            this.ldrVeiculo.frmAdicionar = "";
            this.ldrVeiculo.Location = new System.Drawing.Point(13, 38);
            this.ldrVeiculo.Name = "ldrVeiculo";
            this.ldrVeiculo.Obrigatorio = false;
            this.ldrVeiculo.Property = null;
            this.ldrVeiculo.Size = new System.Drawing.Size(211, 23);
            this.ldrVeiculo.TabIndex = 1;
            //
            // lblSalas
            //
            this.lblSalas.Location = new System.Drawing.Point(13, 20);
            this.lblSalas.Name = "lblSalas";
            this.lblSalas.Size = new System.Drawing.Size(48, 13);
            this.lblSalas.TabIndex = 0;
            this.lblSalas.Text = "Veículo";
            this.lblSalas.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ldrInstrutor
            //
            this.ldrInstrutor.ConfigPesquisa = null;
            this.ldrInstrutor.frmAdicionar = "";
            this.ldrInstrutor.Location = new System.Drawing.Point(245, 38);
            this.ldrInstrutor.Name = "ldrInstrutor";
            this.ldrInstrutor.Obrigatorio = false;
            this.ldrInstrutor.Property = null;
            this.ldrInstrutor.Size = new System.Drawing.Size(211, 23);
            this.ldrInstrutor.TabIndex = 3;
            //
            // lblInstrutor
            //
            this.lblInstrutor.Location = new System.Drawing.Point(245, 20);
            this.lblInstrutor.Name = "lblInstrutor";
            this.lblInstrutor.Size = new System.Drawing.Size(48, 13);
            this.lblInstrutor.TabIndex = 2;
            this.lblInstrutor.Text = "Instrutor";
            //
            // btnConsultar
            //
            this.btnConsultar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnConsultar.Id = "475e3ead-be63-43db-a374-7cb40d6a2008";
            this.btnConsultar.Location = new System.Drawing.Point(569, 87);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 8;
            this.btnConsultar.Text = "Consultar";
            //
            // mskDataInicioProc
            //
            this.mskDataInicioProc.AllowPromptAsInput = true;
            this.mskDataInicioProc.Calendario = true;
            this.mskDataInicioProc.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataInicioProc.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataInicioProc.HidePromptOnLeave = false;
            this.mskDataInicioProc.IsPassword = false;
            this.mskDataInicioProc.Location = new System.Drawing.Point(13, 80);
            this.mskDataInicioProc.Mascara = "99/99/9999";
            this.mskDataInicioProc.mCutCopyMaskFormat = ((System.Windows.Forms.MaskFormat.IncludeLiterals));
            this.mskDataInicioProc.mTextMaskFormat = ((System.Windows.Forms.MaskFormat.IncludeLiterals));
            this.mskDataInicioProc.Name = "mskDataInicioProc";
            this.mskDataInicioProc.Obrigatorio = false;
            this.mskDataInicioProc.PromptChar = '_';
            this.mskDataInicioProc.Property = null;
            this.mskDataInicioProc.Size = new System.Drawing.Size(86, 21);
            this.mskDataInicioProc.SoNumeros = false;
            this.mskDataInicioProc.TabIndex = 5;
            this.mskDataInicioProc.UsePassowrd = false;
            //
            // mskDataConclusaoProc
            //
            this.mskDataConclusaoProc.AllowPromptAsInput = true;
            this.mskDataConclusaoProc.Calendario = true;
            this.mskDataConclusaoProc.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataConclusaoProc.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataConclusaoProc.HidePromptOnLeave = false;
            this.mskDataConclusaoProc.IsPassword = false;
            this.mskDataConclusaoProc.Location = new System.Drawing.Point(109, 80);
            this.mskDataConclusaoProc.Mascara = "99/99/9999";
            this.mskDataConclusaoProc.mCutCopyMaskFormat = ((System.Windows.Forms.MaskFormat.IncludeLiterals));
            this.mskDataConclusaoProc.mTextMaskFormat = ((System.Windows.Forms.MaskFormat.IncludeLiterals));
            this.mskDataConclusaoProc.Name = "mskDataConclusaoProc";
            this.mskDataConclusaoProc.Obrigatorio = false;
            this.mskDataConclusaoProc.PromptChar = '_';
            this.mskDataConclusaoProc.Property = null;
            this.mskDataConclusaoProc.Size = new System.Drawing.Size(89, 21);
            this.mskDataConclusaoProc.SoNumeros = false;
            this.mskDataConclusaoProc.TabIndex = 7;
            this.mskDataConclusaoProc.UsePassowrd = false;
            //
            // lblDataInicio
            //
            this.lblDataInicio.Location = new System.Drawing.Point(13, 64);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(53, 13);
            this.lblDataInicio.TabIndex = 4;
            this.lblDataInicio.Text = "Data Início";
            //
            // lblDataConclusao
            //
            this.lblDataConclusao.Location = new System.Drawing.Point(109, 63);
            this.lblDataConclusao.Name = "lblDataConclusao";
            this.lblDataConclusao.Size = new System.Drawing.Size(76, 13);
            this.lblDataConclusao.TabIndex = 6;
            this.lblDataConclusao.Text = "Data fim";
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
            this.grpVisualizacao.Location = new System.Drawing.Point(7, 132);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(657, 186);
            this.grpVisualizacao.TabIndex = 1;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = ((BLBase.TiposCompQuery)(0));
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            //
            // frmRelResAulasPraticas
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(694, 405);
            this.Name = "frmRelResAulasPraticas";
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.grpFiltros.ResumeLayout(false);
            this.grpFiltros.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Links the screen's filter controls to the grid query and to the report parameters.
    /// </summary>
    public class RelResAulasPraticasControl : PrintCnhSystem.RelatorioControlMaster
    {
        /// <summary>
        /// The same form that was passed to the base constructor, kept with its concrete type so
        /// its internal controls can be reached.
        /// </summary>
        private frmRelResAulasPraticas frmEsp;
        /// <summary>
        /// True only while btnConsultar_Click runs a search. It tells BeforeRefresh whether to copy
        /// the filters into the query.
        /// </summary>
        private bool Pesquisando;

        public RelResAulasPraticasControl(PrintCnhSystem.frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de aulas práticas - Instrutor")
        {
            // Throws InvalidCastException unless frm is this screen, whose filter controls are
            // used below.
            frmEsp = (frmRelResAulasPraticas)frm;
            // Each lookup gets its search configuration here because the designer left them null.
            frmEsp.ldrVeiculo.ConfigPesquisa = new blCnhSystem.ConfigPesqVeiculos();
            frmEsp.ldrInstrutor.ConfigPesquisa = new blCnhSystem.ConfigPesqColaborador();
            Pesquisando = false;
            // PreviewClick takes a CancelEventArgs, which lets the date check cancel a search with
            // bad dates.
            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            frmEsp.btnConsultar.PreviewClick += new CancelEventHandler(btnConsultar_PreviewClick);
            frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(grpVisualizacao_BeforeRefresh);
        }

        private void btnConsultar_PreviewClick(object sender, CancelEventArgs e)
        {
            // A parse result of DateTime.MinValue is an error only if the field holds more than
            // slashes and blanks, so a blank date passes. Both fields are checked so both can show
            // their errors at once.
            if (Util.Util.ParseDateTime(this.frmEsp.mskDataInicioProc.Text) == DateTime.MinValue && this.frmEsp.mskDataInicioProc.Text.Replace("/", String.Empty).Trim() != String.Empty)
            {
                this.frmEsp.mskDataInicioProc.SetaErro(true, "Data inválida");
                e.Cancel = true;
            }
            else
                this.frmEsp.mskDataInicioProc.SetaErro(false, String.Empty);

            if (Util.Util.ParseDateTime(this.frmEsp.mskDataConclusaoProc.Text) == DateTime.MinValue && this.frmEsp.mskDataConclusaoProc.Text.Replace("/", String.Empty).Trim() != String.Empty)
            {
                this.frmEsp.mskDataConclusaoProc.SetaErro(true, "Data inválida");
                e.Cancel = true;
                return;
            }
            else
                this.frmEsp.mskDataConclusaoProc.SetaErro(false, String.Empty);
        }

        private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            // Filters are copied into the query only while a Consultar search runs. Any other
            // refresh keeps the filters of the last search.
            if (Pesquisando)
            {
                blCnhSystem.MontaQuerys.MontaQueryResumoAulasPraticas mqRelEsp = (blCnhSystem.MontaQuerys.MontaQueryResumoAulasPraticas)frmEsp.grpVisualizacao.MQuery;
                // The grid's user id is refreshed on every search, together with the filters.
                frmEsp.grpVisualizacao.id_usuario = frmEsp._id_usuario;

                mqRelEsp.IdVeiculos = frmEsp.ldrVeiculo.Codigo;
                mqRelEsp.IdColaboradores = frmEsp.ldrInstrutor.Codigo;
                // Blank dates pass validation, so a blank field gives this query whatever
                // ParseDateTime returns for it.
                mqRelEsp.DtIni = Util.Util.ParseDateTime(frmEsp.mskDataInicioProc.Text);
                mqRelEsp.DtFin = Util.Util.ParseDateTime(frmEsp.mskDataConclusaoProc.Text);
            }
        }

        public string TrataCombos(object value)
        {
            if (value == null)
                return String.Empty;
            else
                return (value.ToString() == "Todos" ? String.Empty : value.ToString());
        }

        /// <summary>
        /// If an exception is thrown in Pesquisar, the reset below does not run, so Pesquisando
        /// stays true.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The flag must be set before Pesquisar so BeforeRefresh copies the current filters,
            // and cleared afterwards.
            Pesquisando = true;
            frmEsp.grpVisualizacao.Pesquisar();
            AtualizaEnable();
            Pesquisando = false;
        }

        /// <summary>
        /// Values are read from the controls at the moment this is called, not from the last
        /// Consultar search. If the filters are edited after a search, the report can differ from
        /// the grid.
        /// </summary>
        protected override void CarregaParametros()
        {
            AtribuiParametro("CabecalhoRelatorio", "Resumo de aulas práticas");
            // An empty lookup passes whatever its Codigo converts to as text.
            AtribuiParametro("id_colaboradores", frmEsp.ldrInstrutor.Codigo.ToString());
            AtribuiParametro("id_veiculos", frmEsp.ldrVeiculo.Codigo.ToString());
            // The report gets the raw masked text of the dates, while the grid gets the parsed
            // DateTime values.
            AtribuiParametro("data_inicio", this.frmEsp.mskDataInicioProc.Text);
            AtribuiParametro("data_fim", this.frmEsp.mskDataConclusaoProc.Text);
            AtribuiParametro("id_usuarios", frmEsp._id_usuario.ToString());
            AtribuiParametro("RPT", "Res. Aulas Práticas");
        }

        /// <summary>
        /// This report defines no sort orders.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {
        }

        protected override int GetQtdPreview()
        {
            // The preview count is the number of records in the grid from the last search.
            return frmEsp.grpVisualizacao.QtdRegistros;
        }

        /// <summary>
        /// This report never switches its document, so nothing is done here.
        /// </summary>
        protected override void ChangeRpt()
        {
        }
    }
}
