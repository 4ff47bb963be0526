/*
 * Returns a fixed SQL condition that keeps rows whose inativo column equals "N", with null read as
 * "N"; both arguments are ignored.
 */
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryCustomVeiculos : IMontaQuery
    {

        public string MontaQuery(int id_programa, int id_usuario)
        {
            return " COALESCE(inativo,\"N\") = \"N\" ";
        }
    }
}
