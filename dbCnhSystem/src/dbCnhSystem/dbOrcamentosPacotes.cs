/*
 * Maintains orcamentos_pacotes_tbl, whose rows tie a pacote to an orcamento together with user and
 * client ids. Reads format the id into a select and return SingleConnect's DataTable. dbWrite
 * unpacks five positional args into dbWriteSinc. That method inserts under a new dbUtil.GetUltId
 * key when the key is zero or the action is 'I', and otherwise updates by id_orcamentos_pacotes.
 * Deletes remove rows physically.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbOrcamentosPacotes : IDBClass
	{
		private static string _tabela = "orcamentos_pacotes_tbl";

		public DataTable dbGetByID(int id)
		{
			DataTable dtOrcamentosPacotes = new DataTable();

			string strSql = string.Format("select * from "+_tabela+" WHERE id_orcamentos_pacotes={0}",
					id);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetOrcamentosPacotes()
		{
			DataTable dtOrcamentosPacotes = new DataTable();

			string strSql = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetOrcamentosPacotesByIdPacotes(int id_pacotes)
		{
            DataTable dtOrcamentosPacotes = new DataTable();

			string strSql = "select * from " + _tabela+ string.Format(" WHERE id_pacotes={0}",id_pacotes);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public void dbDelete(int id_orcamentos_pacotes)
		{
			string strSQL = string.Format("delete from "+_tabela+" where id_orcamentos_pacotes = {0}",
				id_orcamentos_pacotes);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Each Args element must be a boxed int, since the casts unbox without converting. An
		/// Args[0] of 0 leads to an insert, and any other value to an update of that row.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			int ID_ORCAMENTOS_PACOTES = (int)Args[0];
			int ID_ORCAMENTOS = (int)Args[1];
			int ID_USUARIOS = (int)Args[2];
			int ID_CLIENTES = (int)Args[3];
            int ID_PACOTES = (int)Args[4];

            return dbWriteSinc(ID_ORCAMENTOS_PACOTES, ID_ORCAMENTOS, ID_USUARIOS, ID_CLIENTES, ID_PACOTES, 'X');
		}

		/// <summary>
		/// Returns the key actually written: the new GetUltId value on insert, or
		/// ID_ORCAMENTOS_PACOTES unchanged on update.
		/// </summary>
		public int dbWriteSinc(int ID_ORCAMENTOS_PACOTES, int ID_ORCAMENTOS, int ID_USUARIOS, int ID_CLIENTES, int ID_PACOTES, char Acao)
		{
			StringBuilder strSql;
			if (ID_ORCAMENTOS_PACOTES == 0 || Acao == 'I')
			{
                ID_ORCAMENTOS_PACOTES = dbUtil.GetUltId(_tabela, "id_orcamentos_pacotes");

                strSql = new StringBuilder("INSERT INTO " + _tabela + " (id_orcamentos_pacotes, id_orcamentos, id_usuarios, id_clientes, id_pacotes)");
                strSql.Append("VALUES (@id_orcamentos_pacotes, @id_orcamentos, @id_usuarios, @id_clientes, @id_pacotes)");

			}
			else
			{
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_orcamentos =  @id_orcamentos, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, id_pacotes =  @id_pacotes");
				strSql.Append(" WHERE id_orcamentos_pacotes = @id_orcamentos_pacotes");
			}

			// Lowercasing the whole statement keeps it aligned with the lowercase parameter names
			// bound below.
			IMyCommand icmd = dbUtil.GetMyCommand(strSql.ToString().ToLower());

			icmd.ChangeCommandType(CommandType.Text);

            icmd.AddParameter("@id_orcamentos_pacotes", MyDbTypes.Int, ID_ORCAMENTOS_PACOTES);
			icmd.AddParameter("@id_orcamentos", MyDbTypes.Int, ID_ORCAMENTOS);
			icmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			// Unlike dbOrcamentosItens, the client and pacote ids are bound as given, without
			// Util.Util.PreparaNull.
			icmd.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
            icmd.AddParameter("@id_pacotes", MyDbTypes.Int, ID_PACOTES);
			SingleConnect.ExecuteCMDLivre(icmd.GetCommand(), true);
			
			return ID_ORCAMENTOS_PACOTES;
		}

		public void dbAtualizaDtSinc(int id_orcamentos_pacotes)
		{
            string strSql = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_orcamentos_pacotes = {0}", id_orcamentos_pacotes);
			SingleConnect.ExecuteCMDLivre(strSql, true);
		}

		public string GetFieldExclusao()
		{
			return string.Empty;
		}

		public string GetPkName()
		{
            return "id_orcamentos_pacotes";
		}

		/// <summary>
		/// Returns the same literal name that _tabela holds.
		/// </summary>
		public string GetTableName()
		{
			return "orcamentos_pacotes_tbl";
		}

		/// <summary>
		/// Deletes the row through dbDelete(int); dtExclusao has no effect.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			this.dbDelete(id);
		}
	}
}
