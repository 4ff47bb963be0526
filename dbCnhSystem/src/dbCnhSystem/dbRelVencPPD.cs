/*
 * Builds filter text for the report on vw_rel_ppd_venc, keyed by id_processos: the user code, then
 * service, year and month of vencimento_ppd, where an argument of 0 turns that filter off.
 */
using System;
using System.Data;

namespace dbCnhSystem
{
    public class dbRelVencPPD : dbBase.IDBClass
    {
        #region Implementação IPKName, IFieldExclusao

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
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }
        public string dbMontaQueryAdicional(int id_usuarios, int id_servico, int ano, int mes)
        {
            string strSql = string.Format(" cod_usuarios={0}", id_usuarios);
            if (id_servico != 0)
            {
                strSql += string.Format(" and id_servico={0}", id_servico);
            }
            if (ano != 0)
            {
                // Year and month are cut from vencimento_ppd's text by position, which assumes
                // yyyy-mm-dd order. For 2024-03-15, characters 1 to 4 give 2024 and characters 6
                // to 7 give 03, which MySQL compares numerically with mes 3.
                strSql += string.Format(" and  SUBSTRING(vencimento_ppd,1,4)  ={0}", ano);
            }
            if (mes != 0)
            {
                strSql += string.Format(" and  SUBSTRING(vencimento_ppd,6,2)  ={0}", mes);
            }
            return strSql;
        }
    }
}
