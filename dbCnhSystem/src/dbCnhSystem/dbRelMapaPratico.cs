/*
 * Serves the rel_mapa_pratico_vw view of practical-lesson schedules to report code, keyed by
 * id_mapas_aulas. dbMontaQueryAdicional turns the report filters into condition text and escapes
 * the hour with EscapaSql before quoting it.
 */
using System;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbRelMapaPratico : IDBClass
    {

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_mapas_aulas";
        }

        public string GetTableName()
        {
            return "rel_mapa_pratico_vw";
        }

        #endregion

        #region IDBClass Members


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
        /// Always starts with the user filter. Instructor and vehicle filters need a nonzero id.
        /// Date bounds on data_aula need a value other than DateTime.MinValue and are written as
        /// yyyy-MM-dd, so (1, 0, 5, 0, ...) with no dates or hour gives " id_usuarios=1 and
        /// id_colaboradores =5".
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int clientes, int id_colaboradores, int id_veiculos, string categoria, string situacao_proc, DateTime DtIni, DateTime DtFin, string hora_inicio)
        {
            string SqlAdicional;

            SqlAdicional = string.Format(" id_usuarios={0}", id_usuarios);

            if (id_colaboradores != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_colaboradores ={0}", id_colaboradores);
            }
            if (id_veiculos != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_veiculos  ={0}", id_veiculos);
            }
            if (DtIni != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_aula >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_aula <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            // An empty hour and a lone ':' both mean no hour filter. A null passes this test and
            // produces hora_programada_inicio=''.
            if (hora_inicio != "" && hora_inicio != ":")
            {
                SqlAdicional = SqlAdicional + string.Format(" and hora_programada_inicio ='{0}'", EscapaSql(hora_inicio));
            }
            return SqlAdicional;
        }

        /// <summary>
        /// Doubles backslashes and single quotes in the hour; null is returned as null.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }
    }

    

    
}
