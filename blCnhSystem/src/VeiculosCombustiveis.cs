/*
 * Holds one VeiculosCombustiveis record, an ID and a description, and hands them to the busMaster
 * base through GetPK, SetPK and GetValues.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using Serializacao;
    using System;


    public class VeiculosCombustiveis : BLBase.busMaster
    {
        public int IDVeiculosCombustiveis { get; set; }

        public string Descricao { get; set; }

        public VeiculosCombustiveis()
        {
            this.IDVeiculosCombustiveis = 0;
            this.Descricao = "";
        }

        public new string getNomeClasse()
        {
            return "VeiculosCombustiveis";
        }

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosCombustiveis;
        }

        public override void SetPK(int Valor)
        {
            IDVeiculosCombustiveis = Valor;
        }


        public override object[] GetValues()
        {
            return new object[] { this.IDVeiculosCombustiveis, this.Descricao };
        }

        /// <summary>
        /// Returns the description, so the object prints as its text, and an unset object prints as
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            return this.Descricao;
        }

    }
}
