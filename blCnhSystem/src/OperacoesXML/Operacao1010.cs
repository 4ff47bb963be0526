/*
 * Builds the operation 1010 body, a CPF plus a confirmation value, as two flat elements written
 * under the code that GetOperacao returns.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1010 : Xmlzavel
    {
        /// <summary>
        /// There is no constructor giving these properties defaults, so both stay null until the
        /// caller assigns them.
        /// </summary>
        public String CPFCandidato { get; set; }
        public String Confirmacao { get; set; }

        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1010"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            
            // The CPF is written before the confirmation, and neither value is reformatted.
            XTW.WriteElementString("cpf_candidato", CPFCandidato);
            XTW.WriteElementString("confirmacao", Confirmacao);
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        public bool isValid( out String Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        #endregion
    }
}
