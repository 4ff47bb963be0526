/*
 * Builds the filter text for a report over the vw_rel_alunos_aprovados view. The IDBClass metadata
 * members name the view and its key column, and dbMontaQuery turns the chosen report criteria into
 * a chain of SQL conditions. Text arguments pass through EscapaSql before they are placed inside
 * quotes.
 */
using System;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
  public  class dbAlunosAprovados : IDBClass
    {

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_clientes";
        }

        public string GetTableName()
        {
            return "vw_rel_alunos_aprovados";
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
        /// Returns conditions without a leading WHERE, joined by ' and ' and always starting with
        /// the user filter. A zero id, string.Empty or DateTime.MinValue leaves that criterion out.
        /// For example, id_usuarios 3, id_servico 5 and everything else unset gives " id_usuarios=3
        /// and id_servicos=5".
        /// </summary>
        public string dbMontaQuery(int id_usuarios, int id_servico, int id_itens, string cat_atual, string categoria_pretendida, DateTime data_ini, DateTime data_fin)
        {
            string SqlAdicional;

            SqlAdicional = string.Format(" id_usuarios={0}", id_usuarios);
            if (id_servico != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_servicos={0}", id_servico);
            }
            if (id_itens != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_itens={0}", id_itens);
            }
            // Only string.Empty skips the clause. A null passes the test; EscapaSql returns null
            // and string.Format prints null as nothing, so the result is cnh_categoria=''.
            if (cat_atual != string.Empty)
            {
                SqlAdicional = SqlAdicional + string.Format(" and cnh_categoria='{0}'", EscapaSql(cat_atual));
            }
            if (categoria_pretendida != string.Empty)
            {
                SqlAdicional = SqlAdicional + string.Format(" and categoria_pretendida='{0}'", EscapaSql(categoria_pretendida));
            }
            // Dates are written as yyyy-MM-dd, so any time of day on data_ini or data_fin is
            // dropped from the comparison.
            if (data_ini != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_realizacao_exame>='{0}'", data_ini.ToString("yyyy-MM-dd"));
            }
            if (data_fin != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_realizacao_exame<='{0}'", data_fin.ToString("yyyy-MM-dd"));
            }
            return SqlAdicional;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value cannot end its quoted literal early;
        /// d'agua becomes d''agua. Null is returned unchanged.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
