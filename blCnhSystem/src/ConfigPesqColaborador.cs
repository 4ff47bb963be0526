/*
 * Supplies the generic search screen with what it needs to search Colaboradores records. Table and
 * key names come from a dbColaboradores instance made in the constructor. It shows a single "nome"
 * column, twelve rows per page, an equals comparison and a fixed title, and hands out fresh
 * Colaboradores and ColaboradoresControl objects. GetFieldInativacao returns an empty string, so
 * no inactivation column is given.
 */
using dbCnhSystem;
using BLBase;
using ListaPesquisas;

namespace blCnhSystem
{
    /// <summary>
    /// Classe criada na APPFactory, responsável por capturar informações referente as colunas das tabelas
    /// e chamar a tela de pesquisa generica.
    /// </summary>
    public class ConfigPesqColaborador : IConfiguracaoPesquisa
    {
        /// <summary>
        /// Created once per instance, so GetNomePk and GetNomeTabela read their names from the same
        /// data object.
        /// </summary>
        public dbColaboradores db;
        public ConfigPesqColaborador()
            : base()
        {
            db = new dbColaboradores();
        }

        public ControlMaster GetControl()
        {
            // The controller is built with an empty string and true as its arguments.
            return new ColaboradoresControl("", true);
        }

        public string GetFieldInativacao()
        {
            return string.Empty;
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
            {
                new CamposDataGrid("Nome", "nome", "string"),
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
            return new Colaboradores();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de colaboradores";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.equals;
        }
    }

}
