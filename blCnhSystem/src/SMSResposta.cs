/*
 * Maps the gateway's resposta XML reply. It reads operacao and id attributes, repeated modem
 * elements into Elementos, and repeated mensagem elements carrying date, time, sender, recipient
 * and text. SMSComunicacao deserializes replies into this type, and enviarSMS also returns a fresh
 * empty instance when nothing was received.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace blCnhSystem
{
    [XmlRoot("resposta")]
    public class SMSResposta
    {
        #region elemento modem
        /// <summary>
        /// One modem entry: the element text goes to codigo, and imei and operadora come from
        /// attributes.
        /// </summary>
        public class Elementos
        {
            [XmlText()]
            public string codigo { get; set; }

            [XmlAttribute("imei")]
            public string imei { get; set; }

            [XmlAttribute("operadora")]
            public string operadora { get; set; }
        }
        #endregion

        #region Elemento mensagem
        /// <summary>
        /// One message in a reply. It has the same attributes as an outgoing message, plus data and
        /// hora.
        /// </summary>
        public class Mensagem
        {
            [XmlAttribute("id")]
            public string id { get; set; }

            [XmlAttribute("codigo")]
            public string codigo { get; set; }

            /// <summary>
            /// Date and time stay as the raw attribute strings and are not parsed here.
            /// </summary>
            [XmlAttribute("data")]
            public string data { get; set; }

            [XmlAttribute("hora")]
            public string hora { get; set; }

            [XmlAttribute("remetente")]
            public string remetente { get; set; }

            [XmlAttribute("destinatario")]
            public string destinatario { get; set; }

            [XmlText()]
            public string mensagem { get; set; }
        }

        #endregion

        #region Atributos XML
        [XmlAttribute("operacao")]
        public string operacao { get; set; }

        [XmlAttribute("id")]
        public string id { get; set; }

        /// <summary>
        /// Each modem element in the reply adds one item, and a reply without modem elements gives
        /// an empty list.
        /// </summary>
        [XmlElement("modem")]
        public List<Elementos> elementos { get; set; }

        [XmlElement("mensagem")]
        public List<Mensagem> mensagem { get; set; }
        #endregion

        /// <summary>
        /// Starts with empty strings and empty lists, so an instance returned after a failed send
        /// can be iterated without null checks.
        /// </summary>
        public SMSResposta()
            : base()
        {
            this.operacao = "";
            this.id = "";
            this.elementos = new List<Elementos>();
            this.mensagem = new List<Mensagem>();
        }
            
        /// <summary>
        /// Keeps the given lists as passed, so a null argument leaves that list null, unlike the
        /// parameterless constructor.
        /// </summary>
        public SMSResposta(string codigo, string operacao, string id, List<Elementos> elementos, List<Mensagem> mensagems)
        {
            this.operacao = operacao;
            this.id = id;
            this.elementos = elementos;
            this.mensagem = mensagems;        
        }
    }

}
