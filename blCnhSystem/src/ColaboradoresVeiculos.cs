/*
 * Holds one collaborator-vehicle record and converts it to bytes and back for the Serializavel
 * interface. serializar writes nine fields in a fixed order, with ints through writeInt, strings
 * through writeUTF and DataHoraInclusao as text from Util.ParseDateString. deserializar reads them
 * back into this instance in the same order, so the two methods must change together. Modelos
 * appears in neither the byte form nor GetValues.
 */
using System;
using BLBase;
using Serializacao;
using Serializacao.io;


namespace blCnhSystem
{
    public class ColaboradoresVeiculos : busMaster, Serializavel
    {
        public int IDColaboradoresVeiculos { get; set; }
        public int IDColaboradores { get; set; }
        public int IDVeiculos { get; set; }
        public string Placa { get; set; }
        public int IDOperadoresInclusao { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public int IDOperadoresExclusao { get; set; }
        public int IDVeiculosModelos { get; set; }
        public string Categoria { get; set; }
        public string Modelos { get; set; }

        /// <summary>
        /// Placa and Categoria start empty rather than null. Modelos stays null and
        /// DataHoraInclusao keeps the DateTime default.
        /// </summary>
        public ColaboradoresVeiculos()
        {
            IDColaboradoresVeiculos = 0;
            IDColaboradores = 0;
            IDVeiculos = 0;
            Placa = "";
            IDOperadoresInclusao = 0;
            IDOperadoresExclusao = 0;
            IDVeiculosModelos = 0;
            Categoria = "";
        }
        #region Implementation of Serializavel

        public string getNomeClasse()
        {
            return "ColaboradoresVeiculos";
        }

        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(baos);
            dos.writeInt(IDColaboradoresVeiculos);
            dos.writeInt(IDColaboradores);
            dos.writeInt(IDVeiculos);
            dos.writeUTF(Placa);
            dos.writeInt(IDOperadoresInclusao);
            dos.writeUTF(Util.Util.ParseDateString(DataHoraInclusao));
            dos.writeInt(IDOperadoresExclusao);
            dos.writeInt(IDVeiculosModelos);
            dos.writeUTF(Categoria);

            return baos.toByteArray();
        }

        /// <summary>
        /// Overwrites this instance's fields from the bytes and returns the same instance rather
        /// than a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            IDColaboradoresVeiculos = dis.readInt();
            IDColaboradores = dis.readInt();
            IDVeiculos = dis.readInt();
            Placa = dis.readUTF();
            IDOperadoresInclusao = dis.readInt();
            DataHoraInclusao = Util.Util.ParseDateTime(dis.readUTF());
            IDOperadoresExclusao = dis.readInt();
            IDVeiculosModelos = dis.readInt();
            Categoria = dis.readUTF();

            return this;
        }

        #endregion

        #region Implementation of busMaster

        /// <summary>
        /// Throws on every call, so this type gives no description text.
        /// </summary>
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The key is IDColaboradoresVeiculos, and SetPK writes the same property.
        /// </summary>
        public override int GetPK()
        {
            return IDColaboradoresVeiculos;
        }

        public override void SetPK(int Valor)
        {
            IDColaboradoresVeiculos = Valor;
        }

        /// <summary>
        /// The values follow the same field order as serializar.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { IDColaboradoresVeiculos, IDColaboradores, IDVeiculos, Placa, IDOperadoresInclusao, DataHoraInclusao, IDOperadoresExclusao, IDVeiculosModelos, Categoria };
        }

        #endregion
    }
}
