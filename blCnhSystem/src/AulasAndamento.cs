/*
 * Plain data holder with a start time, room, instructor, discipline and an integer count, and no
 * logic.
 */
using System;

namespace blCnhSystem
{
    public class AulasAndamento
    {
        public DateTime HoraInicio { get; set; }
        public string Sala { get; set; }
        public string Instrutor { get; set; }
        public string Disciplina { get; set; }
        public int Quantidade { get; set; }
    }
}
