/*
 * Records each integration exchange for a process in processos_integracoes_log_tbl: the operation
 * code, a success flag, the operator, and the sent and returned XML. Rows are read by key or all
 * at once, written through dbWrite and dbWriteSinc with insert-or-update by key, and deleted
 * physically. dbAtualizaDtSinc marks a row's sync time.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbProcessosIntegracoesLog:IDBClass
	{
		static string _tabela = "processos_integracoes_log_tbl";
		
		
		/// <summary>
		/// Returns the log row with this key, or an empty table; the id is bound as a parameter.
		/// </summary>
		public DataTable dbGetByID(int id)
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand(String.Format("select * from " + _tabela + " WHERE id_processos_integracoes_log = @id_processos_integracoes_log", id).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_processos_integracoes_log", MyDbTypes.Int, id);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}
		
		/// <summary>
		/// Returns every log row with no filter or ordering.
		/// </summary>
		public static DataTable dbGetProcessosIntegracoesLog()
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand("select * from " + _tabela.ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}

		/// <summary>
		/// Physical delete by key; nothing is logged elsewhere.
		/// </summary>
		public void dbDelete(int id_processos_integracoes_log)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("delete from " + _tabela + " where id_processos_integracoes_log = @id_processos_integracoes_log", id_processos_integracoes_log).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_processos_integracoes_log",MyDbTypes.Int,id_processos_integracoes_log);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

		}
		
		/// <summary>
		/// Args holds 7 values. Args[3] must be a boxed char; a string such as "S" throws
		/// InvalidCastException on the cast. With Acao 'X', Args[0] of 0 inserts and any other
		/// value updates.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			var _IDProcessosIntegracoesLog = (int)Args[0];
			var _IDProcessos = (int)Args[1];
			var _CodOperacaoIntegracao = (string)Args[2];
			var _Sucesso = (char)Args[3];
			var _IDOperadores = (int)Args[4];
			var _XmlEnvio = (string)Args[5];
			var _XmlRetorno = (string)Args[6];
			
			return dbWriteSinc(_IDProcessosIntegracoesLog,_IDProcessos,_CodOperacaoIntegracao,_Sucesso,_IDOperadores,_XmlEnvio,_XmlRetorno,'X');
			
		}
		
		public int dbWriteSinc(int IDProcessosIntegracoesLog,int IDProcessos,string CodOperacaoIntegracao,char Sucesso,int IDOperadores,string XmlEnvio,string XmlRetorno,char Acao)
		{
			StringBuilder sbInsertUpdate;
			// Example: id 0 takes a key from dbUtil.GetUltId and inserts; id 3 updates row 3. Acao
			// 'I' always inserts with a newly fetched key.
			if (IDProcessosIntegracoesLog == 0 || Acao=='I')
			{
				IDProcessosIntegracoesLog = dbUtil.GetUltId(_tabela,"id_processos_integracoes_log");
				sbInsertUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_processos_integracoes_log, id_processos, cod_operacao_integracao, sucesso, id_operadores, xml_envio, xml_retorno)");
				sbInsertUpdate.Append("VALUES (@id_processos_integracoes_log, @id_processos, @cod_operacao_integracao, @sucesso, @id_operadores, @xml_envio, @xml_retorno)");
				
			} else {
				// The update replaces both XML payloads along with the other fields; values not
				// passed again are overwritten.
				sbInsertUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, cod_operacao_integracao =  @cod_operacao_integracao, sucesso =  @sucesso, id_operadores =  @id_operadores, xml_envio =  @xml_envio, xml_retorno =  @xml_retorno");
				sbInsertUpdate.Append(" WHERE id_processos_integracoes_log = @id_processos_integracoes_log");
			}
			var _cmd = dbUtil.GetMyCommand(sbInsertUpdate.ToString().ToLower());
			{
 				_cmd.ChangeCommandType(CommandType.Text);
 				_cmd.AddParameter("@id_processos_integracoes_log",MyDbTypes.Int,IDProcessosIntegracoesLog);
 				_cmd.AddParameter("@id_processos",MyDbTypes.Int,IDProcessos);
 				_cmd.AddParameter("@cod_operacao_integracao",MyDbTypes.NVarChar,CodOperacaoIntegracao);
 				_cmd.AddParameter("@sucesso",MyDbTypes.Char,Sucesso);
 				_cmd.AddParameter("@id_operadores",MyDbTypes.Int,IDOperadores);
 				// The XML bodies are bound as MyDbTypes.Text, and the operation code as NVarChar.
 				// Lowercasing the SQL does not change these values.
 				_cmd.AddParameter("@xml_envio",MyDbTypes.Text,XmlEnvio);
 				_cmd.AddParameter("@xml_retorno",MyDbTypes.Text,XmlRetorno);
 				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

			// Returns the key used: the fetched one after an insert, or the given one after an
			// update.
			return IDProcessosIntegracoesLog;
		}
		
		/// <summary>
		/// Sets data_sincronizacao to the server time for one log row.
		/// </summary>
		public void dbAtualizaDtSinc(int IDProcessosIntegracoesLog)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_integracoes_log = @id_processos_integracoes_log", IDProcessosIntegracoesLog).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_processos_integracoes_log", MyDbTypes.Int, IDProcessosIntegracoesLog);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_integracoes_log";
		}
		
		public string GetTableName()
		{
			return _tabela;
		}
		
		/// <summary>
		/// dtExclusao is ignored, and the row is deleted outright.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}
}
