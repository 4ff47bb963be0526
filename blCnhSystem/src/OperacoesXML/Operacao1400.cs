/*
 * Writes the operation 1400 body: usuario and senha nested inside an operador element, followed by
 * cpf at the outer level.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1400 : Xmlzavel
    {
        public String Usuario { get; set; }
        public String Senha { get; set; }
        public string Cpf { get; set; }
        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1400"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteStartElement("operador");
                XTW.WriteElementString("usuario", this.Usuario);
                XTW.WriteElementString("senha", this.Senha);
            // Closing operador here, before cpf is written, keeps cpf a sibling of operador rather
            // than a child of it.
            XTW.WriteEndElement();
            XTW.WriteElementString("cpf", this.Cpf);
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        public bool isValid(out String Mensagem)
        {
            // No field is checked; the method returns true with an empty message.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
            
        }

        #endregion
    }
}
