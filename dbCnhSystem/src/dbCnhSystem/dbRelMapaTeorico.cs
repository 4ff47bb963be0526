/*
 * Builds the filter text for the report over rel_mapa_teorico_vw, keyed by id_mapas_aulas.
 * dbMontaQueryAdicional starts from the user code and adds one and-clause per filter that is set,
 * returning a condition without where.
 */
using System;
using System.Data;

namespace dbCnhSystem
{
    public class dbRelMapaTeorico : dbBase.IDBClass
    {
        #region Implementação IPKName, IFieldExclusao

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
            return "rel_mapa_teorico_vw";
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

        /// <summary>
        /// Ids of 0 and dates of DateTime.MinValue turn a filter off. The two date bounds are
        /// inclusive comparisons (&gt;= and &lt;=) of data_aula with a yyyy-MM-dd string, for
        /// example data_aula &lt;='2024-03-31'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_salas, int id_disciplina, int clientes, DateTime DtIni, DateTime DtFin, int id_colaboradores, string hora_inicio)
        {
            string strSql = string.Format(" cod_usuarios={0}", id_usuarios);
            if (clientes != 0)
            {
                strSql += string.Format(" and id_clientes={0}", clientes);
            }
            if (id_colaboradores != 0)
            {
                strSql += string.Format(" and id_colaboradores ={0}", id_colaboradores);
            }
            if (id_salas != 0)
            {
                strSql += string.Format(" and id_salas ={0}", id_salas);
            }
            if (id_disciplina != 0)
            {
                strSql += string.Format(" and id_disciplinas ={0}", id_disciplina);
            }
            if (DtIni != DateTime.MinValue)
            {
                strSql += string.Format(" and data_aula >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += string.Format(" and data_aula <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            // hora_inicio is skipped when it is empty or exactly ':'. A null value is not skipped:
            // because Escapa returns null, it becomes hora_programada_inicio =''.
            if (hora_inicio != "" && hora_inicio!=":")
            {
                strSql += string.Format(" and hora_programada_inicio ='{0}'", dbSqlTexto.Escapa(hora_inicio));
            }
            return strSql;
        }
    }
}
