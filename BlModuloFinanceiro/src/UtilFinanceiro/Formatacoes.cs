using System.Linq;

namespace UtilFinanceiro
{
    /// <summary>
    /// Display formats of the financial registrations.
    /// </summary>
    public static class Formatacoes
    {
        /// <summary>
        /// A phone stored as bare digits, shown as "(11) 1234-5678" or "(11) 91234-5678"; other
        /// lengths are returned unchanged. AgentesContatosControl.write strips these separators again.
        /// </summary>
        public static string FormataTelefone(string telefone)
        {
            string d = new string((telefone ?? "").Where(char.IsDigit).ToArray());
            if (d.Length != 10 && d.Length != 11)
                return telefone;
            return "(" + d.Substring(0, 2) + ") " + d.Substring(2, d.Length - 6) + "-" + d.Substring(d.Length - 4);
        }
    }
}
