/*
 * Writes the operation 1401 body as two flat elements, usuario and senha, with no wrapping element
 * and no checks in isValid.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1401 : Xmlzavel
    {
        /// <summary>
        /// There is no constructor giving these properties defaults, so both are null until set.
        /// </summary>
        public String Usuario { get; set; }
        public String Senha { get; set; }


        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1401"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("usuario", this.Usuario);
            XTW.WriteElementString("senha", this.Senha);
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
