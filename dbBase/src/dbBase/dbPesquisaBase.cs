/*
 * Builds SQL text for generic list, lookup, paging, counting and totals screens by joining table,
 * column, filter and ordering pieces, then runs each statement through
 * SingleConnect.ExecuteQueryLivre and returns the resulting DataTable. Most methods come in pairs:
 * one takes only an extra condition, and the other also takes an exclusion column so that rows
 * with a non-null value there are left out. The Top variants page forward from the last primary
 * key seen and let dbUtil.AdaptaQueryTopN cap the row count. The Pagina variants use a limit
 * offset,count clause and pair with GetQtdPagina and GetQtdRegistros for page totals. No method
 * keeps state; each call builds and runs one statement.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using FirebirdSql.Data.FirebirdClient;

namespace dbBase
{
    public class dbPesquisaBase
    {
        /// <summary>
        /// Returns every column in Fields cast to char(200) text and aliased to its lowercased
        /// name, for the rows of Table that match QueryAdicional. Example: Table "Cliente", Fields
        /// {"Nome","Id"} and QueryAdicional "ativo = 1" give select cast(nome as char(200)) as
        /// nome,cast(id as char(200)) as id from cliente where ativo = 1.
        /// </summary>
        public static DataTable ListaBuscaDt(string Table, string[] Fields, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string query;
            int i;

            query = "select ";

            i = 0;
            foreach (string Field in Fields)
            {
                // The counter only decides whether a comma goes before the column, so the first
                // column gets none.
                if (i != 0)
                {
                    query += ",";
                }

                query = query + "cast(" + Field.ToLower() + " as char(200)) as " + Field.ToLower();
                i++;
            }

            query = query + " from {0}";
            // The table is formatted in before QueryAdicional is appended, so braces inside the
            // extra condition are not read as format items here.
            query = string.Format(query, Table.ToLower());

            // The whole condition is lowercased, quoted values included, and it may not be empty
            // because the where keyword is always written before it.
            query = query + " where " + QueryAdicional.ToLower();

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Same as the first overload, except that rows whose CampoExclusao is not null are hidden
        /// unless IncluiInativos is 'S'.
        /// </summary>
        public static DataTable ListaBuscaDt(string Table, string[] Fields, string CampoExclusao, char IncluiInativos, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string query;
            int i;

            query = "select ";

            i = 0;
            foreach (string Field in Fields)
            {
                if (i != 0)
                {
                    query += ",";
                }

                query = query + "cast(" + Field.ToLower() + " as char(200)) as " + Field.ToLower();
                i++;
            }

            // '{1}' becomes the IncluiInativos character. With 'S' the test reads 'S' = 'S' and
            // every row passes; with 'N' it reads 'N' = 'S', which is false, so only rows whose
            // exclusion column is null remain.
            query = query + " from {0} where (" + CampoExclusao.ToLower() + " is null or '{1}' = 'S')";
            query = string.Format(query, Table.ToLower(), IncluiInativos);

            query = query + " and " + QueryAdicional.ToLower();

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Reads up to qtdRegistros rows ordered by FieldPK ascending, starting after the key id,
        /// so passing the largest key of the previous batch fetches the next batch; id 0 starts
        /// from the first row.
        /// </summary>
        public static DataTable ListaBuscaDtTop(string Table, string FieldPK, string[] Fields, int qtdRegistros, int id, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string query;
            int i;

            query = "select ";
            i = 0;
            foreach (string Field in Fields)
            {
                if (i != 0)
                {
                    query += ",";
                }

                query = query + "cast(" + Field.ToLower() + " as char(200)) as " + Field.ToLower();
                i++;
            }

            query = query + " from {0}";

            // Example: FieldPK id_cliente and id 150 give where id_cliente > 150 and …; FieldPK is
            // used as given and is not lowercased.
            if (id != 0)
                query = query + " where " + FieldPK + " > " + id.ToString() + " and " + QueryAdicional.ToLower();
            else
                query = query + " where " + QueryAdicional.ToLower();

            // The {0} placeholder stays in the text through AdaptaQueryTopN and is filled only
            // afterwards, so the from clause and the order by qualifier both get the lowercased
            // table name.
            query = query + " order by {0}." + FieldPK + " asc";
            query = dbUtil.AdaptaQueryTopN(query, qtdRegistros);

            // Formatting runs over the assembled text, so QueryAdicional and FieldPK must not
            // contain literal braces, which string.Format would read as format items.
            query = string.Format(query, Table.ToLower());

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }


        /// <summary>
        /// Combines the forward key paging of the previous overload with the IncluiInativos
        /// exclusion test.
        /// </summary>
        public static DataTable ListaBuscaDtTop(string Table, string FieldPK, string[] Fields, string CampoExclusao, char IncluiInativos, int qtdRegistros, int id, string QueryAdicional)
        {
            DataTable dt = new DataTable();
            string query;
            int i;

            query = "select ";
            i = 0;
            foreach (string Field in Fields)
            {
                if (i != 0)
                {
                    query += ",";
                }

                query = query + "cast(" + Field.ToLower() + " as char(200)) as " + Field.ToLower();
                i++;
            }

            query = query + " from {0} where (" + CampoExclusao.ToLower() + " is null or '{1}' = 'S')";

            // The key filter is skipped when id is 0, while the extra condition is always
            // appended.
            if (id != 0)
                query = query + " and " + FieldPK + " > " + id.ToString();
            query = query + " and " + QueryAdicional.ToLower();

            query = query + " order by {0}." + FieldPK + " asc";
            query = dbUtil.AdaptaQueryTopN(query, qtdRegistros);

            // {0} receives the lowercased table name and {1} the IncluiInativos character, after
            // AdaptaQueryTopN has shaped the query.
            query = string.Format(query, Table.ToLower(), IncluiInativos);

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }


        /// <summary>
        /// Returns one page of Fields from Table sorted by FieldOrdenacao, optionally with the key
        /// column first; Pagina counts from 1 and qtdRegistros is the page size.
        /// </summary>
        public static DataTable ListaBuscaDtPagina(string Table, string FieldOrdenacao, string FieldPk, string[] Fields, int qtdRegistros, int Pagina, string QueryAdicional, string Filtro, bool IncluiID, bool Descending)
        {
            DataTable dt = new DataTable();
            string query = "";

            bool BuscaRegulamentado = false;
            for (int i = 0; i < Fields.Count(); i++)
            {
                // A request for regulamentado_grid is replaced by the placeholder column 'regz',
                // and a computed regulamentado_grid column is appended later. The replacement
                // writes into the caller's array, so a reused array already holds 'regz' on the
                // next call, which is why that value is matched too.
                if (Fields[i].ToString() == "regulamentado_grid" || Fields[i] == "'regz'")
                {
                    BuscaRegulamentado = true;
                    Fields[i] = "'regz'";
                }
            }

            string campos = string.Join(",", Fields);

            //incluir coluna do id
            if (!Fields.Contains(FieldPk))
            {
                if (IncluiID)
                    campos = FieldPk + "," + campos;
            }

            query = "SELECT " + campos;
            if (BuscaRegulamentado)
                query += " , case regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_grid ";

            // The table name is used as given here, while the ListaBuscaDt methods lowercase it.
            query = query + "  FROM " + Table;

            query = query + " where " + QueryAdicional.ToLower();

            // An empty Filtro adds nothing; a non-empty one is joined with and, as given and
            // without lowercasing.
            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }

            // An empty FieldOrdenacao adds no order by, so the order of rows across pages is left
            // to the server.
            if (FieldOrdenacao != "")
                query = query + " order by " + FieldOrdenacao + (Descending ? " desc" : " asc");

            // The offset is qtdRegistros × (Pagina − 1): page size 20 and Pagina 3 give limit
            // 40,20, that is, rows 41 to 60.
            query = query + " limit " + (qtdRegistros * (Pagina - 1)).ToString() + "," + qtdRegistros.ToString();

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Framework
        /// LOGO - Setor - Empresa
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetLogoSetEmp(int id_usuarios,int id_sistemas)
        {
            // Selects imagem and nome from usuarios_vw for the given id_usuarios.
            string sSQL =string.Format( "select imagem,nome from usuarios_vw where id_usuarios={0}",id_usuarios,id_sistemas);
            return SingleConnect.ExecuteQueryLivre(sSQL);
        }

        /// <summary>
        /// Same as the other ListaBuscaDtPagina, but only rows whose FieldExclusao is null are
        /// returned, with no switch to include the others.
        /// </summary>
        public static DataTable ListaBuscaDtPagina(string Table, string FieldOrdenacao, string FieldPk, string[] Fields, int qtdRegistros, int Pagina, string QueryAdicional, string FieldExclusao, string Filtro, bool IncluiID, bool Descending)
        {
            DataTable dt = new DataTable();
            string query = "";

            bool BuscaRegulamentado = false;
            for (int i = 0; i < Fields.Count(); i++)
            {
                if (Fields[i].ToString() == "regulamentado_grid" || Fields[i] == "'regz'")
                {
                    BuscaRegulamentado = true;
                    Fields[i] = "'regz'";
                }
            }

            string campos = string.Join(",", Fields);

            //incluir coluna do id
            if (!Fields.Contains(FieldPk))
            {
                if (IncluiID)
                    campos = FieldPk + "," + campos;
            }

            query = "SELECT " + campos;
            if (BuscaRegulamentado)
                query += " , case regulamentado when 'S' then 'Sim' else 'Não' end as regulamentado_grid ";

            query = query + "  FROM " + Table;

            query = query + " WHERE " + FieldExclusao + " is null ";
            query = query + " and " + QueryAdicional.ToLower();

            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }

            if (FieldOrdenacao != "")
                query = query + " order by " + FieldOrdenacao + (Descending ? " desc" : " asc");

            query = query + " limit " + (qtdRegistros * (Pagina - 1)).ToString() + "," + qtdRegistros.ToString();

            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Here Pagina is the page size: the matching row count is divided by it and rounded up.
        /// Example: 45 rows with Pagina 20 give CEILING(45/20) = 3 when the division yields 2.25.
        /// </summary>
        public static DataTable GetQtdPagina(string Table, int Pagina, string QueryAdicional, string Filtro)
        {
            DataTable dt = new DataTable();
            string query;

            query = "select CEILING(count(*)/" + Pagina.ToString() + ") Paginas from " + Table + " where  " + QueryAdicional.ToLower();

            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }
            // Format runs over the whole text, so a {0} inside Table, QueryAdicional or Filtro
            // becomes the lowercased table name, and any other brace makes Format throw.
            query = string.Format(query, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Same page count, restricted to rows whose FieldExclusao is null.
        /// </summary>
        public static DataTable GetQtdPagina(string Table, int Pagina, string QueryAdicional, string FieldExclusao, string Filtro)
        {
            DataTable dt = new DataTable();
            string query;

            query = "select CEILING(count(*)/" + Pagina.ToString() + ") Paginas from " + Table + " where  " + QueryAdicional.ToLower() + " and " + FieldExclusao + " is null";

            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }

            query = string.Format(query, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Returns the number of matching rows in a single column named Registros.
        /// </summary>
        public static DataTable GetQtdRegistros(string Table, int Pagina, string QueryAdicional, string Filtro)
        {
            DataTable dt = new DataTable();
            string query;

            query = "select count(*) Registros from " + Table + " where  " + QueryAdicional.ToLower();

            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }
            query = string.Format(query, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }

        /// <summary>
        /// Same count, restricted to rows whose FieldExclusao is null.
        /// </summary>
        public static DataTable GetQtdRegistros(string Table, int Pagina, string QueryAdicional, string FieldExclusao, string Filtro)
        {
            DataTable dt = new DataTable();
            string query;

            query = "select count(*) Registros from " + Table + " where  " + QueryAdicional.ToLower() + " and " + FieldExclusao + " is null";

            if (Filtro != string.Empty)
            {
                query += string.Format(" and {0}", Filtro);
            }

            query = string.Format(query, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(query);

            return dt;
        }
        /// <summary>
        /// Builds one aggregate per field: Operacoes[i] is applied to Fields[i], and the result is
        /// aliased back to the field name. Example: Fields {valor,id} and Operacoes {sum,count}
        /// give select sum(valor)valor,count(id)id from Table. Operacoes needs at least as many
        /// entries as Fields, or the loop throws IndexOutOfRangeException.
        /// </summary>
        public static DataTable dbGetTotalizadoresRelatorio(string Table, string[] Fields, string[] Operacoes, string Filtro)
        {
            DataTable dtPesquisa = new DataTable();

            string Select = string.Empty;
            for (int i = 0; i < Fields.Length; i++)
            {
                Select += Operacoes[i] + "(" + Fields[i] + ")" + Fields[i];
                if (i < Fields.Length - 1)
                    Select += ",";
            }
            string query = "select " + Select + " from " + Table;

            // An empty Filtro produces no where clause, and the trailing space it leaves is
            // harmless.
            if (Filtro != string.Empty)
                Filtro = "where " + Filtro;

            query = query + " " + Filtro;

            return SingleConnect.ExecuteQueryLivre(query);
        }

    }
}
