/*
 * Builds a filter condition that matches tipo to the type given at construction and ignores the
 * program and user ids.
 */
using System;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryCustomAulaAvulsa : IMontaQuery
    {
        private string tipo_query = "";

        public MontaQueryCustomAulaAvulsa(string tipo)
        {
            tipo_query = tipo;
        }

        #region IMontaQuery Members

        public string MontaQuery(int id_programa, int id_usuario)
        {
            // A null type becomes empty and single quotes are doubled, so O'X yields tipo =
            // 'O''X'.
            return "tipo = '" + (tipo_query ?? "").Replace("'", "''") + "'";
        }

        #endregion
    }
}
