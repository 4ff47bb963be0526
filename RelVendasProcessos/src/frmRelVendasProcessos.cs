/*
 * Builds a report screen on frmRelatorioBase with date and seller filters, a paged grid and a
 * choice between summary and detailed output. The constructor lays out the controls first, then
 * gives the grid its query builder and lets that builder configure the grid. AtribuiRelControl
 * hands the base form the control object that drives preview and printing.
 */
using Util.Annotations;
using BLBase;
using blCnhSystem.MontaQuerys;
using PrintCnhSystem;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;

namespace RelVendasProcessos
{
	/// <summary>
	/// Registers this screen under the code "RLVPRC" with the flags the base form reads.
	/// </summary>
	[ExtendedProperties("RLVPRC", false, false, false, true)]
	public class frmRelVendasProcessos : frmRelatorioBase
	{
		private IContainer components = null;

		private GroupBox grpFiltros;

		/// <summary>
		/// InitializeComponent leaves MQuery null; the constructor sets it afterwards.
		/// </summary>
		internal NorviTro.GridPaginacao grpVisualizacao;

		internal NorviTro.CRIARButton btnConsultar;

		internal ListaPesquisas.LoaderForeignNew ldrCFC;

		private NorviTro.CRIARLabel lblCFC;

		internal NorviTro.CRIARMaskEdit dtInicio;

		private NorviTro.CRIARLabel lblDataConclusao;

		private NorviTro.CRIARLabel lblDataInicio;

		internal NorviTro.CRIARMaskEdit dtConclusao;

		private System.Windows.Forms.GroupBox grpTipoRelatorio;

		internal System.Windows.Forms.RadioButton rdbDetalhado;

		/// <summary>
		/// Starts checked, so the summary report is the initial choice.
		/// </summary>
		internal System.Windows.Forms.RadioButton rdbResumido;

		/// <summary>
		/// Starts checked, so taxes are included unless the user clears it.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkAcrescentarTaxas;
		
		public frmRelVendasProcessos()
		{
			// Marks this as a concrete screen rather than a base form meant to be inherited.
			_IsFinalForm = true;

			// Must run before the grid setup below, since it creates grpVisualizacao and resets
			// its MQuery to null.
			this.InitializeComponent();
			// The grid needs its query builder before the base report control runs, since
			// BeforeRefresh casts MQuery to MontaQueryRelVendasProcessos.
			grpVisualizacao.MQuery = new MontaQueryRelVendasProcessos();
			((IMontaQueryConfig)grpVisualizacao.MQuery).ImplementaConfiguracoes(ref grpVisualizacao);
		}

