/*
 * Describes the CFC commission report view for IDBClass callers and builds its filter fragment.
 * The delete, read and write members throw NotImplementedException, so only the names and
 * dbMontaQueryAdicional are usable.
 */
using System;
using System.Data;
using dbBase;
using dbCnhSystem;

namespace dbCnhSystem
{
    public class dbRelComissaoCFC : IDBClass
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
            return "comissao_cfc_vw";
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
        /// Returns a condition fragment with no WHERE keyword, always filtering on cod_usuarios. A
        /// cfc id of 0 adds no cfc condition, and a DateTime.MinValue bound adds no date condition.
        /// Dates are compared as yyyy-MM-dd literals, with &gt;= for the start and &lt;= for the
        /// end.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, DateTime data_inicio, DateTime data_conclusao, int id_cfc)
        {
            string filtro = string.Format(" cod_usuarios={0}", id_usuarios);

            if (id_cfc != 0)
            {
                filtro += string.Format(" and id_cfc={0}", id_cfc);
            }

            if (data_inicio != DateTime.MinValue)
            {
                filtro += string.Format(" and data_processo >='{0}'", data_inicio.ToString("yyyy-MM-dd"));
            }

            if (data_conclusao != DateTime.MinValue)
            {
                filtro += string.Format(" and data_processo <='{0}'", data_conclusao.ToString("yyyy-MM-dd"));
            }

            return filtro;
        }
    }
}
