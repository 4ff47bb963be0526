/*
 * Supplies the settings a search list uses for categories. It gives CategoriasControl and
 * Categorias as control and entity, table and key names from dbCategorias, one categoria column,
 * twelve rows per page and IGUAL comparison.
 */
using dbCnhSystem;
using BLBase;
using blCnhSystem;

namespace blCnhSystem
{
    public class ConfigPesqCategoria : ListaPesquisas.IConfiguracaoPesquisa
    {
        /// <summary>
        /// Created in the constructor; GetNomePk and GetNomeTabela read their names from it.
        /// </summary>
        public dbCategorias db;
        public ConfigPesqCategoria()
        {
            db = new dbCategorias();
        }

        public ControlMaster GetControl()
        {
            return new CategoriasControl();
        }

        /// <summary>
        /// No inactivation field is configured for this search.
        /// </summary>
        public string GetFieldInativacao()
        {
            return string.Empty;
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[] { 
            new CamposDataGrid("Categoria", "categoria", "string")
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

        public busMaster GetObj()
        {
            return new Categorias();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de categorias";
        }

        public TiposCompQuery GetTpRestricao()
        {
           return TiposCompQuery.IGUAL;
        }
    }
}
