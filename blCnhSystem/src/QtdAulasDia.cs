/*
 * Pairs a date with an integer count, as plain data with no logic.
 */
using System;

namespace blCnhSystem
{
    public class QtdAulasDia
    {
        public DateTime Data { get; set; }
        public int Quantidade { get; set; }
    }
}
