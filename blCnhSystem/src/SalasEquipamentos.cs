/*
 * Represents one link between a room and an equipment item, with its quantity, keyed by
 * IDSalasEquipamentos. Like Salas, it offers a byte form of five ints and the positional array
 * that write passes to the db layer.
 */
using System;
using Serializacao;
using Serializacao.io;
using Util;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class SalasEquipamentos : busMaster, Serializavel
    {
        public int IDSalasEquipamentos { get; set; }
        public int IDSalas { get; set; }
        public int IDUsuarios { get; set; }
        public int IDEquipamentos { get; set; }
        public int Quantidade { get; set; }

        /// <summary>
        /// Quantidade is not set here and keeps the int default of 0.
        /// </summary>
        public SalasEquipamentos()
        {
            IDSalasEquipamentos = 0;
            IDSalas = 0;
            IDUsuarios = 0;
            IDEquipamentos = 0;
        }
       

        #region Serializavel Members

        public string getNomeClasse()
        {
            return "SalasEquipamentos";
        }

        /// <summary>
        /// Writes the five ints in the order IDSalasEquipamentos, IDSalas, IDUsuarios,
        /// IDEquipamentos, Quantidade; deserializar reads them back in the same order.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream stream = new ByteArrayOutputStream();
            DataOutputStream writer = new DataOutputStream(stream);

           
            writer.writeInt(this.IDSalasEquipamentos);
            writer.writeInt(this.IDSalas);
            writer.writeInt(this.IDUsuarios);
            writer.writeInt(this.IDEquipamentos);
                writer.writeInt(this.Quantidade);

            return stream.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream reader = new DataInputStream(new ByteArrayInputStream(_dados));
            
            IDSalasEquipamentos = reader.readInt();
            IDSalas = reader.readInt();
            IDUsuarios = reader.readInt();
            IDEquipamentos = reader.readInt();
                Quantidade = reader.readInt();
            return this;
        }

        #endregion

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDSalasEquipamentos;
        }

        public override void SetPK(int Valor)
        {
            this.IDSalasEquipamentos = Valor;
        }

        /// <summary>
        /// SalasControl.write sends this array to dbSalasEquipamentos.dbWrite. A link not found by
        /// the lookup carries IDSalasEquipamentos 0 here.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
			{IDSalasEquipamentos, 
			IDSalas, 
			IDUsuarios, 
			IDEquipamentos, 
			Quantidade};
        }
    }
}
