using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace blCnhSystem.WSDLOperacaoHoraCorreta
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void executarCompletedEventHandler(object sender, executarCompletedEventArgs e);
}
