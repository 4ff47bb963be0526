/*
 * Gives the theory-lessons instructor report its view name, rel_mapa_teorico_vw, and a filter
 * condition built from optional values. The condition always starts with cod_usuarios and then
 * appends an ' and ...' clause for each filter that carries a value. The IDBClass read, write and
 * delete members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;
    using dbCnhSystem;

    public class dbRelAulasTeoricasInstrutor : IDBClass
    {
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
        /// Zero ids and DateTime.MinValue are skipped, the date range is inclusive by day, and
        /// string filters have their single quotes doubled. Example: user 3 and room 4, with every
        /// other value zero, MinValue or empty, gives ' cod_usuarios=3 and id_salas =4'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_salas, int id_disciplina
                                            , int clientes, DateTime DtIni, DateTime DtFin,
                                          int id_colaboradores, string hora_inicio, string aula_realizada, 
                                          string aula_andamento)
        {
            var strCommand = string.Format(" cod_usuarios={0}", id_usuarios);

            if (clientes != 0)
            {
                strCommand += string.Format(" and id_clientes={0}", clientes);
            }

            if (id_colaboradores != 0)
            {
                strCommand += string.Format(" and id_colaboradores ={0}", id_colaboradores);
            }

            if (id_salas != 0)
            {
                strCommand += string.Format(" and id_salas ={0}", id_salas);
            }

            if (id_disciplina != 0)
            {
                strCommand += string.Format(" and id_disciplinas ={0}", id_disciplina);
            }

            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            if (aula_andamento != "" && aula_andamento != ":" && aula_andamento != null)
            {
                strCommand += string.Format(" and aula_andamento ='{0}'", aula_andamento.Replace("'", "''"));
            }

            if (aula_realizada != "" && aula_realizada != ":" && aula_realizada != null)
            {
                strCommand += string.Format(" and aula_realizada ='{0}'", aula_realizada.Replace("'", "''"));
            }

            // This test has no null check, unlike the status filters. A null hora_inicio passes
            // both comparisons and, through the ?? fallback, adds hora_programada_inicio ='' to
            // the condition.
            if (hora_inicio != "" && hora_inicio != ":")
            {
                strCommand += string.Format(" and hora_programada_inicio ='{0}'", (hora_inicio ?? string.Empty).Replace("'", "''"));
            }


            return strCommand;
        }
    }
}
