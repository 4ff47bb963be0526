using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace blCnhSystem
{
    /// <summary>
    /// SOAP client of the integration service (operations autenticacao, produtos, sincronizacao),
    /// in the form of a generated web reference. The servers 1 to 3 (br.com.ixleto.servletN.Integracao)
    /// differ only in the address they take from ServicosSet.
    /// </summary>
    [WebServiceBinding(Name = "IntegracaoBinding", Namespace = IntegracaoSoap.Ns)]
    public class IntegracaoSoap : SoapHttpClientProtocol
    {
        public const string Ns = "urn:integracao";

        public IntegracaoSoap(string url)
        {
            this.Url = url;
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string autenticacao(string xml)
        {
            return (string)this.Invoke("autenticacao", new object[] { xml })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string produtos(string xml)
        {
            return (string)this.Invoke("produtos", new object[] { xml })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string sincronizacao(string xml)
        {
            return (string)this.Invoke("sincronizacao", new object[] { xml })[0];
        }
    }

    /// <summary>
    /// Result of an asynchronous call of the generated web references (the *CompletedEventArgs
    /// their delegates name).
    /// </summary>
    public class RetornoSoapEventArgs : AsyncCompletedEventArgs
    {
        public RetornoSoapEventArgs() : base(null, false, null) { }

        public string Result { get; set; }
    }
}
