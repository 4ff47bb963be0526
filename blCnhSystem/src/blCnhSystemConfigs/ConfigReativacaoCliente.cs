/*
 * Reactivation settings for clients: a new dbClientes as data class, the label "Aluno" and the
 * inactive-records query. The pre- and post-process hooks do nothing.
 */
namespace blCnhSystemConfigs
{
    using blCnhSystem;
    using BLBase;
    using dbBase;
    using dbCnhSystem;

    public class ConfigReativacaoCliente : BLBase.IConfigReativacao
    {
        public ConfigReativacaoCliente() { }

        public IDBClass GetDbClass()
        {
            return new dbClientes();
        }

        public string GetNomeEntidade()
        {
            return "Aluno";
        }

        public TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.QueryInativos;
        }

        public void PosProcesso()
        {
        }

        public void PreProcesso()
        {
        }
    }
}
