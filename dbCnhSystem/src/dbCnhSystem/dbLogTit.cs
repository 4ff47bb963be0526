/*
 * Presents a title log view through the IDBClass contract, where every write, delete and lookup by
 * id throws, and builds the filter text used to query it. GetMontaQuery returns only a
 * where-clause fragment with no where keyword, so a caller places it after where in its own
 * select. Unlike the process log filter, it is an instance method and needs a dbLogTit object.
 */
using System;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    /// <summary>
    /// Read-only access to the title log view; writes, deletes and lookups by id always throw
    /// NotSupportedException.
    /// </summary>
    public class dbLogTit : IDBClass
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
            return "titulos_log_vw";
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

        /// <summary>
        /// Same fragment rules as the process log filter: it starts with "1=1", and zero ids or
        /// DateTime.MinValue dates are skipped.
        /// </summary>
        public string GetMontaQuery(int idUsuarios, int IdOperador, int IdTitulos, DateTime DtIni, DateTime DtFim)
        {
            // With every id zero and both dates MinValue, the result is just 1=1, which matches
            // every row.
            string sql = " 1=1 ";
            if (idUsuarios != 0)
            {
                sql += string.Format(" and id_usuarios={0} ", idUsuarios);
            }
            if (IdOperador != 0)
            {
                sql += string.Format(" and id_operadores ={0}", IdOperador);
            }

            if (IdTitulos != 0)
            {
                sql += string.Format(" and id_titulos={0}", IdTitulos);
            }
            if (DtIni != DateTime.MinValue)
            {
                // The date is written as yyyy-MM-dd and compared with the date part of
                // data_hora_operacao, so both bounds are whole inclusive days.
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
