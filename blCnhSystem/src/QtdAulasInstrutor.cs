/*
 * Pairs an instructor name and collaborator id with an integer count.
 */
namespace blCnhSystem
{
    public class QtdAulasInstrutor
    {
        public string Instrutor { get; set; }
        public int Quantidade { get; set; }
        public int Id_Colaboradores { get; set; }
    }
}
