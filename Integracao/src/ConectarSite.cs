/*
 * Talks to the portal in three ways: page requests through HttpWebRequest against the base URL in
 * Urls.UrlDetran, a single GET that captures the session cookie, and a raw TCP or TLS socket that
 * sends a hand-built POST. The steps share state through the static Strings class. CarregarCokie
 * fills Strings.Cookie and GetStringCertificado fills Strings.certificado, and Strings.strEnvio
 * embeds both in the socket request. GetStringSocket then stores the form fields parsed from the
 * socket reply in Strings.str_socket, which a later GetPagina POST sends. The certificate and
 * cookie therefore have to be loaded before the socket call, and several failures return the text
 * "Falha" instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using UtilCNHSystem;

namespace Integracao
{
    public class ConectarSite
    {
        /// <summary>
        /// Collects the socket reply text; ConectarSocket clears it at the start of each call, so
        /// it holds only the latest reply.
        /// </summary>
        private string responseData;
        /// <summary>
        /// Appends UrlParcial to the base URL, for example "/sdaf/paginas/sdaf0390.asp", and
        /// returns the response body. It returns an error page's body on HTTP errors, and "Falha"
        /// when no response came back. Each call builds a fresh request, so the session continues
        /// only through Strings.Cookie.
        /// </summary>
        public string GetPagina(string UrlParcial, string metodo, string ContentType = "", string envio = "")
        {
            string result = "";
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Urls.UrlDetran + UrlParcial);
            HttpWebResponse webResponse;

            try
            {
                // A new request has no container, and SetCookies below needs one.
                if (webRequest.CookieContainer == null)
                {
                    webRequest.CookieContainer = new CookieContainer();
                }

                /* Navegação normal */
                Cookie retCookie = new Cookie("Cookie", Strings.Cookie);
                // Parses Strings.Cookie as a Set-Cookie value for the portal's base address, so
                // the session cookie goes with this request.
                webRequest.CookieContainer.SetCookies(new Uri(Urls.UrlDetran), Strings.Cookie);

                // Only the exact text "POST" writes a body; any other value, such as "GET", sends
                // no body and leaves the request's default method.
                if (metodo == "POST")
                {
                    StringBuilder data = new StringBuilder();
                    string result_post = envio;
                    data.Append(result_post);
                    // envio is sent unchanged as UTF-8 bytes, so callers must pass it already
                    // form-encoded.
                    byte[] buffer = Encoding.UTF8.GetBytes(data.ToString());

                    webRequest.Method = metodo;
                    webRequest.ContentType = ContentType;

                    // Method and ContentType are set above because they can no longer be changed
                    // once the request stream has been obtained.
                    webRequest.GetRequestStream().Write(buffer, 0, buffer.Length);
                }

                using (webResponse = webRequest.GetResponse() as HttpWebResponse)
                {
                    if (webRequest.HaveResponse && webResponse != null)
                    {
                        using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF7))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }

                return result;
            }
            catch (WebException x)
            {
                // HTTP error statuses still carry a response, and its body is returned like a
                // normal page, so callers cannot tell the two apart. "Falha" is returned only when
                // nothing came back at all.
                if (x.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)x.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream(),
                            Encoding.UTF7))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
                return "Falha";
            }
        }

        /// <summary>
        /// Sends one GET to the base URL and keeps the Set-Cookie header up to its last ';', so
        /// "SESSION=abc; path=/" is stored as "SESSION=abc". A missing header or a missing ';'
        /// throws inside the try, and that exception is swallowed, leaving Strings.Cookie
        /// unchanged.
        /// </summary>
        public void CarregarCokie()
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Urls.UrlDetran);
                webRequest.ContentType = "text/html";
                webRequest.Method = "GET";

                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                string coockie = response.Headers["Set-Cookie"];
                response.Close(); // frees the connection: left open, the third session on the portal waits forever
                Strings.Cookie = coockie.Substring(0, coockie.LastIndexOf(";"));
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Connects to IP:port and sends Strings.strEnvio() as ASCII. It reads the reply until the
        /// stream ends or a read times out, and returns the text, or "Falha" if connecting, the TLS
        /// handshake or the write fails.
        /// </summary>
        public string ConectarSocket(string IP, int port)
        {
            try
            {
                TcpClient clientSocket = new TcpClient();
                clientSocket.Connect(IP, port);
                Byte[] sendBytes = Encoding.ASCII.GetBytes(Strings.strEnvio());

                NetworkStream networkStream = clientSocket.GetStream();
                Stream serverStream = networkStream;
                // Only port 443 gets TLS; any other port talks plain TCP. The IP argument doubles
                // as the server name that the certificate is checked against.
                if (port == 443)
                {
                    SslStream sslStream = new SslStream(networkStream, false);
                    sslStream.AuthenticateAsClient(IP);
                    serverStream = sslStream;
                }
                serverStream.Write(sendBytes, 0, sendBytes.Length);
                // The send array is reused as a 1449-byte receive buffer.
                sendBytes = new byte[1449];
                responseData = string.Empty;
                // The loop below stops at end of stream or when a read exceeds 10 seconds. The
                // timeout exception is swallowed by the inner catch, so whatever was read before
                // it is kept.
                serverStream.ReadTimeout = 10000;

                try
                {
                    int primeiroByte;
                    // ReadByte blocks for the first byte of each chunk, and Read fills the rest
                    // from index 1. For that reason bytesRead + 1 bytes are decoded: if Read
                    // returns 300, then 301 bytes are appended.
                    while ((primeiroByte = serverStream.ReadByte()) != -1)
                    {
                        sendBytes[0] = (byte)primeiroByte;
                        int bytesRead = serverStream.Read(sendBytes, 1, sendBytes.Length - 1);
                        responseData = responseData + Encoding.ASCII.GetString(sendBytes, 0, bytesRead + 1);
                    }
                }
                catch { }

                serverStream.Close();
                clientSocket.Close();
                return responseData;
            }
            catch (Exception ex)
            {
                return "Falha";
            }
        }

        /// <summary>
        /// Runs the helper tool through the redirected command interpreter from the application
        /// folder (both settings of blCnhSystem.ServicosSet: Interpretador, ComandoCertificado). The
        /// tool writes the signature to certprodesp.ret, which is then read back.
        /// </summary>
        public void GetStringCertificado()
        {
            
                ProcessStartInfo pInfo = new ProcessStartInfo(blCnhSystem.ServicosSet.Default.Interpretador);
            pInfo.RedirectStandardInput = true;
            pInfo.RedirectStandardOutput = true;
            pInfo.UseShellExecute = false;
            pInfo.CreateNoWindow = true;
            Process process = Process.Start(pInfo);

                string apppath = System.Windows.Forms.Application.StartupPath;
                // Placeholder {0} receives the application folder and {1} receives the portal base
                // URL.
                process.StandardInput.WriteLine(string.Format(blCnhSystem.ServicosSet.Default.ComandoCertificado, apppath, Urls.UrlDetran));

                process.StandardInput.Flush();
                // Closing standard input ends the interpreter's input so it can finish; without
                // it, WaitForExit could keep waiting for more commands.
                process.StandardInput.Close();
                process.WaitForExit();



                string result = "";
                // The helper may still be running after the interpreter exits, so its process is
                // looked up by name and awaited; when it has already exited there is none to await.
                Process certificado = Process.GetProcessesByName("certificado_prodesp").FirstOrDefault();

                certificado?.WaitForExit();
                // Throws if the helper did not write the file into the application folder.
                result = File.ReadAllText(apppath + @"\certprodesp.ret");

                // TrimEnd(null) strips trailing whitespace such as the file's final newline. The
                // string becomes the socket request's body, and its length becomes that request's
                // Content-Length.
                Strings.certificado = "content=detran&signature=" + result.TrimEnd(null) + "&sistema=&url_inicial=";
        }

        /// <summary>
        /// Host and port come from the portal URL, so an https address with no explicit port yields
        /// 443 and therefore a TLS connection.
        /// </summary>
        public void GetStringSocket()
        {
            Uri uriDetran = new Uri(Urls.UrlDetran);
            string socket = this.ConectarSocket(uriDetran.Host, uriDetran.Port);

            Strings.str_socket = TrataRetornoSocket(socket);
        }

        /// <summary>
        /// Pulls eight field values out of the socket reply's HTML, each located by its name marker
        /// plus an opening and a closing delimiter. The quoting differs per field: single quotes,
        /// none, or double quotes for tipoCertificado. The values are joined into one form string.
        /// </summary>
        string TrataRetornoSocket(string retorno_socket)
        {
            string valor = "dados=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='dados' ", "value='", "'>") +
                          "&Empresa="+ UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='Empresa' ", "value=", ">") +
                          "&quantEmpresas="+ UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='quantEmpresas' ", "value=", ">") +
                          "&DataFinalValidade=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='DataFinalValidade' ", "value='", "'>") +
                          "&CPFResponsavel=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='CPFResponsavel' ", "value='", "'>") +
                          "&tipoCertificado=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='tipoCertificado' ", "value=\"", "\">") +
                          "&cnpj=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='cnpj' ", "value='", "'>") +
                          "&mensErro358=" + UtilCNHSystem.Tratamentos.extraiDado(retorno_socket, "name='mensErro358' ", "value='", "'>");
            // After ToURLEncode, the encoded '=' (%3D) and '&' (%26) are turned back, so the
            // separators between pairs stay literal.
            return valor.ToURLEncode().Replace("%3D","=").Replace("%26","&");
        }
       


    }
}
