/*
 * Sends data to HTTP addresses. Comunica posts a byte array as XML and returns the trimmed
 * response text. Write and response failures come back through Sucesso and Mensagem instead of
 * being thrown. ComunicaApplet fills a format string with its arguments and opens the result in a
 * new WebBrowser control.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace blCnhSystem
{
    public class ConexaoHttp
    {
        public static string Comunica(byte[] Envio, out bool Sucesso, out string Mensagem, string IP)
        {
            // The request is created outside the try blocks, so an address that WebRequest.Create
            // rejects throws to the caller instead of setting Sucesso.
            WebRequest req = WebRequest.Create(IP);
            req.ContentType = "application/xml";
            req.Method = "POST";
            req.ContentLength = Envio.Length;
            try
            {
                // A failure while opening or writing the request body, such as an unreachable
                // host, returns an empty string with Falha na conexão.
                req.GetRequestStream().Write(Envio, 0, Envio.Length);
            }
            catch (Exception)
            {
                Sucesso = false;
                Mensagem = "Falha na conexão";
                return "";
            }

            try
            {
                WebResponse resp = req.GetResponse();
                if (resp != null)
                {
                    StreamReader sr = new StreamReader(resp.GetResponseStream());
                    Sucesso = true;
                    Mensagem = "";
                    return sr.ReadToEnd().Trim();
                }

                Sucesso = false;
                Mensagem = "Não obteve retorno";
                return "";
            }
            catch (Exception)
            {
                Sucesso = false;
                Mensagem = "Falha na conexão";
                return "";
            }
            

            
        }

        /// <summary>
        /// IP is a format string whose placeholders {0} to {5} receive tipo, inscricao, registro,
        /// nome, area and tentativas in that order. An empty IP selects the address in ServicosSet.
        /// </summary>
        public static string ComunicaApplet(string tipo, string inscricao, string registro, string nome, string area, string tentativas, out bool Sucesso, out string Mensagem, string IP)
        {
            // Only an empty string selects the configured address. A null IP reaches string.Format
            // and throws ArgumentNullException.
            if (IP == "")
                IP = ServicosSet.Default.UrlBiometria;

            WebBrowser w = new WebBrowser()
                               {
                                   Dock = DockStyle.Top,
                                   Location = new Point(0, 23),
                                   MinimumSize = new Size(20, 20),
                                   Name = "wbApplet",
                                   Size = new Size(808, 337),
                                   TabIndex = 3
                               };

            w.Navigate(string.Format(IP,tipo,inscricao,registro,nome,area,tentativas));

            // The outcome of Navigate is not read here: Sucesso is always false and the return
            // value is always empty.
            Sucesso = false;
            Mensagem = "";
            return "";
        }
    }
}
