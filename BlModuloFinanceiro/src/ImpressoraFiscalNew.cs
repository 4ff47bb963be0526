// Stand-in for the receipt printer's native library (not served; no printer here), written from
// its callers (Impressora2064 and blCnhSystem.Impressoras): each call succeeds (returns 1) and the
// printed text goes to impressora-*.txt in the temp folder.
using System;
using System.IO;
using System.Text;

namespace BlModuloFinanceiro
{
    public static class ImpressoraFiscalNew
    {
        private static int impressoes;

        public static int ConfiguraModeloImpressora(int modelo)
        {
            return 1;
        }

        public static int IniciaPorta(string porta)
        {
            return 1;
        }

        public static int BematechTX(string texto)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), string.Format("impressora-{0:yyyyMMdd-HHmmss}-{1}.txt", DateTime.Now, ++impressoes));
            File.WriteAllText(arquivo, texto, Encoding.UTF8);
            return 1;
        }

        public static int AcionaGuilhotina(int modo)
        {
            return 1;
        }

        public static int FechaPorta()
        {
            return 1;
        }
    }
}
