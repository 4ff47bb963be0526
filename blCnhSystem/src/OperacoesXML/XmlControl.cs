/*
 * Serializes lists of Xmlzavel objects into one XML request string and parses response strings
 * back into objects, with static helpers for reading single tags and attributes. Write checks that
 * every item shares one operation code. It opens an operacao root, writes login and operator
 * credentials through InsereHeader, then groups consecutive items with the same BlockTag under one
 * element. The Read overloads find the code on a retorno element and map it to Retorno. A new T is
 * filled from the XML only when that code allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using MenuBase;


namespace blCnhSystem.OperacoesXML
{
    public class XmlControl
    {
        /// <summary>
        /// These values serve as defaults for the Usr and Pwd parameters and as fixed fields of the
        /// login header. InsereHeader writes uf, Versao, IpInterno and MacAddress directly.
        /// </summary>
        public const String Usuario = "operador@exemplo";
        public const String Senha = "SENHA_PLACEHOLDER";
        public const String uf = "MG";
        public const String Versao = "1.0.0";
        public const String IpInterno = "1.1.1.1.1";
        public const String MacAddress = "HxH";

        public const String RetornoSucesso = "P000";

        /// <summary>
        /// TagRetorno and TagDescricao are the element names Read searches for in a response.
        /// AttCodigo names the attribute Write puts on the operacao root.
        /// </summary>
        public const String TagRetorno = "retorno";
        public const String AttCodigo = "codigo";
        public const String TagDescricao = "descricao";

        /// <summary>
        /// Loads the current user and operator by the ids in VariaveisSistema before writing
        /// anything. It then emits a login element (uf attribute, user@domain, password, version,
        /// IP, MAC, origin) followed by an operador element. Both elements are closed here.
        /// </summary>
        protected virtual void InsereHeader(XmlTextWriter XTW, String Usr = Usuario, String Pwd = Senha)
        {
            Usuarios usr = (Usuarios)new UsuariosControl().getById(VariaveisSistema.IdUsuarios);
            Operadores Opr = (Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador);

            XTW.Formatting = Formatting.Indented;            
            XTW.WriteStartElement("login");
            XTW.WriteAttributeString("uf", uf);
            XTW.WriteElementString("usuario", usr.USUARIO + "@" + usr.DOMINIO);
            XTW.WriteElementString("senha", usr.SENHA);
            XTW.WriteElementString("versao", Versao);
            XTW.WriteElementString("ip_interno", IpInterno);
            XTW.WriteElementString("mac_address", MacAddress);
            XTW.WriteElementString("origem", "1");
            XTW.WriteEndElement();
            XTW.WriteStartElement("operador");
            XTW.WriteElementString("usuario",  VariaveisSistema.InverteDominio? Opr.USUARIO + "@" +usr.USUARIO : Opr.USUARIO + "@" +usr.DOMINIO);
            XTW.WriteElementString("senha", Opr.SENHA);
            XTW.WriteEndElement();
        }      

        /// <summary>
        /// Needs a non-empty list, because objXmls[0] is read first and an empty list throws there.
        /// Every item must share the first item's GetOperacao; otherwise ArgumentException is
        /// thrown before any XML is written.
        /// </summary>
        public String Write<T>(List<T> objXmls, String Usr = Usuario, String Pwd = Senha)  where T : Xmlzavel
        {            
            String Operacao = objXmls[0].GetOperacao;

            if (objXmls.Any(p => p.GetOperacao != Operacao)) { throw new ArgumentException("Todos os objetos devem fazer parte da mesma operação."); }

            MemoryStream MStream = new MemoryStream();
            XmlTextWriter XTW = new XmlTextWriter(MStream, new UTF8Encoding());

            XTW.WriteStartDocument();
            XTW.WriteStartElement("operacao");
            XTW.WriteAttributeString(AttCodigo, objXmls[0].GetOperacao);            
            this.InsereHeader(XTW, Usr, Pwd);
            
            // OldTag holds the block element that is currently open. Grouping applies only to
            // consecutive items: BlockTags A, A, B, A produce three blocks (A, B, A), not two.
            String OldTag = String.Empty;

            foreach (T objt in objXmls)
            {
                if (objt.BlockTag != OldTag)
                {
                    if (!OldTag.Equals(String.Empty))
                    {
                        // The previous block must be closed before the next one opens, or the new
                        // block would nest inside it.
                        XTW.WriteEndElement();
                    }
                    XTW.WriteStartElement(objt.BlockTag);
                    OldTag = objt.BlockTag;
                }
                objt.write(XTW);
            }
            
            // Closes the last block. The following WriteEndElement then closes operacao.
            if (OldTag != String.Empty)
            {
                XTW.WriteEndElement();
            }

            XTW.WriteEndElement();
            XTW.WriteEndDocument();
            XTW.Flush();

            // The position is reset after Flush so that ReadToEnd reads the whole buffer from its
            // start. Left at the end, the reader would return an empty string.
            MStream.Position = 0;
            String Value = new StreamReader(MStream).ReadToEnd();

            // Closing the writer also closes MStream; the text has already been copied into Value.
            XTW.Close();
            MStream.Close();

            return Value;
        }

        /// <summary>
        /// A variant with caller-chosen root and start element names, where the operation code goes
        /// into the attribute named AtributeStartElement. Each BlockTag group becomes an attribute
        /// on the start element instead of a child element. Each item's write output goes into the
        /// attribute that is currently open, and the same non-empty, single-operation rules apply.
        /// </summary>
        public String Write<T>(List<T> objXmls, String Root, String StartElement, String AtributeStartElement) where T : Xmlzavel
        {
            String Operacao = objXmls[0].GetOperacao;

            if (objXmls.Any(p => p.GetOperacao != Operacao)) { throw new ArgumentException("Todos os objetos devem fazer parte da mesma operação."); }

            MemoryStream MStream = new MemoryStream();
            XmlTextWriter XTW = new XmlTextWriter(MStream, new UTF8Encoding());

            XTW.WriteStartDocument();
            XTW.WriteStartElement(Root);
            XTW.WriteStartElement(StartElement);
            XTW.WriteAttributeString(AtributeStartElement, objXmls[0].GetOperacao);

            String OldTag = String.Empty;

            foreach (T objt in objXmls)
            {
                if (objt.BlockTag != OldTag)
                {
                    if (!OldTag.Equals(String.Empty))
                    {
                        XTW.WriteEndAttribute();
                    }
                    XTW.WriteStartAttribute(objt.BlockTag);
                    OldTag = objt.BlockTag;
                }
                objt.write(XTW);
            }

            if (OldTag != String.Empty)
            {
                XTW.WriteEndAttribute();
            }

            // Only StartElement is closed explicitly. WriteEndDocument then closes Root.
            XTW.WriteEndElement();
            XTW.WriteEndDocument();
            XTW.Flush();

            MStream.Position = 0;
            String Value = new StreamReader(MStream).ReadToEnd();

            XTW.Close();
            MStream.Close();

            return Value;
        }

        /// <summary>
        /// Takes the first attribute of each retorno element, so when several exist the last one
        /// wins. It maps that value to Retorno with StringToEnum, and no retorno element gives
        /// NAOACHOU. Any code other than SUCESSO returns a new T without calling Read, so callers
        /// must check Ret before using the object.
        /// </summary>
        public T Read<T>(String strXML, out Retorno Ret) where T : Xmlzavel, new()
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities. Malformed input
            // throws, and this overload does not catch it.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strXML);

            String Codigo = String.Empty;

            foreach (var pair in xDoc.GetElementsByTagName(TagRetorno))
            {
                Codigo = ((XmlNode)pair).Attributes[0].Value;
            }
            if (Codigo == String.Empty || Codigo == null) 
            {
                Ret = Retorno.NAOACHOU;
            }    
            else
                Ret = Codigo.StringToEnum<Retorno>();

            if (Ret != Retorno.SUCESSO)
            {
                return new T();
            }
            T Objeto = new T();
            Objeto.Read(strXML);

            return Objeto;
        }

        /// <summary>
        /// Works like the previous Read and also returns the text of the last descricao element in
        /// MsgErro, which stays empty when there is none. With StopOnRet false, T is filled even
        /// when Ret is not SUCESSO.
        /// </summary>
        public T Read<T>(String strXML, out Retorno Ret, out String MsgErro, Boolean StopOnRet = true) where T : Xmlzavel, new()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strXML);

            String Codigo = String.Empty;
            MsgErro = String.Empty;            

            foreach (var pair in xDoc.GetElementsByTagName(TagRetorno))
            {
                Codigo = ((XmlNode)pair).Attributes[0].Value;
            }
            if (Codigo == String.Empty || Codigo == null)
            {
                Ret = Retorno.NAOACHOU;
            }
            else
                Ret = Codigo.StringToEnum<Retorno>();


            foreach (XmlNode pair in xDoc.GetElementsByTagName(TagDescricao))
            {
                MsgErro = pair.InnerText.ToString();
            }
            
            if (Ret != Retorno.SUCESSO && StopOnRet)
            {
                return new T();
            }
            T Objeto = new T();
            Objeto.Read(strXML);

            return Objeto;
        }

        /// <summary>
        /// Ignores the return code. LoadXml only confirms that strXML is well formed, then a new T
        /// is filled. Any exception from LoadXml or from T.Read is caught, and the caller gets a
        /// default-constructed T.
        /// </summary>
        public T Read<T>(String strXML) where T : Xmlzavel, new()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(strXML);

                T Objeto = new T();
                Objeto.Read(strXML);

                return Objeto;
            }
            catch (Exception)
            {
                return new T();
            } 

        }

        /// <summary>
        /// The base version returns an empty string; subclasses may override it.
        /// </summary>
        protected virtual String ReadCodigoRetorno(XmlTextReader XTR)
        {
            return String.Empty;
        }  

        /// <summary>
        /// Returns the Value of the first child node of the first element named Tag, or empty when
        /// the tag is absent or has no children. For &lt;nome&gt;abc&lt;/nome&gt; the result is
        /// "abc" and for &lt;nome/&gt; it is empty. If that first child is an element rather than
        /// text, its Value is null.
        /// </summary>
        public static String ReadTag(XmlDocument xDoc, String Tag)
        {
            XmlNodeList xNode = xDoc.GetElementsByTagName(Tag);
            return (xNode.Count > 0 && xNode[0].ChildNodes.Count > 0) ? xNode[0].FirstChild.Value : String.Empty;
        }

        /// <summary>
        /// Precondition: xNode must have a child element named Tag, because the indexer gives null
        /// otherwise. An empty child yields an empty string.
        /// </summary>
        public static String ReadNode(XmlNode xNode, String Tag)
        {
            return (xNode[Tag].ChildNodes.Count > 0) ? xNode[Tag].FirstChild.Value : String.Empty;
        }

        /// <summary>
        /// Looks the attribute up by index. With two attributes, ix 1 returns the second value and
        /// ix 2 returns empty.
        /// </summary>
        public static String ReadAtribute(XmlNode xNode, int ix)
        {
            return (xNode.Attributes.Count > ix) ? xNode.Attributes[ix].Value : String.Empty;
        }

        /// <summary>
        /// Looks the attribute up by name and returns empty when xElem has no such attribute.
        /// </summary>
        public static String ReadAtribute(XmlElement xElem, String atributo)
        {
            return (xElem.Attributes[atributo] != null) ? xElem.Attributes[atributo].Value : String.Empty;
        }

        public XmlControl()
        {

        }
    }
}
