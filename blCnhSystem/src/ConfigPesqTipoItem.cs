/*
 * Configures the item-type search like the nationality one. dbTipoItens supplies the table and key
 * names, TipoItemControl and TipoItem are the control and object, and the page size is 20 rows.
 */
using BLBase;
using dbCnhSystem;
using ListaPesquisas;

namespace blCnhSystem
{
    public class ConfigPesqTipoItem : IConfiguracaoPesquisa
    {
        private dbTipoItens db;

        public ConfigPesqTipoItem()
            : base()
        {
            db = new dbTipoItens();
        }

        #region IConfiguracaoPesquisa Members

        public BLBase.ControlMaster GetControl()
        {
            return new TipoItemControl();
        }

        /// <summary>
        /// Returns an empty string instead of asking dbTipoItens for an exclusion field, unlike the
        /// nationality search.
        /// </summary>
        public string GetFieldInativacao()
        {
            return string.Empty;
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new BLBase.CamposDataGrid[] { 
                                                new CamposDataGrid("Descrição", "descricao", "string")
                                                 };
        }

        public string GetNomePk()
        {
            return db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return db.GetTableName();
        }

        public BLBase.busMaster GetObj()
        {
            return new TipoItem();
        }

        public int GetRegistroPorPagina()
        {
            return 20;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de tipos de itens";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.OU;
        }

        #endregion
    }
}
