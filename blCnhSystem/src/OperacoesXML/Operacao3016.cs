/*
 * Holds an exam request whose operation code is not fixed: GetOperacao returns whatever the caller
 * stored in Operacao, which starts empty. write emits only the exam fields (municipality,
 * registration, birth date, category, exam date, exam hour and type) as flat elements. The
 * properties in the "obrigatórias" region and the nested Operador3016 are kept on the object but
 * are not part of this body. Every string starts empty and _operador starts null.
 */
using System;
using System.Xml;
using Util;

namespace blCnhSystem.OperacoesXML
{
    public class Operacao3016:Xmlzavel
    {
        #region propriedades obrigatórias
        public String Uf { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Versao { get; set; }
        public string IpInterno { get; set; }
        public string MacAddress { get; set; }
        public string Origem { get; set; }
        public Operador3016 _operador { get; set; }
        #endregion

        /// <summary>
        /// This must be set before GetOperacao is read, or the reported code is an empty string.
        /// </summary>
        public String Operacao { get; set; }
        public String Municipio { get; set; }
        public string Registro { get; set; }
        public string Data_nascimento { get; set; }
        public string Categoria { get; set; }
        public string Data_Exame { get; set; }
        public string Hora_Exame { get; set; }
        public string Tipo { get; set; }
        public Operacao3016()
        {
            this.Uf = string.Empty;
            this.Usuario = string.Empty;
            this.Senha = string.Empty;
            this.Versao = string.Empty;
            this.IpInterno = string.Empty;
            this.MacAddress = string.Empty;
            this.Origem = string.Empty;
            this._operador = null;
            this.Municipio = string.Empty;
            this.Registro = string.Empty;
            this.Data_nascimento = string.Empty;
            this.Categoria = string.Empty;
            this.Data_Exame = string.Empty;
            this.Hora_Exame = string.Empty;
            this.Tipo = string.Empty;
            this.Operacao = string.Empty;
        }

        #region GerenciadorXML Membros
        /// <summary>
        /// Pairs a user name and a password. Nothing in this type reads it.
        /// </summary>
        public class Operador3016
        {
            public string usuario { get; set; }
            public string senha { get; set; }
            public Operador3016(string _usuario, string _senha)
            {
                this.usuario = _usuario;
                this.senha = _senha;
            }
        }

        #endregion

        #region Xmlzavel Membros

        public string GetOperacao
        {
            get { return Operacao; }
        }

        public string BlockTag
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The date and hour are written exactly as the stored strings, with no parsing or
        /// formatting, so their format is whatever the caller supplied.
        /// </summary>
        public void write(XmlTextWriter XTW)
        {
            XTW.WriteElementString("municipio", Municipio);
            XTW.WriteElementString("registro",Registro);
            XTW.WriteElementString("data_nascimento", Data_nascimento);
            XTW.WriteElementString("categoria", Categoria);
            XTW.WriteElementString("data_exame", this.Data_Exame);
            XTW.WriteElementString("hora_exame", this.Hora_Exame);
            XTW.WriteElementString("tipo", Tipo);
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
