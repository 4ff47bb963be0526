/*
 * Stores dated values for pacote items in pacotes_itens_valores_tbl, one row per value with its
 * pacote, item link, user and data_base. Every insert sets data_base to the current date.
 * dbGetPacotesItensValoresByIdPacotes picks, per item and user, the rows at the latest data_base
 * that is not after now. Older values therefore stay as history while the newest one in effect is
 * read. Writes, deletes and sync stamps follow the same pattern as the other table classes.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbPacotesItensValores : IDBClass
	{
		private static string _tabela = "pacotes_itens_valores_tbl";

		public DataTable dbGetByID(int id)
		{
			DataTable dtPacotesItensValores = new DataTable();

			string strSql = string.Format("select * from "+_tabela+" WHERE id_pacotes_itens_valores={0}",
					id);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetPacotesItensValores()
		{
			DataTable dtPacotesItensValores = new DataTable();

			string strSql = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

        public static DataTable dbGetPacotesItensValoresByPacotesItens(int id_pacotes_itens)
        {
            DataTable dtPacotesItensValores = new DataTable();

            string strSql = "select * from " + _tabela + string.Format(" where id_pacotes_itens = {0}",id_pacotes_itens);

            return SingleConnect.ExecuteQueryLivre(strSql);
        }

        /// <summary>
        /// Internal bulk delete of every value row tied to one pacote item link.
        /// </summary>
        internal static void dbDeleteByIdPacotesItens(int id_pacotes_itens)
        {
            string strSQL = "delete from " + _tabela + string.Format(" where id_pacotes_itens = {0}",
				id_pacotes_itens);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
        }

		public static DataTable dbGetPacotesItensValoresByIdPacotes(int id_pacotes)
		{
			DataTable dtPacotesItensValores = new DataTable();

            // The subquery finds the greatest data_base among values of the same pacote, the same
            // item (id_itens, reached through pacotes_itens_tbl) and the same user, ignoring dates
            // after now. The outer query keeps rows at exactly that data_base. With value rows
            // based yesterday, today and tomorrow for one item and user, only today's row is
            // returned. Two rows inserted on the same day share data_base, and both come back.
            // Rows are ordered by the item link's registration time, newest first.
            string strSql = "SELECT \r\n\t                                        pctvals.*  \r\n                                        FROM pacotes_itens_valores_tbl pctvals\r\n\t                                        INNER JOIN pacotes_itens_tbl pctit ON pctit.id_pacotes_itens=pctvals.id_pacotes_itens\t\r\n\t                                            WHERE pctvals.id_pacotes={0} " +
                "\r\n\t\t                                              AND data_base = (SELECT " +
                                "\r\n\t\t\t\t\t\t                                                    MAX(pctvalin.data_base)" +
                                "\r\n\t\t\t\t\t                                                    FROM pacotes_itens_valores_tbl pctvalin " +
                                "\r\n\t\t\t\t\t\t                                                    INNER JOIN pacotes_itens_tbl pctitin ON pctitin.id_pacotes_itens=pctvalin.id_pacotes_itens\t" +
                                "\r\n\t\t\t\t\t\t\t                                                     WHERE   pctvals.id_pacotes=pctvalin.id_pacotes " +
                                "\r\n\t\t\t\t\t\t\t                                                     AND pctitin.id_itens=pctit.id_itens" +
                                "\r\n\t\t\t\t\t\t\t                                                     AND pctvalin.id_usuarios=pctvals.id_usuarios" +
                                "\r\n\t\t\t\t\t\t\t                                                     AND pctvalin.data_base<=CURRENT_TIMESTAMP ) ORDER BY pctit.`data_hora_cadastro` DESC";

            // Format runs on the finished text, so {0} is its only placeholder, and the text must
            // hold no other braces.
            strSql = string.Format(strSql, id_pacotes);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public void dbDelete(int id_pacotes_itens_valores)
		{
			string strSQL = string.Format("delete from "+_tabela+" where id_pacotes_itens_valores = {0}",
				id_pacotes_itens_valores);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Args must hold boxed ints at 0 to 3, DateTime values at 4 and 6, and a double at 5.
		/// Args[4] and Args[6] are unpacked, but dbWriteSinc does not bind them.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			int ID_PACOTES_ITENS_VALORES = (int)Args[0];
			int ID_PACOTES_ITENS = (int)Args[1];
			int ID_PACOTES = (int)Args[2];
			int ID_USUARIOS = (int)Args[3];
			DateTime DATA_BASE = (DateTime)Args[4];
			double VALOR = (double)Args[5];
			DateTime DATA_HORA_CADASTRO = (DateTime)Args[6];
			return dbWriteSinc(ID_PACOTES_ITENS_VALORES, ID_PACOTES_ITENS, ID_PACOTES, ID_USUARIOS, DATA_BASE, VALOR, DATA_HORA_CADASTRO, 'X');
		}

		/// <summary>
		/// On insert, the database supplies data_base as current_date and data_hora_cadastro as
		/// current_timestamp, so DATA_BASE and DATA_HORA_CADASTRO have no effect. An update changes
		/// only the links, the user and valor, and keeps the original data_base. Returns the key
		/// written: the new GetUltId value, or the ID given.
		/// </summary>
		public int dbWriteSinc(int ID_PACOTES_ITENS_VALORES, int ID_PACOTES_ITENS, int ID_PACOTES, int ID_USUARIOS, DateTime DATA_BASE, double VALOR, DateTime DATA_HORA_CADASTRO, char Acao)
		{
			StringBuilder strSql;
			if (ID_PACOTES_ITENS_VALORES == 0 || Acao == 'I')
			{
				ID_PACOTES_ITENS_VALORES = dbUtil.GetUltId(_tabela, "id_pacotes_itens_valores");

				strSql = new StringBuilder("INSERT INTO "+_tabela+" (id_pacotes_itens_valores, id_pacotes_itens, id_pacotes, id_usuarios, data_base, valor, data_hora_cadastro)");
				strSql.Append("VALUES (@id_pacotes_itens_valores, @id_pacotes_itens, @id_pacotes, @id_usuarios, current_date, @valor, current_timestamp)");

			}
			else
			{
				strSql = new StringBuilder("UPDATE "+_tabela+" SET id_pacotes_itens =  @id_pacotes_itens, id_pacotes =  @id_pacotes, id_usuarios =  @id_usuarios,  valor =  @valor");
				strSql.Append(" WHERE id_pacotes_itens_valores = @id_pacotes_itens_valores");
			}

			// Lowercasing the whole statement leaves the lowercase parameter names below still
			// matching.
			IMyCommand icmd = dbUtil.GetMyCommand(strSql.ToString().ToLower());

			icmd.ChangeCommandType(CommandType.Text);

			icmd.AddParameter("@id_pacotes_itens_valores", MyDbTypes.Int, ID_PACOTES_ITENS_VALORES);
			icmd.AddParameter("@id_pacotes_itens", MyDbTypes.Int, ID_PACOTES_ITENS);
			icmd.AddParameter("@id_pacotes", MyDbTypes.Int, ID_PACOTES);
			icmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			icmd.AddParameter("@valor", MyDbTypes.Double, VALOR);
			SingleConnect.ExecuteCMDLivre(icmd.GetCommand(), true);
			
			return ID_PACOTES_ITENS_VALORES;
		}

		public void dbAtualizaDtSinc(int id_pacotes_itens_valores)
		{
			string strSql = string.Format("update "+_tabela+" set data_sincronizacao = current_timestamp where id_pacotes_itens_valores = {0}", id_pacotes_itens_valores);
			SingleConnect.ExecuteCMDLivre(strSql, true);
		}

		public string GetFieldExclusao()
		{
			return string.Empty;
		}

		public string GetPkName()
		{
			return "id_pacotes_itens_valores";
		}

		public string GetTableName()
		{
			return _tabela;
		}

		/// <summary>
		/// Removes the row through dbDelete(int); dtExclusao is not used.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			this.dbDelete(id);
		}


    }
}
