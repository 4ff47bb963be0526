/*
 * Holds one company record and moves it between three forms. As a busMaster it is keyed by
 * IDEmpresas and exposes its columns through GetValues. As a Serializavel it is written to and
 * read from bytes through DataOutputStream and DataInputStream. The byte layout is purely
 * positional, so serializar and deserializar must list the same fields in the same order and with
 * the same write and read kinds.
 */
using System;
using Serializacao;
using BLBase;
using Util.Annotations;
using Serializacao.io;
using Util;

namespace blCnhSystem {
    public class Empresas : busMaster, Serializavel { 

        public int IDEmpresas { get; set; }

        public int IDUsuarios { get; set; }

        public string Ciretran { get; set; }

        public string CodigoCfc { get; set; }

        public string NomeFantasia { get; set; }

        public string Cnpj { get; set; }

        public string Ie { get; set; }

        public string RazaoSocial { get; set; }

        public string Endereco { get; set; }

        public string Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public int IDMunicipios { get; set; }

        public string Uf { get; set; }

        public string Cep { get; set; }

        public string NomeResponsavel { get; set; }

        public string Telefone { get; set; }

        public string ImagemLogo { get; set; }

        public string Tipo { get; set; }

        public DateTime DataHoraCadastro { get; set; }
        
        #region Construtores
        /// <summary>
        /// Every string starts as "" rather than null and every id as 0. DataHoraCadastro is left
        /// at DateTime.MinValue.
        /// </summary>
        public Empresas() {
            IDEmpresas = 0;
		    IDUsuarios = 0;
		    Ciretran = "";
		    CodigoCfc = "";
		    NomeFantasia = "";
		    Cnpj = "";
		    Ie = "";
		    RazaoSocial = "";
		    Endereco = "";
		    Numero = "";
		    Complemento = "";
		    Bairro = "";
		    IDMunicipios = 0;
		    Uf = "";
		    Cep = "";
		    NomeResponsavel = "";
		    Telefone = "";
		    ImagemLogo = "";
		    Tipo = "";
        }
        #endregion
        #region Nome da Classe
        /// <summary>
        /// Returns the class name as a fixed literal, so renaming the class does not change it.
        /// </summary>
        public string getNomeClasse() {
            return "Empresas";
        }
        #endregion

        #region Serializacao

        /// <summary>
        /// Writes 20 values in declaration order. The three ids (IDEmpresas, IDUsuarios,
        /// IDMunicipios) use writeInt and every other field uses writeUTF. The date is written as
        /// text through ParseDateString, so its round trip depends on ParseDateString and
        /// ParseDateTime agreeing on a format.
        /// </summary>
        public byte[] serializar() {
            ByteArrayOutputStream bArray = new ByteArrayOutputStream();
            DataOutputStream dados = new DataOutputStream(bArray);
            byte[] array = new byte[0];
            dados.writeInt(this.IDEmpresas);
            dados.writeInt(this.IDUsuarios);
            dados.writeUTF(this.Ciretran);
            dados.writeUTF(this.CodigoCfc);
            dados.writeUTF(this.NomeFantasia);
            dados.writeUTF(this.Cnpj);
            dados.writeUTF(this.Ie);
            dados.writeUTF(this.RazaoSocial);
            dados.writeUTF(this.Endereco);
            dados.writeUTF(this.Numero);
            dados.writeUTF(this.Complemento);
            dados.writeUTF(this.Bairro);
            dados.writeInt(this.IDMunicipios);
            dados.writeUTF(this.Uf);
            dados.writeUTF(this.Cep);
            dados.writeUTF(this.NomeResponsavel);
            dados.writeUTF(this.Telefone);
            dados.writeUTF(this.ImagemLogo);
            dados.writeUTF(this.Tipo);
            dados.writeUTF(this.DataHoraCadastro.ParseDateString());
            return bArray.toByteArray();
        }

        /// <summary>
        /// Fills this instance in place and returns it, reading exactly the sequence serializar
        /// writes. Inserting, removing or reordering a field on one side only shifts every later
        /// read onto the wrong bytes. IDMunicipios, for example, must stay the 13th value and be
        /// read as an int.
        /// </summary>
        public Serializavel deserializar(byte[] _dados) {
            DataInputStream dados = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] array = new byte[0];
            this.IDEmpresas = dados.readInt();
            this.IDUsuarios = dados.readInt();
            this.Ciretran = dados.readUTF();
            this.CodigoCfc = dados.readUTF();
            this.NomeFantasia = dados.readUTF();
            this.Cnpj = dados.readUTF();
            this.Ie = dados.readUTF();
            this.RazaoSocial = dados.readUTF();
            this.Endereco = dados.readUTF();
            this.Numero = dados.readUTF();
            this.Complemento = dados.readUTF();
            this.Bairro = dados.readUTF();
            this.IDMunicipios = dados.readInt();
            this.Uf = dados.readUTF();
            this.Cep = dados.readUTF();
            this.NomeResponsavel = dados.readUTF();
            this.Telefone = dados.readUTF();
            this.ImagemLogo = dados.readUTF();
            this.Tipo = dados.readUTF();
            // The date comes back from its string form through ParseDateTime, which mirrors the
            // ParseDateString call in serializar.
            this.DataHoraCadastro = dados.readUTF().ParseDateTime();
            return this;
        }

        #endregion

        #region Implementacoes obrigatorias
        public override string GetDescription() {
            throw new NotImplementedException();
        }


        public override int GetPK() {
            return IDEmpresas;
        }

        public override void SetPK(int Valor) {
            this.IDEmpresas = Valor;
        }


        /// <summary>
        /// Returns the same 20 values in the same order as the serialized layout.
        /// </summary>
        public override object[] GetValues() {
            return new object[]{
                IDEmpresas,
                IDUsuarios,
                Ciretran,
                CodigoCfc,
                NomeFantasia,
                Cnpj,
                Ie,
                RazaoSocial,
                Endereco,
                Numero,
                Complemento,
                Bairro,
                IDMunicipios,
                Uf,
                Cep,
                NomeResponsavel,
                Telefone,
                ImagemLogo,
                Tipo,
                DataHoraCadastro
            };
        }
        #endregion
    }
}
