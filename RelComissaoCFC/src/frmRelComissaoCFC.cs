/*
 * A report form that gathers filters for start and conclusion dates, a CFC lookup and course type,
 * and shows results in a paged grid. The grid's query object is built in the constructor, and
 * AtribuiRelControl hands this form, a title and a new RelComissaoCFC to the report control.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Util.Annotations;
using NorviTro;
using CrystalDecisions.CrystalReports.Engine;
using BaseForm;
using BLBase;
using blCnhSystem.MontaQuerys;
using Util;

namespace RelComissaoCFC
{
    [ExtendedProperties("RLVCFC", false, false, false, true)]
    public class frmRelComissaoCFC : PrintCnhSystem.frmRelatorioBase
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpFiltros;
        internal GridPaginacao grpVisualizacao;
        internal CRIARButton btnConsultar;
        internal ListaPesquisas.LoaderForeignNew ldrCFC;
        private CRIARLabel lblCFC;
        /// <summary>
        /// Both date fields use the "99/99/9999" mask with literals kept in Text, so a blank field
        /// reads as "__/__/____" rather than empty.
        /// </summary>
        internal CRIARMaskEdit dtInicio;
        private CRIARLabel lblDataConclusao;
        private CRIARLabel lblDataInicio;
        internal CRIARMaskEdit dtConclusao;
        private GroupBox grpTipoCurso;
        /// <summary>
        /// These radio buttons sit in grpTipoCurso, which InitializeComponent hides; rdbTodos
        /// starts checked.
        /// </summary>
        internal RadioButton rdbPratico;
        internal RadioButton rdbTeorico;
        internal RadioButton rdbTodos;

        public frmRelComissaoCFC()
        {
            this._IsFinalForm = true;
            this.InitializeComponent();

            // Set after InitializeComponent, which resets MQuery to null; assigned earlier, the
            // query would be lost.
            this.grpVisualizacao.MQuery = new MontaQueryRelComissaoCFC();
            ((MontaQueryRelComissaoCFC)this.grpVisualizacao.MQuery).ImplementaConfiguracoes(ref grpVisualizacao);
        }

        public override void AtribuiRelControl()
        {
            // The control casts this form to frmRelComissaoCFC and reads its filter controls, so
            // it must be given this form.
            this.RelControl = new frmRelComissaoCFCControl(this, "Relatório de comissão de CFC", new RelComissaoCFC());
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check keeps Dispose from
            // throwing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only repositions the inherited buttons and groupBox1; it does not create them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelComissaoCFC));
            grpFiltros = new GroupBox();
            grpTipoCurso = new GroupBox();
            rdbPratico = new RadioButton();
            rdbTeorico = new RadioButton();
            rdbTodos = new RadioButton();
            dtInicio = new CRIARMaskEdit();
            lblDataConclusao = new CRIARLabel();
            lblDataInicio = new CRIARLabel();
            dtConclusao = new CRIARMaskEdit();
            ldrCFC = new ListaPesquisas.LoaderForeignNew();
            lblCFC = new CRIARLabel();
            btnConsultar = new CRIARButton();
            grpVisualizacao = new GridPaginacao();
            groupBox1.SuspendLayout();
            grpFiltros.SuspendLayout();
            grpTipoCurso.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(11, 334);
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.SmallImages.Images")));
            this.btnVisualizar.TabIndex = 1;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(641, 334);
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Controls.Add(this.grpFiltros);
            this.groupBox1.Size = new System.Drawing.Size(751, 361);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpFiltros, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(498, 6);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images")));
            // 
            // grpFiltros
            // 
            this.grpFiltros.Controls.Add(this.grpTipoCurso);
            this.grpFiltros.Controls.Add(this.dtInicio);
            this.grpFiltros.Controls.Add(this.lblDataConclusao);
            this.grpFiltros.Controls.Add(this.lblDataInicio);
            this.grpFiltros.Controls.Add(this.dtConclusao);
            this.grpFiltros.Controls.Add(this.ldrCFC);
            this.grpFiltros.Controls.Add(this.lblCFC);
            this.grpFiltros.Controls.Add(this.btnConsultar);
            this.grpFiltros.ForeColor = System.Drawing.Color.Black;
            this.grpFiltros.Location = new System.Drawing.Point(11, 15);
            this.grpFiltros.Name = "grpFiltros";
            this.grpFiltros.Size = new System.Drawing.Size(723, 75);
            this.grpFiltros.TabIndex = 0;
            this.grpFiltros.TabStop = false;
            this.grpFiltros.Text = "Filtros";
            // 
            // grpTipoCurso
            // 
            this.grpTipoCurso.Controls.Add(this.rdbPratico);
            this.grpTipoCurso.Controls.Add(this.rdbTeorico);
            this.grpTipoCurso.Controls.Add(this.rdbTodos);
            this.grpTipoCurso.ForeColor = System.Drawing.Color.Black;
            this.grpTipoCurso.Location = new System.Drawing.Point(421, 20);
            this.grpTipoCurso.Name = "grpTipoCurso";
            this.grpTipoCurso.Size = new System.Drawing.Size(208, 39);
            this.grpTipoCurso.TabIndex = 6;
            this.grpTipoCurso.TabStop = false;
            this.grpTipoCurso.Text = "Tipo curso";
            this.grpTipoCurso.Visible = false;
            // 
            // rdbPratico
            // 
            this.rdbPratico.Location = new System.Drawing.Point(148, 13);
            this.rdbPratico.Name = "rdbPratico";
            this.rdbPratico.Size = new System.Drawing.Size(75, 23);
            this.rdbPratico.TabIndex = 2;
            this.rdbPratico.Text = "Prático";
            // 
            // rdbTeorico
            // 
            this.rdbTeorico.Location = new System.Drawing.Point(75, 13);
            this.rdbTeorico.Name = "rdbTeorico";
            this.rdbTeorico.Size = new System.Drawing.Size(65, 23);
            this.rdbTeorico.TabIndex = 1;
            this.rdbTeorico.Text = "Teórico";
            // 
            // rdbTodos
            // 
            this.rdbTodos.Checked = true;
            this.rdbTodos.Location = new System.Drawing.Point(7, 13);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(75, 23);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.Text = "Todos";
            // 
            // dtInicio
            // 
            this.dtInicio.AllowPromptAsInput = true;
            this.dtInicio.Calendario = true;
            this.dtInicio.CorDaBorda = System.Drawing.Color.Black;
            this.dtInicio.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtInicio.HidePromptOnLeave = false;
            this.dtInicio.IsPassword = false;
            this.dtInicio.Location = new System.Drawing.Point(12, 36);
            this.dtInicio.Mascara = "99/99/9999";
            this.dtInicio.mCutCopyMaskFormat = MaskFormat.IncludeLiterals;
            this.dtInicio.mTextMaskFormat = MaskFormat.IncludeLiterals;
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Obrigatorio = false;
            this.dtInicio.PromptChar = '_';
            this.dtInicio.Property = null;
            this.dtInicio.Size = new System.Drawing.Size(87, 21);
            this.dtInicio.SoNumeros = false;
            this.dtInicio.TabIndex = 1;
            this.dtInicio.UsePassowrd = false;
            // 
            // lblDataConclusao
            // 
            this.lblDataConclusao.Location = new System.Drawing.Point(108, 20);
            this.lblDataConclusao.Name = "lblDataConclusao";
            this.lblDataConclusao.Size = new System.Drawing.Size(76, 13);
            this.lblDataConclusao.TabIndex = 2;
            this.lblDataConclusao.Text = "Data Conclusão";
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.Location = new System.Drawing.Point(12, 20);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(53, 13);
            this.lblDataInicio.TabIndex = 0;
            this.lblDataInicio.Text = "Data Início";
            // 
            // dtConclusao
            // 
            this.dtConclusao.AllowPromptAsInput = true;
            this.dtConclusao.Calendario = true;
            this.dtConclusao.CorDaBorda = System.Drawing.Color.Black;
            this.dtConclusao.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtConclusao.HidePromptOnLeave = false;
            this.dtConclusao.IsPassword = false;
            this.dtConclusao.Location = new System.Drawing.Point(108, 36);
            this.dtConclusao.Mascara = "99/99/9999";
            this.dtConclusao.mCutCopyMaskFormat = MaskFormat.IncludeLiterals;
            this.dtConclusao.mTextMaskFormat = MaskFormat.IncludeLiterals;
            this.dtConclusao.Name = "dtConclusao";
            this.dtConclusao.Obrigatorio = false;
            this.dtConclusao.PromptChar = '_';
            this.dtConclusao.Property = null;
            this.dtConclusao.Size = new System.Drawing.Size(87, 21);
            this.dtConclusao.SoNumeros = false;
            this.dtConclusao.TabIndex = 3;
            this.dtConclusao.UsePassowrd = false;
            // 
            // ldrCFC
            // 
            this.ldrCFC.ConfigPesquisa = null;
            this.ldrCFC.frmAdicionar = "";
            this.ldrCFC.Location = new System.Drawing.Point(204, 36);
            this.ldrCFC.Name = "ldrCFC";
            this.ldrCFC.Obrigatorio = false;
            this.ldrCFC.Property = null;
            this.ldrCFC.Size = new System.Drawing.Size(211, 23);
            this.ldrCFC.TabIndex = 5;
            // 
            // lblCFC
            // 
            this.lblCFC.Location = new System.Drawing.Point(205, 18);
            this.lblCFC.Name = "lblCFC";
            this.lblCFC.Size = new System.Drawing.Size(48, 13);
            this.lblCFC.TabIndex = 4;
            this.lblCFC.Text = "CFC";
            this.lblCFC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Id = "af58b691-4e41-4518-b290-9b820440e3c8";
            this.btnConsultar.Location = new System.Drawing.Point(639, 36);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 7;
            this.btnConsultar.Text = "Consultar";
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
            this.grpVisualizacao.Location = new System.Drawing.Point(11, 100);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(724, 209);
            this.grpVisualizacao.TabIndex = 1;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = ((TiposCompQuery)(0));
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            // 
            // frmRelComissaoCFC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(760, 373);
            this.Name = "frmRelComissaoCFC";
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            grpFiltros.ResumeLayout(false);
            grpFiltros.PerformLayout();
            grpTipoCurso.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
