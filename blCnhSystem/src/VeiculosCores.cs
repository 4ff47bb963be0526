/*
 * Holds one VeiculosCores record, an ID and a description, for the busMaster base. ToString
 * returns the description, so an unset object prints as an empty string.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System;

    public class VeiculosCores : BLBase.busMaster
    {
        public int IDVeiculosCores { get; set; }

        public string Descricao { get; set; }

        public VeiculosCores()
        {
            this.IDVeiculosCores = 0;
            this.Descricao = "";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosCores;
        }

        public override void SetPK(int Valor)
        {
            IDVeiculosCores = Valor;
        }


        /// <summary>
        /// Returns the ID first, then Descricao.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { this.IDVeiculosCores, this.Descricao };
        }

        public override string ToString()
        {
            return this.Descricao;
        }

    }
}
