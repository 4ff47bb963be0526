/*
 * Supplies the settings a search screen uses to list clients that have a contract. It defines two
 * string grid columns (Nome, CPF), 12 records per page, an equality comparison, data_hora_exclusao
 * as the inactivation field and a title. The key name and the source name come from the dbClientes
 * instance created in the constructor. GetControl and GetObj return a new ClientesControl and a
 * new Clientes on every call.
 */
using dbCnhSystem;
using ListaPesquisas;

namespace blCnhSystem
{
    public class ConfigPesqClienteComContrato : IConfiguracaoPesquisa
    {
        #region campos
        /// <summary>
        /// This is set in the constructor and read by GetNomePk and GetNomeTabela, so replacing it
        /// changes both.
        /// </summary>
        public dbClientes db;
        #endregion

        #region construtores
        public ConfigPesqClienteComContrato()
        {
            db = new dbClientes();
        }
        #endregion

        #region funcoes da interface
        public BLBase.CamposDataGrid[] GetFields()
        {
            BLBase.CamposDataGrid[] campos = new BLBase.CamposDataGrid[2];
            campos[0] = new BLBase.CamposDataGrid("Nome", "nome", "string");
            campos[1] = new BLBase.CamposDataGrid("CPF", "cpf", "string");
            return campos;
        }//fim de getfields
        public BLBase.ControlMaster GetControl()
        {

            return new ClientesControl();
        }//fim de GetControl
        public BLBase.busMaster GetObj()
        {
            return new Clientes();
        }//fim de GetObj
        public int GetRegistroPorPagina()
        {
            return 12; //Numero de registros por pagina
        }//fim de GetRegistroPorPagina
        public BLBase.TiposCompQuery GetTpRestricao()
        {
            return BLBase.TiposCompQuery.CAMPO_IGUAL;
        }
        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }
        public string GetNomePk()
        {
            return db.GetPkName();
        }
        public string GetNomeTabela()
        {
            // The search reads from the clients-with-contract view name rather than a base table,
            // while the key name still comes from GetPkName.
            return db.Vw_Clientes_Com_Contrato();
        }
        public string GetTituloPesquisa()
        {
            return "Pesquisa de clientes com contrato";
        }
        #endregion
    }
}
