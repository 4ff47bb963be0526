/*
 * Treats two ContasCarteiras as equal when their IDContasCarteira values match, and hashes by
 * GetPK, which returns that same ID, so Except can match carteiras.
 */
using System.Collections.Generic;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Compara carteiras de contas pelo identificador
    /// </summary>
    public class CarteirasComparer : IEqualityComparer<ContasCarteiras>
    {
        public bool Equals(ContasCarteiras x, ContasCarteiras y)
        {
            return x.IDContasCarteira == y.IDContasCarteira;
        }

        public int GetHashCode(ContasCarteiras obj)
        {
            return obj.GetPK();
        }
    }
}
