// Stand-in for the 32-bit build of the receipt printer's native library (not served; no printer
// here), written from its caller Impressora2064: the same calls as the 64-bit stand-in,
// BlModuloFinanceiro.ImpressoraFiscalNew.
using BlModuloFinanceiro;

namespace blCnhSystem
{
    public static class ImpressoraFiscal32
    {
        public static int BematechTX(string texto) { return ImpressoraFiscalNew.BematechTX(texto); }
        public static int ConfiguraModeloImpressora(int modelo) { return ImpressoraFiscalNew.ConfiguraModeloImpressora(modelo); }
        public static int IniciaPorta(string porta) { return ImpressoraFiscalNew.IniciaPorta(porta); }
        public static int AcionaGuilhotina(int modo) { return ImpressoraFiscalNew.AcionaGuilhotina(modo); }
        public static int FechaPorta() { return ImpressoraFiscalNew.FechaPorta(); }
    }
}
