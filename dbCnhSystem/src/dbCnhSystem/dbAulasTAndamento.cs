/*
 * Exposes the vw_rel_aulas_teoricas_andamento view to report code through the IDBClass metadata
 * members, with id_salas given as its key column. dbMontaQuery builds the matching condition text
 * from the user and the optional room and discipline filters.
 */
using System;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbAulasTAndamento : IDBClass
    {

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_salas";
        }

        public string GetTableName()
        {
            return "vw_rel_aulas_teoricas_andamento";
        }

        #endregion

        #region IDBClass Members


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
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Returns conditions without WHERE, starting with the user. A zero room or discipline id
        /// leaves that filter out, so (2, 0, 9) gives " id_usuarios=2 and id_disciplinas='9'".
        /// </summary>
        public string dbMontaQuery(int id_usuarios, int id_salas, int id_disciplinas)
        {
            string SqlAdicional;

            SqlAdicional = string.Format(" id_usuarios={0}", id_usuarios);

            if (id_salas != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_salas={0}", id_salas);
            }
            if (id_disciplinas != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_disciplinas='{0}'", id_disciplinas);
            }
            return SqlAdicional;
        }
    }
}
