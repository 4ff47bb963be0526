/*
 * Stores outgoing email settings in email_tbl: address, user, password bytes, sender name, SMTP
 * server and port, SSL flag, owning user, and inclusion and exclusion audit fields. Reads return a
 * DataTable by id, by email address or for all rows. dbWrite unpacks a thirteen-element positional
 * array and defers to dbWriteSinc, which inserts or updates every column and returns the id it
 * used. Deletes remove the row outright, including through the overload that receives an exclusion
 * time.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using Util;
using System.Data;
using System.Data.OleDb;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbEmailCad : IDBClass
    {
        private static string _tabela = "email_tbl";

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new System.Data.DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_email={0}", id));
            return dt;
        }

        public static System.Data.DataTable dbGetEmailCad()
        {
            DataTable dt = new System.Data.DataTable();
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
        }

        public static System.Data.DataTable dbGetEmailCadByEmail(string email)
        {
            DataTable dt = new System.Data.DataTable();
            // Quotes are doubled, so an address containing ' stays inside the literal. A null
            // email is replaced by an empty string.
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + " where email = '" + (email ?? string.Empty).Replace("'", "''") + "'");
        }

        public void dbDelete(int id_email)
        {
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where id_email = {0}", id_email), true);
        }

        public int dbWrite(Object[] Args)
        {
            int ID_EMAIL = (int)Args[0];
            string EMAIL = (string)Args[1];
            string USUARIO = (string)Args[2];
            // The password travels as bytes and is bound as Binary; nothing here converts it.
            byte[] SENHA = (byte[])Args[3];
            string NOME_ENVIO = (string)Args[4];
            string SMTP_SERVIDOR = (string)Args[5];
            int PORTA = (int)Args[6];
            int ID_USUARIOS = (int)Args[7];
            // The audit values are plain DateTime and int, so an exclusion date must always be
            // supplied, even for a live row.
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[8];
            int ID_OPERADORES_INCLUSAO = (int)Args[9];
            DateTime DATA_HORA_EXCLUSAO = (DateTime)Args[10];
            int ID_OPERADORES_EXCLUSAO = (int)Args[11];
            // Index 12 must be a boxed char. A boxed string such as "S" throws
            // InvalidCastException when it is unboxed here.
            char PERMITE_SSL = (char)Args[12];
            // PERMITE_SSL is last in Args, but dbWriteSinc takes Acao before it, hence the 'X'
            // ahead of PERMITE_SSL in this call.
            return dbWriteSinc(ID_EMAIL, EMAIL, USUARIO, SENHA, NOME_ENVIO, SMTP_SERVIDOR, PORTA, ID_USUARIOS, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO, DATA_HORA_EXCLUSAO, ID_OPERADORES_EXCLUSAO, 'X', PERMITE_SSL);
        }

        /// <summary>
        /// Example: ID_EMAIL 0 or Acao 'I' inserts under a new id from GetUltId, while ID_EMAIL 3
        /// with 'X' rewrites row 3. The UPDATE sets every column, including data_hora_inclusao and
        /// id_operadores_inclusao, so a caller must pass the stored inclusion values to keep them.
        /// </summary>
        public int dbWriteSinc(int ID_EMAIL, string EMAIL, string USUARIO, byte[] SENHA, string NOME_ENVIO, string SMTP_SERVIDOR, int PORTA, int ID_USUARIOS, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO, DateTime DATA_HORA_EXCLUSAO, int ID_OPERADORES_EXCLUSAO, char Acao, char PERMITE_SSL)
        {
            StringBuilder strUpdate;
            if (ID_EMAIL == 0 || Acao == 'I')
            {
                // Usa o MáximoID + 1
                ID_EMAIL = dbUtil.GetUltId(_tabela, "id_email");
                strUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_email, email, usuario, senha, nome_envio, smtp_servidor, porta, id_usuarios, data_hora_inclusao, id_operadores_inclusao, data_hora_exclusao, id_operadores_exclusao, permite_ssl)");
                strUpdate.Append("VALUES (@id_email, @email, @usuario, @senha, @nome_envio, @smtp_servidor, @porta, @id_usuarios, @data_hora_inclusao, @id_operadores_inclusao, @data_hora_exclusao, @id_operadores_exclusao, @permite_ssl)");
            }
            else
            {
                strUpdate = new StringBuilder("UPDATE " + _tabela + " SET email =  @email, usuario =  @usuario, senha =  @senha, nome_envio =  @nome_envio, smtp_servidor =  @smtp_servidor, porta =  @porta, id_usuarios =  @id_usuarios, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao, data_hora_exclusao =  @data_hora_exclusao, id_operadores_exclusao =  @id_operadores_exclusao, permite_ssl = @permite_ssl");
                strUpdate.Append(" WHERE id_email = @id_email");
            }

            // The statement is lowercased before parameters are added. The email, user and other
            // values are bound afterwards and keep their case.
            IMyCommand cmd = dbUtil.GetMyCommand(strUpdate.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_email", MyDbTypes.Int, ID_EMAIL);
            cmd.AddParameter("@email", MyDbTypes.Character, EMAIL);
            cmd.AddParameter("@usuario", MyDbTypes.Character, USUARIO);
            cmd.AddParameter("@senha", MyDbTypes.Binary, SENHA);
            cmd.AddParameter("@nome_envio", MyDbTypes.Character, NOME_ENVIO);
            cmd.AddParameter("@smtp_servidor", MyDbTypes.Character, SMTP_SERVIDOR);
            cmd.AddParameter("@porta", MyDbTypes.Int, PORTA);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            cmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Int, ID_OPERADORES_INCLUSAO);
            cmd.AddParameter("@data_hora_exclusao", MyDbTypes.DateTime, DATA_HORA_EXCLUSAO);
            cmd.AddParameter("@id_operadores_exclusao", MyDbTypes.Int, ID_OPERADORES_EXCLUSAO);
            // The char is bound with MyDbTypes.Bit; how a char becomes a bit is left to the
            // command helper.
            cmd.AddParameter("@permite_ssl", MyDbTypes.Bit, PERMITE_SSL);

            var strSQL = cmd.GetCommand();
            SingleConnect.ExecuteCMDLivre(strSQL, true);

            return ID_EMAIL;
        }

        public void dbAtualizaDtSinc(int id_email)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_email = {0}", id_email), true);
        }

        /// <summary>
        /// Returns empty even though email_tbl has exclusion columns, so no exclusion column is
        /// reported for this table.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_email";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The exclusion time is ignored, and the row is deleted by id.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
