/*
 * Holds one time slot of a scheduled exam, with IDExamesHorarios as its key and IDExames linking
 * it to its agenda entry.
 */
using System;
using BLBase;

namespace blCnhSystem
{
    public class ExamesHorarios : busMaster
    {
        public int IDExamesHorarios { get; set; }
        public int IDExames { get; set; }
        public DateTime HoraExame { get; set; }
        public string Periodo { get; set; }

        public ExamesHorarios()
        {
            this.IDExamesHorarios = 0;
            this.IDExames = 0;
        }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return IDExamesHorarios;
        }
        public override void SetPK(int Valor)
        {
            IDExamesHorarios = Valor;
        }

        /// <summary>
        /// The array is positional and puts the key first. Keep the order fixed, because whatever
        /// consumes GetValues reads the fields by position.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
            IDExamesHorarios,IDExames,HoraExame,Periodo};
        }

    }
}
