using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace blCnhSystem.WSDLOperacaoHoraCorreta
{
    /// <summary>
    /// SOAP client of the time service (address: ServicosSet.UrlHoraCorreta), in the form of a
    /// generated web reference.
    /// </summary>
    [WebServiceBinding(Name = "OperacoesBinding", Namespace = Operacoes.Ns)]
    public class Operacoes : SoapHttpClientProtocol
    {
        public const string Ns = "urn:operacoes";

        public Operacoes()
        {
            this.Url = ServicosSet.Default.UrlHoraCorreta;
        }

        /// <summary>
        /// Runs the operation codigo with the request xml and returns the reply's XML.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string executar(string codigo, string xml)
        {
            return (string)this.Invoke("executar", new object[] { codigo, xml })[0];
        }
    }

    public class executarCompletedEventArgs : RetornoSoapEventArgs { }
}
