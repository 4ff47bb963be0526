/*
 * Controls the sales-by-seller report screen. It hooks up the form's query button and preview
 * grid, fills the preview query from the form's filters, and passes the same filters to the report
 * as parameters. It also chooses the detailed or the summary layout. A click sets Pesquisando,
 * runs the grid search, then clears the flag, so BeforeRefresh copies filters into the query only
 * during a search the user started.
 */
using blCnhSystem.MontaQuerys;
using BLBase;
using CrystalDecisions.CrystalReports.Engine;
using PrintCnhSystem;
using System;
using System.Windows.Forms;
using Util;
using ListaPesquisas;
namespace RelVendasProcessos
{
	public class frmRelVendasProcessosControl : RelatorioControlMaster
	{
		private frmRelVendasProcessos frmEsp;
		private bool Pesquisando;

		public frmRelVendasProcessosControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc, string NomeEntidade = "")
			: base(frm, TextoTela, rptDoc, "Visualização de faturamento por vendedor")
		{
			// If the form passed in is not an frmRelVendasProcessos, this cast throws
			// InvalidCastException.
			this.frmEsp = (frmRelVendasProcessos)frm;
			this.Pesquisando = false;
			this.frmEsp.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
			this.frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(this.grpVisualizacao_BeforeRefresh);
			this.frmEsp.ldrCFC.ConfigPesquisa = new ConfigPesqLogin();
		}

		private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
		{
			if (this.Pesquisando)
			{
				// This assumes the grid's MQuery is a MontaQueryRelVendasProcessos; any other type
				// makes the cast throw.
				MontaQueryRelVendasProcessos montaQueryRelVendasProcessos = (MontaQueryRelVendasProcessos)this.frmEsp.grpVisualizacao.MQuery;
				this.frmEsp.grpVisualizacao.id_usuario = this.frmEsp._id_usuario;
				montaQueryRelVendasProcessos.id_operadores = this.frmEsp.ldrCFC.Codigo;
				// Both dates are parsed from the raw text of the date fields.
				montaQueryRelVendasProcessos.data_inicio = Util.Util.ParseDateTime(this.frmEsp.dtInicio.Text);
				montaQueryRelVendasProcessos.data_conclusao = Util.Util.ParseDateTime(this.frmEsp.dtConclusao.Text);
			}
		}

		public string TrataCombos(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			if (value.ToString() == "Todos")
			{
				return string.Empty;
			}
			return value.ToString();
		}

		private void btnConsultar_Click(object sender, EventArgs e)
		{
			this.Pesquisando = true;
			this.frmEsp.grpVisualizacao.Pesquisar();
			base.AtualizaEnable();
			// The flag is reset after the search, so later refreshes leave the query's filters as
			// they are.
			this.Pesquisando = false;
		}

		protected override void CarregaParametros()
		{
			base.AtribuiParametro("CabecalhoRelatorio", "Relatório de faturamento por vendedor");
			// These parameters repeat the preview filters, but the dates are sent as unparsed
			// text.
			base.AtribuiParametro("id_operadores", this.frmEsp.ldrCFC.Codigo.ToString());
			base.AtribuiParametro("cod_usuarios", this.frmEsp._id_usuario.ToString());
			base.AtribuiParametro("data_inicio_proc", this.frmEsp.dtInicio.Text);
			base.AtribuiParametro("data_conclusao_proc", this.frmEsp.dtConclusao.Text);
			// The taxes option is sent as "S" when checked and "N" otherwise.
			base.AtribuiParametro("AcrescentarTaxas", this.frmEsp.chkAcrescentarTaxas.Checked ? "S" : "N");
		}

		protected override void CarregaOrdenacoes()
		{
		}

		protected override int GetQtdPreview()
		{
			return this.frmEsp.grpVisualizacao.QtdRegistros;
		}

		protected override void ChangeRpt()
		{
			// Swapping the layout replaces the document held in _rptDoc.
			if (this.frmEsp.rdbDetalhado.Checked)
			{
				this._rptDoc = new RelVendasProcessos();
				return;
			}

			this._rptDoc = new RelVendasProcessosResumido();
		}
	}
}
