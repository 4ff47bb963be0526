/*
 * Provides helpers that escape text for SQL literals and ask the database server for values,
 * namely an MD5 hash and the current timestamp.
 */
using System;
using System.Text;
using System.Data;
using Util;

namespace dbBase
{
    public static class dbFunction
    {
        /// <summary>
        /// Null becomes an empty string. Backslashes are doubled and each single quote becomes two,
        /// so a'b becomes a''b, ready to sit inside single quotes.
        /// </summary>
        internal static string EscapaLiteral(string valor)
        {
            if (valor == null)
                return string.Empty;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public static string MD5(string Entry)
        {
            DataTable dt = new DataTable();
            string Query = string.Format("select MD5('{0}')", EscapaLiteral(Entry));
            dt = SingleConnect.ExecuteQueryLivre(Query);
            // A byte-array value is decoded as UTF-8 text, and any other value uses its string
            // form. Rows[0] expects the query to return a row.
            if (dt.Rows[0][0].GetType() == typeof(Byte[]))
            {
                return new UTF8Encoding().GetString((Byte[])dt.Rows[0][0]);
            }
            else
            {
                return dt.Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// Reads the database server's clock, not the local machine's.
        /// </summary>
        public static DateTime GetDataHoraAtual()
        {
            DataTable dt = new DataTable();
            string Query = "select current_timestamp";
            dt = SingleConnect.ExecuteQueryLivre(Query);
            // A byte-array value is decoded as UTF-8 before parsing.
            if (dt.Rows[0][0].GetType() == typeof(Byte[]))
            {
                return Util.Util.ParseDateTime(new UTF8Encoding().GetString((Byte[])dt.Rows[0][0]));
            }
            else
            {
                return Util.Util.ParseDateTime(dt.Rows[0][0]);
            }
        }
    }
}
