/*
 * Reads and writes ultimas_alteracoes_tabelas_tbl rows, each holding an operator id, a change
 * time, a processado flag and an origem text. Unlike the procedure-based classes, it builds its
 * INSERT, UPDATE, DELETE and SELECT text itself. Ids for new rows come from dbUtil.GetUltId as the
 * current maximum plus one. dbWriteSinc picks insert or update from the id and action code, and
 * GravaAlteracao uses it to keep row 1 current with the operator and time of the latest change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace dbBase
{
	/// <summary>
	/// Classe base de conexão da tabela ultimas_alteracoes_tabelas_tbl
	/// 
	/// </summary>

	public class dbUltimasAlteracoesTabelas : IDBClass 
	{
        /// <summary>
        /// Real table name used by every query here; GetTableName repeats it as a literal, so both
        /// must change together.
        /// </summary>
        static string _tabela = "ultimas_alteracoes_tabelas_tbl";
		
		/// <summary>
		/// Static twin of dbGetByID, so GravaAlteracao can call it without an instance; the id is
		/// formatted straight into the SQL text.
		/// </summary>
		static public DataTable 	dbGetByIDs (int id)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from " + _tabela + " WHERE id_ultimas_alteracoes_tabelas={0}", id);
			source = SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		/// <summary>
		/// Returns the rows for one tabela value, newest data_hora_alteracao first; a null name is
		/// sent as an empty string rather than as a database null.
		/// </summary>
		static public DataTable 	dbGetByTabela (string Tabela)
		{
			DataTable source = new DataTable();
			string strCmd = "select * from " + _tabela + " WHERE tabela=@tabela order by data_hora_alteracao desc";
			IMyCommand Cmd = dbUtil.GetMyCommand(strCmd);
			Cmd.ChangeCommandType(CommandType.Text);
			Cmd.AddParameter("@tabela", MyDbTypes.VarChar, Tabela ?? string.Empty);
			source = SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
			return source;
		}
		
		static public DataTable 	dbGetUltimaAlteracoesTabelas ()
		{
			DataTable source = new DataTable();
			string strCmd = "select * from " + _tabela;
			source = SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		/// <summary>
		/// Deletes the row outright with plain SQL; there is no exclusion column to stamp, as
		/// GetFieldExclusao shows.
		/// </summary>
		public void 	dbDelete (int id_ultimas_alteracoes_tabelas)
		{
			string strCmd = string.Format("delete from " + _tabela + " where id_ultimas_alteracoes_tabelas = {0}", id_ultimas_alteracoes_tabelas);
			dbBase.SingleConnect.ExecuteCMDLivre(strCmd,false);
		}
		
		/// <summary>
		/// Args is positional: [0] id, [1] operator id, [2] DateTime, [3] processado as a boxed
		/// char, [4] origem. The unboxing casts need exactly these boxed types. With the fixed
		/// action 'X', an id of 0 inserts and any other id updates.
		/// </summary>
		public int dbWrite (object[] Args)
		{
             int ID_ULTIMAS_ALTERACOES_TABELAS = ((Int32)Args[0]);
             int ID_OPERADOR = ((Int32)Args[1]);
             DateTime DATA_HORA_ALTERACAO = ((DateTime)Args[2]);
                     char PROCESSADO = ((char)Args[3]);
			string ORIGEM = ((string)Args[4]);
			return dbWriteSinc(ID_ULTIMAS_ALTERACOES_TABELAS,ID_OPERADOR,DATA_HORA_ALTERACAO,PROCESSADO,ORIGEM,'X');
		}
		
		/// <summary>
		/// Inserts when the id is 0 or Acao is 'I', otherwise updates the row with that id, and
		/// returns the id used. Example: id 0 with a current maximum of 7 inserts row 8 and returns
		/// 8; id 5 with Acao 'X' updates row 5 and returns 5. An update of a missing id matches no
		/// row and still returns that id.
		/// </summary>
		static public int dbWriteSinc(int ID_ULTIMAS_ALTERACOES_TABELAS,int ID_OPERADOR,DateTime DATA_HORA_ALTERACAO,char PROCESSADO,string ORIGEM,char Acao)
		{
            IMyCommand Cmd;
            if (ID_ULTIMAS_ALTERACOES_TABELAS == 0 || Acao == 'I')
            {
             // With Acao 'I', a caller-given id is discarded here and replaced by the maximum plus
             // one.
             ID_ULTIMAS_ALTERACOES_TABELAS = dbUtil.GetUltId(_tabela, "id_ultimas_alteracoes_tabelas");
                StringBuilder strCmd = new StringBuilder("INSERT INTO " + _tabela +" (id_ultimas_alteracoes_tabelas, id_operador, data_hora_alteracao, processado, origem)");
				strCmd.Append("VALUES (@id_ultimas_alteracoes_tabelas, @id_operador, @data_hora_alteracao, @processado, @origem)");
                // Lowercasing keeps the table and placeholder names lowercase, matching the
                // parameter names added next.
                Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
                Cmd.ChangeCommandType(CommandType.Text);
                Cmd.AddParameter("@id_ultimas_alteracoes_tabelas", MyDbTypes.Integer, ID_ULTIMAS_ALTERACOES_TABELAS);
				Cmd.AddParameter("@id_operador", MyDbTypes.Integer, ID_OPERADOR);
				Cmd.AddParameter("@data_hora_alteracao", MyDbTypes.TimeStamp, DATA_HORA_ALTERACAO);
				Cmd.AddParameter("@processado", MyDbTypes.Char, PROCESSADO);
				Cmd.AddParameter("@origem", MyDbTypes.VarChar, ORIGEM);
				SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), false);
			}
			else
			{
              // The update keeps the id and rewrites the other four columns.
              var  strCmd = new StringBuilder("UPDATE " + _tabela +" SET id_operador =  @id_operador, data_hora_alteracao =  @data_hora_alteracao, processado =  @processado, origem =  @origem");
				strCmd.Append(" WHERE id_ultimas_alteracoes_tabelas = @id_ultimas_alteracoes_tabelas");
                Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
                Cmd.ChangeCommandType(CommandType.Text);
				Cmd.AddParameter("@id_ultimas_alteracoes_tabelas", MyDbTypes.Integer, ID_ULTIMAS_ALTERACOES_TABELAS);
				Cmd.AddParameter("@id_operador", MyDbTypes.Integer, ID_OPERADOR);
				Cmd.AddParameter("@data_hora_alteracao", MyDbTypes.TimeStamp, DATA_HORA_ALTERACAO);
				Cmd.AddParameter("@processado", MyDbTypes.Char, PROCESSADO);
				Cmd.AddParameter("@origem", MyDbTypes.VarChar, ORIGEM);
				SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), false);
			}
			return ID_ULTIMAS_ALTERACOES_TABELAS;
		}

    	/// <summary>
    	/// Sets data_sincronizacao to the database's current_timestamp for one row, with the id
    	/// formatted into the text.
    	/// </summary>
    	public void dbAtualizaDtSinc(int id_ultimas_alteracoes_tabelas)
		{
            var strCmd = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_ultimas_alteracoes_tabelas = {0}", id_ultimas_alteracoes_tabelas);
			dbBase.SingleConnect.ExecuteCMDLivre(strCmd,false);
		}

        /// <summary>
        /// Records IdOperador against the current time: it reads row 1 and, if present, updates it
        /// with the operator, dbFunction.GetDataHoraAtual(), processado 'N' and origem "Sistema".
        /// If row 1 is absent, _id stays 0 and dbWriteSinc inserts a new row with the next id
        /// instead.
        /// </summary>
        static public void GravaAlteracao (int IdOperador )
        {
            DataTable _dt = dbGetByIDs(1);
            int _id = 0;
            if(_dt.Rows.Count>0)
            {
                // This is an unboxing cast, so the column must come back as Int32 or an
                // InvalidCastException is thrown.
                _id = (int)_dt.Rows[0]["id_ultimas_alteracoes_tabelas"];
            }
            dbUltimasAlteracoesTabelas.dbWriteSinc(_id,IdOperador,dbFunction.GetDataHoraAtual(),'N', "Sistema", 'X');
        }
        
		/// <summary>
		/// Same query as dbGetByIDs, exposed as the IDBClass instance method.
		/// </summary>
		public DataTable 	dbGetByID (int id)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from " + _tabela + " WHERE id_ultimas_alteracoes_tabelas={0}", id);
			source = SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}

        /// <summary>
        /// dtExclusao is ignored; the row is deleted as in dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
		
		public string GetTableName()
		{
			return "ultimas_alteracoes_tabelas_tbl";
		}
		
		public string GetPkName()
		{
			return "id_ultimas_alteracoes_tabelas";
		}
		
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
	}
}
