/*
 * Treats two package items as equal when their IDItens match, ignoring key, package, quantity and
 * discount; the hash is IDItens itself.
 */
using System.Collections.Generic;

namespace blCnhSystem
{
    public class PacotesItensCompByIdItens : IEqualityComparer<PacotesItens> 
    {
        public bool Equals(PacotesItens x, PacotesItens y)
        {
            return x.IDItens == y.IDItens;
        }

        public int GetHashCode(PacotesItens obj)
        {
            return obj.IDItens;
        }
    }
}
