/*
 * Reads and writes system records through the sistemas_vw view and stored procedures. All read
 * methods except the sync query and the scripts query hide rows that have data_hora_exclusao set,
 * the column GetFieldExclusao reports. dbWrite, dbDelete and dbAtualizaDtSinc go through
 * write_sistemas_sp, delete_sistemas_sp and update_dt_sinc_sistemas_sp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using dbBase;

namespace dbLayer
{
	/// <summary>
	/// Classe base de conexão da tabela sistemas
	/// 
	/// </summary>

	public class dbSistemas : IDBClass 
	{
		/// <summary>
		/// Substring match: the name is wrapped in % on both sides and sent as a parameter, so
		/// "abc" finds any nome_programa containing abc.
		/// </summary>
		public DataTable 	dbGetSistemasNome (string nome_programa)
		{
			DataTable source = new DataTable();
			string strCmd = "select * from sistemas_vw where nome_programa like @nome_programa and data_hora_exclusao is null";
			IMyCommand Cmd = dbUtil.GetMyCommand(strCmd);
			Cmd.ChangeCommandType(CommandType.Text);
			Cmd.AddParameter("@nome_programa", MyDbTypes.VarChar, "%" + nome_programa + "%");
			source = dbBase.SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
			return source;
		}
		/// <summary>
		/// Same query as dbGetByID; the id is formatted into the text.
		/// </summary>
		public DataTable 	dbGetSistemasByID (int ID)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from  sistemas_vw where id_sistemas = {0} and data_hora_exclusao is null",ID);
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		/// <summary>
		/// Returns the columns under fixed aliases (id as char(20), nome, versao, and icone taken
		/// from logotipo), ordered by id_sistemas, so callers must read the aliased names.
		/// </summary>
		public DataTable 	dbGetSistemas ()
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select cast(id_sistemas as char(20)) as id, descricao as nome, versao as versao, logotipo as icone,data_ultima_alteracao,data_sincronizacao from  sistemas_vw  where data_hora_exclusao is null order by id_sistemas ");
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		public DataTable 	dbGetSistemasAll ()
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from  sistemas_vw  where data_hora_exclusao is null order by id_sistemas ");
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		/// <summary>
		/// Returns rows changed since their last sync. When data_sincronizacao is null, coalesce
		/// substitutes data_ultima_alteracao-1, which is always earlier, so never-synced rows are
		/// included. Deleted rows are not filtered out here.
		/// </summary>
		static public DataTable  dbGetSitemasSinc()
		{
			DataTable source = new DataTable();
			string strCmd = @"select * from sistemas_vw
				where coalesce(data_sincronizacao,data_ultima_alteracao-1)<data_ultima_alteracao";
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		/// <summary>
		/// Returns rows whose scripts flag is 'N', deleted or not.
		/// </summary>
		public DataTable  dbGetSitemasNaoAtualizados()
		{
			DataTable source = new DataTable();
			string strCmd = @"select * from sistemas_vw
				where scripts = 'N' ";
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		public DataTable dbGetByID(int id)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from  sistemas_vw where id_sistemas = {0} and data_hora_exclusao is null",id);
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		

		
		/// <summary>
		/// Args is positional: [0] id, [1] descricao, [2] versao, [3] logotipo, [4] icone_programa,
		/// [5] icone_janela, [6] icone_menu. descricao and versao must be non-null because their
		/// Length is read as the parameter size.
		/// </summary>
		public int dbWrite (object[] Args)
		{
			Int32 id_sistemas = ((Int32)Args[0]);
			string descricao = ((string)Args[1]);
			string versao = ((string)Args[2]);
			byte[] logotipo = ((byte[])Args[3]);
			byte[] icone_programa= ((byte[])Args[4]);
			byte[] icone_janela = ((byte[])Args[5]);
			byte[] icone_menu= ((byte[])Args[6]);
					
			IMyCommand Cmd;
			string Proc = "write_sistemas_sp";
			Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_sistemas", MyDbTypes.Integer, id_sistemas);
			Cmd.AddParameter("vdescricao", MyDbTypes.VarChar, descricao.Length, descricao);
			// A null image is replaced by a one-element byte array, so each binary parameter
			// always carries a value.
			if (logotipo==null) {logotipo = new Byte[1];}
			Cmd.AddParameter("vlogotipo",MyDbTypes.Binary,logotipo);
			if (icone_programa==null) {icone_programa = new Byte[1];}
			Cmd.AddParameter("vicone_programa",MyDbTypes.Binary,icone_programa);
			if (icone_janela==null) {icone_janela= new Byte[1];}
			Cmd.AddParameter("vicone_janela",MyDbTypes.Binary,icone_janela);
			if (icone_menu==null) {icone_menu= new Byte[1];}
			Cmd.AddParameter("vicone_menu",MyDbTypes.Binary,icone_menu);
			Cmd.AddParameter("vversao", MyDbTypes.VarChar, versao.Length, versao);
			// This method always sends the exclusion time as null and the action code as 'N'.
			Cmd.AddParameter("vdata_hora_exclusao", MyDbTypes.TimeStamp,null);
			char Acao = 'N';
			Cmd.AddParameter("vacao", MyDbTypes.Char, Acao);
			Cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);
			SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
			// Returns the id the procedure writes to vidretorno.
			id_sistemas = Util.Util.ParseInt(Cmd.GetParameterValues("@vidretorno"));
			return id_sistemas;
		}



		
		/// <summary>
		/// dtExclusao is passed through Util.Util.PreparaNull before it becomes the data_exclusao
		/// parameter.
		/// </summary>
		public void dbDelete(int id,DateTime dtExclusao)
		{
	  		string Proc = "delete_sistemas_sp";
			IMyCommand Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_sistemas", MyDbTypes.Integer, id);
            Cmd.AddParameter("data_exclusao", MyDbTypes.Date, Util.Util.PreparaNull(dtExclusao));
			SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		/// <summary>
		/// Passes DateTime.MinValue as the exclusion date.
		/// </summary>
		public void dbDelete(int id)
		{
            dbDelete(id, DateTime.MinValue);
		}
		
		/// <summary>
		/// Marks one row as synchronized through update_dt_sinc_sistemas_sp.
		/// </summary>
		public void dbAtualizaDtSinc(int id_sistemas)
		{
			string Proc = "update_dt_sinc_sistemas_sp";
			IMyCommand Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_sistemas", MyDbTypes.Integer,id_sistemas);
			SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		public string GetTableName()
		{
			return "sistemas_vw";
		}
		
		public string GetPkName()
		{
			return "id_sistemas";
		}
		
		public string GetFieldExclusao()
		{
			return "data_hora_exclusao";
		}
	}
}
