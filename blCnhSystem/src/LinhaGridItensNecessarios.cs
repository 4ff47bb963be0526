/*
 * Plain grid row pairing a description with the current and the required quantity; the constructor
 * only copies its three arguments.
 */
namespace blCnhSystem
{
    public class LinhaGridItensNecessarios
    {
        public string Descricao { get; set; }

        public int QtdAtual { get; set; }

        public int QtdNecessaria { get; set; }

        public LinhaGridItensNecessarios(string Descricao, int QtdAtual, int QtdNecessaria)
        {
            this.Descricao = Descricao;
            this.QtdAtual = QtdAtual;
            this.QtdNecessaria = QtdNecessaria;
        }
    }
}
