/*
 * Describes the candidates-by-region report view for IDBClass callers and builds its filter text.
 * Only the metadata methods and dbMontaQueryAdicional have bodies; the delete, read and write
 * members throw NotImplementedException.
 */
using System;
using System.Data;
using dbBase;
using dbCnhSystem;

namespace dbCnhSystem
{
    public class dbRelCandidatosRegiao : IDBClass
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
            return "rel_candidatos_regiao_vw";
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
        /// Builds a condition fragment that starts with a space and has no WHERE keyword, and it
        /// always includes the user filter. A municipality of 0, or a null or empty bairro or
        /// estado, adds nothing. For example, user 5, municipality 0, bairro Centro and an empty
        /// estado give " id_usuarios=5 and bairro  ='Centro'".
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_municipio, string estado, string bairro)
        {
            string filtro = string.Format(" id_usuarios={0}", id_usuarios);
            
            if (id_municipio != 0)
            {
                filtro += string.Format(" and id_municipios={0}", id_municipio);
            }

            if (bairro != null && bairro != "")
            {
                filtro += string.Format(" and bairro  ='{0}'", EscapeSql(bairro));
            }

            if (estado != null && estado != "")
            {
                filtro += string.Format(" and uf  ='{0}'", EscapeSql(estado));
            }
            return filtro;
        }

        /// <summary>
        /// Null becomes an empty string, then backslashes and single quotes are doubled before the
        /// value is quoted.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return (valor ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
