/*
 * Drives a printer through the IImpressoras it receives. Imprimir applies _modelo, opens _porta
 * and then sends the text, so both properties must be set before printing.
 */
namespace BlModuloFinanceiro
{
    public class Impressao
    {
        private IImpressoras _impressora;
        public int _modelo { set; get; }
        public string _porta { set; get; }

        public Impressao(IImpressoras impressora)
        {
            _impressora = impressora;
        }

        public void Imprimir(string texto)
        {
            this.ConfiguraImpressora();
            this.IniciaPorta();
            this.ConfiguraImpressora();
            _impressora.Imprimir(texto);
        }

        public void ConfiguraImpressora()
        {
            _impressora.ConfiguraImpressora(_modelo);
        }

        public void IniciaPorta()
        {
            _impressora.IniciaPorta(_porta);
        }
    }
}
