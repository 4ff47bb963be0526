using System;
using System.Data;
using PrintCnhSystem;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using BLBase;
using ListaPesquisas;

namespace RelFluxoCaixa
{
    /// <summary>
    /// Controller of the cash flow by operator: lists the movements of the emission and
    /// settlement periods, operator and client/supplier chosen, shows their balance and hands
    /// the listed rows to the report.
    /// </summary>
    public class frmRelFluxoCaixaControl : RelatorioControlMaster
    {
        private frmRelFluxoCaixa frmEsp;
        private FluxoCaixaControl objControl;

        public frmRelFluxoCaixaControl(frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc, string NomeEntidade = "")
            : base(frm, TextoTela, rptDoc, NomeEntidade)
        {
            frmEsp = (frmRelFluxoCaixa)frm;

            frmEsp.ldrCaixa.ConfigPesquisa = new ConfigPesqLogin();
            frmEsp.ldrAgente.ConfigPesquisa = new ConfigPesqAgentes((char)TipoAgente.Todos);

            objControl = new FluxoCaixaControl(frm._id_usuario);
            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            DataTable dt = objControl.getFluxoCaixaByPeriodoCaixaCategoria(Util.Util.ParseDateTime(frmEsp.mskDtIni.Text), Util.Util.ParseDateTime(frmEsp.mskDtFin.Text),
                Util.Util.ParseDateTime(frmEsp.dtInicioBaixa.Text), Util.Util.ParseDateTime(frmEsp.dtBaixaFim.Text), frmEsp.ldrCaixa.Codigo, frm._id_usuario, frmEsp.ldrAgente.Codigo);

            // The balance of the listed movements: what came in less what went out.
            double saldo = 0;
            foreach (DataRow dr in dt.Rows)
                saldo += Util.Util.ParseDouble(dr["entrada"]) - Util.Util.ParseDouble(dr["saida"]);
            frmEsp.lblSaldo.Text = string.Format("{0:c}", saldo);

            frmEsp.bsGrid.DataSource = dt;
            // Bound again: Mono's grid fills the new rows' cells only on binding.
            frmEsp.dataGridView1.DataSource = null;
            frmEsp.dataGridView1.DataSource = frmEsp.bsGrid;
            AtualizaEnable();
        }

        protected override void CarregaParametros()
        {
            AtribuiParametro("CabecalhoRelatorio", frmEsp.rdbDetalhado.Checked ? "Fluxo de caixa por operador detalhado" : "Fluxo de caixa por operador resumido");
            AtribuiParametro("id_caixa", frmEsp.ldrCaixa.Codigo.ToString());
            AtribuiParametro("id_agentes", frmEsp.ldrAgente.Codigo.ToString());
            AtribuiParametro("data_ini", frmEsp.mskDtIni.Text);
            AtribuiParametro("data_fin", frmEsp.mskDtFin.Text);
            AtribuiParametro("data_baixa_ini", frmEsp.dtInicioBaixa.Text);
            AtribuiParametro("data_baixa_fin", frmEsp.dtBaixaFim.Text);
            AtribuiParametro("cod_usuarios", frm._id_usuario.ToString());
        }

        protected override void CarregaOrdenacoes()
        {
        }

        protected override int GetQtdPreview()
        {
            return frmEsp.dataGridView1.Rows.Count;
        }
    }
}
