/*
 * Holds a document type, made of an ID, a description and a one-character situation, and converts
 * it to and from a byte array for the Serializacao layer.
 */
using System;
using BLBase;
using Serializacao.io;
using Serializacao;

namespace BlModuloFinanceiro
{
    public class TiposDocumento : busMaster, Serializavel
    {
        public int IDTiposDocumentos { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Not set in the constructor, so a new instance keeps the char default '\0', which
        /// serializar still writes.
        /// </summary>
        public Char Situacao { get; set; }

        public TiposDocumento()
        {
            IDTiposDocumentos = 0;
            Descricao = "";
        }

        public string getNomeClasse()
        {
            return "TiposDocumento";
        }

        /// <summary>
        /// Writes the ID, then Descricao, then Situacao; deserializar reads them back in that
        /// order, so adding a field means changing both methods together.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            DataOutputStream dataOutputStream = new DataOutputStream(byteArrayOutputStream);

            dataOutputStream.writeInt(IDTiposDocumentos);
            dataOutputStream.writeUTF(Descricao);
            dataOutputStream.writeChar(Situacao);

            return byteArrayOutputStream.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dataInputStream = new DataInputStream(new ByteArrayInputStream(_dados));

            IDTiposDocumentos = dataInputStream.readInt();
            Descricao = dataInputStream.readUTF();
            Situacao = dataInputStream.readChar();

            return this;
        }

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return IDTiposDocumentos;
        }

        public override void SetPK(int Valor)
        {
            IDTiposDocumentos = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]
                   {
                       IDTiposDocumentos,
                       Descricao,
                       Situacao
                   };
        }

        /// <summary>
        /// Returns Descricao, so the object shows as its description wherever it is converted to
        /// text.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }
    }
}
