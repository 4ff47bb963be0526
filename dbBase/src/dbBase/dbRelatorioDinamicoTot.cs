/*
 * Reads and writes rows of relatorio_dinamico_tot_vw for the IDBClass contract. Reads build
 * lowercased SQL text with a named integer parameter and return the DataTable from
 * SingleConnect.ExecuteQueryLivre. Writes and deletes call the write_ and delete_ stored
 * procedures, and dbWrite unpacks a positional object array into dbWriteSinc. The id that
 * dbWriteSinc returns comes from the procedure's output parameter, not from the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dialogos;
using Mensagens;

namespace dbBase
{
	/// <summary>
	/// Classe base de conexão da tabela relatorio_dinamico_tot
	/// 
	/// </summary>

	public class dbRelatorioDinamicoTot : IDBClass 
	{
        /// <summary>
        /// View name shared by every query here and by GetTableName; the write and delete paths go
        /// through stored procedures instead.
        /// </summary>
        private static string _tabela = "relatorio_dinamico_tot_vw";

		public DataTable dbGetByID(int id)
		{
            IMyCommand Cmd;
            var source = new DataTable();
            string strCmd = string.Format("select * from " + dbRelatorioDinamicoTot._tabela + " WHERE id_relatorio_dinamico_tot = @id_relatorio_dinamico_tot",id);
            // The whole text is lowercased before the command is built, so the placeholder name in
            // it stays lowercase and matches the name given to AddParameter below.
            Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
            Cmd.ChangeCommandType(CommandType.Text);
            Cmd.AddParameter("id_relatorio_dinamico_tot",MyDbTypes.Integer,id);
            source = SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
            return source;
		}

        /// <summary>
        /// Returns every row whose id_relatorio_dinamico matches, sent as a parameter, so one
        /// report id can yield several rows.
        /// </summary>
        static public DataTable dbGetByIdRelatorioDinamico(int idRelatorioDinamico)
        {
            IMyCommand Cmd;
            var source = new DataTable();
            string strCmd = string.Format("select * from " + dbRelatorioDinamicoTot._tabela + " WHERE id_relatorio_dinamico = @id_relatorio_dinamico", idRelatorioDinamico);
            Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
            Cmd.ChangeCommandType(CommandType.Text);
            Cmd.AddParameter("id_relatorio_dinamico", MyDbTypes.Integer, idRelatorioDinamico);
            source = SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
            return source;
        }

        /// <summary>
        /// Returns the whole view with no filter.
        /// </summary>
        static public DataTable dbGetRelatorioDinamicoTot()
        {
            IMyCommand Cmd;
            var source = new DataTable();
            string strCmd = "select * from " + dbRelatorioDinamicoTot._tabela;
            Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
            Cmd.ChangeCommandType(CommandType.Text);
            source = SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
            return source;
        }
		
		/// <summary>
		/// Removes a row through delete_relatorio_dinamico_tot_sp, passing the id as
		/// vid_relatorio_dinamico_tot; how the delete is carried out is up to the procedure.
		/// </summary>
		public void dbDelete(int id_relatorio_dinamico_tot)
		{
            var Proc = "delete_relatorio_dinamico_tot_sp";
            var Cmd = dbUtil.GetMyCommand(Proc);
            Cmd.AddParameter("vid_relatorio_dinamico_tot", MyDbTypes.Integer, id_relatorio_dinamico_tot);
            SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		/// <summary>
		/// Args is positional: [0] id, [1] report id, [2] campo, [3] operacao, [4] descricao, [5]
		/// posicao. Each cast is an unboxing, so [0] and [1] must be boxed Int32 and [5] a boxed
		/// char, not a one-letter string, or an InvalidCastException is thrown.
		/// </summary>
		public int dbWrite (object[] Args)
		{
             int IDRelatorioDinamicoTot = ((Int32)Args[0]);
             Int32 IDRelatorioDinamico = ((Int32)Args[1]);
			string Campo = ((string)Args[2]);
			string Operacao = ((string)Args[3]);
			string Descricao = ((string)Args[4]);
			char PosicaoRelatorio = ((char)Args[5]);
			// The action code 'X' is fixed here; a caller that needs another action code calls
			// dbWriteSinc directly.
			return dbWriteSinc(IDRelatorioDinamicoTot,IDRelatorioDinamico,Campo,Operacao,Descricao,PosicaoRelatorio,'X');
		}
		
		/// <summary>
		/// Sends every value to write_relatorio_dinamico_tot_sp, with the action code in vacao, and
		/// returns the id the procedure puts in its vidretorno output parameter.
		/// </summary>
		public int dbWriteSinc(int IDRelatorioDinamicoTot,Int32 IDRelatorioDinamico,string Campo,string Operacao,string Descricao,char PosicaoRelatorio,char Acao)
		{
            IMyCommand Cmd;
            var Proc = "write_relatorio_dinamico_tot_sp";
            Cmd = dbUtil.GetMyCommand(Proc);
            Cmd.AddParameter("vid_relatorio_dinamico_tot", MyDbTypes.Integer, IDRelatorioDinamicoTot);
            Cmd.AddParameter("vid_relatorio_dinamico",MyDbTypes.Integer,IDRelatorioDinamico);
            Cmd.AddParameter("vcampo", MyDbTypes.VarChar, Campo);
            Cmd.AddParameter("voperacao", MyDbTypes.Char, Operacao);
            Cmd.AddParameter("vdescricao", MyDbTypes.VarChar, Descricao);
            Cmd.AddParameter("vposicao_relatorio", MyDbTypes.Char, PosicaoRelatorio);
            Cmd.AddParameter("vacao", MyDbTypes.Char, Acao);
            // Output-only parameter; its value can be read only after the command has run.
            Cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);
            SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
            // Overwrites the incoming id with the procedure's result, so the caller gets whatever
            // id the procedure reports, which may differ from the one passed in.
            IDRelatorioDinamicoTot = Util.Util.ParseInt(Cmd.GetParameterValues("@vidretorno"));
			return IDRelatorioDinamicoTot;
		}

    	/// <summary>
    	/// Stamps data_sincronizacao for one row with the database clock (current_timestamp), not
    	/// the client's.
    	/// </summary>
    	public void dbAtualizaDtSinc(int IDRelatorioDinamicoTot)
		{
            IMyCommand Cmd;
            var strCmd = string.Format("update " + dbRelatorioDinamicoTot._tabela + " set data_sincronizacao = current_timestamp where id_relatorio_dinamico_tot = @id_relatorio_dinamico_tot", IDRelatorioDinamicoTot);
            Cmd = dbUtil.GetMyCommand(strCmd.ToString().ToLower());
            Cmd.ChangeCommandType(CommandType.Text);
            Cmd.AddParameter("id_relatorio_dinamico_tot", MyDbTypes.Integer, IDRelatorioDinamicoTot);
            SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		/// <summary>
		/// Returns an empty string, whereas dbSistemas and dbUsuarios return their
		/// data_hora_exclusao column here.
		/// </summary>
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
		
		public string GetPkName()
		{
			return "id_relatorio_dinamico_tot";
		}
		
		public string GetTableName()
		{
			return dbRelatorioDinamicoTot._tabela;
		}

        /// <summary>
        /// dtExclusao is not passed on: this IDBClass overload runs the same procedure as
        /// dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
	}
}
