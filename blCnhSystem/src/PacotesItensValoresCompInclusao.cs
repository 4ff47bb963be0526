using System.Collections.Generic;

namespace blCnhSystem
{
    /// <summary>
    /// Treats two price rows as equal when their keys match; all new, unsaved rows share key 0 and
    /// so count as equal.
    /// </summary>
    public class PacotesItensValoresCompInclusao : IEqualityComparer<PacotesItensValores>
    {
        public bool Equals(PacotesItensValores x, PacotesItensValores y)
        {
            // Two items are equal if their keys are equal.
            return x.GetPK() == y.GetPK();
        }

        public int GetHashCode(PacotesItensValores obj)
        {
            return obj.GetPK();
        }
    }
}
