/*
 * Holds the search filters for operation 1020 (postcode, Ciretran, month, year and a search key)
 * and writes each one as a flat XML element in a fixed order. The constructor sets every filter to
 * an empty string. A filter the caller leaves unset is therefore still sent, as an empty element,
 * and isValid makes no checks that would block it.
 */
using System;
using System.Xml;
using Util;
using System.Windows.Forms;
using ListaPesquisas;
using System.Web.Services;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao1020Envio:Xmlzavel
    {

        public String Cep { get; set; }
        public String Ciretran { get; set; }
        public String Mes { get; set; }
        public String Ano { get; set; }
        public String Chave_Pesquisa { get; set; }

        public Operacao1020Envio()
        {
            Cep = string.Empty;
            Ciretran = string.Empty;
            Mes = string.Empty;
            Ano = string.Empty;
            Chave_Pesquisa = string.Empty;
        }
    #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "1020"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Elements go out in exactly this order, one per filter. Values are written as stored,
        /// with no trimming, padding or date formatting, so month and year keep whatever form the
        /// caller gave them.
        /// </summary>
        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("cep", this.Cep);
            XTW.WriteElementString("ciretran", this.Ciretran);
            XTW.WriteElementString("mes", this.Mes);
            XTW.WriteElementString("ano", this.Ano);
            XTW.WriteElementString("chave_pesquisa", this.Chave_Pesquisa);
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        public bool isValid(out String Mensagem)
        {
            // Performs no checks and returns true with an empty message.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;

        }

        #endregion
    }
}
