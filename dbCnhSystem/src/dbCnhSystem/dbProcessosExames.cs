/*
 * Reads and writes exam rows in processos_exames_tbl, each tied to a process and an item and
 * numbered by attempt. Plain queries are built as text through SingleConnect, and
 * dbGetProcessosExamesAprovadosByIdItens joins process, service and item tables to find exams with
 * situacao 'A'. dbWrite unboxes a positional array into dbWriteSinc, which inserts or updates and
 * returns the row id. Deletion uses the inherited dbPreparedDelete, and the dated overload ignores
 * its date.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using Util;
namespace dbCnhSystem
{
	public class dbProcessosExames : dbProcLogable, IDBClass
	{
		static string _tabela = "processos_exames_tbl";

		public DataTable dbGetByID(int id) 
		{
			DataTable query = new DataTable();
			string comandoSQL = string.Format("select * from " + _tabela + " WHERE id_processos_exames={0}", id);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosExames()
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosExamesByIdProcesso(int IdProcesso)
		{
			DataTable query = new DataTable();
			// Rows are sorted by item and then by attempt, so each item's attempts come together
			// in ascending order.
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_processos={0} order by id_itens,tentativa", IdProcesso);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}
		
		public void dbDelete(int id_processos_exames)
		{
			// The derived key column is id_processos_exames, which matches GetPkName.
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), id_processos_exames, "processos_exclusoes_log_tbl");
		}


		public int dbWrite(object[] Args)
		{
			Int32 ID_PROCESSOS_EXAMES = (Int32)Args[0];
			Int32 ID_PROCESSOS = (Int32)Args[1];
			Int32 ID_ITENS = (Int32)Args[2];
			DateTime DATA_HORA_REALIZACAO = (DateTime)Args[3];
			Int32 TENTATIVA = (Int32)Args[4];
			string SITUACAO = (string)Args[5];
			Int32 Pontuacao = (Int32)Args[6];
			string NOME_MEDICO_PSICOLOGO = (string)Args[7];

			
			// 'X' leaves the branch to the id: 0 inserts and any other value updates.
			return dbWriteSinc(ID_PROCESSOS_EXAMES, ID_PROCESSOS, ID_ITENS, DATA_HORA_REALIZACAO, TENTATIVA, SITUACAO,Pontuacao, NOME_MEDICO_PSICOLOGO, 'X');
		}
		public int dbWriteSinc(Int32 ID_PROCESSOS_EXAMES, Int32 ID_PROCESSOS, Int32 ID_ITENS, DateTime DATA_HORA_REALIZACAO, Int32 TENTATIVA, string SITUACAO, Int32 Pontuacao, string NOME_MEDICO_PSICOLOGO, char Acao)
		{
			StringBuilder comandoSql;

			// A zero id or Acao 'I' inserts and lets the database assign the key.
			if (ID_PROCESSOS_EXAMES == 0 || Acao == 'I')
			{
				comandoSql = new StringBuilder("INSERT INTO " + _tabela + " (id_processos, id_itens, data_hora_realizacao, tentativa, situacao,pontuacao, nome_medico_psicologo,id_operador_ultima_acao)");
				comandoSql.Append("VALUES (@id_processos, @id_itens, @data_hora_realizacao, @tentativa, @situacao,@pontuacao,@nome_medico_psicologo,@id_operador_ultima_acao); select last_insert_id();");
			}
			else
			{
				comandoSql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_itens =  @id_itens, data_hora_realizacao =  @data_hora_realizacao, tentativa =  @tentativa, situacao =  @situacao,pontuacao=@pontuacao,nome_medico_psicologo=@nome_medico_psicologo,id_operador_ultima_acao=@id_operador_ultima_acao");
				comandoSql.Append(" WHERE id_processos_exames = @id_processos_exames;select @id_processos_exames;");
			}
			var Comando = dbUtil.GetMyCommand(comandoSql.ToString().ToLower());
			Comando.ChangeCommandType(CommandType.Text);
			Comando.AddParameter("@id_processos_exames", MyDbTypes.Int, ID_PROCESSOS_EXAMES);
			Comando.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
			Comando.AddParameter("@id_itens", MyDbTypes.Int, ID_ITENS);
			Comando.AddParameter("@data_hora_realizacao", MyDbTypes.DateTime, DATA_HORA_REALIZACAO);
			Comando.AddParameter("@tentativa", MyDbTypes.Int, TENTATIVA);
			// situacao is bound as MyDbTypes.Enum rather than VarChar, and neither it nor the
			// doctor name goes through PreparaNull.
			Comando.AddParameter("@situacao", MyDbTypes.Enum, SITUACAO);
			Comando.AddParameter("@pontuacao", MyDbTypes.Int,Pontuacao);
			Comando.AddParameter("@nome_medico_psicologo", MyDbTypes.VarChar, NOME_MEDICO_PSICOLOGO);
			Comando.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);
			// An insert returns the key from last_insert_id(), and an update echoes the id it was
			// given.
			ID_PROCESSOS_EXAMES = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(Comando.GetCommand(), true));
			return ID_PROCESSOS_EXAMES;
		}

		public void dbAtualizaDtSinc(int id_processos_exames)
		{
			string comandoSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_exames = {0}", id_processos_exames);
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
		
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_exames";
		}

		public string GetTableName()
		{
			return _tabela;
		}


		public void dbDelete(int id, DateTime dtExclusao)
		{
			// The date is ignored, and the row goes through dbPreparedDelete.
			dbDelete(id);
		}

		public static DataTable dbGetProcessosExamesAprovadosByIdItens(int id_processos, int id_itens)
		{
			DataTable query = new DataTable();
			// The join goes from the process to its service, that service's item list and the
			// items, then left-joins this process's exams for each item. The WHERE tests
			// processos_exames.situacao = 'A', and rows without an exam carry NULL there, so they
			// are dropped and the left join acts as an inner join. The result has one row per
			// matching exam, with only processos_exames columns, and is empty when none exists.
			// The id_tipos_itens = 4 test further restricts which items qualify.
			string comandoSQL = string.Format(
			" select processos_exames.* from processos_tbl processos "+
			" inner join servicos_tbl servicos on servicos.id_servicos = processos.id_servicos "+
			" inner join servicos_itens_tbl servicos_itens on servicos_itens.id_servico = servicos.id_servicos "+
			" inner join itens_tbl itens on itens.id_itens = servicos_itens.id_item "+
			" left join processos_exames_tbl processos_exames on processos_exames.id_processos = processos.id_processos "+
			" and processos_exames.id_itens = itens.id_itens "+
			" where processos.id_processos = {0} and itens.id_itens = {1} and itens.id_tipos_itens = 4 and processos_exames.situacao = 'A'", id_processos, id_itens);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}
	}

}
