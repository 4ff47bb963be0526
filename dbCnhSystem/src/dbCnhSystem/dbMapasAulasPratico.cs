/*
 * Reads and writes the practical lesson-map entries of mapas_aulas_pratico_tbl and joins them to
 * maps, vehicles, instructors, students, exams, titles and documents. Every read builds SQL text
 * with string.Format and returns the DataTable from SingleConnect.ExecuteQueryLivre. Integer
 * arguments go into the text directly, and string arguments pass through EscapaSql. Writes enter
 * through dbWrite, which unpacks an object array and calls either dbWriteSinc, which runs a
 * parameterised command at once, or dbWriteNew, which queues statement text in the instance buffer
 * SqlCmdNew until a call asks it to save. The only state shared between calls is that buffer.
 */
using System;
using System.Data;
using System.Text;
using Util;
using dbBase;

namespace dbCnhSystem
{
    /// <summary>
    /// Implements IDBClass for mapas_aulas_pratico_tbl. The reads are static and need no instance,
    /// while dbGetByID, the writers, the deletes and the key and table name accessors are instance
    /// members.
    /// </summary>
    public class dbMapasAulasPratico : IDBClass
    {
        /// <summary>
        /// Queue of INSERT and UPDATE text that dbWriteNew builds up. It belongs to one instance,
        /// so only a save call on that same instance sends what was queued there, and nothing else
        /// empties it.
        /// </summary>
        StringBuilder SqlCmdNew = new StringBuilder();

        /// <summary>
        /// Table name used by the writers, the deletes, several reads and GetTableName. Other
        /// methods write the same name literally into their SQL, so renaming the table means
        /// changing both this field and those literals.
        /// </summary>
        private static string _tabela = "mapas_aulas_pratico_tbl";
        /// <summary>
        /// View read by the period queries and by dbGetMapasAulasPraticoByIdAulas. Those queries
        /// filter on its _map suffixed columns: data_map, id_veiculos_map and
        /// id_mapas_aulas_pratico_map.
        /// </summary>
        private static string _FastView = "mapas_aulas_pratico_completos_com_alunos_vw";

