using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Mail;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    /// <summary>
    /// The stored sender accounts (email_tbl) and the sending of a message through one of them:
    /// its SMTP server, port, user, password and SSL flag.
    /// </summary>
    public class EmailCadControl : ControlMaster
    {
        public EmailCadControl()
        {
        }

        /// <summary>
        /// Every stored account, in the order of the table.
        /// </summary>
        public List<EmailCad> GetEmailCad()
        {
            return ParseListDataTable<EmailCad>(dbEmailCad.dbGetEmailCad());
        }

        /// <summary>
        /// Sends the HTML message with the file as attachment from the account Em to the addresses
        /// separated by ';'. True only when the server took the message; any failure gives false.
        /// </summary>
        public bool EnviaEmail(EmailCad Em, string emailDestinatario, string assuntoMensagem, string conteudoMensagem, string PathAnexo, int id_usuario)
        {
            MailMessage message = new MailMessage();
            try
            {
                message.From = new MailAddress(Em.Email, Em.NomeEnvio);
                foreach (string e in emailDestinatario.Split(';'))
                    message.To.Add(e);
                message.IsBodyHtml = true;
                message.Subject = assuntoMensagem;
                message.Body = conteudoMensagem;
                message.SubjectEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
                message.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
                message.Attachments.Add(new Attachment(PathAnexo, "application/octet-stream"));

                SmtpClient smtp = new SmtpClient(Em.SmtpServidor, Em.Porta);
                smtp.EnableSsl = Em.SSL == 'S';
                // The password is kept as the bytes of its encrypted text (EmailCad.GetByteEncrypt).
                smtp.Credentials = new NetworkCredential(Em.Usuario, EmailCad.GetStringDecrypt(EmailCad.GetString(Em.Senha ?? new byte[0])));
                smtp.Send(message);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                message.Dispose();
            }
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null)
                return null;
            return new EmailCad()
            {
                IDEmail = Util.Util.ParseInt(dr["id_email"]),
                Email = dr["email"].ToString(),
                Usuario = dr["usuario"].ToString(),
                Senha = dr["senha"] as byte[],
                NomeEnvio = dr["nome_envio"].ToString(),
                SmtpServidor = dr["smtp_servidor"].ToString(),
                Porta = Util.Util.ParseInt(dr["porta"]),
                IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                DataHoraExclusao = Util.Util.ParseDateTime(dr["data_hora_exclusao"]),
                IDOperadoresExclusao = Util.Util.ParseInt(dr["id_operadores_exclusao"]),
                SSL = Util.Util.ParseChar(dr["permite_ssl"]),
            };
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(EmailCad);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbEmailCad();
        }
    }
}
