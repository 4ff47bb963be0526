/*
 * Reads and writes rows of processos_documentos_tbl and marks deletions with a timestamp instead
 * of removing rows. Every read adds "data_hora_exclusao is null", so rows stamped by dbDelete
 * disappear from queries but stay in the table. The class implements IDBClass without deriving
 * from dbProcLogable, so both dbDelete overloads are written here: the one-argument form supplies
 * the current time and the dated form runs the update. Saves go from dbWrite to dbWriteSinc, which
 * chooses INSERT or UPDATE and returns the row id.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
namespace dbCnhSystem
{
	public class dbProcessosDocumentos : IDBClass
	{
		static string _tabela = "processos_documentos_tbl";

		public DataTable dbGetByID(int id) 
		{
			DataTable query = new DataTable();
			// An excluded row yields an empty table even though the id still exists.
			string comandoSQL = string.Format("select * from " + _tabela + " WHERE id_processos_documentos={0} and data_hora_exclusao is null", id);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosDocumentos()
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela + " where data_hora_exclusao is null";

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosDocumentosByIdProcesso(int IdProcesso)
		{
			DataTable query = new DataTable();
			// Returns the documents of one process that have not been excluded.
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_processos={0} and data_hora_exclusao is null", IdProcesso);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public void dbDelete(int id_processos_documentos)
		{
			// The time comes from dbFunction.GetDataHoraAtual, and the dated overload below does
			// the work.
			dbDelete(id_processos_documentos, dbFunction.GetDataHoraAtual());
		}


		public int dbWrite(object[] Args)
		{
			// Args holds five positional slots read with unboxing casts, so each slot must contain
			// exactly the listed type.
			Int32 ID_PROCESSOS_DOCUMENTOS = (Int32)Args[0];
			Int32 ID_PROCESSOS = (Int32)Args[1];
			Int32 ID_ITEM = (Int32)Args[2];
			DateTime DATA_ENTREGA = (DateTime)Args[3];
			Int32 ID_PROCESSOS_ARTEFATOS = (Int32)Args[4];

			return dbWriteSinc(ID_PROCESSOS_DOCUMENTOS, ID_PROCESSOS, ID_ITEM, DATA_ENTREGA, ID_PROCESSOS_ARTEFATOS, 'X');
		}

		public int dbWriteSinc(Int32 ID_PROCESSOS_DOCUMENTOS, Int32 ID_PROCESSOS, Int32 ID_ITEM, DateTime DATA_ENTREGA, Int32 ID_PROCESSOS_ARTEFATOS, char Acao)
		{
			StringBuilder comandoSql;

			// A zero id or Acao 'I' inserts a new row; the data_hora_exclusao column is not in
			// either statement, so a save never clears an exclusion stamp.
			if (ID_PROCESSOS_DOCUMENTOS == 0 || Acao == 'I')
			{
				comandoSql = new StringBuilder("INSERT INTO " + _tabela + " (id_processos, id_item, data_entrega, id_processos_artefatos,id_operador_ultima_acao)");
				comandoSql.Append("VALUES ( @id_processos, @id_item, @data_entrega, @id_processos_artefatos,@id_operador_ultima_acao); select last_insert_id();");
			}
			else
			{
				comandoSql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_item =  @id_item, data_entrega =  @data_entrega, id_processos_artefatos =  @id_processos_artefatos,id_operador_ultima_acao=@id_operador_ultima_acao");
				comandoSql.Append(" WHERE id_processos_documentos = @id_processos_documentos; select @id_processos_documentos;");
			}
			var Comando = dbUtil.GetMyCommand(comandoSql.ToString().ToLower());
			Comando.ChangeCommandType(CommandType.Text);
			Comando.AddParameter("@id_processos_documentos", MyDbTypes.Int, ID_PROCESSOS_DOCUMENTOS);
			Comando.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
			Comando.AddParameter("@id_item", MyDbTypes.Int, ID_ITEM);
			// Only the delivery date and the artefact id go through PreparaNull.
			Comando.AddParameter("@data_entrega", MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_ENTREGA));
			Comando.AddParameter("@id_processos_artefatos", MyDbTypes.Int, Util.Util.PreparaNull(ID_PROCESSOS_ARTEFATOS));
			Comando.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);

			// The scalar is the new key after an insert and the given id after an update.
			ID_PROCESSOS_DOCUMENTOS = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(Comando.GetCommand(), true));
			return ID_PROCESSOS_DOCUMENTOS;
		}

		public void dbAtualizaDtSinc(int id_processos_documentos)
		{
			string comandoSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_documentos = {0}", id_processos_documentos);
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
		
		public string GetFieldExclusao()
		{
			// Names the column that the reads filter on and that dbDelete fills.
			return "data_hora_exclusao";
		}
		
		public string GetPkName()
		{
			return "id_processos_documentos";
		}

		public string GetTableName()
		{
			return _tabela;
		}


		public void dbDelete(int id, DateTime dtExclusao)
		{
			// The date and time are stored ("yyyy-MM-dd HH:mm:ss"). Placeholders are numbered out
			// of order: {0} date, {2} operator, {1} id.
			string comandoSQL = string.Format("update " + _tabela + " set data_hora_exclusao ='{0}',id_operador_ultima_acao={2} where id_processos_documentos = {1}",dtExclusao.ToString("yyyy-MM-dd HH:mm:ss"),id, dbVariaveisSistema.idOperador);
			// The WHERE does not test for null, so deleting the same id again overwrites the
			// earlier stamp and operator.
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
	}

}
