/*
 * Configures the generic client search list with ClientesControl as control, Clientes as object,
 * nome and cpf grid columns, 12 rows per page and the Name restriction. Key and table names come
 * from a dbClientes instance, and data_hora_exclusao is reported as the inactivation field.
 */
namespace blCnhSystem
{
    using BLBase;
    using dbCnhSystem;

    public class ConfigPesqCliente : ListaPesquisas.IConfiguracaoPesquisa
    {
        /// <summary>
        /// Read only for the key and table names.
        /// </summary>
        public dbCnhSystem.dbClientes db;
        public ConfigPesqCliente()
        {
            db = new dbClientes();
        }

        public BLBase.ControlMaster GetControl()
        {
            return new ClientesControl();
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            // Each entry is header text, column name and a type tag; a new array is built on every
            // call.
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Nome", "nome", "string") ,
                    new CamposDataGrid("CPF", "cpf", "string")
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
            return new Clientes();
        }

        public int GetRegistroPorPagina()
        {
            // Fixed page size of 12 rows.
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de clientes";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Name;
        }
    }
}
