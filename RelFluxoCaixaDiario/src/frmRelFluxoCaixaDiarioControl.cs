/*
 * Drives the daily cash-flow report screen. It sets up the cash-box and cost-centre lookups and
 * fills today's date. On Consultar it queries the totals, the previous day's balance and the
 * detail rows for the single day in the start-date box. That same day is passed as both period
 * bounds to every query and to the report parameters, so the end-date box is filled but never
 * read. Which Crystal layout gets printed follows the detailed/summary radio button.
 */
using System;
using System.Collections.Generic;
using PrintCnhSystem;
using BaseForm;
using BlModuloFinanceiro;
using System.Windows.Forms;
using System.Linq;
using BLBase;


namespace RelFluxoCaixaDiario
{
    public class frmRelFluxoCaixaDiarioControl : RelatorioControlMaster
    {
        private frmRelFluxoCaixaDiario frmEsp;
        private FluxoCaixaDiarioControl objControl;
        private FluxoCaixaDetalhadoDiarioControl objDetalControl;
        private FluxoCaixaDiario obj;
        public frmRelFluxoCaixaDiarioControl(frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc, string NomeEntidade = "")
            : base(frm, TextoTela, rptDoc, NomeEntidade)
        {
            frmEsp = (frmRelFluxoCaixaDiario)frm;

            frmEsp.ldrCategoria.ConfigPesquisa = new BlModuloFinanceiro.ConfigPesqs.ConfigPesqCentrosCustos();
            frmEsp.ldrCaixa.ConfigPesquisa = new BlModuloFinanceiro.ConfigPesqs.ConfigPesqCaixas();
            frmEsp.ldrCaixa.setIdUsuario(frm._id_usuario);

            objDetalControl = new FluxoCaixaDetalhadoDiarioControl(frm._id_usuario);
            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            CarregaDtPadrao();
            objControl = new FluxoCaixaDiarioControl(frm._id_usuario);
            obj = new FluxoCaixaDiario();

            if (frmEsp.PermissoesEspeciais != null)
            {
                // When the permission is absent, FirstOrDefault yields a default pair with a null
                // Key, so the start date stays editable. When the permission is present, its Value
                // decides, and false disables the box.
                alterar_data = frmEsp.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Possibilidade de mudar data do dia");
                frmEsp.mskDtIni.Enabled = alterar_data.Value || alterar_data.Key == null;
            }

        }
        private KeyValuePair<string, bool> alterar_data;

        private void CarregaDtPadrao()
        {
            frmEsp.mskDtIni.Text = Functions.GetDataHoraAtual().ToString("dd/MM/yyyy");
            frmEsp.mskDtFin.Text = Functions.GetDataHoraAtual().ToString("dd/MM/yyyy");
        }
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            obj = objControl.getFluxoCaixaByPeriodoCaixaCategoria(Util.Util.ParseDateTime(frmEsp.mskDtIni.Text), Util.Util.ParseDateTime(frmEsp.mskDtIni.Text), frmEsp.ldrCaixa.Codigo, frmEsp.ldrCategoria.Codigo);

            CarregaTela();

            AtualizaEnable();
        }
        private void CarregaTela()
        {
            // These labels must be filled before obj is reused below for the previous day's query,
            // because that query overwrites these totals.
            frmEsp.lblValPagar.Text = FormataValor(obj.TotalPagar);
            frmEsp.lblValPago.Text = FormataValor(obj.TotalPago);
            frmEsp.lblValReceber.Text = FormataValor(obj.TotalReceber);
            frmEsp.lblValRecebido.Text = FormataValor(obj.TotalRecebido);
            frmEsp.lblSaldo.Text = FormataValor(obj.Saldo);

            if (Util.Util.ParseDateTime(frmEsp.mskDtIni.Text) != DateTime.MinValue)
            {
                // For a start date D, the query runs for D minus one day alone, and the Saldo it
                // returns is shown as the previous balance.
                TimeSpan sDiferenca = new TimeSpan(1, 0, 0, 0);

                obj = objControl.getFluxoCaixaByPeriodoCaixaCategoria(Util.Util.ParseDateTime(frmEsp.mskDtIni.Text).Subtract(sDiferenca), Util.Util.ParseDateTime(frmEsp.mskDtIni.Text).Subtract(sDiferenca), frmEsp.ldrCaixa.Codigo, frmEsp.ldrCategoria.Codigo);

                frmEsp.blValSadoAnt.Text = FormataValor(obj.Saldo);
            }
            else
            {
                // A start date that parses to DateTime.MinValue gets a zero previous balance
                // instead of a query for the day before it.
                frmEsp.blValSadoAnt.Text = FormataValor(0);
            }

            frmEsp.bsGrid.DataSource = objDetalControl.getFluxoCaixaByPeriodoCaixaCategoria(Util.Util.ParseDateTime(frmEsp.mskDtIni.Text), Util.Util.ParseDateTime(frmEsp.mskDtIni.Text), frmEsp.ldrCaixa.Codigo, frmEsp.ldrCategoria.Codigo);
            // Bound again: Mono's grid fills the new rows' cells only on binding.
            frmEsp.dataGridView1.DataSource = null;
            frmEsp.dataGridView1.DataSource = frmEsp.bsGrid;
            // The cast relies on the detail query returning a List<FluxoCaixaDetalhadoDiario>, and
            // Visualizar stays disabled when that list is empty.
            frmEsp.btnVisualizar.Enabled = ((List<FluxoCaixaDetalhadoDiario>)frmEsp.bsGrid.DataSource).Count > 0;

        }

        protected override void CarregaParametros()
        {

            // The header text follows the same detailed/summary choice that ChangeRpt reads when
            // picking the layout.
            AtribuiParametro("CabecalhoRelatorio", ((frmRelFluxoCaixaDiario)_frm).rdbDetalhado.Checked ? "Fluxo de caixa diário detalhado" : "Fluxo de caixa diário resumido");
            AtribuiParametro("id_caixa", frmEsp.ldrCaixa.Codigo.ToString());
            AtribuiParametro("id_categoria", frmEsp.ldrCategoria.Codigo.ToString());
            AtribuiParametro("data_ini", frmEsp.mskDtIni.Text);
            // data_fin also takes the start date, which matches the single-day query shown on
            // screen.
            AtribuiParametro("data_fin", frmEsp.mskDtIni.Text);
        }
        public string FormataValor(double valor)
        {
            // Formats with the current culture's currency pattern, symbol and decimal places.
            return string.Format("{0:c}", valor);
        }

        protected override void CarregaOrdenacoes()
        {
            
        }

        protected override void ChangeRpt()
        {
            if (frmEsp.rdbDetalhado.Checked)
            {
                // Swaps the report document by the radio choice: RelFlxCaixaCompleto for detailed,
                // RelFlxCaixa for summary.
                this._rptDoc = new RelFlxCaixaCompleto();
            }
            else
            {
                this._rptDoc = new RelFlxCaixa();
            }


        }

        protected override int GetQtdPreview()
        {
            // The preview count is the number of rows the grid holds after the last Consultar.
            return this.frmEsp.dataGridView1.Rows.Count;
        }
    }
}
