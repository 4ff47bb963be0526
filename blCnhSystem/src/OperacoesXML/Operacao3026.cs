/*
 * Builds the operation 3026 body from the same six identity details as 3018: identity number,
 * issuing body, issuing UF, name, CPF and municipality, written as flat elements in that order.
 * The properties in the "obrigatórias" region and the Operador3026 holder stay on the object, but
 * write does not emit them. Every string starts empty and _operador starts null, so unset fields
 * are sent as empty elements.
 */
using System;
using System.Xml;
using Util;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao3026 : Xmlzavel
    {
        #region propriedades obrigatórias
        public String Uf { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Versao { get; set; }
        public string IpInterno { get; set; }
        public string MacAddress { get; set; }
        public string Origem { get; set; }
        public Operador3026 _operador { get; set; }
        #endregion

        public string Identidade { get; set; }
        public string Orgao_Expedidor { get; set; }
        public string Uf_Expedicao { get; set; }
        public string Nome { get; set; }
        public string CPF { get; set; }
        public string Municipio { get; set; }
        public Operacao3026()
        {
            this.Uf = string.Empty;
            this.Usuario = string.Empty;
            this.Senha = string.Empty;
            this.Versao = string.Empty;
            this.IpInterno = string.Empty;
            this.MacAddress = string.Empty;
            this.Origem = string.Empty;
            this._operador = null;
            this.Identidade = string.Empty;
            this.Orgao_Expedidor = string.Empty;
            this.Uf_Expedicao = string.Empty;
            this.Nome = string.Empty;
            this.CPF = string.Empty;
            this.Municipio = string.Empty;
        }

        #region GerenciadorXML Membros
        /// <summary>
        /// Pairs a user name and a password. Nothing in this type reads it.
        /// </summary>
        public class Operador3026
        {
            public string usuario { get; set; }
            public string senha { get; set; }
            public Operador3026(string _usuario, string _senha)
            {
                this.usuario = _usuario;
                this.senha = _senha;
            }
        }

        #endregion

        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return "3026"; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Apart from the code returned by GetOperacao, the output is identical to
        /// Operacao3018.write for the same values.
        /// </summary>
        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("identidade", Identidade);
            XTW.WriteElementString("orgao_expedidor", Orgao_Expedidor);
            XTW.WriteElementString("uf_expedicao", Uf_Expedicao);
            XTW.WriteElementString("nome", Nome);
            XTW.WriteElementString("cpf", CPF);
            XTW.WriteElementString("municipio", Municipio);
        }

        public void Read(string XTR)
        {
            throw new NotImplementedException();
        }

        public bool isValid(out String Mensagem)
        {
            // No field is checked; the method returns true with an empty message.
            Mensagem = string.Empty;
                return Mensagem == string.Empty;
        }
        #endregion
    }
}
