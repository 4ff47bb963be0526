/*
 * Builds an agent restriction query for a given agent type and user, through a new dbAgentes made
 * on each call.
 */
using System;
using dbModuloFinanceiro;
using BLBase;

namespace BlModuloFinanceiro.MontaQueryCustom
{
    public class MontaQueryCustomAgentes : IMontaQuery
    {
        #region vars
        private char TpPessoa;
        #endregion
        #region construtor
        public MontaQueryCustomAgentes(char TpPessoa)
        {
            switch (TpPessoa)
            {
                case (char)BLBase.TipoAgente.Aluno:
                case (char)BLBase.TipoAgente.Fornecedor:
                case (char)BLBase.TipoAgente.Todos:
                case (char)BLBase.TipoAgente.CFC:
                    break;
                default:
                    throw new ArgumentException("O tipo pessoa deve ser C ou F ou T ou Q");
            }
            this.TpPessoa = TpPessoa;
        }
        #endregion
        public string MontaQuery(int id_programa, int id_usuario)
        {
            // id_programa is not used. The query depends only on the stored type and the user id.
            return new dbAgentes(false).GetQueryAdicional(this.TpPessoa, id_usuario);
        }
    }
}
