/*
 * Plain data holder with a start time, vehicle, instructor and an integer count, and no logic.
 */
using System;

namespace blCnhSystem
{
    public class AulasAndamentoPratica
    {
        public DateTime HoraInicio { get; set; }
        public string Veiculo { get; set; }
        public string Instrutor { get; set; }
        public int Quantidade { get; set; }
    }
}
