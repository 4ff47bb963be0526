/*
 * Builds the title restriction query from a title type and a user id, through dbTitulos.
 */
using System;
using dbModuloFinanceiro;
using BLBase;

namespace BlModuloFinanceiro.MontaQueryCustom
{
    public class MontaQueryCustomTitulos : IMontaQuery
    {
        #region vars
        private string _TpTitulo;
        #endregion

        #region construtor
        public MontaQueryCustomTitulos(string TpTitulo)
        {
            // The check ignores case but the value is stored as given: "r" passes and is kept as
            // "r". Null throws NullReferenceException from ToUpper.
            if (TpTitulo.ToUpper() != "R" && TpTitulo.ToUpper() != "P")
            {
                throw new ArgumentException("Tipo de título deve ser P ou R");
            }
            this._TpTitulo = TpTitulo;
        }
        #endregion

        #region implementação
        public string MontaQuery(int id_programa, int id_usuario)
        {
            // id_programa is not used.
            return dbTitulos.MontaQueryCustom(this._TpTitulo,id_usuario);
        }
        #endregion
    }
}
