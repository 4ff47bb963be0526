/*
 * Holds one room record (description, seat count, owning user id and a map from equipment to
 * quantity) and turns it into two forms: a byte array through serializar/deserializar and a
 * positional value array through GetValues. SalasControl fills instances from database rows and
 * writes them back through GetValues.
 */
using System;
using System.Collections.Generic;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class Salas : busMaster, Serializavel
    {
        public int IDSalas { get; set; }
        public int IDUsuarios { get; set; }
        public String Descricao { get; set; }
        public int QuantidadeVagas { get; set; }

        /// <summary>
        /// Maps each equipment to its quantity in this room. SalasControl.write compares this map
        /// with the stored links to decide which links to delete and which to insert or update.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public Dictionary<Equipamentos, int> Equipamentos { get; set; }

        public Salas()
        {
            IDSalas = 0;
            IDUsuarios = 0;
            Descricao = "";
            QuantidadeVagas = 0;

            Equipamentos = new Dictionary<Equipamentos, int>();
        }

        #region Serializavel Members

        public string getNomeClasse()
        {
            return "Salas";
        }

        /// <summary>
        /// Writes four fields in a fixed order: three ints and one UTF string. deserializar must
        /// read them back in the same order, and the equipment map is not part of the byte form.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream stream = new ByteArrayOutputStream();
            DataOutputStream writer = new DataOutputStream(stream);


            writer.writeInt(this.IDSalas);
            writer.writeInt(this.IDUsuarios);
            writer.writeUTF(this.Descricao);
            writer.writeInt(this.QuantidadeVagas);
            return stream.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream reader = new DataInputStream(new ByteArrayInputStream(_dados));

            IDSalas = reader.readInt();
            IDUsuarios = reader.readInt();
            Descricao = reader.readUTF();
            QuantidadeVagas = reader.readInt();
            return this;

        }

        #endregion

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.IDSalas;
        }

        public override void SetPK(int Valor)
        {
            this.IDSalas = Valor;
        }

        /// <summary>
        /// SalasControl.write passes this array to objDB.dbWrite, so reordering it changes what the
        /// db layer receives at each position.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
			{IDSalas, 
			IDUsuarios, 
			Descricao, 
			QuantidadeVagas, 
			Equipamentos};
        }

        public override string ToString()
        {
            return Descricao;
        }
    }
}
