/*
 * Stores and reads attendance-control records in controle_frequencia_tbl. Each row holds a CFC
 * code, name, CPF, course code and name, workload figures, a message, an IP and a user id. dbWrite
 * unpacks a positional object array and delegates to dbWriteSinc, which picks INSERT or UPDATE and
 * sends a parameterized command through SingleConnect. Lookups return DataTables by key, for all
 * rows, or for rows matching an IP escaped with EscapeSql. dbAtualizaDtSinc stamps the sync time,
 * and the Get* methods expose the table and key names to generic IDBClass callers.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using System.Data.Common;

namespace dbCnhSystem
{
    public class dbControleFrequencia : IDBClass
    {
        private static string _tabela = "controle_frequencia_tbl";

        public DataTable dbGetByID(int id)
        {            
            DataTable dtRetorno = new DataTable();
            // The id is formatted as a plain integer literal, so id 7 gives WHERE
            // id_controle_frequencia=7.
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_controle_frequencia={0}", id));
            return dtRetorno;
        }

        public static DataTable dbGetControleFrequencia()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dtRetorno;
        }

        /// <summary>
        /// The IP goes through EscapeSql and is wrapped in single quotes, and a null IP becomes an
        /// empty string before quoting.
        /// </summary>
        public static DataTable dbGetControleFrequenciaByIP(string IP)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela +
                                                        string.Format(" where ip='{0}'",EscapeSql(IP)));
            return dtRetorno;
        }

        
        public void dbDelete(int id_controle_frequencia)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_controle_frequencia = {0}", id_controle_frequencia), true);
        }

        /// <summary>
        /// Args needs at least twelve elements, in the order of the locals below. Each element is
        /// unboxed with an exact cast, so index 4 must be a boxed char and the integer slots must
        /// be boxed ints, or InvalidCastException is thrown. 'X' makes an id of 0 insert and any
        /// other id update.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CONTROLE_FREQUENCIA = (int)Args[0];
            string CODIGO_CFC = (string)Args[1];
            string NOME = (string)Args[2];
            string CPF = (string)Args[3];
            char CODIGO_CURSO = (char)Args[4];
            string CURSO = (string)Args[5];
            int CARGA_HORARIA = (int)Args[6];
            int TOTAL_CARGA_HORARIA = (int)Args[7];
            int PERCENTUAL_CARGA_HORARIA = (int)Args[8];
            string MENSAGEM = (string)Args[9];
            string IP = (string)Args[10];
            int IdUsuarios = (int)Args[11];

            return (int)this.dbWriteSinc(ID_CONTROLE_FREQUENCIA,CODIGO_CFC,NOME,CPF,CODIGO_CURSO,CURSO,CARGA_HORARIA,TOTAL_CARGA_HORARIA,PERCENTUAL_CARGA_HORARIA,MENSAGEM,IP,IdUsuarios,'X');
        }

        /// <summary>
        /// Acao comes last, after IdUsuarios. Inserts when the id is 0 or Acao is 'I', taking the
        /// key from dbUtil.GetUltId. Otherwise it updates every non-key column of the matching row.
        /// Returns the key that was written.
        /// </summary>
        public int dbWriteSinc(int ID_CONTROLE_FREQUENCIA, string CODIGO_CFC, string NOME, string CPF, char CODIGO_CURSO, string CURSO, int CARGA_HORARIA, int TOTAL_CARGA_HORARIA, int PERCENTUAL_CARGA_HORARIA, string MENSAGEM, string IP,int IdUsuarios, char Acao)
        {
            StringBuilder sb;

            if (ID_CONTROLE_FREQUENCIA == 0 || Acao == 'I')
            {
                ID_CONTROLE_FREQUENCIA = dbUtil.GetUltId(_tabela, "id_controle_frequencia");
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_controle_frequencia, codigo_cfc, nome, cpf, codigo_curso, curso, carga_horaria, total_carga_horaria, percentual_carga_horaria, mensagem, ip,id_usuarios)");
sb.Append("VALUES (@id_controle_frequencia, @codigo_cfc, @nome, @cpf, @codigo_curso, @curso, @carga_horaria, @total_carga_horaria, @percentual_carga_horaria, @mensagem, @ip,@id_usuarios)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET codigo_cfc =  @codigo_cfc, nome =  @nome, cpf =  @cpf, codigo_curso =  @codigo_curso, curso =  @curso, carga_horaria =  @carga_horaria, total_carga_horaria =  @total_carga_horaria, percentual_carga_horaria =  @percentual_carga_horaria, mensagem =  @mensagem, ip =  @ip,id_usuarios=@id_usuarios");
                sb.Append(" WHERE id_controle_frequencia = @id_controle_frequencia");
            }

            // The statement text is lowercased as a whole, so every parameter name added below
            // must stay lowercase to match its placeholder.
            IMyCommand cmd = dbUtil.GetMyCommand((sb.ToString().ToLower()));
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_controle_frequencia", MyDbTypes.NUMERICO, (object)ID_CONTROLE_FREQUENCIA);
            cmd.AddParameter("@codigo_cfc", MyDbTypes.STRING, (object)CODIGO_CFC);
            cmd.AddParameter("@nome", MyDbTypes.STRING, (object)NOME);
            cmd.AddParameter("@cpf", MyDbTypes.STRING, (object)CPF);
            // The single-character course code is sent with the CHAR type rather than as a string.
            cmd.AddParameter("@codigo_curso", MyDbTypes.CHAR, (object)CODIGO_CURSO);
            cmd.AddParameter("@curso", MyDbTypes.STRING, (object)CURSO);
            cmd.AddParameter("@carga_horaria", MyDbTypes.NUMERICO, (object)CARGA_HORARIA);
            cmd.AddParameter("@total_carga_horaria", MyDbTypes.NUMERICO, (object)TOTAL_CARGA_HORARIA);
            cmd.AddParameter("@percentual_carga_horaria", MyDbTypes.NUMERICO, (object)PERCENTUAL_CARGA_HORARIA);
            cmd.AddParameter("@mensagem", MyDbTypes.STRING, (object)MENSAGEM);
            cmd.AddParameter("@ip", MyDbTypes.STRING, (object)IP);
            cmd.AddParameter("@id_usuarios", MyDbTypes.NUMERICO, (object)IdUsuarios);


            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_CONTROLE_FREQUENCIA;
        }

        public void dbAtualizaDtSinc(int id_controle_frequencia)
        {
            // Stamps data_sincronizacao with the database's current_timestamp for the row with
            // this integer key.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_controle_frequencia = {0}", id_controle_frequencia), true);
        }

        public string  GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_controle_frequencia";
        }
        public string GetTableName()
        {
            return _tabela;
        }

		/// <summary>
		/// The exclusion date is ignored, and the row is physically deleted.
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        /// <summary>
        /// Null becomes an empty string, backslashes are doubled, then single quotes are doubled.
        /// For example, a'b becomes a''b.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return (valor ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