        /// <summary>
        /// Returns one row per student on a lesson map with financial, document and attendance
        /// status. The first branch keeps students who have an attendance record. The second adds
        /// those with none, shown as "Ausente", so each student appears under exactly one branch.
        /// </summary>
        public static DataTable dbGetMapasAlunosPraticoByIdMapasAulasDT(int id_mapas_aulas)
        {
            DataTable dtRetorno = new DataTable();
            // The id is formatted into the text as an integer in both branches. In the first
            // branch the inner join to aulas_alunos_tbl makes presence read 'Presente' for any
            // nonzero record id. Documents read 'Pendente' only when a joined document of the
            // student's process has no delivery date and a positive id. Financial reads 'Pendente'
            // when a joined title has situacao 'A'. A joined title must be due before today, have
            // origin key 'prc' and belong to the agent whose cnpj_cpf equals the client's
            // inscricao. With no such title, situacao is NULL and the row reads 'Ok'. DISTINCT
            // works within each branch, so differing statuses give one row each.
            return SingleConnect.ExecuteQueryLivre(
            "SELECT DISTINCT  " +
            "    cli.nome AS nome, " +
            "    map.id_mapas_aulas_pratico AS id_mapas_aulas, " +
            "    CASE tit.situacao " +
            "     WHEN 'A' THEN 'Pendente' " +
            "     ELSE 'Ok' " +
            "    END AS financeiro, " +
            "    CASE  " +
            "	   WHEN ISNULL(doc.data_entrega) AND doc.id_processos_documentos > 0 THEN 'Pendente'  " +
            "	   ELSE 'Ok'  " +
            "   END AS documentos, " +
            "   CASE COALESCE(aul_alu.id_aulas_alunos,0) " +
            "       WHEN 0 THEN 'Ausente' " +
            "       ELSE 'Presente' " +
            "   END AS presenca " +
            "FROM (((((( " +
            "	mapas_alunos_pratico_tbl map  " +
            "JOIN clientes_tbl cli ON cli.id_clientes = map.id_clientes)  " +
            "JOIN aulas_alunos_tbl aul_alu ON (aul_alu.id_mapas_alunos_pratico = map.id_mapas_alunos_pratico AND aul_alu.id_clientes = cli.id_clientes) )  " +
            "LEFT JOIN agentes_tbl agente ON("+
            "    agente.cnpj_cpf = CONVERT(cli.inscricao USING utf8)" +
            "   ) )" +
            "LEFT JOIN processos_tbl proc ON (proc.id_clientes = cli.id_clientes AND " +
		    "	proc.situacao <> 'C' AND  " +
		    "	proc.situacao <> 'N' AND  " +
            "   proc.id_processos = map.id_processos))  " +
            "LEFT JOIN processos_documentos_tbl doc ON  " +
            "	(doc.id_processos = proc.id_processos AND ISNULL(doc.data_entrega))) " +
            "LEFT JOIN titulos_tbl tit ON  " +
            "	(tit.id_agentes = agente.id_agentes AND  " +
            "    tit.data_vencimento < DATE_FORMAT(NOW(),'%Y-%m-%d') AND " +
            "	tit.id_origem = proc.id_processos AND " +
            "	tit.chave_origem = 'prc'))" +
             string.Format (" WHERE   map.id_mapas_aulas_pratico = {0} ", id_mapas_aulas) +
            "UNION ALL " +
            "SELECT DISTINCT  " +
            "    cli.nome AS nome, " +
            "    map.id_mapas_aulas_pratico AS id_mapas_aulas, " +
            "    CASE tit.situacao " +
            "     WHEN 'A' THEN 'Pendente' " +
            "     ELSE 'Ok' " +
            "    END AS financeiro, " +
            "    CASE  " +
            "	   WHEN 	ISNULL(doc.data_entrega) AND doc.id_processos_documentos > 0 THEN 'Pendente'  " +
            "	   ELSE 'Ok'  " +
            "   END AS documentos, " +
            "   CASE COALESCE(aul_alu.id_aulas_alunos,0) " +
            "       WHEN 0 THEN 'Ausente' " +
            "       ELSE 'Presente' " +
            "   END AS presenca " +
            "FROM (((((( " +
            "	mapas_alunos_pratico_tbl map  " +
            "JOIN clientes_tbl cli ON (cli.id_clientes = map.id_clientes)) " +
            "LEFT JOIN aulas_alunos_tbl aul_alu ON (aul_alu.id_mapas_alunos_pratico = map.id_mapas_alunos_pratico AND aul_alu.id_clientes = cli.id_clientes) )  " +
            "LEFT JOIN agentes_tbl agente ON("+
            "    agente.cnpj_cpf = CONVERT(cli.inscricao USING utf8)" +
            "   ) )" +
            "LEFT JOIN processos_tbl proc ON (proc.id_clientes = cli.id_clientes AND " +
		    "	proc.situacao <> 'C' AND  " +
		    "	proc.situacao <> 'N' AND  " +
            "   proc.id_processos = map.id_processos))  " +
            "LEFT JOIN processos_documentos_tbl doc ON  " +
            "	(doc.id_processos = proc.id_processos AND ISNULL(doc.data_entrega))) " +
            "LEFT JOIN titulos_tbl tit ON  " +
            "	(tit.id_agentes = agente.id_agentes AND  " +
            "    tit.data_vencimento < DATE_FORMAT(NOW(),'%Y-%m-%d') AND " +
            "	tit.id_origem = proc.id_processos AND " +
            "	tit.chave_origem = 'prc')) " +
            "WHERE (	ISNULL(aul_alu.id_aulas_alunos)  AND (NOT(EXISTS(" +
            "		SELECT aul_alu_2.id_aulas_alunos FROM " +
            "		 aulas_alunos_tbl aul_alu_2 WHERE (aul_alu_2.id_mapas_alunos_pratico = map.id_mapas_alunos_pratico AND aul_alu_2.id_clientes = cli.id_clientes))))) " +
            string.Format (" AND map.id_mapas_aulas_pratico = {0} ", id_mapas_aulas)
            );
        }
        /// <summary>
        /// Both bounds are cut to their calendar day with yyyy-MM-dd and compared inclusively, so
        /// any time part of DtIni or DtFin has no effect. The inner join to mapas_pratico_tbl
        /// supplies the vehicle, so an entry whose map row is missing is never returned. The
        /// columns of both tables come back through the star.
        /// </summary>
        public static DataTable dbGetAulasOutrosMapas(int IdIntrutor, int IdEntidade, DateTime DtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            // Finds the instructor's lessons in the period on maps whose vehicle differs from the
            // given one. A map with no vehicle counts as 0, so passing 0 excludes those maps.
            return SingleConnect.ExecuteQueryLivre(string.Format(" select * from " + _tabela +
            " mpa inner join mapas_pratico_tbl mp on mp.id_mapas_pratico=mpa.id_mapas_pratico" +
            " WHERE mpa.id_colaboradores_instrutor={0} and coalesce(mp.id_veiculos,0)<>{1} and mpa.data>='{2}' and mpa.data<='{3}'",
            IdIntrutor,
            IdEntidade,
            DtIni.ToString("yyyy-MM-dd"),
            DtFin.ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// Returns every column of the rows whose key equals id, so an unknown id yields an empty
        /// table rather than an error.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
          DataTable dtRetorno = new DataTable();
          return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_mapas_aulas_pratico={0}", id));
        }

        /// <summary>
        /// No filter is applied, so rows marked with data_hora_exclusao by the dated dbDelete are
        /// returned as well.
        /// </summary>
        public static DataTable dbGetMapasAulas()
        {
          DataTable dtRetorno = new DataTable();
          return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// The time comes from the application clock while the day comes from the database's
        /// current_date, so both clocks must agree on the date. For example, a lesson dated today
        /// with hora_fim '10:30' is listed at 10:29 and dropped from 10:30 onward.
        /// </summary>
        public static DataTable dbGetMapasAulasAbertasByIdVeiculos(int id_veiculos)
        {
            // The time is zero-padded as hora_fim stores it ("09:05"), so the two compare as text.
            string horaAtual = DateTime.Now.ToString(@"HH\:mm");
            // Lessons of a later day are open; those of today only while they have not ended.
            string sql = string.Format("select * from mapas_aulas_pratico_tbl where id_veiculos ={0} and (data > current_date or (data = current_date and hora_fim>'{1}'))", id_veiculos, horaAtual);
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(sql);
        }

        /// <summary>
        /// Lists every entry of the vehicle by the entry's own id_veiculos column, whatever its
        /// date. It returns the same rows as dbGetMapasAulasBydIdVeiculos.
        /// </summary>
        public static DataTable dbGetMapasAulasByIdVeiculos(int id_veiculos)
        {
            string sql = string.Format("select * from mapas_aulas_pratico_tbl where id_veiculos ={0}", id_veiculos);
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(sql);
        }

        /// <summary>
        /// Inner joins to the map, the map's vehicle and the instructor drop any entry that lacks
        /// one of them. The plate is aliased descricao, while the star already brings the entry's
        /// own descricao column, so the result carries two columns with that name.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdMapas(int id_mapas)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select \r\n	                        mapas_aulas_pratico_tbl.*,\r\n	                        veiculos_tbl.placa descricao, \r\n                            colaboradores_tbl.nome instrutor\r\n                            from mapas_aulas_pratico_tbl\r\n                                inner join mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico\r\n	                            inner join veiculos_tbl on  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos\r\n                                inner join colaboradores_tbl on colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor" +
                                                           String.Format(" where mapas_pratico_tbl.id_mapas_pratico={0}", id_mapas));
        }

        /// <summary>
        /// The vehicle comes from the map row through an inner join, while the instructor join is
        /// left, so an entry with no instructor still appears with a NULL name. The coalesce test
        /// rejects both a NULL time and an empty one.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdMapasComHorario(int id_mapas)
        {
            DataTable dtRetorno = new DataTable();
            // Only entries with both times filled and no lesson yet created are listed. When
            // qtd_aulas is 0 or less, the count is computed from the times by the database
            // function with type 'P'.
            return SingleConnect.ExecuteQueryLivre("select \r\n	                            mapas_aulas_pratico_tbl.id_mapas_aulas_pratico,\r\n                                mapas_aulas_pratico_tbl.id_usuarios,\r\n                                mapas_aulas_pratico_tbl.id_mapas_pratico,\r\n                                mapas_aulas_pratico_tbl.id_colaboradores_instrutor,\r\n                                mapas_aulas_pratico_tbl.id_veiculos,\r\n                                mapas_aulas_pratico_tbl.placa,\r\n                                mapas_aulas_pratico_tbl.data,\r\n                                mapas_aulas_pratico_tbl.descricao,\r\n                                mapas_aulas_pratico_tbl.hora_inicio,\r\n                                mapas_aulas_pratico_tbl.hora_fim,\r\n                                mapas_aulas_pratico_tbl.indice,\r\n                                case when mapas_aulas_pratico_tbl.qtd_aulas > 0 then mapas_aulas_pratico_tbl.qtd_aulas\r\n                                else  fn_calcula_qtd_aulas_horario(mapas_aulas_pratico_tbl.hora_inicio,mapas_aulas_pratico_tbl.hora_fim,'P',mapas_aulas_pratico_tbl.id_usuarios)\r\n                                end as qtd_aulas,\r\n	                        veiculos_tbl.placa descricao, \r\n                            colaboradores_tbl.nome instrutor\r\n                            from mapas_aulas_pratico_tbl\r\n				                LEFT JOIN aulas_tbl aulas ON aulas.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.`id_mapas_aulas_pratico`\r\n                                inner join mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico\r\n	                            inner join veiculos_tbl on  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos\r\n                                left join colaboradores_tbl on colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor" +
                                                           String.Format(" where mapas_pratico_tbl.id_mapas_pratico={0} and coalesce(mapas_aulas_pratico_tbl.hora_inicio,'')<>'' and coalesce(mapas_aulas_pratico_tbl.hora_fim,'')<>'' AND aulas.id_aulas IS NULL", id_mapas));
        }

        /// <summary>
        /// Overlap test for one student on one day, read from aulas_criadas_pratico_vw. Placeholder
        /// {1} takes the new start time and {2} the new end time. The arguments in slots 3 and 4
        /// fill no placeholder. A non-empty result means a clash.
        /// </summary>
        public static DataTable dbVerificaAlunoAula(int id_clientes, string hora_inicio, string hora_fim, DateTime data)
        {
            DataTable dtRetorno = new DataTable();
            // Times compare as text, so they must share the stored zero-padded format. For
            // example, an existing lesson from 08:00 to 08:50 against a new one from 08:50 to
            // 09:40 gives '08:00' <= '09:40' and '08:50' >= '08:50'. Both hold, so lessons that
            // only touch at a boundary minute still count as a clash.
            return SingleConnect.ExecuteQueryLivre(
                String.Format (" SELECT nome FROM aulas_criadas_pratico_vw  " +
                                " WHERE 1=1 " +
                                " AND id_clientes = '{0}' " +
                                " AND ( hora_inicio <= '{2}' AND hora_fim >= '{1}' )" + 
                                " AND data_aula = '{5}' ", id_clientes, EscapaSql(hora_inicio), EscapaSql(hora_fim), EscapaSql(hora_inicio), EscapaSql(hora_fim), data.ToString("yyyy-MM-dd"))
                );
        }

        /// <summary>
        /// Same overlap test, but the view row whose id equals the given id is left out. This lets
        /// an edited lesson be checked without clashing with itself. An id of 0 excludes nothing
        /// that has a positive id.
        /// </summary>
        public static DataTable dbVerificaAlunoAula(int id_clientes, string hora_inicio, string hora_fim, DateTime data, int id)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(
                String.Format(" SELECT nome FROM aulas_criadas_pratico_vw  " +
                                " WHERE 1=1 " +
                                " AND id_clientes = '{0}' " +
                                " AND ( hora_inicio <= '{2}' AND hora_fim >= '{1}' )" +
                                " AND data_aula = '{5}' " +
                                " AND id <> '{6}' ", id_clientes, EscapaSql(hora_inicio), EscapaSql(hora_fim), EscapaSql(hora_inicio), EscapaSql(hora_fim), data.ToString("yyyy-MM-dd"), id)
                );
        }

