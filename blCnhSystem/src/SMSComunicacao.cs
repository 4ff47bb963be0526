/*
 * Exchanges XML messages with an SMS gateway over a socket. A request is built as an SMSEnvio,
 * serialized to XML, encoded as UTF-8 and sent through ConexaoSoquete.Comunica to the gateway host
 * and port. The reply bytes are decoded as ASCII and deserialized into an SMSResposta. logar
 * builds a login request itself, while enviarSMS sends a request the caller has already filled in.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace blCnhSystem
{
    public class SMSComunicacao
    {
        public static string SERVIDOR_NOME = "smsgateway.example";
        public static int SERVIDOR_IP = 3325;

        /// <summary>
        /// Returns the MD5 digest of the ASCII bytes of texto as 32 uppercase hex characters, two
        /// per byte from the X2 format. Any exception, such as the one a null texto raises in
        /// GetBytes, yields an empty string instead.
        /// </summary>
        public string toMD5(string texto)
        {
            try
            {
                MD5 md5 = MD5.Create();
                byte[] bytes = ASCIIEncoding.ASCII.GetBytes(texto);
                byte[] hash = md5.ComputeHash(bytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Sends a request with operacao "modems", id "1" and the credentials as its acesso
        /// element. Returns null when the socket call reports no connection or the reply contains
        /// the text "Login invalido!", and otherwise returns the deserialized reply.
        /// </summary>
        public SMSResposta logar(string usuario, string senha)
        {
            SMSEnvio envio = new SMSEnvio();
            envio.operacao = "modems";
            envio.id = "1";

            SMSAcesso acesso = new SMSAcesso();
            acesso.usuario = usuario;
            acesso.senha = senha;

            envio.elementos = acesso;

            string ENVIO = Serializador.Serializar(envio);

            bool conectado;
            string erro;
            byte[] buffer = ConexaoSoquete.Comunica(System.Text.ASCIIEncoding.UTF8.GetBytes(ENVIO), out conectado, out erro, "smsgateway.example", "3325");
            if (conectado)
            {
                string xmlString = new System.Text.ASCIIEncoding().GetString(buffer);

                // The login failure is detected by a plain substring search on the raw reply text,
                // before any XML parsing.
                if (xmlString.Contains("Login invalido!"))
                {
                    return null;
                }
                else
                {
                    return (SMSResposta)Serializador.Deserializar(xmlString, typeof(SMSResposta));
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Success is decided by a non-null buffer, not by the conectado flag. On success
        /// MenRetorno is empty. On failure it receives the socket error text, and the method
        /// returns a new SMSResposta with empty lists, so callers must check MenRetorno to tell a
        /// failed send from an empty reply.
        /// </summary>
        public SMSResposta enviarSMS(SMSEnvio envio, out string MenRetorno)
        {
            string ENVIO = Serializador.Serializar(envio);

            bool conectado;
            string erro;
            byte[] buffer = ConexaoSoquete.Comunica(System.Text.ASCIIEncoding.UTF8.GetBytes(ENVIO), out conectado, out erro, "smsgateway.example", "3325");
            System.Text.ASCIIEncoding aSCIIEncoding = new System.Text.ASCIIEncoding();
            if (buffer != null)
            {
                string xmlString = aSCIIEncoding.GetString(buffer);
                MenRetorno = string.Empty;

                return (SMSResposta)Serializador.Deserializar(xmlString, typeof(SMSResposta));
            }
            else
            {
                MenRetorno = erro;
                return new SMSResposta();
            }
        }
    }
}
