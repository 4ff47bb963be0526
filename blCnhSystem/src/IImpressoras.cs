/*
 * Printer contract with port opening and closing, model setup, text printing and paper cutting,
 * with no call order imposed.
 */
using dbCnhSystem;

namespace blCnhSystem
{
    public interface IImpressoras
    {
        void Imprimir(string texto);
        void ConfiguraImpressora(int Modelo);
        void IniciaPorta(string porta);
        void CortaPapel(int modo);
        void FechaPorta();
    }
}
