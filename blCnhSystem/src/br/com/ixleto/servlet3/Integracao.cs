/*
 * Points the shared SOAP client IntegracaoSoap, with its autenticacao, produtos and sincronizacao
 * operations, at server 3; the classes after it only name a result type per operation.
 */
using System.Web.Services;

namespace blCnhSystem.br.com.ixleto.servlet3 {
    /// <summary>
    /// Integration service, server 3 (address: ServicosSet.UrlServidor3).
    /// </summary>
    [WebServiceBinding(Name = "IntegracaoBinding", Namespace = IntegracaoSoap.Ns)]
    public class Integracao : IntegracaoSoap {
        public Integracao() : base(ServicosSet.Default.UrlServidor3) { }
    }

    /// <summary>
    /// Adds nothing to RetornoSoapEventArgs: the reply's XML string travels in its Result.
    /// </summary>
    public class autenticacaoCompletedEventArgs : RetornoSoapEventArgs { }

    public class produtosCompletedEventArgs : RetornoSoapEventArgs { }

    public class sincronizacaoCompletedEventArgs : RetornoSoapEventArgs { }
}
