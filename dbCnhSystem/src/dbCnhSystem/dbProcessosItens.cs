/*
 * Reads and writes rows of processos_itens_tbl, each recording an item with quantity and prices
 * under a grouping and a process. Queries are built as text through SingleConnect. dbWrite unboxes
 * a positional array into dbWriteSinc, which inserts or updates and returns the row id from a
 * trailing select. Deletion uses the inherited dbPreparedDelete with id_processos_itens as the
 * derived key, and the dated overload ignores its date.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using Util;
namespace dbCnhSystem
{
	public class dbProcessosItens : dbProcLogable, IDBClass
	{
		static string _tabela = "processos_itens_tbl";

		public DataTable dbGetByID(int id) 
		{
			DataTable query = new DataTable();
			string comandoSQL = string.Format("select * from " + _tabela + " WHERE id_processos_itens={0}", id);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosItens()
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosItensByIdAgrupamento(int IdAgrupamento)
		{
			DataTable query = new DataTable();
			// Returns every item row in the grouping, with no exclusion filter.
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_processos_itens_agrupamento={0}", IdAgrupamento);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}
		
		public void dbDelete(int id_processos_itens)
		{
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), id_processos_itens, "processos_exclusoes_log_tbl");
		}


		public int dbWrite(object[] Args)
		{
			Int32 ID_PROCESSOS_ITENS = (Int32)Args[0];
			Int32 ID_PROCESSOS_ITENS_AGRUPAMENTO = (Int32)Args[1];
			Int32 ID_ITENS = (Int32)Args[2];
			Int32 QUANTIDADE = (Int32)Args[3];
			// Slots 4 and 5 must hold boxed doubles; a boxed decimal or float there throws
			// InvalidCastException when unboxed.
			double VALOR_UNITARIO = (double)Args[4];
			double VALOR_TOTAL = (double)Args[5];
            Int32 IdProcesso = (Int32)Args[6];
            Int32 IDPACOTESITENS = (Int32)Args[7];
			
			// 'X' comes before IdProcesso and IDPACOTESITENS because dbWriteSinc takes Acao as its
			// seventh parameter.
			return dbWriteSinc(ID_PROCESSOS_ITENS, ID_PROCESSOS_ITENS_AGRUPAMENTO, ID_ITENS, QUANTIDADE, VALOR_UNITARIO, VALOR_TOTAL, 'X', IdProcesso, IDPACOTESITENS);
		}

        /// <summary>
        /// valor_total is stored as passed; this method does not derive it from quantidade and
        /// valor_unitario. For example, a quantity of 3 at 10.5 needs the caller to supply 31.5.
        /// </summary>
        public int dbWriteSinc(Int32 ID_PROCESSOS_ITENS, Int32 ID_PROCESSOS_ITENS_AGRUPAMENTO, Int32 ID_ITENS, Int32 QUANTIDADE, double VALOR_UNITARIO, double VALOR_TOTAL, char Acao, Int32 IdProcesso, Int32 IDPACOTESITENS)
		{
			StringBuilder comandoSql;

			if (ID_PROCESSOS_ITENS == 0 || Acao == 'I')
			{
				// The column list and the VALUES list must stay in the same order; id_processos
				// and id_pacotes_itens are last in both.
				comandoSql = new StringBuilder("INSERT INTO " + _tabela + " (id_processos_itens_agrupamento, id_itens, quantidade, valor_unitario, valor_total,id_operador_ultima_acao, id_processos, id_pacotes_itens)");
				comandoSql.Append("VALUES (@id_processos_itens_agrupamento, @id_itens, @quantidade, @valor_unitario, @valor_total,@id_operador_ultima_acao,@id_processos, @id_pacotes_itens); select last_insert_id();");
			}
			else
			{
				comandoSql = new StringBuilder("UPDATE " + _tabela + " SET id_processos_itens_agrupamento =  @id_processos_itens_agrupamento, id_itens =  @id_itens, quantidade =  @quantidade, valor_unitario =  @valor_unitario, valor_total =  @valor_total,id_operador_ultima_acao=@id_operador_ultima_acao,id_processos=@id_processos, id_pacotes_itens=@id_pacotes_itens");
				comandoSql.Append(" WHERE id_processos_itens = @id_processos_itens; select @id_processos_itens;");
			}
			// Lowercasing affects only the SQL text; the parameter names added below are already
			// lowercase.
			var Comando = dbUtil.GetMyCommand(comandoSql.ToString().ToLower());
			Comando.ChangeCommandType(CommandType.Text);
			Comando.AddParameter("@id_processos_itens", MyDbTypes.Int, ID_PROCESSOS_ITENS);
			Comando.AddParameter("@id_processos_itens_agrupamento", MyDbTypes.Int, ID_PROCESSOS_ITENS_AGRUPAMENTO);
			Comando.AddParameter("@id_itens", MyDbTypes.Int, ID_ITENS);
			Comando.AddParameter("@quantidade", MyDbTypes.Int, QUANTIDADE);
			Comando.AddParameter("@valor_unitario", MyDbTypes.Double, VALOR_UNITARIO);
			Comando.AddParameter("@valor_total", MyDbTypes.Double, VALOR_TOTAL);
			Comando.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);
            Comando.AddParameter("@id_processos", MyDbTypes.Int, IdProcesso);
            Comando.AddParameter("@id_pacotes_itens", MyDbTypes.Int, IDPACOTESITENS);
			// An insert returns the generated key, and an update echoes the id it was given.
			ID_PROCESSOS_ITENS = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(Comando.GetCommand(), true));
			return ID_PROCESSOS_ITENS;
		}

		public void dbAtualizaDtSinc(int id_processos_itens)
		{
			// The stamp uses the database's current_timestamp.
			string comandoSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_itens = {0}", id_processos_itens);
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
		
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_itens";
		}

		public string GetTableName()
		{
			return _tabela;
		}


		public void dbDelete(int id, DateTime dtExclusao)
		{
			// The date is ignored, and the call behaves like dbDelete(id).
			dbDelete(id);
		}
	}

}
