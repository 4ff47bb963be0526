/*
 * Serializes the operation 1000 request, which carries a candidate's CPF and candidate number,
 * through the Xmlzavel members: GetOperacao gives the code, write emits the body and isValid gates
 * sending. The constructor sets both fields to empty strings, so a field the caller never sets is
 * still written, as an empty element.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1000Envio : Xmlzavel
    {

        public String Cpf { get; set; }
        public String NumeroCandidato { get; set; }

        public Operacao1000Envio()
        {
            Cpf = string.Empty;
            NumeroCandidato = string.Empty;
        }
        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1000"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("cpf_candidato", Cpf);
            XTW.WriteElementString("numero_candidato", NumeroCandidato);
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        public bool isValid(out String Mensagem)
        {
            // No field is checked here. The message stays empty and true is returned.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
            
        }

        #endregion
    }
}
