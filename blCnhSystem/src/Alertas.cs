/*
 * Holds one alert record as plain properties and converts it both ways to a byte array through the
 * Serializacao streams. The busMaster overrides expose IDAlertas as the key and hand the values to
 * the persistence layer. deserializar must read the fields in exactly the order serializar writes
 * them.
 */
namespace blCnhSystem
{
    using BLBase;
    using dbCnhSystem;
    using Serializacao;
    using Serializacao.io;
    using System;
    using Util;


    public class Alertas : busMaster, Serializavel
    {
        public int IDAlertas { get; set; }
        public int Tipo { get; set; }
        public string Descricao { get; set; }
        public int Financeiro { get; set; }
        public int Documentacao { get; set; }
        public int Manutencao { get; set; }
        public int IDClientes { get; set; }

        /// <summary>
        /// Every field gets a non-null start (zeros and an empty description), so serializar always
        /// receives a string for writeUTF, even on a fresh object.
        /// </summary>
        public Alertas()
        {
            this.IDAlertas = 0;
            this.Tipo = 0;
            this.Descricao = "";
            this.Financeiro = 0;
            this.Documentacao = 0;
            this.Manutencao = 0;
            this.IDClientes = 0;
        }

        public string getNomeClasse()

        {
            return "Alertas";
        }

        #region serializacao

        /// <summary>
        /// The layout is six ints and one UTF string, in property order: IDAlertas, Tipo,
        /// Descricao, Financeiro, Documentacao, Manutencao, IDClientes. Any change to this order
        /// needs the same change in deserializar.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);

            dos.writeInt(this.IDAlertas);
            dos.writeInt(this.Tipo);
            dos.writeUTF(this.Descricao);
            dos.writeInt(this.Financeiro);
            dos.writeInt(this.Documentacao);
            dos.writeInt(this.Manutencao);
            dos.writeInt(this.IDClientes);

            return baos.toByteArray();
        }

        /// <summary>
        /// Overwrites the fields of this instance in place and returns the same object rather than
        /// a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            this.IDAlertas = dis.readInt();
            this.Tipo = dis.readInt();
            this.Descricao = dis.readUTF();
            this.Financeiro = dis.readInt();
            this.Documentacao = dis.readInt();
            this.Manutencao = dis.readInt();
            this.IDClientes = dis.readInt();


            return this;
        }
        #endregion
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IDAlertas is the key that the base class reads here and writes back through SetPK.
        /// </summary>
        public override int GetPK()
        {
            return IDAlertas;
        }

        public override void SetPK(int Valor)
        {
            IDAlertas = Valor;
        }

        /// <summary>
        /// The values come in the same order as the serialized layout.
        /// </summary>
        public override object[] GetValues()
        {
            object[] Arr = { IDAlertas, Tipo, Descricao, Financeiro, Documentacao, Manutencao, IDClientes };

            return Arr;
        }
    }
}
