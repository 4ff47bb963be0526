/*
 * Holds one catalogued maintenance item, with an integer key and a description.
 * VeiculosManutxItens rows point to it through IDVeiculosManutencoesItens. The constructor starts
 * with key 0 and an empty description, and GetValues returns those two fields in that order.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosManutCad : busMaster
    {
        public int IDVeiculosManutencoesItens { get; set; }
        public string Descricao { get; set; }

        public VeiculosManutCad()
        {
            this.IDVeiculosManutencoesItens = 0;
            this.Descricao = "";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosManutencoesItens;
        }

        /// <summary>
        /// The parameter Valor becomes the item's key.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosManutencoesItens = Valor;
        }

        public override object[] GetValues()
        {
            return new object[2] { IDVeiculosManutencoesItens, Descricao };
        }

    }


}
