/*
 * Represents a bank record with its id, owning user id, name and code, which the base class
 * persists and which can be converted to and from a byte array. serializar writes the four fields
 * in a fixed order, and deserializar reads them back in that same order into the same instance.
 * GetDescription exposes the name as the record's display text.
 */
using System;
using BlModuloFinanceiro;
using System.Windows.Forms;

namespace BlModuloFinanceiro
{
    public class Bancos : BLBase.busMaster, Serializacao.Serializavel
    {
        public int IDBancos { get; set; }
        public int IDUsuarios { get; set; }
        public string Nome { get; set; }
        public string Codigo { get; set; }

        /// <summary>
        /// Strings start as empty text and the ids as 0, so a new record fails every required-field
        /// check in BancosControl until it is filled in.
        /// </summary>
        public Bancos()
        {
            IDBancos = 0;
            IDUsuarios = 0;
            Nome = "";
            Codigo = "";
        }
        //********************************************Serialização********************************************
        public string getNomeClasse()
        {
            return "Bancos";
        }

        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream baos = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream _dados = new Serializacao.io.DataOutputStream(baos);

            // The write order here must match the read order in deserializar.
            _dados.writeInt(IDBancos);
            _dados.writeInt(IDUsuarios);
            _dados.writeUTF(Nome);
            _dados.writeUTF(Codigo);

            return baos.toByteArray();
        }

        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream dis = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            IDBancos = dis.readInt();
            IDUsuarios = dis.readInt();
            Nome = dis.readUTF();
            Codigo = dis.readUTF();

            return this;
        }
        public override String GetDescription()
        {
            return Nome;
        }

        public override Int32 GetPK()
        {
            return IDBancos;
        }
        public override void SetPK(int Valor)
        {
            this.IDBancos = Valor;
        }
        /// <summary>
        /// The value order follows the property order and the serialization order.
        /// </summary>
        public override object[] GetValues()
        {

            return new object[] { IDBancos, IDUsuarios, Nome, Codigo };
        }
    }
}
