using System;
using System.Web.Services.Protocols;

namespace blCnhSystem
{
    /// <summary>
    /// SOAP extension that ConexaoWsdlExtensionAttribute ties to a web method. It leaves the
    /// messages as they are.
    /// </summary>
    public class ConexaoWsdlExtension : SoapExtension
    {
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) { return null; }

        public override object GetInitializer(Type serviceType) { return null; }

        public override void Initialize(object initializer) { }

        public override void ProcessMessage(SoapMessage message) { }
    }
}
