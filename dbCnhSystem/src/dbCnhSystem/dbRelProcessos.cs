/*
 * Describes the process report view for IDBClass callers and supplies its filter text. Every
 * data-access member throws NotImplementedException, leaving only the name methods and
 * dbMontaQueryAdicional.
 */
using System;
using System.Data;
using dbBase;
using dbCnhSystem;

namespace dbCnhSystem
{
    public class dbRelProcessos : IDBClass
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
            return "vw_rel_processos";
        }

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

        #endregion

        /// <summary>
        /// Returns a fragment with a leading space and no WHERE keyword that filters only on
        /// cod_usuario. For example, user 9 gives " cod_usuario=9".
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_servico)
        {
            string filtro = string.Format(" cod_usuario={0}", id_usuarios);
            return filtro;
        }
    }
}
