/*
 * Exposes the processos_log_vw view through IDBClass for reading only. The key and table-name
 * getters return values, while delete, get-by-id and write throw NotSupportedException.
 * GetMQueryLogProcesso builds a WHERE-clause fragment that filters the log by user, operator,
 * process and date range.
 */
using System;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbLogProc : IDBClass
    {
        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id";
        }

        public string GetTableName()
        {
            return "processos_log_vw";
        }

        public void dbDelete(int id)
        {
            throw new NotSupportedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotSupportedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotSupportedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Get

        public static string GetMQueryLogProcesso(int idUsuarios, int IdOperador, int IdProcessos, DateTime DtIni, DateTime DtFim)
        {
            // Starting from 1=1 lets each filter be appended with a leading "and", and with no
            // filters the condition matches every row.
            string sql = " 1=1 ";
            // A zero id or DateTime.MinValue turns off that filter.
            if (idUsuarios != 0)
            {
                sql += string.Format(" and id_usuarios={0} ", idUsuarios);
            }
            if (IdOperador != 0)
            {
                sql += string.Format(" and id_operadores ={0}", IdOperador);
            }

            if (IdProcessos !=0)
            {
                sql += string.Format(" and id_processos={0}", IdProcessos);
            }
            if (DtIni!=DateTime.MinValue)
            {
                // Only the date part is compared, so both bounds cover whole days. For example, a
                // DtFim at 15:30 still includes the rest of that day.
                sql += string.Format(" and date(data_hora_operacao)>='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFim != DateTime.MinValue)
            {
                sql += string.Format(" and date(data_hora_operacao)<='{0}'", DtFim.ToString("yyyy-MM-dd"));
            }

            return sql;
        }
        #endregion
    }
}
