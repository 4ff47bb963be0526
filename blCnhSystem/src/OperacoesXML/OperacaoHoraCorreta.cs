using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace blCnhSystem.OperacoesXML
{
    /// <summary>
    /// Request of the time service: the local date and time, so the service can compare.
    /// </summary>
    public class EnvioOperacaoHoraCorreta
    {
        public string GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter XTW = new XmlTextWriter(sw);
            XTW.WriteStartElement("operacao");
            XTW.WriteElementString("data_hora", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            XTW.WriteEndElement();
            XTW.Flush();
            return sw.ToString();
        }
    }

    /// <summary>
    /// Reply of the time service: the status in retorno's codigo (B000 when it answered) and the
    /// service's current date and time.
    /// </summary>
    public class RetornoOperacaoHoraCorreta
    {
        public string Codigo { get; set; }
        public DateTime DataAtual { get; set; }

        public RetornoOperacaoHoraCorreta()
        {
            Codigo = string.Empty;
        }

        public void ReadXML(string xml)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);
            XmlNodeList ret = xDoc.GetElementsByTagName(XmlControl.TagRetorno);
            Codigo = ret.Count > 0 ? ((XmlElement)ret[0]).GetAttribute(XmlControl.AttCodigo) : string.Empty;
            DataAtual = DateTime.ParseExact(XmlControl.ReadTag(xDoc, "data_hora"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
