/*
 * Business object for a vehicle segment, holding an id and a description, with the busMaster key
 * and value hooks.
 */
using BLBase;
using System;

namespace blCnhSystem
{
    public class VeiculosSegmentos : busMaster
    {
        public int IDVeiculosSegmentos { get; set; }
        public string Descricao { get; set; }

        public VeiculosSegmentos()
        {
            IDVeiculosSegmentos = 0;
            Descricao = "";
        }

        #region Propriedades do BusMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IDVeiculosSegmentos is the primary key used by GetPK and SetPK.
        /// </summary>
        public override int GetPK()
        {
            return IDVeiculosSegmentos;
        }

        public override void SetPK(int Valor)
        {
            IDVeiculosSegmentos = Valor;
        }

        public override object[] GetValues()
        {
            object[] obj = { IDVeiculosSegmentos,
                             Descricao};
            return obj;
        }
        #endregion
    }
}
