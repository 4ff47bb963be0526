/*
 * Pairs one cancellation reason with the number of cancellations counted for it.
 */
using BLBase;
using Util;
using dbCnhSystem;

namespace blCnhSystem
{
    public class Cancelamentos {
  
        public MotivosCancelamento Motivo { get; set; }

        public int  Quantidade { get; set; }
        
        public Cancelamentos()
        {
            Motivo = new MotivosCancelamento();
            Quantidade = 0;
        }
    }
}
