/*
 * Reads, writes and deletes rows of orcamentos_itens_tbl, which hold the line items of an
 * orcamento, through SingleConnect. Each reader formats a key or foreign key into a select and
 * returns the DataTable it gets back. Writes go through dbWrite, which unpacks a positional object
 * array into dbWriteSinc. There a zero key or the action 'I' chooses an INSERT, and anything else
 * an UPDATE keyed by id_orcamentos_itens. Deletes remove rows outright, either one item or every
 * item of one orcamento.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbOrcamentosItens : IDBClass
	{
		/// <summary>
		/// Table name used by every statement in this class and returned by GetTableName.
		/// </summary>
		private static string _tabela = "orcamentos_itens_tbl";

		public DataTable dbGetByID(int id)
		{
			DataTable dtOrcamentosItens = new DataTable();

			string strSql = string.Format("select * from "+_tabela+" WHERE id_orcamentos_itens={0}",
					id);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetOrcamentosItens()
		{
			DataTable dtOrcamentosItens = new DataTable();

			string strSql = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetOrcamentosItensByIdPacotes(int id_pacotes)
		{
			DataTable dtOrcamentosItens = new DataTable();

			string strSql = "select * from " + _tabela+ string.Format(" WHERE id_pacotes={0}",id_pacotes);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public static DataTable dbGetOrcamentosItensByIdOrcamentos(int id_orcamentos)
		{
			DataTable dtOrcamentosItens = new DataTable();

			string strSql = "select * from " + _tabela + string.Format(" WHERE id_orcamentos={0}", id_orcamentos);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public void dbDelete(int id_orcamentos_itens)
		{
			string strSQL = string.Format("delete from "+_tabela+" where id_orcamentos_itens = {0}",
				id_orcamentos_itens);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Args is positional, and each element must be boxed as the exact type cast here, because
		/// unboxing does not convert. A quantity passed as a boxed int 2 instead of 2.0 throws
		/// InvalidCastException. The action 'X' leaves the choice between insert and update to
		/// Args[0] alone.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			int ID_ORCAMENTOS_ITENS = (int)Args[0];
			int ID_ORCAMENTOS = (int)Args[1];
			int ID_USUARIOS = (int)Args[2];
			int ID_CLIENTES = (int)Args[3];
            int ID_PACOTES = (int)Args[4];
			int ID_ITENS = (int)Args[5];
			double QUANTIDADE = (double)Args[6];
			double VALOR_UNITARIO = (double)Args[7];
			double VALOR_TOTAL = (double)Args[8];
			double desconto = (double)Args[9];
			int ID_AGENTES = (int)Args[10];
            int ID_PACOTES_ITENS = (int)Args[11];

			return dbWriteSinc(ID_ORCAMENTOS_ITENS, ID_ORCAMENTOS, ID_USUARIOS, ID_CLIENTES, ID_PACOTES, ID_ITENS, QUANTIDADE, VALOR_UNITARIO, VALOR_TOTAL, 'X',desconto,ID_AGENTES, ID_PACOTES_ITENS);
		}

		/// <summary>
		/// With ID_ORCAMENTOS_ITENS 0 or Acao 'I', a new key from dbUtil.GetUltId replaces the one
		/// passed in. Otherwise the row with that key is updated. The key used is returned either
		/// way: a caller writing 0 learns the new row's id, and one writing 15 gets 15 back.
		/// </summary>
		public int dbWriteSinc(int ID_ORCAMENTOS_ITENS, int ID_ORCAMENTOS, int ID_USUARIOS, int ID_CLIENTES, int ID_PACOTES, int ID_ITENS, double QUANTIDADE, double VALOR_UNITARIO, double VALOR_TOTAL, char Acao,double desconto, int ID_AGENTES, int ID_PACOTES_ITENS)
		{
			StringBuilder strSql;
			if (ID_ORCAMENTOS_ITENS == 0 || Acao == 'I')
			{
				ID_ORCAMENTOS_ITENS = dbUtil.GetUltId(_tabela, "id_orcamentos_itens");

				strSql = new StringBuilder("INSERT INTO "+_tabela+" (id_orcamentos_itens, id_orcamentos, id_usuarios, id_clientes, id_pacotes, id_itens, quantidade, valor_unitario, valor_total,desconto, id_agentes, id_pacotes_itens)");
				strSql.Append("VALUES (@id_orcamentos_itens, @id_orcamentos, @id_usuarios, @id_clientes, @id_pacotes, @id_itens, @quantidade, @valor_unitario, @valor_total,@desconto, @id_agentes, @id_pacotes_itens)");

			}
			else
			{
				strSql = new StringBuilder("UPDATE "+_tabela+" SET id_orcamentos =  @id_orcamentos, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, id_pacotes =  @id_pacotes, id_itens =  @id_itens, quantidade =  @quantidade, valor_unitario =  @valor_unitario, valor_total =  @valor_total,desconto=@desconto, id_agentes = @id_agentes, id_pacotes_itens = @id_pacotes_itens");
				strSql.Append(" WHERE id_orcamentos_itens = @id_orcamentos_itens");
			}

			// The whole statement is lowercased before the command is built, so the parameter
			// names bound below are written in lowercase to keep matching it.
			IMyCommand icmd = dbUtil.GetMyCommand(strSql.ToString().ToLower());

			icmd.ChangeCommandType(CommandType.Text);

			icmd.AddParameter("@id_orcamentos_itens", MyDbTypes.Int, ID_ORCAMENTOS_ITENS);
			icmd.AddParameter("@id_orcamentos", MyDbTypes.Int, ID_ORCAMENTOS);
			icmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			// id_clientes and id_pacotes pass through Util.Util.PreparaNull before binding, while
			// the other ids are bound as given.
			icmd.AddParameter("@id_clientes", MyDbTypes.Int, Util.Util.PreparaNull(ID_CLIENTES));
            icmd.AddParameter("@id_pacotes", MyDbTypes.Int, Util.Util.PreparaNull(ID_PACOTES));
            icmd.AddParameter("@id_itens", MyDbTypes.Int, ID_ITENS);
			icmd.AddParameter("@quantidade", MyDbTypes.Double, QUANTIDADE);
			icmd.AddParameter("@valor_unitario", MyDbTypes.Double, VALOR_UNITARIO);
			icmd.AddParameter("@valor_total", MyDbTypes.Double, VALOR_TOTAL);
			icmd.AddParameter("@desconto", MyDbTypes.Double, desconto);
            icmd.AddParameter("@id_agentes", MyDbTypes.Int, ID_AGENTES);
            icmd.AddParameter("@id_pacotes_itens", MyDbTypes.Int, ID_PACOTES_ITENS);
			SingleConnect.ExecuteCMDLivre(icmd.GetCommand(), true);
			
			return ID_ORCAMENTOS_ITENS;
		}

		/// <summary>
		/// Stamps data_sincronizacao with the database's current time and changes no other column.
		/// </summary>
		public void dbAtualizaDtSinc(int id_orcamentos_itens)
		{
			string strSql = string.Format("update "+_tabela+" set data_sincronizacao = current_timestamp where id_orcamentos_itens = {0}", id_orcamentos_itens);
			SingleConnect.ExecuteCMDLivre(strSql, true);
		}

		/// <summary>
		/// Returns no exclusion column, in line with the physical deletes in this class; dbPacotes
		/// returns its soft-delete column here instead.
		/// </summary>
		public string GetFieldExclusao()
		{
			return string.Empty;
		}

		public string GetPkName()
		{
			return "id_orcamentos_itens";
		}

		public string GetTableName()
		{
			return _tabela;
		}

		/// <summary>
		/// Delegates to the single-argument dbDelete, so the row is removed at once and dtExclusao
		/// is not stored.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			this.dbDelete(id);
		}

        /// <summary>
        /// Removes every item row of one orcamento in a single statement.
        /// </summary>
        public static void dbDeleteByIdOrcamentos(int id_orcamentos)
        {
            string strSQL = "delete from " + _tabela + string.Format(" where id_orcamentos={0}",
                id_orcamentos);

            SingleConnect.ExecuteCMDLivre(strSQL, true);
        }
    }
}
