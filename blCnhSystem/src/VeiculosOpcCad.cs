/*
 * Business object for a registered vehicle optional, holding an id and a description, with the
 * busMaster hooks for its key and values.
 */
using BLBase;
using System;

namespace blCnhSystem
{
    public class VeiculosOpcCad : busMaster
    {
        public int IDOpcionaisVeiculos { get; set; }
        public string Descricao { get; set; }

        public VeiculosOpcCad()
        {
            IDOpcionaisVeiculos = 0;
            Descricao = "";
        }

        #region Propriedades do BusMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IDOpcionaisVeiculos serves as the primary key for both GetPK and SetPK.
        /// </summary>
        public override int GetPK()
        {
            return IDOpcionaisVeiculos;
        }

        public override void SetPK(int Valor)
        {
            IDOpcionaisVeiculos = Valor;
        }

        public override object[] GetValues()
        {
            object[] obj = { IDOpcionaisVeiculos,
                             Descricao};
            return obj;
        }
        #endregion
    }
}
