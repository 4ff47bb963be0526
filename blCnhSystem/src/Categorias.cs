/*
 * A category record with a code and a description. It is a busMaster entity and can also be
 * serialized to bytes. serializar writes the id and the two strings in a fixed order, and
 * deserializar reads them back in that same order into this instance, so the two must change
 * together. GetPK and SetPK map to IDCategorias, and the Categoria code is the description text.
 */
using System;
using BLBase;
using CsLibImag;
using Serializacao.io;
using Serializacao;
using Util;

namespace blCnhSystem {
    public class Categorias : busMaster, Serializavel {
        public int IDCategorias { get; set; }
        public string Categoria { get; set; }
        public string Descricao { get; set; }



        /// <summary>
        /// Both strings start as "" so that serializing a new instance never writes a null string.
        /// </summary>
        public Categorias() {
            this.IDCategorias = 0;
            this.Categoria = "";
            this.Descricao = "";
        }

        public String getNomeClasse() {
            return "Categorias";
        }

        public byte[] serializar() {
            ByteArrayOutputStream _bytesArry = new ByteArrayOutputStream();
            DataOutputStream _dadosToSend = new DataOutputStream(_bytesArry);

            byte[] imageBytes = new byte[0];

            // The order here, an int followed by two UTF strings, is the format that deserializar
            // expects.
            _dadosToSend.writeInt(this.IDCategorias);
            _dadosToSend.writeUTF(this.Categoria);
            _dadosToSend.writeUTF(this.Descricao);
            return _bytesArry.toByteArray();
        }
        /// <summary>
        /// Fills this instance from the bytes and returns the same instance instead of a new
        /// object.
        /// </summary>
        public Serializavel deserializar(byte[] _dados) {
            var _stream = new DataInputStream(new ByteArrayInputStream(_dados));

            var imageBytes = new byte[0];

            this.IDCategorias = _stream.readInt();
            this.Categoria = _stream.readUTF();
            this.Descricao = _stream.readUTF();
           
            return this;
        }
        
        //BLBase
        public override string GetDescription() {
           return this.Categoria;
        }
        public override int GetPK() {
            return this.IDCategorias;
        }
        public override void SetPK(int Valor) {
            this.IDCategorias = Valor;
        }
        /// <summary>
        /// Values follow the same order as the serialized fields.
        /// </summary>
        public override object[] GetValues() {
            return new object[] {this.IDCategorias, 
                                 this.Categoria,
                                 this.Descricao};
        }
    }
}