        /// <summary>
        /// Any exam booking for the client on that day counts, whatever its time. The result
        /// carries every column of both the booking and the exam table.
        /// </summary>
        public static DataTable dbVerificaAlunoAulaxExame(int id_clientes, DateTime data)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(
                String.Format(" SELECT * from exames_marcacao_tbl marc inner join exames_tbl exames on exames.id_exames = marc.id_exames " +
                                " WHERE 1=1 " +
                                " AND exames.data_exame = '{0}' " +
                                " AND id_clientes = '{1}' ", data.ToString("yyyy-MM-dd"), id_clientes)
                );
        }

        /// <summary>
        /// Same boundary-inclusive overlap test as dbVerificaAlunoAula, applied to the instructor.
        /// Here the id is compared unquoted.
        /// </summary>
        public static DataTable dbVerificaColaboradorAula(int id_colaborador, string hora_inicio, string hora_fim, DateTime data)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(
                String.Format (" SELECT nome FROM aulas_criadas_pratico_vw " +
                                " WHERE 1=1 " +
                                " AND id_colaboradores_instrutor = {0} " +
                                " AND ( hora_inicio <= '{2}' AND hora_fim >= '{1}' ) " +
                                " AND data_aula = '{5}' ", id_colaborador, EscapaSql(hora_inicio), EscapaSql(hora_fim), EscapaSql(hora_inicio), EscapaSql(hora_fim), data.ToString("yyyy-MM-dd"))
                );
        }

        /// <summary>
        /// Instructor overlap test that skips the view row with the given id, as the student
        /// overload with id does.
        /// </summary>
        public static DataTable dbVerificaColaboradorAula(int id_colaborador, string hora_inicio, string hora_fim, DateTime data, int id)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(
                String.Format (" SELECT nome FROM aulas_criadas_pratico_vw " +
                                " WHERE 1=1 " +
                                " AND id_colaboradores_instrutor = {0} " +
                                " AND ( hora_inicio <= '{2}' AND hora_fim >= '{1}' ) " +
                                " AND data_aula = '{5}' " +
                                " AND id <> '{6}' ", id_colaborador, EscapaSql(hora_inicio), EscapaSql(hora_fim), EscapaSql(hora_inicio), EscapaSql(hora_fim), data.ToString("yyyy-MM-dd"), id)
                );
        }
        /// <summary>
        /// Same joins as dbGetMapasAulasBydIdMapas, but for one entry by its key. A missing vehicle
        /// on the map or a missing instructor yields an empty table.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdMapaAula(int id_mapa_aula)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select \r\n	                        mapas_aulas_pratico_tbl.*,\r\n	                        veiculos_tbl.placa descricao, \r\n                            colaboradores_tbl.nome instrutor\r\n                            from mapas_aulas_pratico_tbl\r\n                                inner join mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico\r\n	                            inner join veiculos_tbl on  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos\r\n                                inner join colaboradores_tbl on colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor" +
                                                           String.Format(" where mapas_aulas_pratico_tbl.id_mapas_aulas_pratico={0}", id_mapa_aula));
        }

        /// <summary>
        /// One row per enrolment, because mapas_alunos_pratico_tbl is joined on the entry key and
        /// filtered by client. The instructor join is inner here, so an entry without an instructor
        /// is left out, unlike in the overload without dates. Rows come back ordered by the entry
        /// date.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdAluno(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            string sCmd = "select \r\n	                            mapas_aulas_pratico_tbl.*,\r\n	                        veiculos_tbl.placa descricao, \r\n                            colaboradores_tbl.nome instrutor\r\n                            from mapas_aulas_pratico_tbl\r\n                            inner join mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico\r\n	                        inner join veiculos_tbl on  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos\r\n                            inner join colaboradores_tbl on colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor\r\n                            inner join mapas_alunos_pratico_tbl on mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.id_mapas_aulas_pratico";


            sCmd += string.Format(" where mapas_alunos_pratico_tbl.id_clientes={0}", id_aluno);
            // DateTime.MinValue means no lower bound. The same applies to the upper bound below.
            if (dtIni != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            sCmd += " order by mapas_aulas_pratico_tbl.data";

            return SingleConnect.ExecuteQueryLivre(sCmd);
           
        }

        public static DataTable dbGetMapasAulasBydIdVeiculosPeriodo(int IdVeiculos, DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            // The 1=1 lets every later filter start with " and", whichever filters are added.
            string sCmd = string.Format("select * from {0} where 1=1",_FastView);
            // A vehicle id of 0 or less lists every vehicle in the period.
            if (IdVeiculos > 0)
            {
                sCmd += string.Format(" and id_veiculos_map={0}", IdVeiculos);
            }

            // Both dates are always applied, so MinValue here does not mean an open bound.
            sCmd += string.Format(" and data_map>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            sCmd += string.Format(" and data_map<='{0}'", DtFin.ToString("yyyy-MM-dd"));

            return SingleConnect.ExecuteQueryLivre(sCmd);
        }

        /// <summary>
        /// No vehicle filter is applied, so every vehicle's entries in the period are returned from
        /// the view.
        /// </summary>
        public static DataTable dbGetMapasAulasByPeriodo(DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            string sCmd = string.Format("select * from {0} where 1=1", _FastView);
            
            // The times widen the end date to cover its whole day, in case data_map holds a time.
            sCmd += string.Format(" and data_map>='{0} 00:00:00'", dtIni.ToString("yyyy-MM-dd"));
            sCmd += string.Format(" and data_map<='{0} 23:59:59'", DtFin.ToString("yyyy-MM-dd"));

            return SingleConnect.ExecuteQueryLivre(sCmd);
        }

        public static DataTable dbGetMapasAulasBydIdVeiculosOuIdColaboradoresPeriodo(int IdVeiculos, int IdColaboradores, DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            // The vehicle comes from the map row through an inner join, so an entry whose map has
            // no vehicle is never returned, even when the instructor id matches.
            string sCmd = "select \r\n	                            mapas_aulas_pratico_tbl.*,\r\n	                        veiculos_tbl.placa descricao, \r\n                            colaboradores_tbl.nome instrutor\r\n                            from mapas_aulas_pratico_tbl\r\n                            inner join mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico\r\n	                        inner join veiculos_tbl on  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos\r\n                            left join colaboradores_tbl on colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor\r\n                            left join mapas_alunos_pratico_tbl on mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.id_mapas_aulas_pratico\r\n                            where 1=1";

            // Both ids zero leaves the filter unrestricted. Both set returns the union of the
            // vehicle's and the instructor's lessons. The left join to students can repeat an
            // entry once per student.
            if (IdVeiculos != 0 && IdColaboradores == 0)
            {
                sCmd += string.Format(" and  mapas_pratico_tbl.id_veiculos={0} ", IdVeiculos); 
            }
            else if (IdVeiculos == 0 && IdColaboradores != 0)
            {
                sCmd += string.Format(" and id_colaboradores_instrutor={0} ", IdColaboradores); 
            }
            else if (IdVeiculos != 0 && IdColaboradores != 0)
            {
                sCmd += string.Format(" and  (mapas_pratico_tbl.id_veiculos={0} or id_colaboradores_instrutor={1}) ",IdVeiculos, IdColaboradores);
 
            }

            // DateTime.MinValue leaves a bound open here as in dbGetMapasAulasBydIdAluno, so
            // passing both as MinValue together with both ids 0 returns every entry.
            if (dtIni != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            sCmd += " order by mapas_aulas_pratico_tbl.data";

            return SingleConnect.ExecuteQueryLivre(sCmd);
           
        }

        /// <summary>
        /// Same as the dated overload without a period, but the instructor join is left. An entry
        /// with no instructor is therefore listed here with a NULL instructor name.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdAluno(int id_aluno)
        {
            DataTable dtRetorno = new DataTable();
            string sqlCmd = "SELECT " +
                            "mapas_aulas_pratico_tbl.*," +
                            "veiculos_tbl.placa descricao, " +
                            "colaboradores_tbl.nome instrutor " +
                            "FROM mapas_aulas_pratico_tbl " +
                            "INNER JOIN mapas_pratico_tbl ON mapas_aulas_pratico_tbl.id_mapas_pratico = mapas_pratico_tbl.id_mapas_pratico " +
                            "INNER JOIN veiculos_tbl ON  veiculos_tbl.id_veiculos = mapas_pratico_tbl.id_veiculos " +
                            "LEFT JOIN colaboradores_tbl ON colaboradores_tbl.id_colaboradores = mapas_aulas_pratico_tbl.id_colaboradores_instrutor " +
                            "INNER JOIN mapas_alunos_pratico_tbl ON mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.id_mapas_aulas_pratico " +
                            String.Format(" where mapas_alunos_pratico_tbl.id_clientes={0}", id_aluno) +
                            " order by mapas_aulas_pratico_tbl.data";


            return SingleConnect.ExecuteQueryLivre(sqlCmd);

        }

        /// <summary>
        /// Returns the same rows as dbGetMapasAulasByIdVeiculos: every entry of the vehicle, with
        /// all columns.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdVeiculos(int id_veiculos)
        {
            DataTable dtRetorno = new DataTable();
            string sqlCmd = "select \r\n                          *\r\n                          from mapas_aulas_pratico_tbl" +
                              String.Format(" where  mapas_aulas_pratico_tbl.id_veiculos={0}", id_veiculos);


            return SingleConnect.ExecuteQueryLivre(sqlCmd);
        }

        /// <summary>
        /// The start time is matched to data.ToShortTimeString(), which follows the current
        /// culture's short time pattern. Rows are found only when hora_inicio was stored in that
        /// same pattern. The day part is formatted separately as yyyy-MM-dd.
        /// </summary>
        public static DataTable dbGetMapasAulasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format (" SELECT *FROM mapas_aulas_pratico_tbl WHERE " +
                                                                   " id_mapas_pratico = {0} AND id_usuarios = {1} AND data = '{2}' AND hora_inicio = '{3}'",
                                                                   id_mapa, id_usuario,data.ToString ("yyyy-MM-dd")  ,data.ToShortTimeString())
                                            );
        }

        /// <summary>
        /// Locates the entry by its position index within the map, user and day instead of by start
        /// time. The index is quoted as text, so the database converts it for the comparison.
        /// </summary>
        public static DataTable dbGetMapasAulasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data, int indice)
        {
            DataTable dtRetorno = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format (" SELECT *FROM mapas_aulas_pratico_tbl WHERE " +
                                                                   " id_mapas_pratico = {0} AND id_usuarios = {1} AND data = '{2}' AND indice = '{3}' ",
                                                                   id_mapa, id_usuario,data.ToString ("yyyy-MM-dd")  ,indice)
                                            );
        }

        /// <summary>
        /// Returns only the instructor id column, one row per entry that names the instructor. A
        /// non-empty table shows the instructor is referenced by at least one entry.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdInstrutores(int id_instrutores)
        {
            DataTable dtRetorno = new DataTable();
            string sqlCmd = "select \r\n                           id_colaboradores_instrutor\r\n                          from mapas_aulas_pratico_tbl" +
                            String.Format(" where  mapas_aulas_pratico_tbl.id_colaboradores_instrutor={0}",id_instrutores);


            return SingleConnect.ExecuteQueryLivre(sqlCmd);
        }

        /// <summary>
        /// Each date appears once even when the student has several lessons on that day.
        /// DateTime.MinValue leaves either bound open.
        /// </summary>
        public static DataTable dbGetDatasBydIdAlunoDt(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            string sCmd = "select \r\n                                distinct mapas_aulas_pratico_tbl.data\r\n                            from mapas_aulas_pratico_tbl\r\n                                inner join mapas_alunos_pratico_tbl on mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.id_mapas_aulas_pratico";

            sCmd += string.Format(" where mapas_alunos_pratico_tbl.id_clientes={0}", id_aluno);
            if (dtIni != DateTime.MinValue)
            {
                // The date filter and ordering use the student-map table's data column, unlike
                // dbGetHorasBydIdAlunoDt, which filters on the lesson's date.
                sCmd += string.Format(" and mapas_alunos_pratico_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_alunos_pratico_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            sCmd += " order by mapas_alunos_pratico_tbl.data";

            return SingleConnect.ExecuteQueryLivre(sCmd);
        }
        /// <summary>
        /// DISTINCT collapses lessons on different days that start at the same time into one row.
        /// The times are ordered by the column's own order, which is text order for zero-padded
        /// values.
        /// </summary>
        public static DataTable dbGetHorasBydIdAlunoDt(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dtRetorno = new DataTable();
            string sCmd = "select \r\n                                distinct mapas_aulas_pratico_tbl.hora_inicio\r\n                            from mapas_aulas_pratico_tbl\r\n                                inner join mapas_alunos_pratico_tbl on mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = mapas_aulas_pratico_tbl.id_mapas_aulas_pratico";

            sCmd += string.Format(" where mapas_alunos_pratico_tbl.id_clientes={0}", id_aluno);
            if (dtIni != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                sCmd += string.Format(" and mapas_aulas_pratico_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            sCmd += " order by mapas_aulas_pratico_tbl.hora_inicio";

            return SingleConnect.ExecuteQueryLivre(sCmd);
        }

        /// <summary>
        /// Removes the row outright, while the overload with a date only marks it and keeps it
        /// visible to every read here.
        /// </summary>
        public void dbDelete(int id_mapas_aulas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas_aulas_pratico = {0}", id_mapas_aulas), true);
        }

        /// <summary>
        /// Marks the row as deleted with the server time. The date argument is not used.
        /// </summary>
        public void dbDelete(int id_mapas_aulas, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_mapas_aulas_pratico = {0}", id_mapas_aulas), true);

        }

        public int dbWrite(Object[] Args)
        {
            // Slot order matches the parameters of dbWriteSinc: 0 id, 1 user, 2 map, 3 instructor,
            // 4 vehicle, 5 plate, 6 date, 7 description, 8 start, 9 end, 10 index and 11 count.
            int ID_MAPAS_AULAS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_MAPAS = (int)Args[2];
            int ID_COLABORADORES_INSTRUTOR = (int)Args[3];
            int ID_VEICULOS = (int)Args[4];
            string PLACA = (string)Args[5];
            DateTime DATA = (DateTime)Args[6];
            string DESCRICAO = (string)Args[7];
            string HORA_INICIO = (string)Args[8];
            string HORA_FIM = (string)Args[9];
            int INDICE = (int)Args[10];
            int QTD_AULAS = (int)Args[11];
            bool dataSincronizacao = (bool)Args[13];

            bool EXECUTAR_SALVAR = (bool)Args[14];

            // The flag at index 13 sends false to the parameterised writer and true to the batched
            // one. Index 12 is never read. At least 15 arguments are required, and each cast
            // throws if its slot holds another type, including a boxed long where an int is
            // expected.
            if (!dataSincronizacao)
                return dbWriteSinc(ID_MAPAS_AULAS, ID_USUARIOS, ID_MAPAS, ID_COLABORADORES_INSTRUTOR, ID_VEICULOS, PLACA, DATA, DESCRICAO,
                                   HORA_INICIO, HORA_FIM, INDICE, QTD_AULAS, 'X');
            else
                return dbWriteNew(ID_MAPAS_AULAS, ID_USUARIOS, ID_MAPAS, ID_COLABORADORES_INSTRUTOR, ID_VEICULOS, PLACA, DATA, DESCRICAO,
                              HORA_INICIO, HORA_FIM, INDICE, QTD_AULAS, 'X', EXECUTAR_SALVAR);
        }

        /// <summary>
        /// Runs one INSERT or UPDATE at once and returns the row's id. If Acao is 'I' and an id is
        /// also given, that id is replaced by the GetUltId result, so the caller's value is
        /// discarded.
        /// </summary>
        public int dbWriteSinc(int ID_MAPAS_AULAS, int ID_USUARIOS, int ID_MAPAS, int ID_COLABORADORES_INSTRUTOR, int ID_VEICULOS, string PLACA, DateTime DATA, string DESCRICAO, string HORA_INICIO, string HORA_FIM, int INDICE, int QTD_AULAS, char Acao)
        {
            StringBuilder cmdString;
            // A zero id means a new row. The next id is taken from GetUltId before the insert, so
            // two writers running together can both receive the same value.
            if (ID_MAPAS_AULAS == 0 || (Acao == 'I'))
            {
                ID_MAPAS_AULAS = dbUtil.GetUltId(_tabela, "id_mapas_aulas_pratico");

                cmdString = new StringBuilder("INSERT INTO " + _tabela +
                    " (id_mapas_aulas_pratico, id_usuarios, id_mapas_pratico, id_colaboradores_instrutor, id_veiculos, placa, data, descricao, hora_inicio, hora_fim, indice, qtd_aulas)");
                cmdString.Append("VALUES (@id_mapas_aulas_pratico, @id_usuarios, @id_mapas_pratico, @id_colaboradores_instrutor, @id_veiculos, @placa, @data, @descricao, @hora_inicio, @hora_fim, @indice, @qtd_aulas )");
            }
            else
            {
                // On update only the instructor, plate, date, times, index and count change. The
                // user, map, vehicle and description parameters are still bound but are not
                // referenced by this text.
                cmdString = new StringBuilder("UPDATE " + _tabela + 
                                              " SET id_colaboradores_instrutor =  @id_colaboradores_instrutor, placa =  @placa, data =  @data, hora_inicio =  @hora_inicio, hora_fim =  @hora_fim, indice = @indice, qtd_aulas = @qtd_aulas");
                cmdString.Append(" WHERE id_mapas_aulas_pratico = @id_mapas_aulas_pratico");
            }

            // The whole command is lower-cased, so parameter names must stay lower-case to match
            // the ones added below.
            IMyCommand comm = dbUtil.GetMyCommand(cmdString.ToString().ToLower());
            comm.ChangeCommandType(CommandType.Text);
            comm.AddParameter("@id_mapas_aulas_pratico", MyDbTypes.Int, ID_MAPAS_AULAS);
            comm.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            comm.AddParameter("@id_mapas_pratico", MyDbTypes.Int, ID_MAPAS);
            comm.AddParameter("@id_colaboradores_instrutor", MyDbTypes.Int, ID_COLABORADORES_INSTRUTOR);
            // A vehicle id is passed through PreparaNull so that an empty value can be stored as
            // NULL instead of as a number.
            comm.AddParameter("@id_veiculos", MyDbTypes.Int, Util.Util.PreparaNull (ID_VEICULOS));
            comm.AddParameter("@placa", MyDbTypes.NVarChar, PLACA);
            // DATA is bound as a full DateTime, so any time part reaches the database on this
            // path, while dbWriteNew sends only the day.
            comm.AddParameter("@data", MyDbTypes.DateTime, DATA);
            comm.AddParameter("@descricao", MyDbTypes.NVarChar, DESCRICAO);
            comm.AddParameter("@hora_inicio", MyDbTypes.VarChar, HORA_INICIO);
            comm.AddParameter("@hora_fim", MyDbTypes.VarChar, HORA_FIM);
            comm.AddParameter("@indice", MyDbTypes.Int, INDICE);
            comm.AddParameter("@qtd_aulas", MyDbTypes.Int, QTD_AULAS);
            // Only this command runs. Statements queued in SqlCmdNew by dbWriteNew stay queued and
            // are not sent by this call.
            SingleConnect.ExecuteCMDLivre(comm.GetCommand(),true);

            // On insert this is the id from GetUltId; on update it is the id passed in.
            return ID_MAPAS_AULAS;
        }

        /// <summary>
        /// Builds the same insert or update as dbWriteSinc, but as literal text queued in
        /// SqlCmdNew. String values pass through EscapaSql, and the date is cut to yyyy-MM-dd. The
        /// update path, like the insert path, ends its statement with a semicolon so queued
        /// statements stay separate.
        /// </summary>
        public int dbWriteNew(int ID_MAPAS_AULAS, int ID_USUARIOS, int ID_MAPAS, int ID_COLABORADORES_INSTRUTOR, int ID_VEICULOS, string PLACA, DateTime DATA, 
            string DESCRICAO, string HORA_INICIO, string HORA_FIM, int INDICE, int QTD_AULAS, char Acao, bool EXECUTAR_SALVAR)
        {
            // Action 'I' forces an insert even when an id is given. dbWrite always passes 'X', so
            // from there the choice rests only on whether the id is zero.
            if (ID_MAPAS_AULAS == 0 || (Acao == 'I'))
            {
                ID_MAPAS_AULAS = dbUtil.GetUltId(_tabela, "id_mapas_aulas_pratico");
                // Statements are appended with a trailing semicolon so several can be queued and
                // sent later as one batch when EXECUTAR_SALVAR is true.
                SqlCmdNew.Append(" INSERT INTO " + _tabela);
                SqlCmdNew.Append(" ( id_mapas_aulas_pratico, id_usuarios, id_mapas_pratico, id_colaboradores_instrutor, id_veiculos, placa, data, descricao, hora_inicio, hora_fim, indice, qtd_aulas )");
                // The id from GetUltId is written as the key, so the returned id is the stored
                // row's. GetUltId does not see inserts still queued, so at most one insert can wait
                // for a save. INDICE is quoted as text while QTD_AULAS is not.
                SqlCmdNew.AppendFormat("VALUES ( {0}, {1}, {2}, {3}, {4}, '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', {11} ); ",
                    ID_MAPAS_AULAS, ID_USUARIOS, ID_MAPAS, ID_COLABORADORES_INSTRUTOR, ID_VEICULOS, EscapaSql(PLACA), DATA.ToString("yyyy-MM-dd"), EscapaSql(DESCRICAO), EscapaSql(HORA_INICIO), EscapaSql(HORA_FIM), INDICE, QTD_AULAS );
            }
            else
            {
                // Only the instructor, plate, date, times, index and count are set, matching the
                // columns dbWriteSinc updates.
                SqlCmdNew.Append("UPDATE " + _tabela);
                SqlCmdNew.AppendFormat(" SET id_colaboradores_instrutor =  {0} ", ID_COLABORADORES_INSTRUTOR);
                // As in dbWriteSinc, the plate, date, times, index and count change. The vehicle
                // and description passed in are ignored on this path.
                SqlCmdNew.AppendFormat(", placa =  '{1}', data =  '{2}', hora_inicio =  '{4}', hora_fim =  '{5}', indice = {6}, qtd_aulas = {7} ", ID_VEICULOS, EscapaSql(PLACA), DATA.ToString("yyyy-MM-dd"), EscapaSql(DESCRICAO), EscapaSql(HORA_INICIO), EscapaSql(HORA_FIM), INDICE, QTD_AULAS);
                SqlCmdNew.AppendFormat(" WHERE id_mapas_aulas_pratico = {0}; ", ID_MAPAS_AULAS);
            }

            // When false, the id is returned, but the row is not in the database until a later
            // call on the same instance saves the queue.
            if (EXECUTAR_SALVAR)
            {
                // Every INSERT or UPDATE queued since the last save is sent as written, and the
                // buffer is then emptied.
                SingleConnect.ExecuteQueryLivre(SqlCmdNew.ToString());
                // If the execution throws, this line is not reached. The queued text then stays in
                // the buffer and is sent again by the next save.
                SqlCmdNew.Clear();
            }

            // The new id from GetUltId on insert, or the id passed in on update.
            return ID_MAPAS_AULAS;
        }

        /// <summary>
        /// Stamps the row with the database's current time. An unknown id updates nothing and
        /// raises no error here.
        /// </summary>
        public void dbAtualizaDtSinc(int id_mapas_aulas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mapas_aulas_pratico = {0}", id_mapas_aulas), true);

        }

        public string GetPkName()
        {
            // Key column name, matching the column every key filter in this class uses.
            return "id_mapas_aulas_pratico";
        }

        public string GetTableName()
        {
            // Returns the same table name that the writers and deletes use.
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            // An empty name tells callers the table has no exclusion-flag field, even though
            // dbDelete with a date sets data_hora_exclusao.
            return string.Empty;
        }

    

        /// <summary>
        /// All entries of the instructor, with every column and no date limit.
        /// </summary>
        public static DataTable dbGetMapasAulasByIdcolaborador(int id_colborador)
        {
            DataTable dtRetorno = new DataTable();
            string sqlCmd = "select \r\n                          *\r\n                          from mapas_aulas_pratico_tbl" +
                              String.Format(" where  id_colaboradores_instrutor={0}", id_colborador);


            return SingleConnect.ExecuteQueryLivre(sqlCmd);
        }

        /// <summary>
        /// Joins the view to aulas_tbl through id_mapas_aulas_pratico_map. The result carries the
        /// columns of both sources for the lesson's entry, and an unknown lesson id gives an empty
        /// table.
        /// </summary>
        public static DataTable dbGetMapasAulasPraticoByIdAulas (int id_aulas)
        {
            DataTable dtRetorno = new DataTable(); 
            return SingleConnect.ExecuteQueryLivre(
                string.Format (" select * from {0} mapas",_FastView) +
                " inner join aulas_tbl aulas on aulas.id_mapas_aulas_pratico = mapas.id_mapas_aulas_pratico_map " +
                string.Format (" where aulas.id_aulas = {0}",id_aulas)
                );

        }

        /// <summary>
        /// Doubles backslashes and single quotes for literals inside single quotes. Null stays
        /// null, and String.Format then renders it as empty.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            // Returning early keeps Replace from being called on null.
            if (valor == null)
                return null;
            // The backslash is doubled because MySQL treats it as an escape character inside
            // quoted literals. For example, it's becomes it''s and C:\x becomes C:\\x.
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
