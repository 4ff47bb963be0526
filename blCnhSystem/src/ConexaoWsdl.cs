/*
 * Sends an XML string to one of three SOAP service proxies, chosen by servidor, and returns the
 * XML reply. The proxy object is held as dynamic and set to UTF-8 encoding. When ProxyConfig asks
 * for it, the object also gets an HTTP proxy with credentials. tipo then picks the operation, and
 * one exact connection error moves the call to the next server through recursion.
 */
using System;
using System.Web.Services.Protocols;
using System.Text;
using System.Net;
using BLBase;

namespace blCnhSystem
{
    public class ConexaoWsdl
    {

        public static string Comunica(string XmlEnvio, out bool Sucesso, out string Mensagem, string tipo, int servidor = 1)
        {
            #region Teste conexao soap envio

            int aux = servidor;

            string xmlRetorno = "";
            //Servico Wsdl
            try
            {
                // A servidor outside 1 to 3 leaves obj null, so the first member access throws and
                // the call ends with Falha na conexão.
                dynamic obj = null;

                if (servidor == 1)
                {
                    obj = new br.com.ixleto.servlet1.Integracao(); //Declara a instancia da classe do Serviço			    
                }

                if (servidor == 2)
                {
                    obj = new br.com.ixleto.servlet2.Integracao(); //Declara a instancia da 2ª classe do Serviço			    
                }

                if (servidor == 3)
                {
                    obj = new br.com.ixleto.servlet3.Integracao(); //Declara a instancia da 3ª classe do Serviço			    
                }

                obj.RequestEncoding = Encoding.UTF8;

                ProxyConfig config = new ProxyConfig();
                config.Get();
                if (config.UtilizaProxy)
                {
                    WebProxy wp = new WebProxy(config.Servidor, config.Porta);
                    wp.Credentials = new NetworkCredential(config.Usuario, config.Senha, config.Dominio);

                    obj.Proxy = wp;
                }

                // A tipo that matches no case skips every call and still returns an empty string
                // with Sucesso true.
                switch (tipo)
                {
                    case "autenticacao":
                        xmlRetorno = obj.autenticacao(XmlEnvio);
                        break;
                    case "produtos":
                        xmlRetorno = obj.produtos(XmlEnvio);
                        break;
                    case "sincronizacao":
                        xmlRetorno = obj.sincronizacao(XmlEnvio);
                        break;                        
                }

                Sucesso = true;
                Mensagem = "";
                return xmlRetorno;

            }
            catch (Exception ex)
            {
                //verifica se a conexao caiu para tentar em outro servidor
                if (ex.Message == "Impossível conectar-se ao servidor remoto" && servidor <= 3)//seta quantos servidores tem disponives para conexao
                    return ConexaoWsdl.Comunica(XmlEnvio, out Sucesso, out Mensagem, tipo, aux + 1);

                // Reached when the message differs from the exact connection text or servidor is
                // past 3. For example, after server 3 fails to connect, the retry runs with 4, obj
                // is null, and the call ends here.
                Sucesso = false;
                Mensagem = "Falha na conexão";
                return "";
            }
            #endregion
        }
    }
}
