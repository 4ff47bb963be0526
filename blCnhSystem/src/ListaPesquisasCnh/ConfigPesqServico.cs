/*
 * Configures the generic search screen for services: one string column "Descrição" bound to
 * descricao, 12 rows per page, the default query restriction and no inactivation field. Table and
 * key names come from the dbServicos instance created in the constructor. GetControl and GetObj
 * return new objects on each call.
 */
using ListaPesquisas;
using blCnhSystem;

namespace ListaPesquisasCnh
{
    using BLBase;
    using dbCnhSystem;

    public class ConfigPesqServico : IConfiguracaoPesquisa
    {
        public dbServicos db;

        public ConfigPesqServico()
        {
            this.db = new dbServicos();
        }

        public ControlMaster GetControl()
        {
            return new ServicosControl();
        }

        public string GetFieldInativacao()
        {
            return string.Empty;
        }

        public CamposDataGrid[] GetFields()
        {
            CamposDataGrid[] campos = { new CamposDataGrid("Descrição", "descricao", "string") };
            return campos;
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
            return new Servicos(); //busMaster
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de serviços";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.QueryDefault;
        }
    }
}