		public override void AtribuiRelControl()
		{
			// The report document passed here is the detailed one; ChangeRpt may swap it for the
			// summary one before printing.
			RelControl = new frmRelVendasProcessosControl(this, "Relatório de faturamento por vendedor", new RelVendasProcessos(), "Visualização de faturamento por vendedor");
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
		/// Also positions groupBox1 and the three buttons inherited from the base form, which the
		/// base constructor has already created.
		/// </summary>
		private void InitializeComponent()
		{
			grpFiltros = new System.Windows.Forms.GroupBox();
			dtInicio = new NorviTro.CRIARMaskEdit();
			lblDataConclusao = new NorviTro.CRIARLabel();
			lblDataInicio = new NorviTro.CRIARLabel();
			dtConclusao = new NorviTro.CRIARMaskEdit();
			ldrCFC = new ListaPesquisas.LoaderForeignNew();
			lblCFC = new NorviTro.CRIARLabel();
			btnConsultar = new NorviTro.CRIARButton();
			grpVisualizacao = new NorviTro.GridPaginacao();
			grpTipoRelatorio = new System.Windows.Forms.GroupBox();
			rdbDetalhado = new System.Windows.Forms.RadioButton();
			rdbResumido = new System.Windows.Forms.RadioButton();
			chkAcrescentarTaxas = new System.Windows.Forms.CheckBox();
			groupBox1.SuspendLayout();
			grpFiltros.SuspendLayout();
			grpTipoRelatorio.SuspendLayout();
			SuspendLayout();
			btnVisualizar.Location = new System.Drawing.Point(11, 386);
			btnVisualizar.TabIndex = 3;
			btnFechar.Location = new System.Drawing.Point(635, 386);
			btnFechar.TabIndex = 4;
			groupBox1.Controls.Add(grpTipoRelatorio);
			groupBox1.Controls.Add(grpVisualizacao);
			groupBox1.Controls.Add(grpFiltros);
			groupBox1.Size = new System.Drawing.Size(748, 413);
			groupBox1.TabIndex = 0;
			groupBox1.Controls.SetChildIndex(btnFechar, 0);
			groupBox1.Controls.SetChildIndex(grpFiltros, 0);
			groupBox1.Controls.SetChildIndex(btnVisualizar, 0);
			groupBox1.Controls.SetChildIndex(grpVisualizacao, 0);
			groupBox1.Controls.SetChildIndex(grpTipoRelatorio, 0);
			btnAjuda.Location = new System.Drawing.Point(498, 27);
			grpFiltros.Controls.Add(this.chkAcrescentarTaxas);
			grpFiltros.Controls.Add(dtInicio);
			grpFiltros.Controls.Add(lblDataConclusao);
			grpFiltros.Controls.Add(lblDataInicio);
			grpFiltros.Controls.Add(dtConclusao);
			grpFiltros.Controls.Add(ldrCFC);
			grpFiltros.Controls.Add(lblCFC);
			grpFiltros.Controls.Add(btnConsultar);
			grpFiltros.ForeColor = System.Drawing.Color.Black;
			grpFiltros.Location = new System.Drawing.Point(11, 15);
			grpFiltros.Name = "grpFiltros";
			grpFiltros.Size = new System.Drawing.Size(718, 75);
			grpFiltros.TabIndex = 0;
			grpFiltros.TabStop = false;
			grpFiltros.Text = "Filtros";
			dtInicio.AllowPromptAsInput = true;
			dtInicio.BackColor = System.Drawing.Color.Transparent;
			dtInicio.Calendario = true;
			dtInicio.CorDaBorda = System.Drawing.Color.Black;
			dtInicio.Culture = new System.Globalization.CultureInfo("en-US");
			dtInicio.HidePromptOnLeave = false;
			dtInicio.Id = null;
			dtInicio.IsPassword = false;
			dtInicio.Location = new System.Drawing.Point(12, 36);
			dtInicio.Mascara = "99/99/9999";
			dtInicio.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			dtInicio.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			dtInicio.Name = "dtInicio";
			dtInicio.Obrigatorio = false;
			dtInicio.PermiteEspacos = true;
			dtInicio.PromptChar = '_';
			dtInicio.Property = null;
			dtInicio.Size = new System.Drawing.Size(87, 22);
			dtInicio.SoNumeros = false;
			dtInicio.TabIndex = 1;
			dtInicio.TamanhoPadrao = true;
			dtInicio.UsePassowrd = false;
			lblDataConclusao.AutoSize = true;
			lblDataConclusao.Id = null;
			lblDataConclusao.Location = new System.Drawing.Point(105, 20);
			lblDataConclusao.Name = "lblDataConclusao";
			lblDataConclusao.Size = new System.Drawing.Size(83, 13);
			lblDataConclusao.TabIndex = 2;
			lblDataConclusao.Text = "Data Conclusão";
			lblDataConclusao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			lblDataConclusao.UseVisualThemeForBackground = false;
			lblDataInicio.AutoSize = true;
			lblDataInicio.Id = null;
			lblDataInicio.Location = new System.Drawing.Point(12, 20);
			lblDataInicio.Name = "lblDataInicio";
			lblDataInicio.Size = new System.Drawing.Size(60, 13);
			lblDataInicio.TabIndex = 0;
			lblDataInicio.Text = "Data Início";
			lblDataInicio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			lblDataInicio.UseVisualThemeForBackground = false;
			dtConclusao.AllowPromptAsInput = true;
			dtConclusao.BackColor = System.Drawing.Color.Transparent;
			dtConclusao.Calendario = true;
			dtConclusao.CorDaBorda = System.Drawing.Color.Black;
			dtConclusao.Culture = new System.Globalization.CultureInfo("en-US");
			dtConclusao.HidePromptOnLeave = false;
			dtConclusao.Id = null;
			dtConclusao.IsPassword = false;
			dtConclusao.Location = new System.Drawing.Point(105, 36);
			dtConclusao.Mascara = "99/99/9999";
			dtConclusao.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			dtConclusao.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			dtConclusao.Name = "dtConclusao";
			dtConclusao.Obrigatorio = false;
			dtConclusao.PermiteEspacos = true;
			dtConclusao.PromptChar = '_';
			dtConclusao.Property = null;
			dtConclusao.Size = new System.Drawing.Size(89, 22);
			dtConclusao.SoNumeros = false;
			dtConclusao.TabIndex = 3;
			dtConclusao.TamanhoPadrao = true;
			dtConclusao.UsePassowrd = false;
			ldrCFC.ConfigPesquisa = null;
			ldrCFC.frmAdicionar = "";
			ldrCFC.Location = new System.Drawing.Point(200, 35);
			ldrCFC.Name = "ldrCFC";
			ldrCFC.Obrigatorio = false;
			ldrCFC.Property = null;
			ldrCFC.Size = new System.Drawing.Size(310, 23);
			ldrCFC.TabIndex = 5;
			lblCFC.AutoSize = true;
			lblCFC.Id = null;
			lblCFC.Location = new System.Drawing.Point(200, 17);
			lblCFC.Name = "lblCFC";
			lblCFC.Size = new System.Drawing.Size(53, 13);
			lblCFC.TabIndex = 4;
			lblCFC.Text = "Vendedor";
			lblCFC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblCFC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			lblCFC.UseVisualThemeForBackground = false;
			btnConsultar.BackColor = System.Drawing.Color.Transparent;
			btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
			btnConsultar.Id = "af58b691-4e41-4518-b290-9b820440e3c8";
			btnConsultar.Image = null;
			btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnConsultar.Location = new System.Drawing.Point(635, 36);
			btnConsultar.Name = "btnConsultar";
			btnConsultar.OPEN = false;
			btnConsultar.ScreenTipCaption = "";
			btnConsultar.ScreenTipText = "";
			btnConsultar.Size = new System.Drawing.Size(75, 23);
			btnConsultar.TabIndex = 7;
			btnConsultar.TextBtn = "Consultar";
			grpVisualizacao.FieldInativacao = null;
			grpVisualizacao.FieldPk = null;
			grpVisualizacao.id_programa = 0;
			grpVisualizacao.id_usuario = 0;
			grpVisualizacao.Imprimir = false;
			grpVisualizacao.IncluiInativos = false;
			grpVisualizacao.IndiceColunaInicial = 0;
			grpVisualizacao.Location = new System.Drawing.Point(8, 100);
			grpVisualizacao.MQuery = null;
			grpVisualizacao.Name = "grpVisualizacao";
			grpVisualizacao.RegistrosPorPagina = 0;
			grpVisualizacao.Size = new System.Drawing.Size(717, 209);
			grpVisualizacao.TabIndex = 1;
			grpVisualizacao.Table = null;
			grpVisualizacao.TabStop = false;
			grpVisualizacao.TipoRestricaoAdicional = BLBase.TiposCompQuery.NaoDef;
			grpVisualizacao.UnicoFiltro = false;
			grpVisualizacao.Zebrar = true;
			grpTipoRelatorio.Controls.Add(rdbDetalhado);
			grpTipoRelatorio.Controls.Add(rdbResumido);
			grpTipoRelatorio.Location = new System.Drawing.Point(8, 325);
			grpTipoRelatorio.Name = "grpTipoRelatorio";
			grpTipoRelatorio.Size = new System.Drawing.Size(180, 39);
			grpTipoRelatorio.TabIndex = 2;
			grpTipoRelatorio.TabStop = false;
			grpTipoRelatorio.Text = "Relatório";
			rdbDetalhado.Location = new System.Drawing.Point(87, 16);
			rdbDetalhado.Name = "rdbDetalhado";
			rdbDetalhado.Size = new System.Drawing.Size(75, 23);
			rdbDetalhado.TabIndex = 1;
			rdbDetalhado.Text = "Detalhado";
			rdbResumido.Checked = true;
			rdbResumido.Location = new System.Drawing.Point(8, 16);
			rdbResumido.Name = "rdbResumido";
			rdbResumido.Size = new System.Drawing.Size(75, 23);
			rdbResumido.TabIndex = 0;
			rdbResumido.TabStop = true;
			rdbResumido.Text = "Resumido";
			chkAcrescentarTaxas.Checked = true;
			chkAcrescentarTaxas.CheckState = System.Windows.Forms.CheckState.Checked;
			chkAcrescentarTaxas.Location = new System.Drawing.Point(518, 25);
			chkAcrescentarTaxas.Name = "chkAcrescentarTaxas";
			chkAcrescentarTaxas.Size = new System.Drawing.Size(111, 44);
			chkAcrescentarTaxas.TabIndex = 6;
			chkAcrescentarTaxas.Text = "Acrescentar taxas ao valor total";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			ClientSize = new System.Drawing.Size(757, 425);
			Name = "frmRelVendasProcessos";
			groupBox1.ResumeLayout(false);
			grpFiltros.ResumeLayout(false);
			grpFiltros.PerformLayout();
			grpTipoRelatorio.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
