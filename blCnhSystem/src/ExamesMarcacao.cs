/*
 * Holds one exam booking, linking an exam, a time slot, a vehicle, a client and an instructor. Its
 * GetValues flattens it into ids for the data layer.
 */
using System.Collections.Generic;
using BLBase;

namespace blCnhSystem
{
    public class ExamesMarcacao : busMaster
    {
        public int IDExamesMarcacao { get; set; }
        public int IDExames { get; set; }
        public int IDExamesHorarios { get; set; }
        public int IDVeiculos { get; set; }
        public int IDClientes { get; set; }
        public Colaboradores Instrutor { get; set; }
        public List<ExamesHorarios> ExamesHorarios { get; set; }

        /// <summary>
        /// The instructor and slot list start as empty objects, not null, so reading them right
        /// after construction does not need a null check.
        /// </summary>
        public ExamesMarcacao()
        {
            this.IDExamesMarcacao = 0;
            this.IDExames = 0;
            this.IDExamesHorarios = 0;
            this.IDVeiculos = 0;
            this.IDClientes = 0;
            this.Instrutor = new Colaboradores();
            this.ExamesHorarios = new List<ExamesHorarios>();
            
        }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public override int GetPK()
        {
            return IDExamesMarcacao;
        }

        public override void SetPK(int Valor)
        {
            IDExamesMarcacao = Valor;
        }

        /// <summary>
        /// Only the instructor's id is stored, and 0 when Instrutor is null. The ExamesHorarios
        /// list is not part of the values.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{
            IDExamesMarcacao,IDExames,IDExamesHorarios,IDVeiculos,IDClientes, Instrutor != null ? Instrutor.IDColaboradores : 0};
        }

    }
}
