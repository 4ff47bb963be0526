/*
 * Configures the payment-conditions search: a CondicoesPagamento control and object, one
 * description column, eight rows per page and NENHUM as its restriction type. Table, key and
 * inactivation field are taken from a dbCondicoesPagamento created in the constructor.
 */
using dbModuloFinanceiro;
using BLBase;
using ListaPesquisas;
using NorviTro;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqCondPag : IConfiguracaoPesquisa
    {
        #region vars 
        /// <summary>
        /// Assigned only in the constructor, so every lookup method can rely on it being set.
        /// </summary>
        private dbCondicoesPagamento db;
        #endregion

        #region construtor
        public ConfigPesqCondPag()
        {
            this.db = new dbCondicoesPagamento();
        }
        #endregion
        #region implementação da interface
        public ControlMaster GetControl()
        {
            return new CondicoesPagamentoControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[] 
            { 
                new CamposDataGrid("Descrição","descricao","string")
            };
        }

        public string GetNomePk()
        {
            return this.db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return this.db.GetTableName();
        }

        public busMaster GetObj()
        {
            return new CondicoesPagamento();
        }

        public int GetRegistroPorPagina()
        {
            // Eight rows per page, one more than the seven used by most of the other search
            // configurations.
            return 8;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de condições de pagamento";
        }

        public TiposCompQuery GetTpRestricao()
        {
            // No custom query builder goes with this value, since the class implements only
            // IConfiguracaoPesquisa.
            return TiposCompQuery.NENHUM;
        }
        #endregion
    }
}
