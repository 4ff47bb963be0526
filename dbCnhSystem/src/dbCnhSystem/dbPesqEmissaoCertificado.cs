/*
 * Gives read-only access to the vw_pesq_emissao_certificado view, keyed by id_processos. Rows can
 * be fetched by process id alone or by process id plus process type, and every delete or write
 * throws NotImplementedException.
 */
namespace dbCnhSystem
{
    using System.Data;
    using dbBase;

    public class dbPesqEmissaoCertificado : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_processos";
        }
        public string GetTableName()
        {
            return "vw_pesq_emissao_certificado";
        }

        public void dbDelete(int id)
        {
            throw new System.NotImplementedException();
        }

        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            throw new System.NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format(@"select * from vw_pesq_emissao_certificado where id_processos={0}" ,id));
        }

        public static DataTable getByIdTp(int Id, string Tp)
        {
            // The type is quoted with its single quotes doubled and null treated as empty, so both
            // the id and tp_processo must match.
            return SingleConnect.ExecuteQueryLivre(string.Format(@"select * from vw_pesq_emissao_certificado where id_processos={0} and tp_processo='{1}'", Id, (Tp ?? string.Empty).Replace("'", "''")));

        }
        public int dbWrite(object[] Args)
        {
            throw new System.NotImplementedException();
        }
    }
}
