/*
 * Configures the payment-methods search. It pairs a FormasPagamento control and object with table,
 * key and inactivation field taken from a dbFormasPagamento, and shows one description column,
 * eight rows per page, under NENHUM.
 */
using NorviTro;
using dbModuloFinanceiro;
using BLBase;
using ListaPesquisas;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqFormasPagto : IConfiguracaoPesquisa
    {
        #region vars
        /// <summary>
        /// Created in the constructor. All three name lookups depend on it.
        /// </summary>
        private dbFormasPagamento db;
        #endregion

        #region construtor
        public ConfigPesqFormasPagto()
        {
            this.db = new dbFormasPagamento();
        }
        #endregion
        #region implementação
        public ControlMaster GetControl()
        {
            return new FormasPagamentoControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // Only descricao is shown, so every search and display happens on that single field.
            return new CamposDataGrid[] { new CamposDataGrid("Descrição", "descricao", "string") };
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
            return new FormasPagamento();
        }

        public int GetRegistroPorPagina()
        {
            // Eight per page, matching the payment-conditions search.
            return 8;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de formas de pagamento";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.NENHUM;
        }
        #endregion
    }
}
