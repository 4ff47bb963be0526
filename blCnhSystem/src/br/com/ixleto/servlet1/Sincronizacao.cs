using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// 
// Esse código-fonte foi gerado automaticamente por Microsoft.VSDesigner, Versão 4.0.30319.34209.
// 
namespace blCnhSystem.br.com.ixleto.servlet1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void sincronizacaoCompletedEventHandler(object sender, sincronizacaoCompletedEventArgs e);
}
