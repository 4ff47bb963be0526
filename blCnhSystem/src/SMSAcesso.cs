/*
 * Holds the user and password that are written as XML attributes of the acesso element in an SMS
 * request.
 */
using System.Xml.Serialization;

namespace blCnhSystem
{
    public class SMSAcesso
    {
        #region XML Attributes
        [XmlAttribute("senha")]
        public string senha { get; set; }

        [XmlAttribute("usuario")]
        public string usuario { get; set; }
        #endregion
    }
}
