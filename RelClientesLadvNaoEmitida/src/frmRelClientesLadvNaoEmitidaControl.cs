/*
 * Controls the form for the report of clients whose LADV has not been issued, linking its two date
 * fields and two check boxes to both the grid query and the report parameters. The constructor
 * hooks the Consultar button and the grid's BeforeRefresh event. A button click raises the
 * Pesquisando flag around the grid search, so the refresh handler copies the user id, date range
 * and filters into the query only during that search. CarregaParametros sends the same values to
 * the report, and the preview count comes from the grid.
 */
using System;
using blCnhSystem.MontaQuerys;
using Util;

namespace RelClientesLadvNaoEmitida
{
    /// <summary>
    /// Summary description for frmRelClientesLadvNaoEmitidaControl.
    /// </summary>
    public class frmRelClientesLadvNaoEmitidaControl : PrintCnhSystem.RelatorioControlMaster
    {
        private frmRelClientesLadvNaoEmitida frmEsp;
        private bool Pesquisando;

        public frmRelClientesLadvNaoEmitidaControl(PrintCnhSystem.frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de clientes com LADV não emitida")
        {
            // The cast requires the passed form to be a frmRelClientesLadvNaoEmitida, otherwise it
            // throws InvalidCastException.
            frmEsp = (frmRelClientesLadvNaoEmitida)frm;
            Pesquisando = false;
            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(grpVisualizacao_BeforeRefresh);
        }

        void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            // Refreshes not started from btnConsultar_Click leave the query's filters as they
            // were.
            if (Pesquisando)
            {
                var mq = (MontaQueryRelClientesLadvNaoEmitida)frmEsp.grpVisualizacao.MQuery;
                frmEsp.grpVisualizacao.id_usuario = frmEsp._id_usuario;
                mq.DtIni = Util.Util.ParseDateTime(frmEsp.mskDataInicioProcesso.Text);
                mq.DtFin = Util.Util.ParseDateTime(frmEsp.mskDataFimProcesso.Text);
                // Check boxes become S or N flags, the same encoding CarregaParametros uses.
                mq.SomenteTeoricoConcluido = frmEsp.chkTeoricoConcluido.Checked ? "S" : "N";
                mq.SomenteAulasPraticasCompradas = frmEsp.chkAulasPraticasCompradas.Checked ? "S" : "N";
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            Pesquisando = true;
            frmEsp.grpVisualizacao.Pesquisar();
            AtualizaEnable();
            // Cleared after the search so later grid refreshes skip the filter copy.
            Pesquisando = false;
        }

        protected override void CarregaParametros()
        {
            AtribuiParametro("CabecalhoRelatorio", "Rel. clientes com LADV não emitida");
            AtribuiParametro("data_inicio_processo", frmEsp.mskDataInicioProcesso.Text);
            AtribuiParametro("data_fim_processo", frmEsp.mskDataFimProcesso.Text);
            AtribuiParametro("somente_teoricos_concluido", frmEsp.chkTeoricoConcluido.Checked ? "S" : "N");
            AtribuiParametro("somente_aulas_praticas_compradas", frmEsp.chkAulasPraticasCompradas.Checked ? "S" : "N");
            AtribuiParametro("cod_usuarios", frmEsp._id_usuario.ToString());
        }

        protected override int GetQtdPreview()
        {
            return frmEsp.grpVisualizacao.QtdRegistros;
        }

        protected override void CarregaOrdenacoes() { }
    }
}
