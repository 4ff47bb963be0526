/*
 * Backs the practical-lessons report: it names one of two views depending on a summary flag and
 * builds that view's filter condition from optional values. Both dbMontaQueryAdicional overloads
 * always start with the user clause and append ' and ...' clauses only for the values given. The
 * result is therefore a condition without the WHERE keyword. The IDBClass read, write and delete
 * members throw NotImplementedException.
 */
namespace dbCnhSystem 
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelAulasPraticasInstrutor : IDBClass
    {
        /// <summary>
        /// Set once by the constructor; true selects resumo_aulas_praticas_vw and false selects
        /// rel_mapa_pratico_vw.
        /// </summary>
        private bool Resumo;

        public dbRelAulasPraticasInstrutor(bool Resumo)
        {
            this.Resumo = Resumo; 
        }

        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_veiculos";
        }

        public string GetTableName()
        {
            if (!Resumo)
                return "rel_mapa_pratico_vw";
            else
                return "resumo_aulas_praticas_vw";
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
        /// Zero ids and DateTime.MinValue mean no filter, and the date bounds are inclusive and
        /// compare only the yyyy-MM-dd day. Example: (5, 12, 0, MinValue, MinValue, 0, null, null,
        /// null) yields ' id_usuarios=5 and id_veiculos=12'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_veiculos,
                                     int clientes, DateTime DtIni, DateTime DtFin,
                                    int id_colaboradores, string hora_inicio, string aula_realizada,
                                    string aula_andamento)
        {
            // Every clause begins with a space, so the pieces join without extra separators.
            var strCommand = string.Format(" id_usuarios={0}", id_usuarios);

            if (clientes != 0)
            {
                strCommand += string.Format(" and id_clientes={0}", clientes);
            }

            if (id_veiculos != 0)
            {
                strCommand += string.Format(" and id_veiculos={0}", id_veiculos);
            }

            if (id_colaboradores != 0)
            {
                strCommand += string.Format(" and id_colaboradores ={0}", id_colaboradores);
            }


            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            // Empty, null and a bare ':' all count as no time; otherwise quotes are doubled before
            // the value is quoted. The null test comes last, but the != comparisons already handle
            // null without throwing.
            if (hora_inicio != "" && hora_inicio != ":" && hora_inicio != null)
            {
                strCommand += string.Format(" and hora_programada_inicio ='{0}'", hora_inicio.Replace("'", "''"));
            }

            if (aula_andamento != "" && aula_andamento != ":" && aula_andamento != null)
            {
                strCommand += string.Format(" and aula_andamento ='{0}'", aula_andamento.Replace("'", "''"));
            }

            if (aula_realizada != "" && aula_realizada != ":" && aula_realizada != null)
            {
                strCommand += string.Format(" and aula_realizada ='{0}'", aula_realizada.Replace("'", "''"));
            }
            return strCommand;
        }
        /// <summary>
        /// Shorter variant without the client, time and lesson-status filters; it keeps the same
        /// zero and MinValue conventions and the same clause order.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_veiculos,
                                     DateTime DtIni, DateTime DtFin,
                                    int id_colaboradores)
        {
            var strCommand = string.Format(" id_usuarios={0}", id_usuarios);

            if (id_veiculos != 0)
            {
                strCommand += string.Format(" and id_veiculos={0}", id_veiculos);
            }

            if (id_colaboradores != 0)
            {
                strCommand += string.Format(" and id_colaboradores ={0}", id_colaboradores);
            }

            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_aula <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            return strCommand;
        }


        
    }
}
