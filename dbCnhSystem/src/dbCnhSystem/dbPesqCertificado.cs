/*
 * Looks up rows of the vw_pesq_certificado view by process id, alone or together with a process
 * type, and reports id_processos and that view to callers of the dbBase.IDBClass contract.
 */
using System;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbPesqCertificado : dbBase.IDBClass
    {
        #region Implementação IPKName, IFieldExclusao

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
            return "vw_pesq_certificado";
        }

        #endregion

        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from vw_pesq_certificado where id_processos={0}", id));
        }

        /// <summary>
        /// Tp goes in as a quoted SQL string after dbSqlTexto.Escapa doubles its quotes and
        /// backslashes, so a type such as it's becomes 'it''s'; Id goes in as a bare number.
        /// </summary>
        public static DataTable getByIdTp(int Id, string Tp)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from vw_pesq_certificado where id_processos={0} and tp_processo='{1}'", Id, dbSqlTexto.Escapa(Tp)));
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }
    }

}
