/*
 * Payment-type entity that works both as a busMaster, through its key, description and value
 * hooks, and as a Serializavel byte record. serializar writes the id, Descricao and Situacao as
 * int, UTF string and char. deserializar reads them back in the same order into this instance.
 * GetValues packs the same three fields.
 */
using BLBase;
using Serializacao;
using dbCnhSystem;
using Util;
using System.Windows.Forms;
using Serializacao.io;

namespace blCnhSystem
{
    public class TiposPagamento : busMaster, Serializavel
    {
        public int IDTiposPagamento { get; set; }
        public string Descricao { get; set; }
        public char Situacao { get; set; }


        /// <summary>
        /// Descricao starts as "" and Situacao is left at '\0'.
        /// </summary>
        public TiposPagamento()
        {
            this.IDTiposPagamento = 0;
            this.Descricao = "";
        }

        public string getNomeClasse()
        {
            return "TiposPagamento";
        }

        /// <summary>
        /// The write order of int, UTF string and char must match the read order in deserializar.
        /// Reordering either side breaks any bytes already written.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);

            dos.writeInt(this.IDTiposPagamento);
            dos.writeUTF(this.Descricao);
            dos.writeChar((int)this.Situacao);

            return baos.toByteArray();
        }

        /// <summary>
        /// Overwrites this object's fields from the bytes and returns the same instance rather than
        /// a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));

            this.IDTiposPagamento = dis.readInt();
            this.Descricao = dis.readUTF();
            this.Situacao = dis.readChar();

            return this;
        }

        public override string GetDescription()
        {
            return Descricao;
        }

        public override int GetPK()
        {
            return this.IDTiposPagamento;
        }

        public override void SetPK(int Valor)
        {
            this.IDTiposPagamento = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] { IDTiposPagamento, Descricao, Situacao };
        }
    }
}
