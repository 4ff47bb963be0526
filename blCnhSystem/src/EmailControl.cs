/*
 * Stores mail account settings in a .resx file under the application's startup folder and sends
 * mail with them. UpdateResourceFile merges the key/value pairs of an Email into the file.
 * GetEmail reads the file back into an Email as byte arrays under six fixed keys, and it falls
 * back to the user's name when no sender name is stored. EnviaEmail builds and sends one SMTP
 * message with an attachment using an Email filled this way.
 */
using System;
using System.Collections;
using System.Resources;
using BLBase;
using MenuBase;
using System.IO;
using System.Windows.Forms;
using System.Net;
using Util;
using System.Net.Mail;
namespace blCnhSystem
{
    public class EmailControl
    {
        /// <summary>
        /// Every path argument is relative and is appended to this folder. For example,
        /// "email.resx" becomes "&lt;startup&gt;\email.resx".
        /// </summary>
        string path_system = Application.StartupPath + @"\";

        /// <summary>
        /// Reads the whole file, overlays the new entries and then rewrites the file with every
        /// entry. Old {usuario, senha} merged with new {senha, host} writes usuario with its old
        /// value and senha and host with the new ones.
        /// </summary>
        public void UpdateResourceFile(Email obj, string path)
        {


            Hashtable hs_new = obj.Dados;

            path = path_system + path;

            Hashtable hs_old = new Hashtable();
            System.Resources.ResXResourceReader re = new ResXResourceReader(path);

            // When the file does not exist yet, hs_old stays empty, so only the new entries are
            // written.
            if (re != null && File.Exists(path))
            {
                re.GetEnumerator();
                foreach (DictionaryEntry d in re)
                    if (d.Value == null)
                        hs_old.Add(d.Key.ToString(), System.Text.Encoding.UTF8.GetBytes(""));
                    else
                        hs_old.Add(d.Key.ToString(), d.Value);
                re.Close();
            }

            foreach (string s in hs_new.Keys)
            {
                object value = hs_new[s];
                if (!hs_old.ContainsKey(s))
                {

                    // Only keys that are new to the file get null turned into an empty byte array.
                    // A key that already exists is overwritten with the new value as it is.
                    if (value == null)
                        value = System.Text.Encoding.UTF8.GetBytes("");

                    hs_old.Add(s, value);
                }
                else
                {
                    hs_old[s] = value;
                }
            }

            ResXResourceWriter fw = new
                       System.Resources.ResXResourceWriter(path);

            foreach (string s in hs_old.Keys)
            {
                fw.AddResource(s, hs_old[s]);
            }

            try
            {
                fw.Generate();
                fw.Close();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns an empty Email when the file is missing, so callers always get an object back.
        /// </summary>
        public Email GetEmail(string path, int id_usuario)
        {

            Email obj = new Email();

            path = path_system + path;

            if (!File.Exists(path))
            {
                return obj;
            }

            System.Resources.ResXResourceReader re = new ResXResourceReader(path);

            if (re != null)
            {
                re.GetEnumerator();
                foreach (DictionaryEntry d in re)
                {

                    byte[] getValue;
                    try
                    {
                        // A null value casts to a null array without throwing. A value of any
                        // other non-byte[] type throws here and is replaced by an empty array.
                        getValue = (byte[])d.Value;
                    }
                    catch
                    {
                        getValue = System.Text.Encoding.UTF8.GetBytes("");
                    }

                    // Keys must match these six exact lowercase names. Any other key is read and
                    // ignored.
                    if (d.Key.ToString() == "usuario")
                        obj.EncryptUsuario = getValue;

                    if (d.Key.ToString() == "senha")
                        obj.EncryptSenha = getValue;

                    if (d.Key.ToString() == "host")
                        obj.EncryptHost = getValue;

                    if (d.Key.ToString() == "porta")
                        obj.EncryptPorta = getValue;

                    if (d.Key.ToString() == "nome")
                        obj.EncryptNome = getValue;

                    if (d.Key.ToString() == "user_smtp")
                        obj.EncryptUserSmtp = getValue;
                }
                re.Close();
            }

            // The sender name falls back to the NOME of the user with id_usuario, looked up
            // through UsuariosControl.
            if (String.IsNullOrEmpty(obj.Nome))
            {
                UsuariosControl cUsuarios = new UsuariosControl();
                Usuarios u = (Usuarios)cUsuarios.getById(id_usuario);

                obj.Nome = u.NOME;
            }

            return obj;
        }

        /// <summary>
        /// emailDestinatario is a ';' separated list, and PathAnexo must name a readable file,
        /// because an attachment is always added. Any exception, from address parsing through
        /// sending, makes the method return false. The message is disposed in every case.
        /// </summary>
        public bool EnviaEmail(Email Em, String emailDestinatario, String assuntoMensagem, String conteudoMensagem, String PathAnexo, int id_usuario)
        {
            
            MailMessage message = new MailMessage();
            try
            {
                //Remetente
                message.From = new MailAddress(Em.Usuario, Em.Nome);

                //Destinatario
                String[] emailDestino = emailDestinatario.Split(';');
                foreach (string e in emailDestino){
                    message.To.Add(e);
                }
                

                //Prioridade de envio da mensagem
                message.Priority = MailPriority.Normal;
                message.IsBodyHtml = true;
                message.Subject = assuntoMensagem;
                message.Body = conteudoMensagem;

                // Subject and body are both encoded as ISO-8859-1 rather than the default.
                message.SubjectEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
                message.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");

                Attachment data = new Attachment(PathAnexo, "application/octet-stream");
                message.Attachments.Add(data);
                

                SmtpClient smtp = new SmtpClient();
                smtp.Host = Em.Host;
                smtp.Port = Util.Util.ParseInt(Em.Porta);
                smtp.Credentials = new NetworkCredential(Em.UserSmtp, Em.Senha);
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

    }
}
