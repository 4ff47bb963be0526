/*
 * Daily cash-flow totals split per settlement date: the aggregate select list gains data_baixa as
 * data, grouped and ordered by data_baixa.
 */
using Util;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbFluxoCaixaDetalhadoDiario : dbFluxoCaixaDiario
    {
        protected override void SetaFields()
        {
            base.SetaFields();
            this.Fields += ", data_baixa data ";
        }

        protected override void SetaGroup()
        {
            this.Group = "group by data_baixa order by data_baixa";
        }
    }
    //fim da Fluxo
}
