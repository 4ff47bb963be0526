/*
 * Describes the request document sent to the SMS gateway. It has an envio root with id and
 * operacao attributes, an acesso credentials element, and zero or more mensagem elements that each
 * carry one message.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace blCnhSystem
{
    [XmlRoot("envio")]
    public class SMSEnvio
    {
        #region classe mensagem
        /// <summary>
        /// One outgoing message: id, code, sender and recipient are attributes, and the message
        /// body is the element text.
        /// </summary>
        public class Mensagem
        {
            [XmlAttribute("id")]
            public string id { get; set; }

            [XmlAttribute("codigo")]
            public string codigo { get; set; }

            [XmlAttribute("remetente")]
            public string remetente { get; set; }

            [XmlAttribute("destinatario")]
            public string destinatario { get; set; }

            [XmlText]
            public string mensagem { get; set; }

            /// <summary>
            /// XmlSerializer needs a parameterless constructor. This one sets every field to an
            /// empty string, so no attribute starts out null.
            /// </summary>
            public Mensagem()
            {
                this.id = "";
                this.codigo = "";
                this.remetente = "";
                this.destinatario = "";
                this.mensagem = "";
            }

            /// <summary>
            /// Stores the arguments as given, so null arguments stay null.
            /// </summary>
            public Mensagem(string id, string codigo, string remetente, string destinatario, string mensagem)
            {
                this.id = id;
                this.codigo = codigo;
                this.remetente = remetente;
                this.destinatario = destinatario;
                this.mensagem = mensagem;
            }  
        }
        #endregion

        #region XML Attributes
        [XmlAttribute("id")]
        public string id { get; set; }

        [XmlAttribute("operacao")]
        public string operacao { get; set; }

        /// <summary>
        /// Written as the acesso element. logar fills it with the login credentials.
        /// </summary>
        [XmlElement("acesso")]
        public SMSAcesso elementos { get; set; }

        /// <summary>
        /// Because this is a list marked XmlElement, each item becomes its own sibling mensagem
        /// element with no wrapper element. The class gives no default, so the list is null until
        /// it is assigned.
        /// </summary>
        [XmlElement("mensagem")]
        public List<Mensagem> mensagem { get; set; }        
        #endregion
    }
}
