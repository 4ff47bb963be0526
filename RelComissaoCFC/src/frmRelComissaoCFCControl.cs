/*
 * Drives the CFC commission report form by wiring its CFC lookup, Consultar button and preview
 * grid to the base report controller. A click sets Pesquisando and runs the grid search. The
 * grid's BeforeRefresh then copies the user id, CFC code and date range into its query builder.
 * Refreshes started any other way leave the previous filters in place. CarregaParametros passes
 * the same form values to the report as text parameters, and the preview count comes from the
 * grid.
 */
using System;
using System.Windows.Forms;

using PrintCnhSystem;
using blCnhSystem.MontaQuerys;
using Util;
using BlModuloFinanceiro.ConfigPesqs;
using CrystalDecisions.CrystalReports.Engine;
using BaseForm;

namespace RelComissaoCFC
{
    public class frmRelComissaoCFCControl : RelatorioControlMaster
    {
        private frmRelComissaoCFC frmEsp;
        private Boolean Pesquisando;

        public frmRelComissaoCFCControl(frmRelatorioBase frm, String TextoTela, ReportDocument rptDoc)
            : base(frm, TextoTela, rptDoc, "Visualização de comissão de CFC")
        {
            this.frmEsp = (frmRelComissaoCFC)frm;

            // The lookup's search configuration is set before any event handlers are attached.
            this.frmEsp.ldrCFC.ConfigPesquisa = new ConfigPesqAgentes('Q', false);
            this.Pesquisando = false;
            this.frmEsp.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            this.frmEsp.grpVisualizacao.BeforeRefresh += new EventHandler(this.grpVisualizacao_BeforeRefresh);
        }

        private void grpVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            // Filters are copied only while a Consultar click is running.
            if (Pesquisando)
            {
                // Assumes the grid's MQuery was built as a MontaQueryRelComissaoCFC; any other
                // type makes this cast throw.
                MontaQueryRelComissaoCFC monta = ((MontaQueryRelComissaoCFC)this.frmEsp.grpVisualizacao.MQuery);

                this.frmEsp.grpVisualizacao.id_usuario = this.frmEsp._id_usuario;
                monta.id_cfc = this.frmEsp.ldrCFC.Codigo;
                // The query builder receives parsed dates, but CarregaParametros sends the raw
                // text from the same fields.
                monta.data_inicio = Util.Util.ParseDateTime(this.frmEsp.dtInicio.Text);
                monta.data_conclusao = Util.Util.ParseDateTime(this.frmEsp.dtConclusao.Text);                
            }
        }

        public String TrataCombos(Object value)
        {
            if (value == null) return string.Empty;

            if (value.ToString() == "Todos")
                return string.Empty;
            else return value.ToString();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The flag must be true before Pesquisar runs, because BeforeRefresh fires inside it
            // and reads the flag.
            this.Pesquisando = true;
            this.frmEsp.grpVisualizacao.Pesquisar();
            this.AtualizaEnable();
            // Resetting the flag stops later grid refreshes from reapplying the filters.
            this.Pesquisando = false;
        }

        protected override void CarregaParametros()
        {
            base.AtribuiParametro("CabecalhoRelatorio", "Relatório de comissão de CFC");
            base.AtribuiParametro("id_cfc", this.frmEsp.ldrCFC.Codigo.ToString());
            base.AtribuiParametro("cod_usuarios", this.frmEsp._id_usuario.ToString());
            base.AtribuiParametro("data_inicio_proc", this.frmEsp.dtInicio.Text);
            base.AtribuiParametro("data_conclusao_proc", this.frmEsp.dtConclusao.Text);
        }

        /// <summary>
        /// No sort orders are registered for this report.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {
        }

        protected override Int32 GetQtdPreview()
        {
            // The preview record count is taken from the grid's current query result.
            return frmEsp.grpVisualizacao.QtdRegistros;
        }
    }
}
