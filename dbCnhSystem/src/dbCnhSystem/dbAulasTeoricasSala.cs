/*
 * Describes the report view of theory classes per room through the IDBClass contract and builds
 * filter text for it. dbMontaQuery returns a condition fragment without the WHERE keyword, for
 * callers to append to their own query. The user condition always comes first, so each optional
 * clause can begin with 'and'.
 */
using System;
using dbBase;
using System.Data;
using BLBase;

namespace dbCnhSystem
{
    public class dbAulasTeoricasSala : IDBClass
    {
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
            return "vw_rel_aulas_teoricas_sala";
        }

        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A zero id or DateTime.MinValue means no filter on that column. For example, (1, 5, 0, 7,
        /// MinValue, MinValue) gives " id_usuarios=5 and id_disciplinas=7".
        /// </summary>
        public string dbMontaQuery(int id_programa, int id_usuarios, int id_sala, int id_disciplina, DateTime DtIni, DateTime DtFin)
        {
            String strSql = String.Format(" id_usuarios={0}", id_usuarios);
            if (id_sala != 0)
            {
                strSql += String.Format(" and id_salas={0}", id_sala);
            }
            if (id_disciplina != 0)
            {
                strSql += String.Format(" and id_disciplinas={0}", id_disciplina);
            }
            // Dates are compared as yyyy-MM-dd text; DtFin 2024-03-10 becomes < '2024-03-11' so
            // the whole end day is kept.
            if (DtIni != DateTime.MinValue)
            {
                strSql += String.Format(" and data_hora_abertura>='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(" and data_hora_abertura<'{0}'", DtFin.Date.AddDays(1).ToString("yyyy-MM-dd"));
            }
            return strSql;
        }
    }
}
