/*
 * Configures the nationality search for ListaPesquisas. The table, key and inactivation field
 * names come from one dbNacionalidades created in the constructor and shared by those getters. The
 * grid column, page size, title, control, business object and restriction type are fixed values.
 */
using BLBase;
using dbCnhSystem;
using ListaPesquisas;

namespace blCnhSystem
{
    public class ConfigPesqNacionalidade : IConfiguracaoPesquisa
    {
        private dbNacionalidades db;

        public ConfigPesqNacionalidade()
            : base()
        {
            db = new dbNacionalidades();
        }

        #region IConfiguracaoPesquisa Members

        public BLBase.ControlMaster GetControl()
        {
            return new NacionalidadesControl();
        }

        public string GetFieldInativacao()
        {
            return db.GetFieldExclusao();
        }

        /// <summary>
        /// One grid column, titled "Descrição" and bound to the "descricao" field as a string; a
        /// new array is built on each call.
        /// </summary>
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
            return new Nacionalidades();
        }

        /// <summary>
        /// Nine rows per page, against 20 for the item-type search.
        /// </summary>
        public int GetRegistroPorPagina()
        {
            return 9;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de nacionalidade";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.OU;
        }

        #endregion
    }
}
