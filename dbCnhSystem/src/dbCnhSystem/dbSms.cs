/*
 * Persists SMS records in sms_tbl: sender, recipient, message text, send time and a confirmation
 * flag stored as an int. dbWrite unpacks a positional argument array into dbWriteSinc, which
 * inserts under a new key when the key is 0 or the action is 'I' and otherwise updates, returning
 * the key used. Deletes are physical, and dbAtualizaDtSinc stamps data_sincronizacao after a row
 * is synchronized.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbSms:IDBClass
    {

        private static string _tabela = "sms_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_sms={0}", id));

            return dt;
        }

        public static DataTable dbGetSms()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);


            return dt;
        }

        public void dbDelete(int id_sms)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_sms = {0}", id_sms), true);
        }

        public void dbDelete(int id_exames, DateTime data_hora_exclusao)
        {
            this.dbDelete(id_exames);
        }

        /// <summary>
        /// Args order is int key, string sender, string recipient, string message, DateTime send
        /// time and int confirmation. A mismatched boxed type throws InvalidCastException. The 'X'
        /// action leaves the choice between insert and update to the key alone.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_SMS = (int)Args[0];
            string REMETENTE = (string)Args[1];
            string DESTINATARIO = (string)Args[2];
            string MENSAGEM = (string)Args[3];
            DateTime DATA_HORA_ENVIO = (DateTime)Args[4];
            int CONFIRMADO = (int)Args[5];

            return dbWriteSinc(ID_SMS, REMETENTE, DESTINATARIO, MENSAGEM, DATA_HORA_ENVIO, CONFIRMADO, 'X');
        }

        public int dbWriteSinc(int ID_SMS, string REMETENTE, string DESTINATARIO, string MENSAGEM,
            DateTime DATA_HORA_ENVIO, int CONFIRMADO, char Acao)
        {
            StringBuilder SQL;
            // A forced insert ('I') still discards the incoming key and takes a new one from
            // dbUtil.GetUltId.
            if (ID_SMS == 0 || Acao == 'I')
            {
                ID_SMS = dbUtil.GetUltId(_tabela, "id_sms");
                SQL = new StringBuilder("INSERT INTO " + _tabela + " (id_sms, remetente, destinatario, mensagem, data_hora_envio, confirmado)");
                SQL.Append("VALUES (@id_sms, @remetente, @destinatario, @mensagem, @data_hora_envio, @confirmado)");
            }
            else
            {
                // The update rewrites all five data columns, so callers must pass the full record,
                // not just the changed fields.
                SQL = new StringBuilder("UPDATE " + _tabela + " SET remetente =  @remetente, destinatario =  @destinatario, mensagem =  @mensagem, data_hora_envio = @data_hora_envio, confirmado =  @confirmado");
                SQL.Append(" WHERE id_sms = @id_sms");
            }
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString().ToLower());

            Comm.ChangeCommandType(System.Data.CommandType.Text);

            Comm.AddParameter("@id_sms", MyDbTypes.MyInt, ID_SMS);
            Comm.AddParameter("@remetente", MyDbTypes.MyVarchar, REMETENTE);
            Comm.AddParameter("@destinatario", MyDbTypes.MyVarchar, DESTINATARIO);
            Comm.AddParameter("@mensagem", MyDbTypes.MyVarchar, MENSAGEM);
            // The send time is bound as a timestamp rather than as a plain date-time.
            Comm.AddParameter("@data_hora_envio", MyDbTypes.MyTimestamp, DATA_HORA_ENVIO);
            Comm.AddParameter("@confirmado", MyDbTypes.MyInt, CONFIRMADO);

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            return ID_SMS;
        }

        public void dbAtualizaDtSinc(int id_sms)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_sms = {0}", id_sms), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_sms";
        }

        public string GetTableName()
        {
            // Reports the view sms_vw, while every statement in this class reads and writes
            // sms_tbl directly.
            return "sms_vw";
        }
    }
}
