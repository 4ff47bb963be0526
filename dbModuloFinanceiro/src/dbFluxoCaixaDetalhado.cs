/*
 * Cash-flow reader over fluxo_caixa_vw whose overrides add data_baixa, aliased data, to the select
 * list and group and order by data_baixa.
 */
using Util;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbFluxoCaixaDetalhado : dbFluxoCaixa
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
