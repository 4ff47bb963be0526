/*
 * Grid row for an item with quantity, unit price and a computed total, plus origin and package ids
 * and a change flag. Every constructor copies IdItens from Produto.ID, so a null Produto throws.
 */
namespace blCnhSystem
{
    /// <summary>
    /// Classe que representa o tipo item para coneção do datagridview
    /// </summary>
    public class LinhaGridItem
    {
        #region Atributos
        public Item Produto { get; set; }

        public int Quantidade { get; set; }

        public double ValorUnitario { get; set; }

        /// <summary>
        /// Recomputed on every read without rounding; example: 3 units at 12.5 give 37.5.
        /// </summary>
        public double ValorTotal
        {
            get
            {
                return (Quantidade * ValorUnitario);
            }
        }

        public int IdItens { get; set; }

        public int IdOrigem { get; set; }

        public bool FlagAlteracao { get; set; }

        public int idpacotesitens {get; set;}
        #endregion

        #region Métodos
        /// <summary>
        /// This overload leaves IdOrigem at 0.
        /// </summary>
        public LinhaGridItem(Item Produto,int Quantidade,double ValorUnitario, int IdPacotesItens)
        {
            this.IdItens = Produto.ID;
            this.Produto = Produto;
            this.Quantidade = Quantidade;
            this.ValorUnitario = ValorUnitario;
            this.idpacotesitens = IdPacotesItens;
            this.FlagAlteracao = false;
        }

        public LinhaGridItem(Item Produto, int Quantidade, double ValorUnitario, int IdOrigem, int IdPacotesItens)
        {
            this.IdItens = Produto.ID;
            this.Produto = Produto;
            this.Quantidade = Quantidade;
            this.ValorUnitario = ValorUnitario;
            this.IdOrigem = IdOrigem;
            this.idpacotesitens = IdPacotesItens;
            this.FlagAlteracao = false;
        }

        /// <summary>
        /// Runs the five-argument constructor first and then assigns the same values again; only
        /// FlagAlteracao can end up different from that overload's result.
        /// </summary>
        public LinhaGridItem(Item Produto, int Quantidade, double ValorUnitario, int IdOrigem, bool FlagAlteracao, int IdPacotesItens) : this(Produto, Quantidade, ValorUnitario, IdOrigem,IdPacotesItens)
        {
            this.IdItens = Produto.ID;
            this.Produto = Produto;
            this.Quantidade = Quantidade;
            this.ValorUnitario = ValorUnitario;
            this.IdOrigem = IdOrigem;
            this.idpacotesitens = IdPacotesItens;
            this.FlagAlteracao = FlagAlteracao;
        }
        #endregion
    }
}
