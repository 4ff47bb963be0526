/*
 * Turns the XML returned for operation "1000" into plain properties: identity and document data,
 * medical and psychological exam dates and results, exam scheduling, a list of occurrence records
 * and two lists of observation texts. Read loads the string into an XmlDocument and fills every
 * field from it. Text fields take the value from XmlControl.ReadTag unchanged, and date fields
 * also pass through Util.Util.ParseDateTime. The operation code and block tag are fixed constants,
 * and isValid reports success without looking at the data.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Util;

namespace blCnhSystem.OperacoesXML
{
    /// <summary>
    /// Implements Xmlzavel through GetOperacao, BlockTag, write, Read and isValid.
    /// </summary>
    public class Retorno1000 : Xmlzavel
    {
        /// <summary>
        /// Only Ocorrencias is created here. ObservacoesLegislacao and ObservacoesPratico stay null
        /// until Read runs.
        /// </summary>
        public Retorno1000()
        {
            Ocorrencias = new List<OcorrenciaRet1000>();
        }

        #region Propriedades
        public String Nome { get; set; }
        public String Numero { get; set; }
        public DateTime DataNascimento { get; set; }
        public String Documento { get; set; }
        public String Orgao { get; set; }
        public String Uf { get; set; }
        public String Cpf { get; set; }
        public String DRSP { get; set; }
        public String Ciretran { get; set; }
        public DateTime DtExameMedico { get; set; }
        public DateTime DataValidadeMedico { get; set; }
        public String ResultadoMedico { get; set; }
        public DateTime DtExamePsicologo { get; set; }
        public DateTime DataValidadePsicologo { get; set; }
        public String ResultadoPsicologo { get; set; }
        public DateTime DataCadastro { get; set; }
        public String CategoriaPretendida { get; set; }
        public String CategoriaPermitida { get; set; }
        public DateTime DataExame { get; set; }
        public String MASPExaminador { get; set; }
        public String ResultadoExame { get; set; }
        public String PrimeiroExameLegislador { get; set; }
        public DateTime DataUltimoExameMarcado { get; set; }
        public String Turno { get; set; }
        public String Hora { get; set; }
        public String Mensagem { get; set; }

        /// <summary>
        /// Read fills this with one entry per "ocorrencia" element, in document order.
        /// </summary>
        public List<OcorrenciaRet1000> Ocorrencias { get; set; }
        #endregion

        #region Implementação da Interface
        /// <summary>
        /// Returns the constant operation code "1000" that identifies this response type.
        /// </summary>
        public String GetOperacao
        {
            get
            {
                return "1000";
            }
        }
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public String BlockTag
        {
            get
            {
                return String.Empty;
            }
        }
        #endregion
        #region Campos que acrescentei


        public DateTime DtExamePraticaVeicular { get; set; }
        public string TurnoExamePratico { get; set; }
        public string HoraExamePratico { get; set; }
        /// <summary>
        /// After Read, this holds the text of each child of the first "observacoes_legislacao"
        /// element. If that element is absent, it is an empty list rather than null.
        /// </summary>
        public List<String> ObservacoesLegislacao { get; set; }
        public List<String> ObservacoesPratico { get; set; }
        #endregion

        public void write(XmlTextWriter XTW)
        {
        }

        /// <summary>
        /// Read assigns new lists to Ocorrencias and both observation fields on each call. Calling
        /// it again therefore replaces earlier results instead of adding to them.
        /// </summary>
        public void Read(string XML)
        {
            XmlDocument XML1000 = new XmlDocument();
            // With no resolver, LoadXml does not fetch any external DTD or entity that the
            // response refers to.
            XML1000.XmlResolver = null;
            XML1000.LoadXml(XML);

            Nome = XmlControl.ReadTag(XML1000, "nome");
            Numero = XmlControl.ReadTag(XML1000, "numero");
            // The tag's text goes through ParseDateTime, and each DateTime field below follows the
            // same pattern.
            DataNascimento = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_nascimento"));
            Documento = XmlControl.ReadTag(XML1000, "documento");
            Orgao = XmlControl.ReadTag(XML1000, "orgao");
            Uf = XmlControl.ReadTag(XML1000, "uf");
            Cpf = XmlControl.ReadTag(XML1000, "cpf");
            DRSP = XmlControl.ReadTag(XML1000, "drsp");
            Ciretran = XmlControl.ReadTag(XML1000, "ciretran");
            DtExameMedico = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "exame_medico"));
            DataValidadeMedico = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_validade_medico"));
            ResultadoMedico = XmlControl.ReadTag(XML1000, "resultado_medico");
            DtExamePsicologo = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "exame_psicologo"));
            DataValidadePsicologo = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_validade_psicologo"));
            ResultadoPsicologo = XmlControl.ReadTag(XML1000, "resultado_psicologo");
            DataCadastro = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_cadastro"));
            CategoriaPretendida = XmlControl.ReadTag(XML1000, "categoria_pretendida");
            CategoriaPermitida = XmlControl.ReadTag(XML1000, "categoria_permitida");
            DataExame = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_exame"));
            MASPExaminador = XmlControl.ReadTag(XML1000, "masp_examinador");
            ResultadoExame = XmlControl.ReadTag(XML1000, "resultado_exame");
            PrimeiroExameLegislador = XmlControl.ReadTag(XML1000, "primeiro_exame_legislador");
            DataUltimoExameMarcado = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_ultimo_exame_marcado"));
            Turno = XmlControl.ReadTag(XML1000, "turno");
            Hora = XmlControl.ReadTag(XML1000, "hora");
            DtExamePraticaVeicular = Util.Util.ParseDateTime(XmlControl.ReadTag(XML1000, "data_exame_pratica_veicular"));
            TurnoExamePratico = XmlControl.ReadTag(XML1000, "turno_exame_pratico");
            HoraExamePratico = XmlControl.ReadTag(XML1000, "hora_exame_pratico");
            
            Ocorrencias = new List<OcorrenciaRet1000>();


            // GetElementsByTagName matches "ocorrencia" elements at any depth, not only direct
            // children of the root.
            foreach (XmlNode XNode in XML1000.GetElementsByTagName("ocorrencia"))
            {
                // Each ocorrencia must contain ordem, data, texto and descricao children, each
                // holding text. If one is missing, the indexer returns null and the FirstChild
                // access throws NullReferenceException, which ends Read part way.
                Ocorrencias.Add(new OcorrenciaRet1000() { Ordem = XNode["ordem"].FirstChild.Value, Data = Util.Util.ParseDateTime(XNode["data"].FirstChild.Value), Texto = XNode["texto"].FirstChild.Value, Descricao = XNode["descricao"].FirstChild.Value });
            }


            // Ler Observações da legislação e prático

            ObservacoesLegislacao = new List<String>();
            XmlNode ObservacoesLegislacao_XML;
            // The XmlNodeList indexer returns null when nothing matched, so the check below covers
            // a missing element. Only the first matching element is read.
            ObservacoesLegislacao_XML = XML1000.GetElementsByTagName("observacoes_legislacao")[0];
            if (ObservacoesLegislacao_XML != null)
            foreach (XmlNode n in ObservacoesLegislacao_XML.ChildNodes)
            {
                // Adds the first text node of each child element. A child with no content has a
                // null FirstChild and would throw here.
                ObservacoesLegislacao.Add(n.FirstChild.Value);
            }

            ObservacoesPratico = new List<String>();
            XmlNode ObservacoesPratico_XML;
            ObservacoesPratico_XML = XML1000.GetElementsByTagName("observacoes_pratico")[0];
            if (ObservacoesPratico_XML != null)
            foreach (XmlNode n in ObservacoesPratico_XML.ChildNodes)
            {
                // Same rule as the legislation list: one string per child of the first
                // "observacoes_pratico" element.
                ObservacoesPratico.Add(n.FirstChild.Value);
            }
        }

        /// <summary>
        /// Sets Mensagem to an empty string and then compares it with an empty string, so the
        /// method always returns true.
        /// </summary>
        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }    

    /// <summary>
    /// Holds one occurrence entry. Read copies ordem, texto and descricao as raw text and parses
    /// data with ParseDateTime.
    /// </summary>
    public class OcorrenciaRet1000
    {
        public String Ordem { get; set; }
        public DateTime Data { get; set; }
        public String Texto { get; set; }
        public String Descricao { get; set; }
    }
}
