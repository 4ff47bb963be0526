/*
 * Stores the extra lesson counts of a process in processos_aulas_adicionais_tbl, per category and
 * per day or night. It inherits dbProcLogable, so deletes go through prepared_delete_sp and are
 * logged in processos_exclusoes_log_tbl instead of running a plain DELETE. dbWrite unpacks the
 * positional array into dbWriteSinc, which always inserts and reads the key back in the same
 * command. Rows can be read one at a time, all at once, or by process.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbProcessosAulasAdicionais:dbProcLogable,IDBClass
	{
		static string _tabela = "processos_aulas_adicionais_tbl";
		
		
		/// <summary>
		/// Returns the row with this key, or an empty table. The id is bound only as a parameter.
		/// </summary>
		public DataTable dbGetByID(int id)
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand(String.Format("select * from " + _tabela + " WHERE id_processos_aulas_adicionais = @id_processos_aulas_adicionais", id).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_processos_aulas_adicionais", MyDbTypes.Int, id);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}
		
		/// <summary>
		/// Returns all rows unfiltered; ToLower affects only the table name.
		/// </summary>
		public static DataTable dbGetProcessosAulasAdicionais()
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
		/// The key column name is derived from the table name: "id_" + "processos_aulas_adicionais"
		/// gives "id_processos_aulas_adicionais", the same as GetPkName. Renaming _tabela changes
		/// both the table and the key name sent to the procedure.
		/// </summary>
		public void dbDelete(int id_processos_aulas_adicionais)
		{
			var logTable = "processos_exclusoes_log_tbl";
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), id_processos_aulas_adicionais,logTable);			
		}
		
		/// <summary>
		/// Args holds 17 values. Args[12] and Args[13], the simulator counts, are passed as the
		/// last two arguments of dbWriteSinc, after Acao. Keep the two orders in step when adding
		/// fields.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			var _IDProcessosAulasAdicionais = (int)Args[0];
			var _IDProcessos = (int)Args[1];
			var _ADiurna = (int)Args[2];
			var _BDiurna = (int)Args[3];
			var _CDiurna = (int)Args[4];
			var _DDiurna = (int)Args[5];
			var _EDiurna = (int)Args[6];
			var _ANoturna = (int)Args[7];
			var _BNoturna = (int)Args[8];
			var _CNoturna = (int)Args[9];
			var _DNoturna = (int)Args[10];
			var _ENoturna = (int)Args[11];
			var _BSimuladorDiurna = (int)Args[12];
			var _BSimuladorNoturna = (int)Args[13];
			var _IDUsuarios = (int)Args[14];
			var _DataHoraCadastro = (DateTime)Args[15];
			var _IDOperadoresInclusao = (int)Args[16];
			
			return dbWriteSinc(_IDProcessosAulasAdicionais,_IDProcessos,_ADiurna,_BDiurna,_CDiurna,_DDiurna,_EDiurna,_ANoturna,_BNoturna,_CNoturna,_DNoturna,_ENoturna,_IDUsuarios,_DataHoraCadastro,_IDOperadoresInclusao,'X',_BSimuladorDiurna,_BSimuladorNoturna);
			
		}
		
		/// <summary>
		/// There is no update branch: every call inserts a new row, and the key column is left out
		/// so the database assigns it.
		/// </summary>
		public int dbWriteSinc(int IDProcessosAulasAdicionais,int IDProcessos,int ADiurna,int BDiurna,int CDiurna,int DDiurna,int EDiurna,int ANoturna,int BNoturna,int CNoturna,int DNoturna,int ENoturna,int IDUsuarios,DateTime DataHoraCadastro,int IDOperadoresInclusao,char Acao, int BSimuladorDiurna, int BSimuladorNoturna)
		{
			StringBuilder sbInsertUpdate;
			sbInsertUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_processos, a_diurna, b_diurna, c_diurna, d_diurna, e_diurna, a_noturna, b_noturna, c_noturna, d_noturna, e_noturna, id_usuarios, data_hora_cadastro, id_operadores_inclusao,id_operador_ultima_acao, b_simulador_diurna, b_simulador_noturna)");
			// The trailing select is the scalar result. With @id_processos_aulas_adicionais 0 it
			// returns last_insert_id(), the key just generated. With a nonzero value, such as 9,
			// it returns 9.
			sbInsertUpdate.Append("VALUES (@id_processos, @a_diurna, @b_diurna, @c_diurna, @d_diurna, @e_diurna, @a_noturna, @b_noturna, @c_noturna, @d_noturna, @e_noturna, @id_usuarios, @data_hora_cadastro, @id_operadores_inclusao,@id_operador_ultima_acao,@b_simulador_diurna, @b_simulador_noturna); select case when @id_processos_aulas_adicionais=0 then  last_insert_id() else @id_processos_aulas_adicionais end;");
			var _cmd = dbUtil.GetMyCommand(sbInsertUpdate.ToString().ToLower());
			{
 				_cmd.ChangeCommandType(CommandType.Text);
 				_cmd.AddParameter("@id_processos_aulas_adicionais",MyDbTypes.Int,IDProcessosAulasAdicionais);
 				_cmd.AddParameter("@id_processos",MyDbTypes.Int,IDProcessos);
 				_cmd.AddParameter("@a_diurna",MyDbTypes.Int,ADiurna);
 				_cmd.AddParameter("@b_diurna",MyDbTypes.Int,BDiurna);
 				_cmd.AddParameter("@c_diurna",MyDbTypes.Int,CDiurna);
 				_cmd.AddParameter("@d_diurna",MyDbTypes.Int,DDiurna);
 				_cmd.AddParameter("@e_diurna",MyDbTypes.Int,EDiurna);
 				_cmd.AddParameter("@a_noturna",MyDbTypes.Int,ANoturna);
 				_cmd.AddParameter("@b_noturna",MyDbTypes.Int,BNoturna);
 				_cmd.AddParameter("@c_noturna",MyDbTypes.Int,CNoturna);
 				_cmd.AddParameter("@d_noturna",MyDbTypes.Int,DNoturna);
 				_cmd.AddParameter("@e_noturna",MyDbTypes.Int,ENoturna);
 				_cmd.AddParameter("@b_simulador_diurna",MyDbTypes.Int,BSimuladorDiurna);
 				_cmd.AddParameter("@b_simulador_noturna",MyDbTypes.Int,BSimuladorNoturna);
 				_cmd.AddParameter("@id_usuarios",MyDbTypes.Int,IDUsuarios);
 				_cmd.AddParameter("@data_hora_cadastro",MyDbTypes.DateTime,DataHoraCadastro);
 				_cmd.AddParameter("@id_operadores_inclusao",MyDbTypes.Int,IDOperadoresInclusao);
 				// The last-action operator comes from dbVariaveisSistema.idOperador, not from
 				// Args, so it must be set before writing.
 				_cmd.AddParameter("@id_operador_ultima_acao",MyDbTypes.Int,dbVariaveisSistema.idOperador);
 				// Util.Util.ParseInt turns the scalar into the int that is returned.
 				var toRet = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(_cmd.GetCommand(),true));
 				return toRet;
			}
		}
		
		public void dbAtualizaDtSinc(int IDProcessosAulasAdicionais)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_aulas_adicionais = @id_processos_aulas_adicionais", IDProcessosAulasAdicionais).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_processos_aulas_adicionais", MyDbTypes.Int, IDProcessosAulasAdicionais);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_aulas_adicionais";
		}
		
		public string GetTableName()
		{
			return _tabela;
		}
		
		/// <summary>
		/// Passes the selector "id_processos = N" to prepared_delete_sp, so every row of that
		/// process goes through the logged delete. For example, process 4 gives "id_processos = 4".
		/// </summary>
		public void dbDeleteByIdProcessos(int id_processos)
		{
			var logTable = "processos_exclusoes_log_tbl";
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), string.Format("id_processos = {0}",id_processos), logTable);
		}		

		/// <summary>
		/// The process id is formatted into the SQL text. Example: 4 gives "... WHERE
		/// id_processos=4", and a process with no rows gives an empty table.
		/// </summary>
		public static DataTable dbGetAulasAdicionaisByIdProcessos(int id_processos)
		{
    		DataTable tbl = new DataTable();
    		string _sql = "select * from " + _tabela + string.Format(" WHERE id_processos={0}",id_processos);
    		tbl = SingleConnect.ExecuteQueryLivre(_sql);
    		return tbl;
		}
		
		/// <summary>
		/// The exclusion time is not passed on; the delete goes through the same logged procedure
		/// as dbDelete(int).
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}
}
