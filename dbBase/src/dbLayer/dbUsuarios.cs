/*
 * Reads and writes user records through usuarios_vw and stored procedures; most queries hide rows
 * with data_hora_exclusao set, and several are scoped to one system by id_sistemas.
 * dbGetUsuariosByDominio and dbGetUsuariosByUsuario leave out one user id, so a record can be
 * compared against all the others. dbWrite unpacks a 20-slot object array into dbWriteSinc, which
 * stores the user. For a new user, dbWriteSinc then creates a default profile with
 * dbPerfisOperadores and an operator with dbOperadores, both linked to the new user's id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;
using dbBase;

namespace dbLayer
{
	/// <summary>
	/// Classe base de conexão da tabela usuarios
	/// 
	/// </summary>

	public class dbUsuarios : IDBClass
    {
		/// <summary>
		/// IDBClass lookup; same query as the static dbGetUsuariosById(int), which leaves out
		/// deleted users.
		/// </summary>
		public DataTable dbGetByID (int id)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format ("select * from usuarios_vw where id_usuarios={0} and data_hora_exclusao is null", id);
			source = dbBase.SingleConnect.ExecuteQueryLivre (strCmd);
			return source;
		}
		public static DataTable dbGetUsuariosById (int id_usuarios)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format ("select * from usuarios_vw where id_usuarios={0} and data_hora_exclusao is null", id_usuarios);
			source = dbBase.SingleConnect.ExecuteQueryLivre (strCmd);
			return source;
		}
		/// <summary>
		/// Also requires id_sistemas to equal id_programa, so the user must belong to that system.
		/// </summary>
		public static DataTable dbGetUsuariosById (int id_usuarios, int id_programa)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format ("select * from usuarios_vw where id_usuarios={0} and data_hora_exclusao is null and id_sistemas = {1}", id_usuarios, id_programa);
			source = dbBase.SingleConnect.ExecuteQueryLivre (strCmd);
			return source;
		}
		/// <summary>
		/// Has no exclusion filter, so deleted users are found too.
		/// </summary>
		public static DataTable dbGetUsuariosByIdInativo (int id_usuarios)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from usuarios_vw where id_usuarios={0}",id_usuarios);
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		/// <summary>
		/// Matches the trimmed usuario and dominio joined together: usuario "abc" with dominio
		/// "xyz" matches the argument "abcxyz". Only that joined value and id_sistemas are
		/// compared.
		/// </summary>
		public static DataTable dbGetByUsuarioSenha (string Usuario, int IdSistemas)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from usuarios_vw where CONCAT(TRIM(usuario),TRIM(dominio))=@usuario_dominio  and id_sistemas={0}", IdSistemas);
			IMyCommand Cmd = dbUtil.GetMyCommand(strCmd);
			Cmd.ChangeCommandType(CommandType.Text);
			Cmd.AddParameter("@usuario_dominio", MyDbTypes.VarChar, Usuario ?? string.Empty);
			source = dbBase.SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
			return source;
		}
		
		public static DataTable dbGetUsuarios (int id_programa)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from usuarios_vw where data_hora_exclusao is null and id_sistemas={0}", id_programa);
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		/// <summary>
		/// Same sync rule as dbSistemas.dbGetSitemasSinc: a null data_sincronizacao counts as older
		/// than data_ultima_alteracao, so never-synced users are included, deleted ones too.
		/// </summary>
		public static DataTable dbGetSinc ()
		{
			DataTable source = new DataTable();
			string strCmd = @"select * from usuarios_vw 
				where coalesce(data_sincronizacao,data_ultima_alteracao-1)<data_ultima_alteracao";
			source = dbBase.SingleConnect.ExecuteQueryLivre(strCmd);
			return source;
		}
		
		/// <summary>
		/// Fills the usuarios_vw table of Ds instead of returning a table. IncluiInativos 'S' also
		/// includes deleted users. A bound of 0 turns that side off: usrIni 10 with usrFin 0
		/// selects ids from 10 up, and 0, 0 selects all.
		/// </summary>
		public static void dbdsGetUsuarios (DataSet Ds, int usrIni, int usrFin, char IncluiInativos)
		{
			string strCmd = @"select * from usuarios_vw where ";
				strCmd += " (data_hora_exclusao is null or '{0}' = 'S') ";
				strCmd += " and (id_usuarios >={1} or {1} =0) and  (id_usuarios <={2} or {2} =0)";
				// The char is formatted between quotes, so 'S' makes the test 'S' = 'S', which is
				// true for every row.
				strCmd = string.Format(strCmd,IncluiInativos,usrIni,usrFin);
			SingleConnect.dsExecuteQueryLivre(strCmd,Ds,"usuarios_vw");
		}
		
		public static DataTable dbGetUsuariosByDominio (string dominio, int id_programa, int id_usuario)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from usuarios_vw where ISNULL(data_hora_exclusao) and REPLACE(dominio,\"@\",\"\") =REPLACE(@dominio,\"@\",\"\") and id_sistemas='{0}' and id_usuarios<>{1}", id_programa,id_usuario);
			IMyCommand Cmd = dbUtil.GetMyCommand(strCmd);
			Cmd.ChangeCommandType(CommandType.Text);
			Cmd.AddParameter("@dominio", MyDbTypes.VarChar, dominio ?? string.Empty);
			source = dbBase.SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
			return source;
		}
		
		/// <summary>
		/// Same test as dbGetUsuariosByDominio, applied to the usuario column.
		/// </summary>
		public static DataTable dbGetUsuariosByUsuario (string usuario, int id_programa, int id_usuario)
		{
			DataTable source = new DataTable();
			string strCmd = string.Format("select * from usuarios_vw where ISNULL(data_hora_exclusao) and REPLACE(usuario,\"@\",\"\") =REPLACE(@usuario,\"@\",\"\") and id_sistemas='{0}' and id_usuarios<>{1}", id_programa,id_usuario);
			IMyCommand Cmd = dbUtil.GetMyCommand(strCmd);
			Cmd.ChangeCommandType(CommandType.Text);
			Cmd.AddParameter("@usuario", MyDbTypes.VarChar, usuario ?? string.Empty);
			source = dbBase.SingleConnect.ExecuteQueryLivre(Cmd.GetCommand());
			return source;
		}
		
		/// <summary>
		/// dtExclusao goes through Util.Util.PreparaNull before becoming data_exclusao;
		/// dbDelete(int) passes DateTime.MinValue.
		/// </summary>
		public void dbDelete(int id,DateTime dtExclusao)
		{
			string Proc = "delete_usuarios_sp";
			IMyCommand Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_usuarios", MyDbTypes.Integer, id);
            Cmd.AddParameter("data_exclusao", MyDbTypes.Date, Util.Util.PreparaNull (dtExclusao));
			SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		public void dbDelete(int id)
		{
            dbDelete(id, DateTime.MinValue);
		}
		
		/// <summary>
		/// Args has 20 positional slots: [0] id, [1] nome, [2] tipo_inscricao as a boxed char, [3]
		/// inscricao, [4] usuario, [5] senha, [6] dominio, [7] id_sistemas, [8] image bytes, [9]
		/// sync DateTime, [10] to [15] endereco, numero, bairro, cep, uf, telefone, [16]
		/// id_municipios, [17] to [19] CodigoCFC, FilialCFC, NumeroCredenciamento.
		/// </summary>
		public int dbWrite (object[] Args)
		{

			Int32 id_usuarios = ((Int32)Args[0]);
			string nome = ((string)Args[1]);
			char tipo_inscricao = ((char)Args[2]);
			string inscricao = ((string)Args[3]);
			string usuario = ((string)Args[4]);
			string senha = ((string)Args[5]);
			string dominio = ((string)Args[6]);
			Int32 id_sistemas = ((Int32)Args[7]);
			DateTime DataHoraSincronizacao = ((DateTime)Args[9]);
			byte[] Imagem = ((byte[])Args[8]);
			string endereco = ((string)Args[10]);
			string numero = ((string)Args[11]);
			string bairro = ((string)Args[12]);
			string cep = ((string)Args[13]);
			string uf = ((string)Args[14]);
			string telefone = ((string)Args[15]);
			Int32 id_municipios = ((Int32)Args[16]);
			string CodigoCFC = ((string)Args[17]);
			string FilialCFC = ((string)Args[18]);
            string NumeroCredenciamento = ((string)Args[19]);

			// The action code is fixed at 'N', so only an id of 0 makes dbWriteSinc treat the
			// write as a new user.
			return dbWriteSinc(id_usuarios, nome, tipo_inscricao, inscricao, usuario, senha,
				dominio,'N', id_sistemas, Imagem, endereco, numero, bairro, cep, uf, telefone,
				id_municipios, DataHoraSincronizacao, CodigoCFC, FilialCFC, NumeroCredenciamento);
		}
		
		/// <summary>
		/// Writes through write_usuarios_sp and returns the stored id, or 0 when ExecuteCMDLivre
		/// reports failure. Every string argument must be non-null, because its Length is read as
		/// the parameter size.
		/// </summary>
		public int dbWriteSinc(int id_usuarios, string nome, char tipo_inscricao, string inscricao, string usuario, string senha,
                                string dominio,char Acao, int id_sistemas,byte[] Imagem,string endereco,string numero, string bairro,
                                string cep,string uf, string telefone,int id_municipios, DateTime DataHoraSincronizacao,  string CodigoCFC,
                                string FilialCFC, string NumeroCredenciamento)
		{
			string Proc = "write_usuarios_sp";
            bool isIncUser = false;
			IMyCommand Cmd;
            // Decided before the call, from the incoming id and Acao, because id_usuarios is
            // overwritten with the procedure's result below.
            isIncUser = (id_usuarios == 0 || Acao == 'I');

            string _senha = senha; 
			Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_usuarios", MyDbTypes.Integer, id_usuarios);
			Cmd.AddParameter("vid_sistemas", MyDbTypes.Integer, id_sistemas);
			Cmd.AddParameter("vnome", MyDbTypes.VarChar, nome.Length, nome);
			Cmd.AddParameter("vtipo_inscricao", MyDbTypes.Char, tipo_inscricao);
			Cmd.AddParameter("vinscricao", MyDbTypes.VarChar, inscricao.Length, inscricao);
			Cmd.AddParameter("vusuario", MyDbTypes.VarChar, usuario.Length, usuario);
			Cmd.AddParameter("vsenha", MyDbTypes.VarChar, senha.Length, senha);
			Cmd.AddParameter("vdominio", MyDbTypes.VarChar, dominio.Length, dominio);
			Cmd.AddParameter("vdata_hora_exclusao", MyDbTypes.TimeStamp,DBNull.Value);
			Cmd.AddParameter("vacao", MyDbTypes.Char, Acao);
			Cmd.AddParameter("vdata_hora_sincronizacao", MyDbTypes.TimeStamp, Util.Util.PreparaNull (DataHoraSincronizacao));
			
			// A null image becomes a one-element byte array, and its length, 1, is sent as the
			// parameter size.
			if (Imagem==null) {Imagem = new Byte[1];}
			Cmd.AddParameter("vimagem",MyDbTypes.Binary,Imagem.Length,Imagem);
			Cmd.AddParameter("vendereco", MyDbTypes.VarChar, endereco.Length, endereco);
			Cmd.AddParameter("vnumero", MyDbTypes.VarChar, numero.Length, numero);
			Cmd.AddParameter("vbairro", MyDbTypes.VarChar, bairro.Length, bairro);
			Cmd.AddParameter("vcep", MyDbTypes.VarChar, cep.Length, cep);
			Cmd.AddParameter("vuf", MyDbTypes.VarChar, uf.Length, uf);
			Cmd.AddParameter("vtelefone", MyDbTypes.VarChar, telefone.Length, telefone);
			Cmd.AddParameter("vid_municipios", MyDbTypes.Integer, id_municipios);
            Cmd.AddParameter("vCodigoCFC", MyDbTypes.VarChar, CodigoCFC.Length, CodigoCFC);
			Cmd.AddParameter("vCodigoFilial", MyDbTypes.VarChar, FilialCFC.Length, FilialCFC);
			Cmd.AddParameter("vNumeroCredenciamento", MyDbTypes.VarChar, NumeroCredenciamento.Length, NumeroCredenciamento);
			Cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);
            if (!SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true))
            {
                id_usuarios = 0;
            }
            else
            {
                // The output parameter is read as "vidretorno", without the @ prefix that
                // dbRelatorioDinamicoTot uses.
                id_usuarios = Util.Util.ParseInt(Cmd.GetParameterValues("vidretorno"));
            }
            // For a new user, creates a default profile named "Grupo padrão usuário:" plus the
            // name passed through Util.Util.Truncate with 49. It then creates an operator with the
            // same name, inscricao, usuario and senha, linked to that profile and to the returned
            // user id. The user must be written first, since both records take its id.
            if(isIncUser)
            {
                int id_perfis_operadores = new dbPerfisOperadores().dbWrite(new object[] { 0, "Grupo padrão usuário:"+ Util.Util.Truncate(nome,49),id_sistemas, 'S', id_usuarios, 'S' });
                new dbOperadores().dbWriteSinc(0, nome, inscricao, tipo_inscricao, usuario, _senha, new byte[] { }, id_sistemas, 'S', id_perfis_operadores, id_usuarios, 'X', true);
            }
            return id_usuarios;
		}
		
		/// <summary>
		/// Marks one user as synchronized through update_dt_sinc_usuarios_sp.
		/// </summary>
		public void dbAtualizaDtSinc(int id_usuarios)
		{
			string Proc = "update_dt_sinc_usuarios_sp";
			IMyCommand Cmd = dbUtil.GetMyCommand(Proc);
			Cmd.AddParameter("vid_usuarios", MyDbTypes.Integer,id_usuarios);
			SingleConnect.ExecuteCMDLivre(Cmd.GetCommand(), true);
		}
		
		public string GetTableName()
		{
			return "usuarios_vw";
		}
		
		public string GetPkName()
		{
			return "id_usuarios";
		}
		
		/// <summary>
		/// Names the soft-delete column that the queries here test with data_hora_exclusao is null.
		/// </summary>
		public string GetFieldExclusao()
		{
			return "data_hora_exclusao";
		}
	}
}
