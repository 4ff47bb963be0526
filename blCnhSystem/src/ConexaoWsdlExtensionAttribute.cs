/*
 * Marks a web method so the SOAP runtime attaches ConexaoWsdlExtension to its messages. Priority
 * is stored in a plain field with no checks.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace blCnhSystem
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ConexaoWsdlExtensionAttribute : SoapExtensionAttribute
    {
        private int priority;

        public override Type ExtensionType
        {
            get { return typeof(ConexaoWsdlExtension); }
        }

        public override int Priority
        {
            get { return priority; }
            set { priority = value; }
        }
    }
}
