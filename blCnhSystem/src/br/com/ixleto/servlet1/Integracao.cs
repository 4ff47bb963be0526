/*
 * Points the shared SOAP client IntegracaoSoap, with its autenticacao, produtos and sincronizacao
 * operations, at server 1; the classes after it only name a result type per operation.
 */
using System.Web.Services;

namespace blCnhSystem.br.com.ixleto.servlet1 {
    /// <summary>
    /// Integration service, server 1 (address: ServicosSet.UrlServidor1).
    /// </summary>
    [WebServiceBinding(Name = "IntegracaoBinding", Namespace = IntegracaoSoap.Ns)]
    public class Integracao : IntegracaoSoap {
        public Integracao() : base(ServicosSet.Default.UrlServidor1) { }
    }

    /// <summary>
    /// Adds nothing to RetornoSoapEventArgs: the reply's XML string travels in its Result.
    /// </summary>
    public class autenticacaoCompletedEventArgs : RetornoSoapEventArgs { }

    public class produtosCompletedEventArgs : RetornoSoapEventArgs { }

    public class sincronizacaoCompletedEventArgs : RetornoSoapEventArgs { }
}
