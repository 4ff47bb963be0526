/*
 * Configures the search over the table named by dbCentrosCusto, titled as a category search, with
 * one description column, seven rows per page and NENHUM as its restriction type. The edit control
 * and business object come from the CentrosCusto types.
 */
using ListaPesquisas;
using NorviTro;
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqCentrosCustos : IConfiguracaoPesquisa
    {
        #region vars
        /// <summary>
        /// Every name lookup below reads from this instance, created when the configuration is.
        /// </summary>
        private dbCentrosCusto db = new dbCentrosCusto();
        #endregion
        #region implementações
        public ControlMaster GetControl()
        {
            return new CentrosCustoControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // A single column, so the description field is the only text shown per row.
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
            return new CentrosCusto();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de Categorias";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.NENHUM;
        }
        #endregion
    }
}
