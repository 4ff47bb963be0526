/*
 * Builds the query through dbLivroAta.GetMontaQuery and ignores both arguments, passing instead
 * the user id held in MenuBase.VariaveisSistema and the current date-time from Functions.
 */
using BLBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryLivroAta : IMontaQuery
    {
        public string MontaQuery(int id_programa, int id_usuario)
        {
            return new dbLivroAta().GetMontaQuery(MenuBase.VariaveisSistema.IdUsuarios, Functions.GetDataHoraAtual());
        }
    }
}
