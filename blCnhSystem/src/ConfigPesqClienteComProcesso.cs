/*
 * Same client search setup as ConfigPesqCliente, with the same control, columns, key, inactivation
 * field and page size. It reads from the name returned by dbClientes.Vw_Clientes_Com_Processos and
 * carries its own title.
 */
namespace blCnhSystem
{
    using BLBase;

    public class ConfigPesqClienteComProcesso: ListaPesquisas.IConfiguracaoPesquisa
    {
        /// <summary>
        /// Read only for the key name and the source name.
        /// </summary>
        public dbCnhSystem.dbClientes db;
        public ConfigPesqClienteComProcesso()
        {
            db = new dbCnhSystem.dbClientes();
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
            // The source comes from Vw_Clientes_Com_Processos rather than GetTableName, which is
            // the only data difference from ConfigPesqCliente.
            return db.Vw_Clientes_Com_Processos();
        }

        public BLBase.busMaster GetObj()
        {
            return new Clientes();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de clientes com processo";
        }

        public TiposCompQuery GetTpRestricao()
        {
            // Name restriction, as in the plain client search.
            return TiposCompQuery.Name;
        }
    }

}
