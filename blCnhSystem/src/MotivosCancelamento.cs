/*
 * Holds a MotivosCancelamento record's id, description and one-character status, and maps them
 * onto busMaster's key and positional value array. serializar writes an int, a UTF string and a
 * char in that order, and deserializar reads the same three back in the same order into this
 * instance, so the two methods must always change together.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class MotivosCancelamento : busMaster, Serializacao.Serializavel
    {
        public int IDMotivosCancelamento { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Not set in the constructor, so a new instance carries the default char '\0'.
        /// </summary>
        public Char Situacao { get; set; }

        public MotivosCancelamento()
        {
            this.IDMotivosCancelamento = 0;
            this.Descricao = "";
        }
        public string getNomeClasse()
        {
            return "MotivosCancelamento";
        }
        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream byteaOut = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream dataOut = new Serializacao.io.DataOutputStream(byteaOut);

            byte[] buffer = new byte[0];

            dataOut.writeInt(this.IDMotivosCancelamento);
            // Descricao starts as "" in the constructor, so a fresh instance has a string to
            // write.
            dataOut.writeUTF(this.Descricao);
            dataOut.writeChar(this.Situacao);
            
            return byteaOut.toByteArray();
        }
        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream dataIn = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            byte[] buffer = new byte[0];

            this.IDMotivosCancelamento = dataIn.readInt();
            this.Descricao = dataIn.readUTF();
            this.Situacao = dataIn.readChar();
            // Returns this same instance after overwriting its fields, not a new object.
            return this;
        }

        public override int GetPK()
        {
            return this.IDMotivosCancelamento;
        }

        public override void SetPK(int Valor)
        {
            this.IDMotivosCancelamento = Valor;
        }

        /// <summary>
        /// The array is positional: id first, then Descricao, then Situacao.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDMotivosCancelamento, Descricao, Situacao };
        }

        public override string ToString()
        {
            return this.Descricao;
        }
    }
}
