/*
 * Builds the filter condition for a lessons report that reads rel_mapa_teorico_vw. It starts from
 * the cod_usuarios clause and adds client, instructor, room, discipline, date range and start time
 * when they are set. Its IDBClass read, write and delete members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;
    using dbCnhSystem;

    public class dbRelAulasTeoricasPraticas : IDBClass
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
        /// Follows the same conventions as the other report builders: 0 and DateTime.MinValue turn
        /// a filter off, and dates are written yyyy-MM-dd and compared inclusively. Example: user
        /// 1, clientes 9 and id_disciplina 2, with the rest unset, yields ' cod_usuarios=1 and
        /// id_clientes=9 and id_disciplinas =2'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_salas, int id_disciplina
                                            , int clientes, DateTime DtIni, DateTime DtFin,
                                          int id_colaboradores, string hora_inicio)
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

            // Only '' and ':' skip the time filter; a null value is replaced by an empty string
            // and still produces a clause.
            if (hora_inicio != "" && hora_inicio != ":")
            {
                strCommand += string.Format(" and hora_programada_inicio ='{0}'", (hora_inicio ?? string.Empty).Replace("'", "''"));
            }


            return strCommand;
        }
    }
}
