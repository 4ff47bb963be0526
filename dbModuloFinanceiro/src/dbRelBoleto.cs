/*
 * Gives the vw_rel_ppd_venc view the IDBClass names and builds filter text for it. Its write,
 * delete and by-id members all throw NotSupportedException, so only the name getters and
 * dbMontaQueryAdicional are usable.
 */
using System;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbRelBoleto : IDBClass
    {
        
        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_processos";
        }

        public string GetTableName()
        {
            return "vw_rel_ppd_venc";
        }

        #endregion

        public void dbDelete(int id)
        {
            throw new NotSupportedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotSupportedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotSupportedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns a condition fragment with no WHERE keyword that always filters on cod_usuarios
        /// and adds service, year and month only when they are nonzero. Year is compared with
        /// characters one to four of vencimento_ppd, month with characters six and seven. For
        /// example, user 5, service 0, year 0 and month 3 give " cod_usuarios=5 and
        /// SUBSTRING(vencimento_ppd,6,2)  =3".
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_servico, int ano , int mes )
        {
            string strQuery = string.Format(" cod_usuarios={0}", id_usuarios);
            
            // servico
            if (id_servico != 0)
            {
                strQuery += string.Format(" and id_servico={0}", id_servico);
            }

            // ano
            if (ano != 0)
            {
                strQuery += string.Format(" and  SUBSTRING(vencimento_ppd,1,4)  ={0}", ano);
            }
            // mes
            if (mes != 0)
            {
                strQuery += string.Format(" and  SUBSTRING(vencimento_ppd,6,2)  ={0}", mes);
            }

            return strQuery;
        }

    }
}
