/*
 * Holds one vehicle manufacturer: an integer key and a description. GetPK and SetPK expose the key
 * to the base classes, and GetValues gives both fields as an array in that order. A new instance
 * has key 0 and an empty description, which the control's duplicate check treats as an unsaved
 * record.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosFabricantes : busMaster
    {
        public int IDVeiculosFabricantes { get; set; }
        public string Descricao { get; set; }

        public VeiculosFabricantes()
        {
            this.IDVeiculosFabricantes = 0;
            this.Descricao = "";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosFabricantes;
        }

        /// <summary>
        /// The parameter Valor is the new key value.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosFabricantes = Valor;
        }

        public override object[] GetValues()
        {
            return new object[2] { IDVeiculosFabricantes, Descricao };
        }

    }
}
