/*
 * Describes a bank search for the generic search screen: its edit control, business object,
 * columns, page size and title. Table, key and inactivation field come from a dbBancos instance.
 */
using ListaPesquisas;
using NorviTro;
using BLBase;
using dbModuloFinanceiro;



namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqBancos : IConfiguracaoPesquisa
    {
        #region imp

        #region variaveis
        /// <summary>
        /// Created with the object and read by the three name lookups below.
        /// </summary>
        private dbBancos db = new dbBancos();
        #endregion
        #region implementações
        public ControlMaster GetControl()
        {
            return new BancosControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // The second argument of each column is the source field name, so nome and codigo must
            // exist in the table dbBancos names.
            return new CamposDataGrid[] 
            { 
                new CamposDataGrid("Nome","nome","string")
                ,new CamposDataGrid("Código","codigo","string")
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
            return new Bancos();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de Bancos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            // The class implements IConfiguracaoPesquisa rather than IConfigPesqCustom, so it
            // supplies no custom query builder to go with NENHUM.
            return TiposCompQuery.NENHUM;
        }
        #endregion

        #endregion
    }
}
