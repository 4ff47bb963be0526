/*
 * Reports, for one process, each discipline's required workload against the number of lessons
 * recorded. Its IDBClass members do no real work: the name getters return empty strings, both
 * deletes do nothing, and read by id and write throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    

    public class dbMarcacaoAutomatica : IDBClass
    {
        /// <summary>
        /// Retorna nome do campo de exclusão
        /// </summary>
        /// <returns></returns>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        /// <summary>
        /// Retorna nome do campo pk da tabela
        /// </summary>
        /// <returns></returns>
        public string GetPkName()
        {
            return string.Empty;
        }
        /// <summary>
        /// Retorna nome da tabela
        /// </summary>
        /// <returns></returns>
        public string GetTableName()
        {
            return string.Empty;
        }
        public void dbDelete(int id)
        {
            
        }
        public void dbDelete(int id, DateTime dtExclusao)
        {
           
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
        /// Joins disciplines to the process through its service and client, then left-joins the
        /// student map and the lesson rows. A discipline with no lessons therefore still appears,
        /// with Realizada 0 through COALESCE. Example: a required load of 20 with mapped lessons of
        /// 2 and 3 qtd_aulas gives Necessaria 20 and Realizada 5. A process id that matches no
        /// process gives no rows.
        /// </summary>
        public DataTable GetCargaHorariaRealizada(int IdProcesso)
        {

            return SingleConnect.ExecuteQueryLivre(
                        string.Format(@"SELECT 
	                            disc.id_disciplinas_new id_disciplinas, disc.carga_horaria Necessaria,SUM(COALESCE(ma.qtd_aulas,0)) Realizada
                            FROM disciplinas_tbl disc
	                            INNER JOIN processos_tbl proc ON proc.id_servicos=disc.id_servicos
	                            INNER JOIN clientes_tbl cli ON cli.id_clientes=proc.id_clientes
	                            LEFT JOIN mapas_alunos_tbl mpa ON mpa.id_clientes=cli.id_clientes
								                            AND mpa.id_processos=proc.id_processos
								                            AND mpa.id_disciplinas=disc.id_disciplinas
	                            LEFT JOIN mapas_aulas_tbl ma ON ma.id_mapas_aulas= mpa.id_mapas_aulas					
	                            WHERE proc.id_processos={0}
		                            GROUP BY disc.id_disciplinas,disc.carga_horaria", IdProcesso));
        }
    }
}
