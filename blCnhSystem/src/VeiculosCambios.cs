/*
 * Holds one VeiculosCambios record, made of an ID, a description and a one-character flag, and
 * turns it into a byte array and back with the Serializacao streams.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using Serializacao;
    using Serializacao.io;
    using System;

    public class VeiculosCambios : BLBase.busMaster, Serializacao.Serializavel
    {
        public int IDVeiculosCambios { get; set; }

        public string Descricao { get; set; }

        [Util.Annotations.IsComparable(false)]
        public char Regulamentado { get; set; }

        /// <summary>
        /// Regulamentado is not set here, so a new object keeps the char default '\0' until it is
        /// loaded or assigned.
        /// </summary>
        public VeiculosCambios()
        {
            this.IDVeiculosCambios = 0;
            this.Descricao = "";
        }

        /// <summary>
        /// Because these members are declared with new, they hide any base member of the same name
        /// rather than override it. A call through a base-typed reference therefore does not reach
        /// them.
        /// </summary>
        public new string getNomeClasse()
        {
            return "VeiculosCambios";
        }

        /// <summary>
        /// Writes ID, then Descricao, then Regulamentado, and deserializar reads them back in that
        /// same order. A change to one method must be mirrored in the other, or fields will be read
        /// from the wrong positions.
        /// </summary>
        public new byte[] serializar()
        {
            ByteArrayOutputStream byt1 = new ByteArrayOutputStream();
            DataOutputStream dataOut = new DataOutputStream(byt1);

            dataOut.writeInt(this.IDVeiculosCambios);
            dataOut.writeUTF(this.Descricao);
            dataOut.writeChar(this.Regulamentado);

            return byt1.toByteArray();
        }

        public new Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream byt1 = new ByteArrayInputStream(_dados);
            DataInputStream dataIn = new DataInputStream(byt1);

            this.IDVeiculosCambios = dataIn.readInt();
            this.Descricao = dataIn.readUTF();
            this.Regulamentado = dataIn.readChar();

            return this;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosCambios;
        }

        public override void SetPK(int Valor)
        {
            IDVeiculosCambios = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] { this.IDVeiculosCambios, this.Descricao, this.Regulamentado };
        }
    }
}
