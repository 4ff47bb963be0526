/*
 * A postal-code (CEP) record with street, district, a house-number range and a municipality id. It
 * is a busMaster entity and can also be written to and read from bytes. serializar writes the
 * seven fields in a fixed order, and deserializar reads them back in that same order into this
 * instance, so the two methods must change together. GetPK and SetPK map to IDBaseCep, and
 * GetValues lists the fields in the same order.
 */
using System;
using BLBase;
using CsLibImag;
using Serializacao.io;
using Serializacao;
using Util;
using dbCnhSystem;

namespace blCnhSystem {
    public class BaseCep: busMaster, Serializavel {
          
        public int IDBaseCep { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public int FaixaNumeroIni { get; set; }
        public int FaixaNumeroFin { get; set; }
        public int IdMunicipios { get; set; }
     

        /// <summary>
        /// String fields start as "" so that a new instance, including one that is serialized right
        /// away, never has null strings.
        /// </summary>
        public BaseCep() {
            this.IDBaseCep = 0;
            this.Cep = "";
            this.Endereco = "";
            this.Bairro = "";
            this.FaixaNumeroIni = 0;
            this.FaixaNumeroFin = 0;
            this.IdMunicipios = 0;
        }

        public String getNomeClasse() {
            return "BaseCep";
        }

        public byte[] serializar() {
            ByteArrayOutputStream _bytesArry = new ByteArrayOutputStream();
            DataOutputStream _dadosToSend = new DataOutputStream(_bytesArry);

            byte[] imageBytes = new byte[0];

            // Field order here is the wire format: three ints' worth of id and range fields
            // surround the three UTF strings. deserializar depends on this exact order.
            _dadosToSend.writeInt(this.IDBaseCep);
            _dadosToSend.writeUTF(this.Cep);
            _dadosToSend.writeUTF(this.Endereco);
            _dadosToSend.writeUTF(this.Bairro);
            _dadosToSend.writeInt(this.FaixaNumeroIni);
            _dadosToSend.writeInt(this.FaixaNumeroFin);
            _dadosToSend.writeInt(this.IdMunicipios);
            return _bytesArry.toByteArray();
        }
        /// <summary>
        /// Overwrites this instance's fields instead of creating a new object, and returns this
        /// same instance.
        /// </summary>
        public Serializavel deserializar(byte[] _dados) {
            var _stream = new DataInputStream(new ByteArrayInputStream(_dados));

            var imageBytes = new byte[0];

            this.IDBaseCep = _stream.readInt();
            this.Cep = _stream.readUTF();
            this.Endereco = _stream.readUTF();
            this.Bairro = _stream.readUTF();
            this.FaixaNumeroIni = _stream.readInt();
            this.FaixaNumeroFin = _stream.readInt();
            this.IdMunicipios = _stream.readInt();
         
            return this;
        }
        
        //BLBase
        public override string GetDescription() {
           // The CEP string is the text used to describe a record.
           return this.Cep;
        }
        public override int GetPK() {
            return this.IDBaseCep;
        }
        public override void SetPK(int Valor) {
            this.IDBaseCep = Valor;
        }
        /// <summary>
        /// Values appear in the same order as the properties are declared and as the fields are
        /// serialized.
        /// </summary>
        public override object[] GetValues() {
            return new object[] {this.IDBaseCep, 
                                 this.Cep, 
                                 this.Endereco, 
                                 this.Bairro, 
                                 this.FaixaNumeroIni, 
                                 this.FaixaNumeroFin, 
                                 this.IdMunicipios 
            };
        }     
    }
}
