/*
 * Performs the login exchange. write sends the sender's credentials plus fixed version, IP and MAC
 * strings, and Read parses the reply into a Usuarios record and a list of Operadores. A reply
 * whose retorno code is E005 clears the results and the credentials and keeps only the server's
 * description in Mensagem. Any other reply, including one with no retorno element, is handled as
 * success.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Util;
using System.Windows.Forms;
using MenuBase;
using CsLibImag;

namespace blCnhSystem.OperacoesXML
{
    public class OperacaoLogin : Xmlzavel
    {
        public String UsrEnvio { get; set; }
        public String SenhaEnvio { get; set; }
        /// <summary>
        /// These are constant values sent with every login.
        /// </summary>
        public String Versao { get { return "1.0.0"; } }
        public string IpInterno { get { return "1.1.1.1.1"; } }
        public string MacAdress { get { return "HxH"; } }

        public Usuarios Usr { get; set; }
        public List<Operadores> Opers { get; set; }
        public string Mensagem { get; set; }

        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "Login"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("usuario", this.UsrEnvio);
            XTW.WriteElementString("senha", this.SenhaEnvio);
            XTW.WriteElementString("versao", this.Versao);
            XTW.WriteElementString("ip_interno", this.IpInterno);
            XTW.WriteElementString("mac_adress", this.MacAdress);
        }

        public void Read(string XML)
        {
            XmlDocument _XML = new XmlDocument();
            
            _XML.LoadXml(XML);

            string _retorno = string.Empty;
            // Each retorno element overwrites _retorno with its own first attribute, so when there
            // are several, the last one wins.
            foreach (XmlNode no in _XML.GetElementsByTagName("retorno"))
            {
                _retorno = no.Attributes[0].Value;
            }

            if (_retorno == "E005")
            {
                this.Mensagem = XmlControl.ReadTag(_XML, "descricao");
                this.Usr = null;
                this.Opers = null;
                this.UsrEnvio = string.Empty;
                // The stored credentials are blanked as well, so a retry needs them set again.
                this.SenhaEnvio = string.Empty;
            }
            else
            {

                this.Mensagem = string.Empty;

                Usuarios _usr = new Usuarios(BLBase.Functions.GetDataHoraAtual());

                _usr.NOME = XmlControl.ReadTag(_XML, "nome");

                string _c = XmlControl.ReadTag(_XML, "tipo_inscricao");
                // An empty tipo_inscricao becomes the null character here, whereas the operators
                // below get a space instead.
                _usr.TIPO_INSCRICAO = (_c == string.Empty) ? new char() : _c[0];

                string _user = XmlControl.ReadTag(_XML, "username");
                // This takes the first attribute of the first usuario element in document order; a
                // reply without one makes this line throw.
                _usr.ID_USUARIOS = Util.Util.ParseInt(_XML.GetElementsByTagName("usuario")[0].Attributes[0].Value);
                // Keeps the part before "@": "abc@xyz" gives "abc". With no "@", or with "@" at
                // position 0, the whole name is kept.
                _usr.USUARIO =  _user.IndexOf("@") > 0 ? _user.Substring(0, _user.IndexOf("@")) : _user;


                _usr.SENHA = XmlControl.ReadTag(_XML, "senha");
                _usr.Confirmacao = _usr.SENHA;
                // Takes everything after the first "@": "abc@xyz" gives "xyz". With no "@",
                // IndexOf returns -1, the start becomes 0 and the whole name becomes the domain.
                _usr.DOMINIO = _user.Substring(_user.IndexOf("@") + 1, _user.Length - (_user.IndexOf("@") + 1));
                // Convert.FromBase64String throws FormatException when imagem is not valid Base64.
                _usr.Logotipo = ImgMngr.ParseImagePNG(Convert.FromBase64String(XmlControl.ReadTag(_XML, "imagem")));
                _usr.INSCRICAO = XmlControl.ReadTag(_XML, "inscricao");
                _usr.DATA_HORA_EXCLUSAO = DateTime.MinValue;

                _usr.DATA_ULTIMA_ALTERACAO = BLBase.Functions.GetDataHoraAtual();

                _usr.ID_SISTEMAS = new ConfiguracoesSisControl().Get().IdSistemas;

                // Each endereco element overwrites the same fields, so the last address in the
                // reply is the one kept.
                foreach (XmlNode no in _XML.GetElementsByTagName("endereco"))
                {
                    _usr.ENDERECO = XmlControl.ReadNode(no, "logradouro");
                    _usr.NUMERO = XmlControl.ReadNode(no, "numero");
                    _usr.BAIRRO = XmlControl.ReadNode(no, "bairro");
                    _usr.CEP = XmlControl.ReadNode(no, "cep");
                    // The municipality code from the reply is turned into the local municipality
                    // id through a BaseCepControl lookup.
                    _usr.ID_MUNICIPIOS = new BaseCepControl().GetByCodMunicipio(XmlControl.ReadNode(no, "municipio")).IdMunicipios;
                    _usr.UF = XmlControl.ReadNode(no, "uf");


                }
                _usr.TELEFONE = XmlControl.ReadTag(_XML, "telefone");

                this.Usr = _usr;

                // A fresh list replaces any earlier one, so operators from a previous Read are
                // dropped.
                this.Opers = new List<Operadores>();

                foreach (XmlNode no in _XML.GetElementsByTagName("operador"))
                {
                    Operadores _op = new Operadores();
                    _op.ID_USUARIOS = Util.Util.ParseInt(XmlControl.ReadNode(no, "id_usuarios"));
                    _op.ID_SISTEMAS = Util.Util.ParseInt(XmlControl.ReadNode(no, "id_sistemas"));
                    _op.ID_GRUPOS_OPERADORES = Util.Util.ParseInt(XmlControl.ReadNode(no, "id_grupos_operadores"));

                    string _usr2 = XmlControl.ReadNode(no, "usuario");
                    _op.USUARIO = _usr2.IndexOf("@") > 0 ? _usr2.Substring(0, _usr2.IndexOf("@")) : _usr2;
                    _op.SENHA = XmlControl.ReadNode(no, "senha");
                    _op.NOME = XmlControl.ReadNode(no, "nome");
                    _op.INSCRICAO = XmlControl.ReadNode(no, "inscricao");
                    // An empty single-character field becomes a space; otherwise only its first
                    // character is kept.
                    _op.TIPO_INSCRICAO = (XmlControl.ReadNode(no, "tipo_inscricao") == string.Empty) ? ' ' : XmlControl.ReadNode(no, "tipo_inscricao")[0];
                    _op.DESENVOLVEDOR = (XmlControl.ReadNode(no, "desenvolvedor") == string.Empty) ? ' ' : XmlControl.ReadNode(no, "desenvolvedor")[0];
                    _op.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(XmlControl.ReadNode(no, "data_ultima_alteracao"));
                    // The sync time is stamped locally at parse time, and every operator starts
                    // with Logado set to "N".
                    _op.DATA_SINCRONIZACAO = BLBase.Functions.GetDataHoraAtual();
                    _op.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(XmlControl.ReadNode(no, "data_hora_exclusao"));
                    _op.Logado = "N";

                    this.Opers.Add(_op);
                }
            }
        }



        public bool isValid(out String Mensagem)
        {
            // This out message is separate from the Mensagem property that Read fills.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        #endregion
    }
}
