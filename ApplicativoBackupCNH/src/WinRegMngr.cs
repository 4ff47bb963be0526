using Microsoft.Win32;

namespace ApplicativoBackupCNH
{
    /// <summary>
    /// The backup schedule (HORA, APAGAR) in the registry key the backup service reads.
    /// </summary>
    public static class WinRegMngr
    {
        private const string Chave = @"SOFTWARE\svrBakcupCNH";

        /// <summary>
        /// Lê o valor; false quando a chave ou o valor não existem.
        /// </summary>
        public static bool GetRegValue(string nome, out string valor)
        {
            using (RegistryKey chave = Registry.LocalMachine.OpenSubKey(Chave))
                valor = chave == null ? null : chave.GetValue(nome) as string;
            return valor != null;
        }

        public static void SetRegValue(string nome, string valor)
        {
            using (RegistryKey chave = Registry.LocalMachine.CreateSubKey(Chave))
                chave.SetValue(nome, valor);
        }
    }
}
