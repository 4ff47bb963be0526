/*
 * Maintains equipamentos_tbl, whose rows hold a key and a descricao. dbWriteSinc inserts under a
 * key from dbUtil.GetUltId or updates the descricao by key. GetOrderByDesc builds a listing query
 * for any table, with each column cast to text, an optional key cursor and ordering by descricao,
 * and passes it with qtdRegistros to dbUtil.AdaptaQueryTopN before running it.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbEquipamentos : IDBClass
    {
        #region Variaveis
        private static string _tabela = "equipamentos_tbl";
        #endregion

        #region Métodos
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE id_equipamentos={0}", id));

            return dt;
        }

        public static DataTable dbGetRegistros()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dt;
        }

        /// <summary>
        /// id_servicos is compared against id_equipamentos; any exception from the delete is
        /// rethrown to the caller.
        /// </summary>
        public void dbDelete(int id_servicos)
        {
            String strQuery = String.Format(@"delete from " + _tabela + " where id_equipamentos = {0}", id_servicos);
            try
            {
                SingleConnect.ExecuteCMDLivre(strQuery, true);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Args[0] is the key and Args[1] the descricao; the 'X' Acao leads to an update unless the
        /// key is zero.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int _ID = (int)Args[0];
            string _DESCRICAO = (string)Args[1];

            return dbWriteSinc(_ID, _DESCRICAO, 'X');
        }

        public int dbWriteSinc(int ID, string DESCRICAO, char Acao)
        {
            StringBuilder strQuery;

            if (ID == 0 || Acao == 'I')
            {
                ID = dbUtil.GetUltId(_tabela, "id_equipamentos");
                strQuery = new StringBuilder("INSERT INTO " + _tabela + " (id_equipamentos, descricao) VALUES (@id, @descricao)");
            }
            else
            {
                strQuery = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao  WHERE id_equipamentos = @id");
            }

            IMyCommand command = dbUtil.GetMyCommand(strQuery.ToString().ToLower());

            command.ChangeCommandType(System.Data.CommandType.Text);
            command.AddParameter("@id", MyDbTypes.Lint, ID);
            command.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);

            SingleConnect.ExecuteCMDLivre(command.GetCommand(), true);

            return ID;
        }

        public void dbAtualizaDtSinc(int id_servicos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_equipamentos = {0}", id_servicos), true);
        }

        private static string EscapaTexto(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Builds cast(col as char(200)) as col for each name in Fields, lowercased and
        /// comma-separated, and keeps rows whose FieldPK is greater than id as a quoted literal,
        /// ordered by descricao. Example: Fields {"ID","Descricao"} with id "5" gives select
        /// cast(id as char(200)) as id,cast(descricao as char(200)) as descricao from {0} WHERE 1=1
        /// AND FieldPK &gt; '5' order by descricao asc. An empty id drops the cursor, and Table
        /// must have a descricao column.
        /// </summary>
        public static DataTable GetOrderByDesc(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            DataTable dt = new DataTable();

            string[] Aux = Fields;
            string strQuery = "select ";
            int i = 0;
            foreach (string s in Aux)
            {
                if (i != 0)
                {
                    strQuery += ",";
                }
                strQuery += "cast(" + s.ToLower() + " as char(200)) as " + s.ToLower();
                i++;
            }
            // {0} stays a placeholder through AdaptaQueryTopN and only later becomes the
            // lowercased Table. A brace inside id makes that later Format call throw
            // FormatException.
            strQuery += " from {0}";
            // WHERE 1=1 lets the optional AND clause be appended with no check for an earlier
            // condition.
            strQuery += " WHERE 1=1 ";
            if (id != "")
            {
                strQuery += " AND " + FieldPK + " > '" + EscapaTexto(id) + "'";
            }
            strQuery += " order by descricao asc";
            strQuery = dbUtil.AdaptaQueryTopN(strQuery, qtdRegistros);
            strQuery = String.Format(strQuery, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(strQuery);

            return dt;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        public string GetPkName()
        {
            return "id_equipamentos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// Returns an empty exclusion field name; the two-argument dbDelete deletes the row
        /// outright.
        /// </summary>
        public string GetFieldExclusao()
        {
            return String.Empty;
        }

        #endregion
    }
}
