using BLBase;

namespace NorviTro
{
    /// <summary>
    /// A column of a listing report: header, database column and its share of the page width in
    /// percent (RelCadastros scales the shares to add up to 100).
    /// </summary>
    public class CamposRelatorio
    {
        public CamposRelatorio(string TextoCabecalho, string NomeDaColunaNoBanco, int TamanhoPerc)
        {
            this.TextoCabecalho = TextoCabecalho;
            this.NomeDaColunaNoBanco = NomeDaColunaNoBanco;
            this.TamanhoPerc = TamanhoPerc;
        }

        /// <summary>
        /// The same column as a grid field, with its width share.
        /// </summary>
        public CamposRelatorio(CamposDataGrid Campo, int TamanhoPerc)
            : this(Campo.TextoCabecalho, Campo.NomeDaColunaNoBanco, TamanhoPerc)
        {
        }

        public string TextoCabecalho { get; set; }
        public string NomeDaColunaNoBanco { get; set; }
        public int TamanhoPerc { get; set; }
    }
}
