/*
 * Keeps pacotes_checklist_tbl, which pairs a pacote with a checklist entry and an obrigatorio
 * flag. Rows can be read by key, by pacote or by checklist. Writes go through dbWrite and
 * dbWriteSinc with the shared rule: a zero key or action 'I' inserts under a new dbUtil.GetUltId
 * key, and anything else updates by id_pacotes_checklist. Deletion is physical, for one row or for
 * all rows of a pacote; dbPacotes.dbDelete uses the latter before it soft-deletes the pacote.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbPacotesCheckList : IDBClass
	{
		private static string _tabela = "pacotes_checklist_tbl";

		public DataTable dbGetByID(int id)
		{
			DataTable dtPacotesCheckList = new DataTable();

			string strSql = string.Format("select * from "+_tabela+" WHERE id_pacotes_checklist={0}",
					id);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetPacotesCheckList()
		{
			DataTable dtPacotesCheckList = new DataTable();

			string strSql = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetPacotesCheckListByIdPacotes(int id_pacotes)
		{
			DataTable dtPacotesCheckList = new DataTable();

			string strSql = "select * from " + _tabela + string.Format(" where id_pacotes={0}",
					id_pacotes);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetPacotesCheckListByIdCheckList(int id_checklist)
		{
			DataTable dtPacotesCheckList = new DataTable();

			string strSql = "select * from " + _tabela + string.Format(" where id_checklist={0}",
					id_checklist);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public void dbDelete(int id_pacotes_checklist)
		{
			string strSQL = string.Format("delete from "+_tabela+" where id_pacotes_checklist = {0}",
				id_pacotes_checklist);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Internal so that dbPacotes.dbDelete can clear a pacote's checklist rows. These rows are
		/// deleted outright, even though the pacote itself is only marked as excluded.
		/// </summary>
		internal static void dbDeleteByIdPacotes(int id_pacotes)
		{
			string strSQL = string.Format("delete from " + _tabela + " where id_pacotes = {0}",
				id_pacotes);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Args[0] through Args[3] must be boxed ints and Args[4] a boxed char. A one-letter string
		/// at Args[4] throws InvalidCastException, because the char cast unboxes without
		/// converting.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			int ID_PACOTES_CHECKLIST = (int)Args[0];
			int ID_PACOTES = (int)Args[1];
			int ID_USUARIOS = (int)Args[2];
			int ID_CHECKLIST = (int)Args[3];
			char OBRIGATORIO = (char)Args[4];
			return dbWriteSinc(ID_PACOTES_CHECKLIST, ID_PACOTES, ID_USUARIOS, ID_CHECKLIST, OBRIGATORIO, 'X');
		}

		/// <summary>
		/// Returns the key written, so a call with ID 0 gives the caller the id just created, while
		/// an update returns its input.
		/// </summary>
		public int dbWriteSinc(int ID_PACOTES_CHECKLIST, int ID_PACOTES, int ID_USUARIOS, int ID_CHECKLIST, char OBRIGATORIO, char Acao)
		{
			StringBuilder strSql;
			if (ID_PACOTES_CHECKLIST == 0 || Acao == 'I')
			{
				ID_PACOTES_CHECKLIST = dbUtil.GetUltId(_tabela, "id_pacotes_checklist");

				strSql = new StringBuilder("INSERT INTO "+_tabela+" (id_pacotes_checklist, id_pacotes, id_usuarios, id_checklist, obrigatorio)");
				strSql.Append("VALUES (@id_pacotes_checklist, @id_pacotes, @id_usuarios, @id_checklist, @obrigatorio)");

			}
			else
			{
				strSql = new StringBuilder("UPDATE "+_tabela+" SET id_pacotes =  @id_pacotes, id_usuarios =  @id_usuarios, id_checklist =  @id_checklist, obrigatorio =  @obrigatorio");
				strSql.Append(" WHERE id_pacotes_checklist = @id_pacotes_checklist");
			}

			// The statement is lowercased as a whole, and the parameter names below are already
			// lowercase, so they still match.
			IMyCommand icmd = dbUtil.GetMyCommand(strSql.ToString().ToLower());

			icmd.ChangeCommandType(CommandType.Text);

			icmd.AddParameter("@id_pacotes_checklist", MyDbTypes.Int, ID_PACOTES_CHECKLIST);
			icmd.AddParameter("@id_pacotes", MyDbTypes.Int, ID_PACOTES);
			icmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			icmd.AddParameter("@id_checklist", MyDbTypes.Int, ID_CHECKLIST);
			icmd.AddParameter("@obrigatorio", MyDbTypes.Char, OBRIGATORIO);
			SingleConnect.ExecuteCMDLivre(icmd.GetCommand(), true);
			
			return ID_PACOTES_CHECKLIST;
		}

		public void dbAtualizaDtSinc(int id_pacotes_checklist)
		{
			string strSql = string.Format("update "+_tabela+" set data_sincronizacao = current_timestamp where id_pacotes_checklist = {0}", id_pacotes_checklist);
			SingleConnect.ExecuteCMDLivre(strSql, true);
		}

		public string GetFieldExclusao()
		{
			return string.Empty;
		}

		public string GetPkName()
		{
			return "id_pacotes_checklist";
		}

		public string GetTableName()
		{
			return _tabela;
		}

		/// <summary>
		/// Deletes through dbDelete(int); dtExclusao has no effect.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			this.dbDelete(id);
		}
	}
}
