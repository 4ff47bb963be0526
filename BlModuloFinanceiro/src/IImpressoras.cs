/*
 * Printing contract: text output, model setup and port start.
 */
namespace BlModuloFinanceiro
{
    public interface IImpressoras
    {
        void Imprimir(string texto);
        void ConfiguraImpressora(int Modelo);
        void IniciaPorta(string porta);
    }
}
