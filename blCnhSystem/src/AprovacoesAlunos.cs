/*
 * Row shape for approval charts: exam date text, student count and outcome.
 */
namespace blCnhSystem
{
    public class AprovacoesAlunos
    {
        public string DataRealizacao { get; set; }
        public int NroAlunos { get; set; }
        public Situacao_Exame situacao_aluno { get; set; }
    }
}
