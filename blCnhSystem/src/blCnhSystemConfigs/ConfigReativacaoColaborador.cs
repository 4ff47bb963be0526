/*
 * Reactivation settings for collaborators: a new dbColaboradores as data class, the label
 * "Instrutor" and the inactive-records query. The pre- and post-process hooks do nothing.
 */
namespace blCnhSystemConfigs
{
    using blCnhSystem;
    using BLBase;
    using dbBase;
    using dbCnhSystem;

    public class ConfigReativacaoColaborador : BLBase.IConfigReativacao
    {
        public ConfigReativacaoColaborador() { }

        public IDBClass GetDbClass()
        {
            return new dbColaboradores();
        }

        public string GetNomeEntidade()
        {
            return "Instrutor";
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
