/*
 * Converts the payloads of numbered operations to and from XML through one shared contract. Each
 * class exposes an operation code, a block tag, a write method, a Read method and an isValid
 * check. write adds child elements to a caller-supplied XmlTextWriter, and Read parses a whole
 * response string. The request classes (Operacao1210, Operacao2000, OperacaoOperador,
 * SistemasIntranetsEnvio) implement write and throw NotSupportedException from Read; the Retorno
 * classes do the reverse. Readers load the string into an XmlDocument with XmlResolver set to
 * null, then pull values by tag name through XmlControl helpers, sometimes gating on the first
 * attribute of a retorno element. Every class returns an empty BlockTag, and every isValid
 * succeeds.
 */
using BLBase;
using dbCnhSystem;
using Dialogos;
using MenuBase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace blCnhSystem.OperacoesXML
{
    /// <summary>
    /// Request payload holding only the candidate CPF. write adds a single element and no enclosing
    /// element, so the caller has to have opened one on the writer.
    /// </summary>
    public class Operacao1210 : Xmlzavel
    {
        public string CpfCandidato
        { get; set; }
        public string GetOperacao
        {
            get { return "1210"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("cpf_candidato", this.CpfCandidato);
        }

        /// <summary>
        /// Request-only type, so parsing a response always throws NotSupportedException.
        /// </summary>
        public void Read(string XTR)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Sets the message to empty and then compares it with empty, so it always returns true and
        /// never reports a problem.
        /// </summary>
        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

    }

    /// <summary>
    /// Request payload of twelve values, written in a fixed element order; none are checked before
    /// writing.
    /// </summary>
    public class Operacao2000 : Xmlzavel
    {
        public string CpfCandidato
        { get; set; }
        public string NumeroCandidato
        { get; set; }
        /// <summary>
        /// write drops the first character of this value, so it must hold at least one character;
        /// e.g. "X12" is written as "12".
        /// </summary>
        public string TipoCertificado
        { get; set; }
        public string CodCfc
        { get; set; }
        public string FilialCFC
        { get; set; }
        public string UfCFC
        { get; set; }
        public string NumCertificado
        { get; set; }
        public string NumLivro
        { get; set; }
        public string NumFolha
        { get; set; }
        public string CodInstrutor
        { get; set; }
        public string CodDirEnsino
        { get; set; }
        /// <summary>
        /// As a DateTime this defaults to DateTime.MinValue when unset, and that value is written
        /// like any other date.
        /// </summary>
        public DateTime DtEmissao
        { get; set; }


        public string GetOperacao
        {
            get { return "2000"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("cpf_candidato", this.CpfCandidato);
            XTW.WriteElementString("numero_candidato", this.NumeroCandidato);
            // Substring(1) skips the leading character. A null value throws NullReferenceException
            // and an empty value throws ArgumentOutOfRangeException, and either happens after the
            // first two elements are already on the writer.
            XTW.WriteElementString("tipo_certificado", this.TipoCertificado.Substring(1));
            XTW.WriteElementString("cod_cfc", this.CodCfc);
            XTW.WriteElementString("filial_cfc", this.FilialCFC);
            XTW.WriteElementString("uf_cfc", this.UfCFC);
            XTW.WriteElementString("num_certificado", this.NumCertificado);
            XTW.WriteElementString("num_livro", this.NumLivro);
            XTW.WriteElementString("num_folha", this.NumFolha);
            XTW.WriteElementString("cod_instrutor", this.CodInstrutor);
            XTW.WriteElementString("cod_dir_ensino", this.CodDirEnsino);
            // Day and month are zero-padded to two digits and the year to four. In a custom format
            // string "/" stands for the current culture's date separator, so slashes appear only
            // when that culture uses them.
            XTW.WriteElementString("data_emissao", this.DtEmissao.ToString("dd/MM/yyyy"));
        }

        public void Read(string XTR)
        {
            throw new NotSupportedException();
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }

    /// <summary>
    /// Inherits MenuBase.Operadores, so most written values come from this instance's own inherited
    /// properties. GetOperacao and write each call GetOperadorNaoSincronizado(1) on a new
    /// OperadoresControl. The two user elements are built from that fetched operator rather than
    /// from this instance.
    /// </summary>
    public class OperacaoOperador : MenuBase.Operadores, Xmlzavel
    {
        public string GetOperacao
        {
            // Each read of this property performs a new lookup and returns the fetched operator's
            // ID_OPERADORES as text. A null result makes the member access throw.
            get { return new MenuBase.OperadoresControl().GetOperadorNaoSincronizado(1).ID_OPERADORES.ToString(); }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            // The fetched operator and its Usuarios record are used only for the usuario and
            // usuario_completo elements; every other element reads this instance.
            Operadores operador = new MenuBase.OperadoresControl().GetOperadorNaoSincronizado(1);
            // The getById result is cast to Usuarios, so a result of another type throws
            // InvalidCastException.
            Usuarios user = (Usuarios)new UsuariosControl().getById(operador.ID_USUARIOS);


            XTW.WriteElementString("id_usuarios", this.ID_USUARIOS.ToString());
            XTW.WriteElementString("id_sistemas", this.ID_SISTEMAS.ToString());
            XTW.WriteElementString("id_grupos_operadores", this.ID_GRUPOS_OPERADORES.ToString());
            XTW.WriteElementString("nome", this.NOME);
            XTW.WriteElementString("inscricao", this.INSCRICAO);
            XTW.WriteElementString("tipo_inscricao", this.TIPO_INSCRICAO.ToString());
            // The login is the operator's USUARIO, then '@', then user.USUARIO when
            // VariaveisSistema.InverteDominio is set or user.DOMINIO otherwise. E.g. operator "op"
            // with DOMINIO "dom" and the flag off gives "op@dom".
            XTW.WriteElementString("usuario", VariaveisSistema.InverteDominio ? operador.USUARIO + "@" + user.USUARIO : operador.USUARIO + "@" + user.DOMINIO);
            XTW.WriteElementString("senha", this.SENHA);
            // The foto element is always written empty, whatever the instance holds.
            XTW.WriteElementString("foto", "");
            XTW.WriteElementString("desenvolvedor", this.DESENVOLVEDOR.ToString());
            XTW.WriteElementString("data_ultima_alteracao", this.DATA_ULTIMA_ALTERACAO.ToString());
            XTW.WriteElementString("data_hora_exclusao", this.DATA_HORA_EXCLUSAO.ToString());
            // The data_hora_ultimo_sinal element is filled from DATA_SINCRONIZACAO.
            XTW.WriteElementString("data_hora_ultimo_sinal", this.DATA_SINCRONIZACAO.ToString());
            XTW.WriteElementString("logado", this.Logado);
            // Repeats the exact expression used for usuario, so both elements carry identical
            // text.
            XTW.WriteElementString("usuario_completo", VariaveisSistema.InverteDominio ? operador.USUARIO + "@" + user.USUARIO : operador.USUARIO + "@" + user.DOMINIO);
        }

        public void Read(string XTR)
        {
            throw new NotSupportedException();
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Response reader that stores tag values as strings, parses validade_concessao into a
    /// DateTime, and decodes conteudo into bytes only when the status is P000. GetStringDados
    /// formats a subset of the fields for display.
    /// </summary>
    public class Retorno1010 : Xmlzavel
    {
        public string Nome
        { get; set; }
        public string Numero
        { get; set; }
        /// <summary>
        /// No tag fills Codigo; Read sets it to the first attribute value of the last retorno
        /// element, the same value it uses as the status.
        /// </summary>
        public string Codigo
        { get; set; }
        public string Documento
        { get; set; }
        public string Orgao
        { get; set; }
        public string UF
        { get; set; }
        public string CPF
        { get; set; }
        public string CategoriaPretendida
        { get; set; }
        public DateTime ValidadeConcessao
        { get; set; }
        public string Mensagem
        { get; set; }
        /// <summary>
        /// Stays null unless Read finds the status P000.
        /// </summary>
        public byte[] Conteudo
        { get; set; }
        public string GetOperacao
        {
            get { return "1010"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }
       

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XML)
        {
            XmlDocument retorno = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities. Text that is not
            // well-formed XML throws XmlException before any field is set.
            retorno.XmlResolver = null;
            retorno.LoadXml(XML);
            this.Nome = XmlControl.ReadTag(retorno, "nome");
            this.Numero = XmlControl.ReadTag(retorno, "numero");
            this.Documento = XmlControl.ReadTag(retorno, "documento");
            this.Orgao = XmlControl.ReadTag(retorno, "orgao");
            this.UF = XmlControl.ReadTag(retorno, "uf");
            this.CPF = XmlControl.ReadTag(retorno, "cpf");
            this.CategoriaPretendida = XmlControl.ReadTag(retorno, "categoria_pretendida");
            this.ValidadeConcessao = Util.Util.ParseDateTime(XmlControl.ReadTag(retorno, "validade_concessao"));
            this.Mensagem = XmlControl.ReadTag(retorno, "mensagem");

            string Status = string.Empty;
            // The loop overwrites Status on each pass, so with several retorno elements the last
            // one wins. A retorno element with no attributes makes the indexing throw, and a
            // document with no retorno element leaves Status empty.
            foreach (XmlNode item in retorno.GetElementsByTagName("retorno"))
            {
                Status = Codigo = item.Attributes[0].Value;
            }
            // Only the exact string P000 triggers decoding; any other status leaves Conteudo
            // untouched.
            if (Status == "P000")
            {
                // The conteudo text is decoded as Base64, and text that is not valid Base64 throws
                // FormatException.
                this.Conteudo = Convert.FromBase64String(XmlControl.ReadTag(retorno, "conteudo"));
            }
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Builds a summary from Nome, Documento, Orgao with UF, CPF and CategoriaPretendida, each
        /// followed by a space, CRLF and a space. Numero, Codigo, Mensagem, ValidadeConcessao and
        /// Conteudo are left out. E.g. Nome "A" starts the text with "Nome:A \r\n ".
        /// </summary>
        public string GetStringDados
        {
            get
            {
                string Dados = "";

                Dados += "Nome:" + this.Nome + " \r\n ";
                Dados += "Documento:" + this.Documento + " \r\n ";
                Dados += "Orgao:" + this.Orgao + " " + "UF:" + this.UF + " \r\n ";
                Dados += "CPF:" + this.CPF + " \r\n ";
                Dados += "Categoria Pretendida:" + this.CategoriaPretendida + " \r\n ";

                return Dados;
            }
        }
    }
    /// <summary>
    /// Response reader for a table: Cabecalho holds header cell texts and _corpo holds one
    /// CorpoClass per corpo element. Read does not fill these on the instance it is called on; it
    /// appends new Retorno1020 objects carrying them to Ocorrencias.
    /// </summary>
    public class Retorno1020 : Xmlzavel
    {
        /// <summary>
        /// Initializes Ocorrencias so Read can append without a null check; Cabecalho and _corpo
        /// stay null on the outer instance.
        /// </summary>
        public Retorno1020()
        {
            this.Ocorrencias = new List<Retorno1020>();
        }
        public List<string> Cabecalho
        {
            get;
            set;
        }
        public List<CorpoClass> _corpo { get; set; }
        /// <summary>
        /// One table row: Corpo holds the cell texts of a single corpo element in document order.
        /// </summary>
        public class CorpoClass
        {
            public List<string> Corpo
            {
                get;
                set;
            }
        }
        public List<Retorno1020> Ocorrencias { get; set; }
        public string GetOperacao
        {
            get { return "1020"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }
        public void write(XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }
        public void Read(string XML)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XML);
            List<string> cabecalho = new List<string>();
            List<string> corpoLinha;
            List<CorpoClass> Corpo = new List<CorpoClass>();
            CorpoClass objCorpo;
            int y = 0;
            // One occurrence is appended per retorno element found, so a document without one
            // leaves Ocorrencias empty.
            foreach (XmlNode noNode in retorno.GetElementsByTagName("retorno"))
            {
                foreach (XmlNode noNode2 in retorno.GetElementsByTagName("cabecalho"))
                {
                    foreach (XmlNode item in noNode2.ChildNodes)
                    {
                        y++;
                        // Each header cell contributes its first child node's value, normally its
                        // text. A child element with no content has a null FirstChild, and this
                        // line throws.
                        cabecalho.Add(item.FirstChild.Value);
                    }
                }
                foreach (XmlNode noNode2 in retorno.GetElementsByTagName("corpo"))
                {
                    // A fresh CorpoClass and list per corpo element keep rows separate; e.g. two
                    // corpo elements with three children each give two rows of three strings.
                    objCorpo = new CorpoClass();
                    corpoLinha = new List<string>();
                    foreach (XmlNode item in noNode2.ChildNodes)
                    {
                        y++;
                        corpoLinha.Add(item.FirstChild.Value);
                    }
                    objCorpo.Corpo = corpoLinha;
                    Corpo.Add(objCorpo);
                }
                this.Ocorrencias.Add(new Retorno1020 { Cabecalho = cabecalho, _corpo = Corpo });
            }
        }
        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }


    }
    /// <summary>
    /// Reads a differently shaped response under the same operation code 1020. From each
    /// consultar_produtividade element it collects ciretran code and description pairs, mes
    /// attribute values and ano texts. Each element appends one Retorno1020_1 holding them to
    /// Ocorrencias.
    /// </summary>
    public class Retorno1020_1 : Xmlzavel
    {
        public Retorno1020_1()
        {
            this.Ocorrencias = new List<Retorno1020_1>();
        }
        public List<Ciretran> _ciretran { get; set; }
        public List<string> Meses
        {
            get;
            set;
        }
        public List<string> Anos
        {
            get;
            set;
        }
        public class Ciretran
        {
            public string CiretranCodigo
            { get; set; }
            public string CiretranDescricao
            { get; set; }
        }
        public List<Retorno1020_1> Ocorrencias { get; set; }
        public string GetOperacao
        {
            // Returns the same code as Retorno1020, so GetOperacao alone does not distinguish the
            // two readers.
            get { return "1020"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }
        public void write(XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }
        public void Read(string XML)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XML);
            List<Ciretran> ciretran = new List<Ciretran>();
            List<string> meses = new List<string>();
            List<string> anos = new List<string>();
            Ciretran ciretra;
            foreach (XmlNode noNode in retorno.GetElementsByTagName("consultar_produtividade"))
            {
                // SelectNodes paths are relative to the current consultar_produtividade element,
                // so only ciretran elements nested inside a ciretrans child match.
                foreach (XmlNode item in noNode.SelectNodes("ciretrans/ciretran"))
                {
                    ciretra = new Ciretran();
                    // The code is the element's first attribute and the description is its first
                    // child node's value, so an empty ciretran element throws.
                    ciretra.CiretranCodigo = XmlControl.ReadAtribute(item, 0);
                    ciretra.CiretranDescricao = item.FirstChild.Value;
                    ciretran.Add(ciretra);
                }
                foreach (XmlNode item in noNode.SelectNodes("meses/mes"))
                {
                    // Months are kept as attribute values, while years are taken from element
                    // text.
                    meses.Add(XmlControl.ReadAtribute(item, 0));
                }
                foreach (XmlNode item in noNode.SelectNodes("anos/ano"))
                {
                    anos.Add(item.FirstChild.Value);
                }
                this.Ocorrencias.Add(new Retorno1020_1 { _ciretran = ciretran, Meses = meses, Anos = anos });
            }
        }
        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Response reader storing mensagem, a Base64-decoded conteudo and descricao, with GetOperacao
    /// fixed at "1200".
    /// </summary>
    public class Retorno1200and1210 : Xmlzavel
    {
        public string Mensagem
        { get; set; }
        public byte[] Conteudo
        { get; set; }
        public string Descricao
        { get; set; }
        public string GetOperacao
        {
            get { return "1200"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);


            this.Mensagem = XmlControl.ReadTag(retorno, "mensagem");
            // Decoding happens before descricao is read, so invalid Base64 throws FormatException
            // and leaves Descricao unset.
            this.Conteudo = Convert.FromBase64String(XmlControl.ReadTag(retorno, "conteudo"));
            this.Descricao = XmlControl.ReadTag(retorno, "descricao");
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Response reader for lesson and legend data. When the status is anything but E999, it fills
    /// the header fields, one Aula1400 per aula element and one legend per valor element. When the
    /// status is E999, it stores only descricao in Mensagem.
    /// </summary>
    public class Retorno1400 : Xmlzavel
    {
        public string CodigoCFC
        { get; set; }
        public string Nome
        { get; set; }
        public string CPF
        { get; set; }
        public string CodigoCurso
        { get; set; }
        public string Curso
        { get; set; }
        public string CargaHoraria
        { get; set; }
        public string TotalCargaHoraria
        { get; set; }
        public string PercentualCargaHoraria
        { get; set; }
        public string Mensagem
        { get; set; }
        

        /// <summary>
        /// Backing field for Aulas; Read assigns a new list on each successful parse, so earlier
        /// results are discarded.
        /// </summary>
        List<Aula1400> aulas;

        public List<Aula1400> Aulas
        {
            get { return aulas; }
            set { aulas = value; }
        }
        public List<ControleFrequenciaLegendas> Legendas { get; set; }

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
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);

            string Status = string.Empty;
            // Takes the first attribute of the last retorno element, and a retorno element without
            // attributes throws. Without any retorno element the status stays empty, which counts
            // as not E999 and leads to the full parse.
            foreach (XmlNode item in retorno.GetElementsByTagName("retorno"))
            {
                Status = item.Attributes[0].Value;
            }

            if (Status != "E999")
            {
                Mensagem = XmlControl.ReadTag(retorno, "mensagem");
                CodigoCFC = XmlControl.ReadTag(retorno, "codigo_cfc");
                Nome = XmlControl.ReadTag(retorno, "nome");
                CPF = XmlControl.ReadTag(retorno, "cpf");
                CodigoCurso = XmlControl.ReadTag(retorno, "codigo_curso");
                Curso = XmlControl.ReadTag(retorno, "curso");
                CargaHoraria = XmlControl.ReadTag(retorno, "carga_horaria");
                TotalCargaHoraria = XmlControl.ReadTag(retorno, "total_carga_horaria");
                PercentualCargaHoraria = XmlControl.ReadTag(retorno, "percentual_carga_horaria");

                aulas = new List<Aula1400>();
                // Each aula element is read by position: children 0 to 7 map to DataAula, Tema,
                // HoraChegada, HoraInicio, DataSaida, HoraSaida, CargaHoraria and Situacao.
                // Reordering the XML children changes the values, and an aula with fewer than
                // eight children throws.
                foreach (XmlNode no in retorno.GetElementsByTagName("aula"))
                {
                    // An empty child gives a default: DateTime.MinValue for DataAula, 0 for Tema
                    // and CargaHoraria, empty text for the hour fields and Situacao. DataSaida
                    // defaults to DateTime.MinValue.ToShortDateString(), whose text follows the
                    // current culture.
                    aulas.Add(new Aula1400()
                    {
                        DataAula =  no.ChildNodes[0].FirstChild != null ? Util.Util.ParseDateTime(no.ChildNodes[0].FirstChild.Value) : DateTime.MinValue,
                        Tema = no.ChildNodes[1].FirstChild != null ? Util.Util.ParseInt(no.ChildNodes[1].FirstChild.Value) : 0,
                        HoraChegada = no.ChildNodes[2].FirstChild != null ?  no.ChildNodes[2].FirstChild.Value : "",
                        HoraInicio =  no.ChildNodes[3].FirstChild != null ? no.ChildNodes[3].FirstChild.Value : "",
                        DataSaida = no.ChildNodes[4].FirstChild != null ? no.ChildNodes[4].FirstChild.Value : DateTime.MinValue.ToShortDateString(),
                        HoraSaida =  no.ChildNodes[5].FirstChild != null ?  no.ChildNodes[5].FirstChild.Value : "",
                        CargaHoraria = no.ChildNodes[6].FirstChild != null ? Util.Util.ParseInt(no.ChildNodes[6].FirstChild.Value) : 0,
                        Situacao =  no.ChildNodes[7].FirstChild != null ? no.ChildNodes[7].FirstChild.Value : ""
                                            
                    });
                }


                Legendas = new List<ControleFrequenciaLegendas>();
                // The two numeric legend fields use int.Parse, so non-numeric text here throws
                // FormatException.
                foreach (XmlNode uno in retorno.GetElementsByTagName("valor"))
                {
                    Legendas.Add(new ControleFrequenciaLegendas() 
                    {
                        Descricao = XmlControl.ReadNode(uno, "descricao"),
                        CodigoTema = int.Parse(XmlControl.ReadNode(uno,"codigo_tema")),
                        CargaHorariaExigida = int.Parse(XmlControl.ReadNode(uno,"carga_horaria_exigida"))
                        
                            
                    });
                }
            }
            else
            { //Caso contrário
                // On E999 only Mensagem changes; Aulas and Legendas keep their previous values,
                // which are null on a fresh instance.
                Mensagem = XmlControl.ReadTag(retorno, "descricao");
            }
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// One lesson row: DataAula is a DateTime and the two counts are ints, while DataSaida and the
    /// hour fields keep the raw text from the response.
    /// </summary>
    public class Aula1400
    {
        public DateTime DataAula
        {
            get;
            set;
        }
        public int Tema
        {
            get;
            set;
        }
        public string HoraChegada
        {
            get;
            set;
        }
        public string HoraInicio
        {
            get;
            set;
        }
        public string DataSaida
        {
            get;
            set;
        }
        public string HoraSaida
        {
            get;
            set;
        }
        public int CargaHoraria
        {
            get;
            set;
        }
        public string Situacao
        {
            get;
            set;
        }

    }
    /// <summary>
    /// Response reader that, when the status is P000, builds one Cursos1401 per curso element, each
    /// with its aluno entries. Any other status, including a missing one, stores descricao in
    /// Mensagem instead.
    /// </summary>
    public class Retorno1401 : Xmlzavel
    {
        public string GetOperacao
        {
            get { return "1401"; }
        }
        public string Mensagem
        {
            get;
            set;
        }
        /// <summary>
        /// A public field set in the constructor and replaced by Read on P000, so it is an empty
        /// list until a successful parse.
        /// </summary>
        public List<Cursos1401> Cursos;
        public Retorno1401()
        {
            this.Cursos = new List<Cursos1401>();
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);

            string Status = string.Empty;
            foreach (XmlNode item in retorno.GetElementsByTagName("retorno"))
            {
                // retorno elements without attributes are skipped instead of throwing; if none has
                // attributes, Status stays empty and the else branch runs.
                if (item.Attributes.Count != 0)
                    Status = item.Attributes[0].Value;

            }

            if (Status == "P000")
            {
                this.Cursos = new List<Cursos1401>();
                foreach (XmlNode item in retorno.GetElementsByTagName("curso"))
                {
                    // The course name is the curso element's first attribute. Every hyphen in
                    // data_hora is replaced by a space before parsing, so a date and time joined
                    // by a hyphen become the same parts joined by a space.
                    Cursos1401 curso = new Cursos1401(XmlControl.ReadAtribute(item, 0), XmlControl.ReadNode(item, "situacao"), Util.Util.ParseDateTime(XmlControl.ReadNode(item, "data_hora").Replace("-", " ")), new List<Alunos1401>());
                    // Students are searched only under alunos/aluno inside this curso. Each name
                    // is the first attribute of its aluno element, and tempo_aula goes through
                    // Util.Util.ParseInt.
                    foreach (XmlNode item2 in item.SelectNodes("alunos/aluno"))
                    {
                        curso.lstAluno.Add(new Alunos1401(XmlControl.ReadAtribute(item2, 0), XmlControl.ReadNode(item2, "cpf"), Util.Util.ParseInt(XmlControl.ReadNode(item2, "tempo_aula"))));
                    }

                    Cursos.Add(curso);
                }
            }
            else
            { //Caso contrário
                Mensagem = XmlControl.ReadTag(retorno, "descricao");
            }
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Student record built through its three-argument constructor; it has no parameterless
    /// constructor.
    /// </summary>
    public class Alunos1401
    {
        public Alunos1401(string Aluno,string Cpf, int TempoAula )
        {
            this.Aluno = Aluno;
            this.Cpf = Cpf;
            this.TempoAula = TempoAula;
        }
        public string Aluno
        {
            get;
            set;
        }
        public string Cpf
        {
            get;
            set;
        }
        public int TempoAula
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Course record whose lstAluno is the very list passed in, which lets Read add students after
    /// constructing the course.
    /// </summary>
    public class Cursos1401
    {
        public Cursos1401(string NomeCurso, string Situacao, DateTime DataHora, List<Alunos1401> lst)
        {
            this.NomeCurso = NomeCurso;
            this.Situacao = Situacao;
            this.DataHora = DataHora;
            this.lstAluno = lst;
        }

        public string NomeCurso { get; set; }
        public string Situacao { get; set; }
        public DateTime DataHora { get; set; }
        public List<Alunos1401> lstAluno { get; set; }

    }
    /// <summary>
    /// Reader with the same shape as Retorno1200and1210 but operation code "2000": mensagem,
    /// Base64-decoded conteudo, then descricao.
    /// </summary>
    public class Retorno2000 : Xmlzavel
    {
        public string GetOperacao
        {
            get { return "2000"; }
        }
        public string Mensagem
        { get; set; }
        public byte[] Conteudo
        { get; set; }
        public string Descricao
        { get; set; }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);


            this.Mensagem = XmlControl.ReadTag(retorno, "mensagem");
            // Invalid Base64 throws FormatException here, before Descricao is assigned.
            this.Conteudo = Convert.FromBase64String(XmlControl.ReadTag(retorno, "conteudo"));
            this.Descricao = XmlControl.ReadTag(retorno, "descricao");
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Reader that keeps only the Base64-decoded conteudo of a response; every other tag is
    /// ignored.
    /// </summary>
    public class Retorno3018 : Xmlzavel
    {
        public byte[] Conteudo
        { get; set; }
        public string GetOperacao
        {
            get { return "3018"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);
            // Text that is not valid Base64 throws FormatException and leaves Conteudo unchanged.
            this.Conteudo = Convert.FromBase64String(XmlControl.ReadTag(retorno, "conteudo"));
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
    /// <summary>
    /// Same as Retorno3018 except for the operation code "3019".
    /// </summary>
    public class Retorno3019 : Xmlzavel
    {
        public byte[] Conteudo
        { get; set; }
        public string GetOperacao
        {
            get { return "3019"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XTR)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XTR);
            this.Conteudo = Convert.FromBase64String(XmlControl.ReadTag(retorno, "conteudo"));
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }

    /// <summary>
    /// Response reader that appends one Sistemas entry per sistema element, reading each field by
    /// child element name. Cod and Msg start empty, and Read never changes them.
    /// </summary>
    public class RetornoSistemasIntranets : Xmlzavel
    {

        public RetornoSistemasIntranets()
        {
            Cod = string.Empty;
            Msg = string.Empty;
            // Read appends to this list without clearing it, so calling Read twice on one instance
            // keeps the earlier entries.
            this.SistemasIntranets = new List<Sistemas>();
        }
        public List<Sistemas> SistemasIntranets
        {
            get;
            set;
        }

        public class Sistemas
        {
            public string IdProdutos
            {
                get;
                set;
            }
            public string Produto
            {
                get;
                set;
            }
            public string IdProjetos
            {
                get;
                set;
            }
            public string Projeto
            {
                get;
                set;
            }
            public byte[] LogoPequeno
            {
                get;
                set;
            }
            public string Situacao
            {
                get;
                set;
            }
            public string Cor
            {
                get;
                set;
            }
            public string CpfCnpj
            {
                get;
                set;
            }
            public string Url
            {
                get;
                set;
            }
        }

        public string Cod { get; set; }
        public string Msg { get; set; }

        public string GetOperacao
        {
            get { return "SistemasIntranets"; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(System.Xml.XmlTextWriter XTW)
        {
            throw new NotSupportedException();
        }

        public void Read(string XML)
        {
            XmlDocument retorno = new XmlDocument();
            retorno.XmlResolver = null;
            retorno.LoadXml(XML);
            foreach (XmlNode noNode in retorno.GetElementsByTagName("sistema"))
            {
                // logo_pequeno is Base64-decoded while the entry is built. Invalid text throws
                // FormatException, and entries added for earlier sistema elements remain in the
                // list.
                this.SistemasIntranets.Add(new Sistemas
                {
                    IdProdutos = XmlControl.ReadNode(noNode, "id_produtos"),
                    Produto = XmlControl.ReadNode(noNode, "produto"),
                    IdProjetos = XmlControl.ReadNode(noNode, "id_projetos"),
                    Projeto = XmlControl.ReadNode(noNode, "projeto"),
                    LogoPequeno = Convert.FromBase64String(XmlControl.ReadNode(noNode, "logo_pequeno")),
                    Situacao = XmlControl.ReadNode(noNode, "situacao"),
                    Cor = XmlControl.ReadNode(noNode, "cor"),
                    CpfCnpj = XmlControl.ReadNode(noNode, "cpf_cnpj"),
                    Url = XmlControl.ReadNode(noNode, "url")
                });
            }
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }

    /// <summary>
    /// Request payload whose GetOperacao returns Uf, so the operation code is whatever Uf holds,
    /// empty by default. The constructor sets every string to empty, so write never receives null
    /// unless a caller assigns one.
    /// </summary>
    public class SistemasIntranetsEnvio : Xmlzavel
    {
        public SistemasIntranetsEnvio()
        {
            this.Uf = string.Empty;
            this.Usuario = string.Empty;
            this.Senha = string.Empty;
            this.Versao = string.Empty;
            this.IpInterno = string.Empty;
            this.MacAddress = string.Empty;
        }

        public string Uf
        {
            get;
            set;
        }
        public string Usuario
        {
            get;
            set;
        }
        public string Senha
        {
            get;
            set;
        }
        public string Versao
        {
            get;
            set;
        }
        public string IpInterno
        {
            get;
            set;
        }
        public string MacAddress
        {
            get;
            set;
        }

        public string GetOperacao
        {
            get { return this.Uf; }
        }
        public string BlockTag
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Writes five elements in fixed order; Uf feeds only GetOperacao and is not written.
        /// </summary>
        public void write(System.Xml.XmlTextWriter XTW)
        {
            XTW.WriteElementString("usuario", this.Usuario);
            XTW.WriteElementString("senha", this.Senha);
            XTW.WriteElementString("versao", this.Versao);
            XTW.WriteElementString("ip_interno", this.IpInterno);
            XTW.WriteElementString("mac_address", this.MacAddress);
        }

        public void Read(string XTR)
        {
            throw new NotSupportedException();
        }

        public bool isValid(out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
