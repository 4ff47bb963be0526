/*
 * Keeps process-wide state for the portal session: the certificate body, the session cookie and
 * the socket form data. It also builds the raw HTTP request text that ConectarSocket sends. Cookie
 * and certificado must be filled before strEnvio is called.
 */
using System;

namespace Integracao
{
    static public class Strings
    {
        public static string certificado = "";
        public static string Cookie = string.Empty;
        public static string str_socket = "";

        /// <summary>
        /// Headers are joined with CRLF, and a blank line precedes the body. Content-Length counts
        /// characters, which matches the byte count because ConectarSocket encodes the text as
        /// ASCII, one byte per character.
        /// </summary>
        public static string strEnvio(string link = "/validaCFC_Serv.asp?Tipo_serv=A")
        {
            return    "POST " + link + " HTTP/1.1"
                    + "\r\nAccept: image/jpeg, application/x-ms-application, image/gif, application/xaml+xml, image/pjpeg, application/x-ms-xbap, */*"
                    + "\r\nReferer: https://www.detrannet.empresas.mg.gov.br/"
                    + "\r\nAccept-Language: pt-BR"
                    + "\r\nUser-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.3; WOW64; Trident/7.0; .NET4.0E; .NET4.0C; .NET CLR 3.5.30729; .NET CLR 2.0.50727; .NET CLR 3.0.30729; InfoPath.3)"
                    + "\r\nContent-Type: application/x-www-form-urlencoded"
                    + "\r\nAccept-Encoding: gzip, deflate"
                    + "\r\nHost: www.detrannet.empresas.mg.gov.br"
                    + "\r\nContent-Length: " + certificado.Length
                    + "\r\nDNT: 1"
                    + "\r\nConnection: Keep-Alive"
                    + "\r\nCache-Control: no-cache"
                    + "\r\nCookie: " + Cookie
                    + "\r\n\r\n" + certificado;
        }
    }

    static public class Urls
    {
        /// <summary>
        /// Read once, when Urls is first used, so later changes to the setting are not picked up.
        /// </summary>
        public static string UrlDetran = blCnhSystem.ServicosSet.Default.UrlPortal; // the portal's address comes from the settings
    }

}
