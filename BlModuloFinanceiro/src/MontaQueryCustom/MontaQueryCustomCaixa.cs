/*
 * Returns dbLocaisBaixa's per-user restriction query. It keeps no state and ignores id_programa.
 */
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro.MontaQueryCustom
{
    public class MontaQueryCustomCaixa :  IMontaQuery
    {
        #region imp
        public string MontaQuery(int id_programa, int id_usuario)
        {
            return dbLocaisBaixa.GetQueryAdicional(id_usuario);
        }
        #endregion
    }
}
