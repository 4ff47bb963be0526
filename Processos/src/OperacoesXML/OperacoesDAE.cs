using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Util;
using Dialogos;

namespace blCnhSystem.OperacoesXML
{
    /// <summary>
    /// Request for operation 3015 (DAE of the licence exam enrolment): the same six identity
    /// elements as 3018.
    /// </summary>
    public class Operacao3015 : Operacao3018, Xmlzavel
    {
        public new string GetOperacao
        {
            get { return "3015"; }
        }

        public class Operador3015 : Operador3018
        {
            public Operador3015(string _usuario, string _senha) : base(_usuario, _senha) { }
        }
    }

    /// <summary>Reply of 3015: the DAE document (conteudo, Base64).</summary>
    public class Retorno3015 : Retorno3018, Xmlzavel
    {
        public new string GetOperacao { get { return "3015"; } }
    }

    /// <summary>Reply of 3023: the DAE document (conteudo, Base64).</summary>
    public class Retorno3023 : Retorno3018, Xmlzavel
    {
        public new string GetOperacao { get { return "3023"; } }
    }

    /// <summary>Reply of 3026: the DAE document (conteudo, Base64).</summary>
    public class Retorno3026 : Retorno3018, Xmlzavel
    {
        public new string GetOperacao { get { return "3026"; } }
    }

    /// <summary>
    /// Reply of 3016/3031 (category addition exam booking): its return code and, for E034 (hour
    /// not free), the free hours of the day, each as Key (the hour sent back) and Value (shown),
    /// after the placeholder "Selecione..." that the hour combo shows as no choice.
    /// </summary>
    public class Retorno3016 : Xmlzavel
    {
        public string codigo_retorno { get; set; }
        public List<KeyValuePair<string, string>> lsthora_exame { get; set; }

        public Retorno3016()
        {
            codigo_retorno = string.Empty;
            lsthora_exame = new List<KeyValuePair<string, string>>();
        }

        public string GetOperacao { get { return "3016"; } }
        public string BlockTag { get { return string.Empty; } }

        public void write(XmlTextWriter XTW)
        {
            throw new System.NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);
            codigo_retorno = XmlControl.ReadTag(retorno, "codigo_retorno");
            lsthora_exame.Add(new KeyValuePair<string, string>(string.Empty, "Selecione..."));
            foreach (XmlNode hora in retorno.GetElementsByTagName("hora_exame"))
                lsthora_exame.Add(new KeyValuePair<string, string>(hora.InnerText, hora.InnerText));
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Tells the user what a return code of the traffic department's service means: the
    /// description of the code in Retorno when it has one, otherwise the code itself.
    /// </summary>
    public class RetornoMensagem
    {
        private readonly string _codigo;
        private readonly Form _frm;

        public RetornoMensagem(string codigo, Form frm)
        {
            _codigo = codigo;
            _frm = frm;
        }

        public void MensagemParaUsuario()
        {
            Retorno ret;
            string texto = System.Enum.TryParse(_codigo, out ret) && ret.GetDescription() != ret.ToString()
                ? ret.GetDescription() : "Retorno do Detran: " + _codigo;
            DialogosCl.Show(texto, "Atenção", _frm.BackColor, TpDialogo.Informacao, _frm);
        }
    }
}
