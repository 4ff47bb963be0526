/*
 * A report screen filters by the collaborator picked in the loader labelled "Instrutor" and by an
 * exam date, and previews matching rows in a paging grid. The form creates the grid's query
 * builder, and AtribuiRelControl builds the control object that wires the events. The Consultar
 * button's PreviewClick validates both filters and can cancel the click. Click raises a flag, runs
 * the grid search and clears the flag, so BeforeRefresh copies the filters into the query only
 * during that search. The same filter values are also sent as report parameters, and a cacheable
 * component creates new report documents on request.
 */
using System.Windows.Forms;
using BaseForm;
using NorviTro;
using blCnhSystem;
using System;
using Util.Annotations;
using Util;
using ListaPesquisas;
using blCnhSystem.MontaQuerys;
using BLBase;
using PrintCnhSystem;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;


namespace RelMapaMarcacaoExame
{
    [ExtendedProperties("MPMRPR", false, false, false, true)]
    public class frmRelMapaMarcacaoExame : frmRelatorioBase
    {
        public frmRelMapaMarcacaoExame()
            : base()
        {
            this._IsFinalForm = true;

            InitializeComponent();

            // Must follow InitializeComponent, which sets MQuery to null; the grid is then passed
            // by ref so the query builder can apply its own settings to it.
            grpVisualizacao.MQuery = new MontaQueryRelMapaMarcaoExames();
            ((IMontaQueryConfig)((MontaQueryRelMapaMarcaoExames)this.grpVisualizacao.MQuery)).ImplementaConfiguracoes(ref grpVisualizacao);
        }

        public override void AtribuiRelControl()
        {
            // The control object receives this form, the screen caption and a new report document,
            // and hooks this form's controls in its constructor.
            this.RelControl = new frmRelMapaMarcacaoExameControl(this, "Mapa para marcação de exame prático", new RelMapaMarcacaoExame());           
        }

