/*
 * Navigates a table's rows by primary key (first, last, next and previous), ordering each query by
 * the key and passing it to dbUtil.AdaptaQueryTopN with 1 before SingleConnect runs it. Overloads
 * taking Field_EXCLUIDO skip rows where that column is not null. Every method adds the caller's
 * QueryAdicional as an extra SQL condition, which the MontaQueryAdicional helpers build, and
 * lowercases the whole query before running it.
 */
using System;
using System.Data;
using System.Data.Common;

namespace dbBase
{
    public class dbBaseClass
    {
     
        /// <summary>
        /// Picks the smallest non-deleted key above id_atual. When none exists, the not exists
        /// branch matches the row with the largest non-deleted key, so at the end the last row
        /// comes back instead of nothing. Example: with keys 1, 3, 5, id_atual 3 gives 5, and
        /// id_atual 5 also gives 5. The max ignores QueryAdicional, so if that filter excludes the
        /// max row the result is empty.
        /// </summary>
        public DataTable GetNext(string Tabela, string Field_PK, string Field_EXCLUIDO, int id_atual, string QueryAdicional)
        {
            DataTable dt = new DataTable();
             string Query = "select * from {0} where (({1} > {2}) or not exists (select 'a' from "+
                            " {0} where {1} > {2} and {3} is null) ";
            Query += "and {0}.{1} = (select max({1}) from {0} where {3} is null)) and {3} is null and ";
            // QueryAdicional follows an and, so it must be a complete condition.
            // MontaQueryAdicionalDefault's 1=1 means no filter.
            Query += QueryAdicional + " ";
            Query += "order by {1} asc";
            // The placeholders are {0} table, {1} key column, {2} current id and {3} deletion
            // column, and the values are inserted as given.
            Query = string.Format(Query, Tabela, Field_PK, id_atual, Field_EXCLUIDO);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            // The whole text is lowercased, including any string literals in QueryAdicional, so
            // comparisons with mixed-case values use the lowered text.
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        /// <summary>
        /// Same as above without the deletion filter: the next key above id_atual, or the table's
        /// maximum key when none is larger.
        /// </summary>
        public DataTable GetNext(string Tabela, string Field_PK, int id_atual, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = "select * from {0} where (({1} > {2}) or not exists (select 'a' from "+
                            " {0} where {1} > {2}) ";
            Query += "and {0}.{1} = (select max({1}) from {0})) and ";
            Query += QueryAdicional + " ";
            Query += "order by {1} asc";
            Query = string.Format(Query, Tabela, Field_PK, id_atual);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }


        /// <summary>
        /// Mirrors GetNext: picks the largest non-deleted key below id_atual, or the smallest
        /// non-deleted key when none is lower. With keys 1, 3, 5, id_atual 3 gives 1 and id_atual 1
        /// also gives 1.
        /// </summary>
        public DataTable GetPrevious(string Tabela, string Field_PK,string Field_EXCLUIDO, int id_atual, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = "select * from {0} where (({1} < {2}) or not exists (select 'a' from "+
                            " {0} where {1} < {2} and {3} is null) ";
            Query += "and {0}.{1} = (select min({1}) from {0} where {3} is null)) and {3} is null and ";
            Query += QueryAdicional + " ";
            Query += "order by {1} desc";
            Query = string.Format(Query, Tabela, Field_PK, id_atual, Field_EXCLUIDO);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }


        /// <summary>
        /// Same as above without the deletion filter, falling back to the table's minimum key.
        /// </summary>
        public DataTable GetPrevious(string Tabela, string Field_PK, int id_atual, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = "select * from {0} where (({1} < {2}) or not exists (select 'a' from "+
                            " {0} where {1} < {2}) ";
            Query += "and {0}.{1} = (select min({1}) from {0})) and ";
            Query += QueryAdicional + " ";
            Query += "order by {1} desc";
            Query = string.Format(Query, Tabela, Field_PK, id_atual);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        /// <summary>
        /// Returns the lowest key among non-deleted rows that match QueryAdicional. Here the
        /// deletion column is placeholder {2}.
        /// </summary>
        public DataTable GetFirst(string Tabela, string Field_PK,string Field_EXCLUIDO, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = string.Format("select * from {0} where {2} is null and "+QueryAdicional+" order by {1} asc", Tabela, Field_PK, Field_EXCLUIDO);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        public DataTable GetFirst(string Tabela, string Field_PK, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = string.Format("select * from {0} where " + QueryAdicional + " order by {1} asc", Tabela, Field_PK);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        /// <summary>
        /// Returns the highest key among non-deleted rows that match QueryAdicional, using
        /// descending order.
        /// </summary>
        public DataTable GetLast(string Tabela, string Field_PK, string Field_EXCLUIDO, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = string.Format("select * from {0} where {2} is null and " + QueryAdicional + " order by {1} desc", Tabela, Field_PK, Field_EXCLUIDO);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        public DataTable GetLast(string Tabela, string Field_PK, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string Query = string.Format("select * from {0} where " + QueryAdicional + " order by {1} desc", Tabela, Field_PK);
            Query = dbUtil.AdaptaQueryTopN(Query, 1);
            dt = SingleConnect.ExecuteQueryLivre(Query.ToLower());
            return dt;
        }

        /// <summary>
        /// An always-true condition for callers with no extra filter, since every navigation query
        /// needs something after its and.
        /// </summary>
        public static string MontaQueryAdicionalDefault()
        {
            return "1=1";
        }

        public static string MontaQueryAdicionalUsuario(int id_usuario)
        {
            return string.Format("id_usuarios ={0}",id_usuario);
        }

        public static string MontaQueryAdicionalPrograma(int id_programa)
        {
            return string.Format("id_sistemas ={0}",id_programa);
        }

        /// <summary>
        /// Combines the program and user filters with and.
        /// </summary>
        public static string MontaQueryAdicionalUsuarioProgrma(int id_programa,int id_usuario)
        {
            return string.Format("id_sistemas ={0} and id_usuarios ={1}",id_programa,id_usuario);
        }

    }
}
