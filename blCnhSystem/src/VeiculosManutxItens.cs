/*
 * Link record joining a maintenance entry, by IDVeiculosManutencoes, to a catalogued maintenance
 * item, by IDVeiculosManutencoesItens. It has its own key, IDVeiculosManutxitens. Every key starts
 * at zero, and GetValues returns the three keys in declaration order.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosManutxItens : busMaster
    {
        public int IDVeiculosManutxitens { get; set; }
        public int IDVeiculosManutencoes { get; set; }
        public int IDVeiculosManutencoesItens { get; set; }

        public VeiculosManutxItens()
        {
            this.IDVeiculosManutxitens = 0;
            this.IDVeiculosManutencoes = 0;
            this.IDVeiculosManutencoesItens = 0;
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosManutxitens;
        }

        /// <summary>
        /// The parameter Valor becomes this link's own key.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosManutxitens = Valor;
        }

        public override object[] GetValues()
        {
            return new object[3] { IDVeiculosManutxitens, IDVeiculosManutencoes, IDVeiculosManutencoesItens };
        }
    }
}