        //#####################Controles##################################
        #region Código Designer
        private System.ComponentModel.IContainer components = null;
        private CRIARLabel lblDataExame;
        private CRIARLabel lblColaborador;
        private System.Windows.Forms.GroupBox groupBox2;
        internal LoaderForeignNew ldrColaborador;
        internal CRIARMaskEdit mskDataExame;
        internal GridPaginacao grpVisualizacao;
        internal CRIARButton btnConsultar;
       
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
            this.ldrColaborador = new ListaPesquisas.LoaderForeignNew();
            this.lblColaborador = new NorviTro.CRIARLabel();
            this.lblDataExame = new NorviTro.CRIARLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.mskDataExame = new NorviTro.CRIARMaskEdit();
            this.grpVisualizacao = new NorviTro.GridPaginacao();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(4, 343);
            this.btnVisualizar.TabIndex = 2;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(424, 343);
            this.btnFechar.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Size = new System.Drawing.Size(523, 374);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(574, 49);
            // 
            // ldrColaborador
            // 
            this.ldrColaborador.ConfigPesquisa = null;
            this.ldrColaborador.frmAdicionar = "";
            this.ldrColaborador.Location = new System.Drawing.Point(9, 38);
            this.ldrColaborador.Name = "ldrColaborador";
            this.ldrColaborador.Obrigatorio = true;
            this.ldrColaborador.Property = null;
            this.ldrColaborador.Size = new System.Drawing.Size(245, 25);
            this.ldrColaborador.TabIndex = 1;
            // 
            // lblColaborador
            // 
            this.lblColaborador.AutoSize = true;
            this.lblColaborador.Id = null;
            this.lblColaborador.Location = new System.Drawing.Point(9, 22);
            this.lblColaborador.Name = "lblColaborador";
            this.lblColaborador.Size = new System.Drawing.Size(45, 13);
            this.lblColaborador.TabIndex = 0;
            this.lblColaborador.Text = "Instrutor";
            this.lblColaborador.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblColaborador.UseVisualThemeForBackground = false;
            // 
            // lblDataExame
            // 
            this.lblDataExame.AutoSize = true;
            this.lblDataExame.Id = null;
            this.lblDataExame.Location = new System.Drawing.Point(411, 22);
            this.lblDataExame.Name = "lblDataExame";
            this.lblDataExame.Size = new System.Drawing.Size(79, 13);
            this.lblDataExame.TabIndex = 2;
            this.lblDataExame.Text = "Data do exame";
            this.lblDataExame.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataExame.UseVisualThemeForBackground = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnConsultar);
            this.groupBox2.Controls.Add(this.mskDataExame);
            this.groupBox2.Controls.Add(this.lblColaborador);
            this.groupBox2.Controls.Add(this.lblDataExame);
            this.groupBox2.Controls.Add(this.ldrColaborador);
            this.groupBox2.Location = new System.Drawing.Point(7, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(511, 105);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtros";
            // 
            // btnConsultar
            // 
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultar.Id = "a8a3566f-6015-4f89-9301-5fdee0b0f573";
            this.btnConsultar.Image = null;
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(427, 79);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.OPEN = false;
            this.btnConsultar.ScreenTipCaption = "";
            this.btnConsultar.ScreenTipText = "";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 4;
            this.btnConsultar.TextBtn = "Consultar";
            // 
            // mskDataExame
            // 
            this.mskDataExame.AllowPromptAsInput = true;
            this.mskDataExame.BackColor = System.Drawing.Color.Transparent;
            this.mskDataExame.Calendario = true;
            this.mskDataExame.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataExame.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataExame.HidePromptOnLeave = false;
            this.mskDataExame.Id = null;
            this.mskDataExame.IsPassword = false;
            this.mskDataExame.Location = new System.Drawing.Point(411, 38);
            this.mskDataExame.Mascara = "99/99/9999";
            this.mskDataExame.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataExame.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataExame.Name = "mskDataExame";
            this.mskDataExame.Obrigatorio = true;
            this.mskDataExame.PermiteEspacos = true;
            this.mskDataExame.PromptChar = '_';
            this.mskDataExame.Property = null;
            this.mskDataExame.Size = new System.Drawing.Size(91, 22);
            this.mskDataExame.SoNumeros = false;
            this.mskDataExame.TabIndex = 3;
            this.mskDataExame.TamanhoPadrao = true;
            this.mskDataExame.UsePassowrd = false;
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
            this.grpVisualizacao.Location = new System.Drawing.Point(4, 139);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(514, 191);
            this.grpVisualizacao.TabIndex = 1;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = BLBase.TiposCompQuery.NaoInformado;
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            // 
            // frmRelMapaMarcacaoExame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(532, 385);
            this.Name = "frmRelMapaMarcacaoExame";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    public class frmRelMapaMarcacaoExameControl : RelatorioControlMaster
    {
        frmRelMapaMarcacaoExame frmEsp;
        /// <summary>
        /// Stays true only while btnConsultar_Click runs a search, so grpVisualizacao_BeforeRefresh
        /// can tell that search apart from any other refresh.
        /// </summary>
        private bool Pesquisando;

        public frmRelMapaMarcacaoExameControl(frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de mapa para marcação de exames")
        {
            frmEsp = (frmRelMapaMarcacaoExame)frm;

            Pesquisando = false;

            this.frmEsp.ldrColaborador.ConfigPesquisa = new ConfigPesqColaborador();

            this.frmEsp.btnConsultar.PreviewClick += new System.ComponentModel.CancelEventHandler(this.btnConsultar_PreviewClick);
            this.frmEsp.grpVisualizacao.BeforeRefresh += new System.EventHandler(this.grpVisualizacao_BeforeRefresh);
            this.frmEsp.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            


        }

        /// <summary>
        /// Refreshes raised outside a Consultar click leave the query with the filter values it was
        /// last given.
        /// </summary>
        private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            if (Pesquisando)
            {
                var mquery = (MontaQueryRelMapaMarcaoExames)this.frmEsp.grpVisualizacao.MQuery;
                this.frmEsp.grpVisualizacao.id_usuario = this.frmEsp._id_usuario;
                mquery.IdColaboradores = this.frmEsp.ldrColaborador.Codigo;
                // The masked text, for example "25/03/2024", is parsed here; the preview-click
                // check has already rejected text that parses to DateTime.MinValue.
                mquery.DataExame = Util.Util.ParseDateTime(this.frmEsp.mskDataExame.Text);
            }
  
        }

        /// <summary>
        /// The flag is set before Pesquisar and cleared after it, so any BeforeRefresh raised
        /// inside Pesquisar sees true.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Pesquisando = true;
            this.frmEsp.grpVisualizacao.Pesquisar();
            this.AtualizaEnable();
            Pesquisando = false;
        }

        /// <summary>
        /// Both fields are checked before returning, so with Codigo 0 and an empty date both
        /// controls show the error and the click is cancelled.
        /// </summary>
        private void btnConsultar_PreviewClick(object sender, CancelEventArgs e)
        {

            String MsgErro = "Campo de preenchimento obrigatório";

            if (this.frmEsp.ldrColaborador.Codigo == 0)
            {
                this.frmEsp.ldrColaborador.SetaErro(true, MsgErro);
                e.Cancel = true;
            }
            else
            {
                this.frmEsp.ldrColaborador.SetaErro(false, string.Empty);
            }

            // A parse result of DateTime.MinValue counts as a missing or invalid date.
            if (Util.Util.ParseDateTime(this.frmEsp.mskDataExame.Text) == DateTime.MinValue)
            {
                this.frmEsp.mskDataExame.SetaErro(true, MsgErro);
                e.Cancel = true;
                return;
            }

            this.frmEsp.mskDataExame.SetaErro(false, string.Empty);     
           
        }

        #region implementação metodos abstratos

        protected override void CarregaParametros()
        {
            // The date is passed as the raw masked text, not as the parsed DateTime.
            this.AtribuiParametro("data_exame", frmEsp.mskDataExame.Text);
            // A collaborator code of 7, for example, becomes the string "7".
            this.AtribuiParametro("id_colaboradores", frmEsp.ldrColaborador.Codigo.ToString());

        }

        /// <summary>
        /// No sort options are supplied for this report.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {         
        }

        /// <summary>
        /// Uses the record count from the grid's last search, so it is only current after Consultar
        /// has run.
        /// </summary>
        protected override int GetQtdPreview()
        {
            return frmEsp.grpVisualizacao.QtdRegistros;
        }
        #endregion
    }

    /// <summary>
    /// Report cache entry point: it declares the report cacheable with the default timeout and
    /// without shared logon info, and creates each report on request.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedRelMapaMarcacaoExame : Component, ICachedReport
    {
        // constructor
        public CachedRelMapaMarcacaoExame()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // Ignores the assigned value, so IsCacheable always reads true.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call returns a new report instance that shares this component's Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            RelMapaMarcacaoExame rpt = new RelMapaMarcacaoExame();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // This implementation is called by the CacheManager to get a cache key which is used to
            // uniquely identity the instance of the cached report.
            // By default the ReportName is used 
            // if you do not implement this method or return a null/empty string then the ReportName will be used instead.
            // if the ReportDocument depends on parameters, data validation ording etc to make it unique, you must override this method
            // and provide a suitable implementation.
            return null;
        }
    }
}
