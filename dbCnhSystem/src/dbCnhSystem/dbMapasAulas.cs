/*
 * Reads and writes lesson schedule entries. dbWrite unpacks a positional argument array and hands
 * it to dbWriteSinc, which chooses insert or update, binds every column as a parameter and returns
 * the id written; dbAtualizaDtSinc and the two dbDelete overloads act on one row by its key. Most
 * readers query the view in _FastView and filter on its suffixed columns, while a few, such as the
 * instructor clash check and the distinct date and time lists, go to the base table directly. Each
 * reader builds its SQL text, often with ids and yyyy-MM-dd dates formatted into it, and returns
 * the DataTable that SingleConnect.ExecuteQueryLivre gives back.
 */
using System;
using System.Text;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Lesson schedule entries. Writes go to the base table; most reads use the full view, whose
    /// columns carry a "_map" suffix.
    /// </summary>
    public class dbMapasAulas : IDBClass
    {
        #region campos

        /// <summary>
        /// Base table that dbWriteSinc, both dbDelete overloads and dbAtualizaDtSinc act on, and
        /// that GetTableName reports.
        /// </summary>
        static string _tabela = "mapas_aulas_tbl";
        /// <summary>
        /// View used by most readers; its columns mostly carry a _map suffix, such as id_mapas_map
        /// and data_map, while id_salas and id_clientes are queried without it.
        /// </summary>
        static string _FastView = "mapas_aulas_completos_com_alunos_vw";

        #endregion

        #region IDBClass Members

        /// <summary>
        /// The key column named here is the one dbWriteSinc fills from GetUltId on insert.
        /// </summary>
        public string GetPkName()
        {
            return "id_mapas_aulas";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Hard delete, unlike the two-argument overload, which only stamps the exclusion time.
        /// </summary>
        public void dbDelete(int id_mapas_aulas)
        {
            // Removes only the row with this key; an id with no matching row deletes nothing.
            SingleConnect.ExecuteCMDLivre(
                    string.Format("delete from " + _tabela + " where id_mapas_aulas = {0}", id_mapas_aulas), true);
        }

        public void dbDelete(int id_mapas_aulas, DateTime data_hora_exclusao)
        {
            // The passed date is ignored; the database's current_timestamp is stored as the
            // exclusion time.
            SingleConnect.ExecuteCMDLivre(
                    string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp " +
                                  "where id_mapas_aulas = {0}", id_mapas_aulas), true);
        }

        public int dbWrite(object[] Args)
        {
            // Args must hold 13 values in exactly this order and these types; a mismatch throws on
            // the cast.
            int ID_MAPAS_AULAS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_MAPAS = (int)Args[2];
            int ID_COLABORADORES_INSTRUTOR = (int)Args[3];
            int ID_DISCIPLINAS = (int)Args[4];
            int ID_VEICULOS = (int)Args[5];
            string PLACA = (string)Args[6];
            DateTime DATA = (DateTime)Args[7];
            string DESCRICAO = (string)Args[8];
            string HORA_INICIO = (string)Args[9];
            string HORA_FIM = (string)Args[10];
            int INDICE = (int)Args[11];
            int QTD_AULAS = (int)Args[12];
            // Action 'X' is neither 'I' nor anything else dbWriteSinc checks for, so the
            // insert-or-update choice rests only on whether the id is zero.
            return dbWriteSinc(ID_MAPAS_AULAS, ID_USUARIOS, ID_MAPAS, ID_COLABORADORES_INSTRUTOR, ID_DISCIPLINAS, ID_VEICULOS, PLACA, DATA, DESCRICAO, HORA_INICIO, HORA_FIM, INDICE, QTD_AULAS, 'X');
        }

        /// <summary>
        /// Both branches bind the same thirteen parameters: the INSERT uses all of them as column
        /// values, while the UPDATE rewrites the twelve non-key columns and uses the id only in its
        /// WHERE clause, so an update with an unknown id changes no row.
        /// </summary>
        public int dbWriteSinc(int ID_MAPAS_AULAS,
						int ID_USUARIOS,
						int ID_MAPAS,
						int ID_COLABORADORES_INSTRUTOR,
						int ID_DISCIPLINAS,
						int ID_VEICULOS,
						string PLACA,
						DateTime DATA,
						string DESCRICAO,
						string HORA_INICIO,
						string HORA_FIM,
						int INDICE,
                        int QTD_AULAS, 
                        char Acao)
        {
            StringBuilder sql;
            // A zero id or action 'I' inserts with a new id from GetUltId; otherwise every column
            // of the existing row is overwritten.
            if (ID_MAPAS_AULAS == 0 || Acao == 'I')
            {
                ID_MAPAS_AULAS = dbUtil.GetUltId(_tabela, "id_mapas_aulas");
                // No space separates the column list from VALUES; the closing parenthesis alone
                // keeps the two tokens apart.
                sql = new StringBuilder("INSERT INTO " + _tabela + " (id_mapas_aulas, id_usuarios, id_mapas, id_colaboradores_instrutor, id_disciplinas, id_veiculos, placa, data, descricao, hora_inicio, hora_fim, indice, qtd_aulas)");
                sql.Append("VALUES (@id_mapas_aulas, @id_usuarios, @id_mapas, @id_colaboradores_instrutor, @id_disciplinas, @id_veiculos, @placa, @data, @descricao, @hora_inicio, @hora_fim, @indice, @qtd_aulas)");
            }
            else {
                sql = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, id_mapas =  @id_mapas, id_colaboradores_instrutor =  @id_colaboradores_instrutor, id_disciplinas =  @id_disciplinas, id_veiculos =  @id_veiculos, placa =  @placa, data =  @data, descricao =  @descricao, hora_inicio =  @hora_inicio, hora_fim =  @hora_fim, indice = @indice, qtd_aulas = @qtd_aulas");
                sql.Append(" WHERE id_mapas_aulas = @id_mapas_aulas");
            }
            // Lowercasing leaves the statement matching the lowercase parameter names bound below
            // and the lowercase table name.
            IMyCommand cmm = dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("@id_mapas_aulas", MyDbTypes.Int32, ID_MAPAS_AULAS);
            cmm.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            cmm.AddParameter("@id_mapas", MyDbTypes.Int32, ID_MAPAS);
            // Instructor, subject and vehicle ids go through PreparaNull, unlike the user and map
            // ids, which are always written as given.
            cmm.AddParameter("@id_colaboradores_instrutor", MyDbTypes.Int32, Util.Util.PreparaNull(ID_COLABORADORES_INSTRUTOR));
            cmm.AddParameter("@id_disciplinas", MyDbTypes.Int32, Util.Util.PreparaNull(ID_DISCIPLINAS));
            cmm.AddParameter("@id_veiculos", MyDbTypes.Int32, Util.Util.PreparaNull(ID_VEICULOS));
            cmm.AddParameter("@placa", MyDbTypes.Char, PLACA);
            // DATA is bound as a DateTime, while the readers compare the data column with
            // yyyy-MM-dd text.
            cmm.AddParameter("@data", MyDbTypes.DateTime, DATA);
            cmm.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);
            // The times are bound as plain strings. The overlap checks and the open-lesson query
            // compare them as text, so they are expected zero-padded, such as 09:05.
            cmm.AddParameter("@hora_inicio", MyDbTypes.String, HORA_INICIO);
            cmm.AddParameter("@hora_fim", MyDbTypes.String, HORA_FIM);
            cmm.AddParameter("@indice", MyDbTypes.Int32, INDICE);
            // indice and qtd_aulas are bound unchanged; dbGetMapasAulasByMapaUsuarioDataIndice
            // later looks a lesson up by indice.
            cmm.AddParameter("@qtd_aulas", MyDbTypes.Int32, QTD_AULAS);
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // After an insert this is the generated key, so a caller passing 0 learns the new
            // row's id here.
            return ID_MAPAS_AULAS;
        }


        public void dbAtualizaDtSinc(int id_mapas_aulas)
        {
            // The database clock, not the caller's, supplies the sync time; an id with no row
            // changes nothing.
            SingleConnect.ExecuteCMDLivre(
                    string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp " +
                                  "where id_mapas_aulas = {0}", id_mapas_aulas), true);
        }



        /// <summary>
        /// Lessons of the instructor in schedules whose room differs from IdEntidade; a schedule
        /// with no room counts as room 0 through coalesce.
        /// </summary>
        public static DataTable dbGetAulasOutrosMapas(int IdIntrutor, int IdEntidade, DateTime DtIni, DateTime DtFin)
        {
            DataTable dt = new DataTable();


                // Both date bounds are inclusive, formatted as yyyy-MM-dd and compared with >= and
                // <= on mpa.data. The star select returns the columns of both joined tables.
                return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " mpa " +
                                          " inner join mapas_tbl mp on mp.id_mapas=mpa.id_mapas " +
                                          " WHERE mpa.id_colaboradores_instrutor={0} and coalesce(mp.id_salas,0)<>{1} " +
                                          " and mpa.data>='{2}' and mpa.data<='{3}'",
                        IdIntrutor, IdEntidade, DtIni.ToString("yyyy-MM-dd"), DtFin.ToString("yyyy-MM-dd")));
        }
    

        public static DataTable dbGetMapasAulasByIdSalasPeriodo(int id_salas, DateTime DtInicio, DateTime DtFim)
        {
            DataTable dt = new DataTable();

            // Starting with 1=1 lets each optional filter begin with and, whether or not an
            // earlier one was added.
            string sql = String.Format("select * from {0} where 1=1", _FastView);

            // A room id of zero or less drops the room filter, but the date range is always
            // applied, so both dates must be real.
            if (id_salas > 0)
            {
                sql += string.Format(" and id_salas={0}", id_salas);
            }
            sql += string.Format(" and data_map>='{0}'", DtInicio.ToString("yyyy-MM-dd"));

            sql += string.Format(" and data_map<='{0}'", DtFim.ToString("yyyy-MM-dd"));
                return SingleConnect.ExecuteQueryLivre(sql);
        }

        public static DataTable dbGetMapasAulasByIdSalasOuIdInstrutorPeriodo(int id_salas, int IdColaboradores, DateTime DtInicio, DateTime DtFim)
        {
            DataTable dt = new DataTable();

            string sql = String.Format("select * from {0} where 1=1", _FastView);

            // The filter depends on which ids are non-zero: room only, instructor only, or either
            // one matching when both are given. With both zero, only the dates filter.
            if (id_salas != 0 && IdColaboradores==0)
            {
                sql += string.Format(" and id_salas={0} ", id_salas);
            }
            else if (id_salas == 0 && IdColaboradores != 0)
            {
                sql += String.Format("  and id_colaboradores_instrutor_map={0} ", IdColaboradores);
            }
            else if (id_salas != 0 && IdColaboradores != 0)
            {
                // The parentheses keep the or inside the and-chain, so the date range below still
                // limits both the room match and the instructor match.
                sql += String.Format("  and  (id_salas={0} or id_colaboradores_instrutor_map={1}) ", id_salas, IdColaboradores);
            }


            sql += string.Format(" and data_map>='{0}'", DtInicio.ToString("yyyy-MM-dd"));

            sql += string.Format(" and data_map<='{0}'", DtFim.ToString("yyyy-MM-dd"));

                return SingleConnect.ExecuteQueryLivre(sql);
        }


        /// <summary>
        /// Reads from the view by its suffixed key, so the columns come back with _map names rather
        /// than the base table names that dbWriteSinc writes.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                String.Format("select * from " + _FastView + " WHERE id_mapas_aulas_map={0}", id));
        }

        public static DataTable dbGetMapasAulas()
        {
            DataTable dt = new DataTable();

            // No filter is applied; every row of the view is returned.
            return SingleConnect.ExecuteQueryLivre("select * from " + _FastView);
        }

        public static DataTable dbGetMapasAulasAbertasByIdDisciplinas(int id_disciplinas)
        {
            // Hour and minute are zero-padded, so 9:05 becomes "09:05". The text comparison
            // against hora_fim_map depends on that format.
            string str_hour_atual = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00");

            // A lesson is open when its date is after today, or it is today with an end time still
            // ahead. For example, at 09:05 a lesson today ending 10:00 is kept and one ending
            // 08:30 is not. Placeholder {2} supplies today's date in both branches.
            string cmd = string.Format("select * from " + _FastView + " " +
                "where id_disciplinas_map ={0} " +
                "and (data_map > '{2}' " +
                "or (data_map = '{2}' and hora_fim_map>'{1}'))", id_disciplinas, str_hour_atual, DateTime.Today.ToString("yyyy-MM-dd"));
            DataTable dt = new DataTable();
            
                return SingleConnect.ExecuteQueryLivre(cmd);
        }

        public static DataTable dbGetMapasAulasByIdDisciplinas(int id_disciplinas)
        {

            // Unlike the open-only query above, this returns every lesson of the subject
            // regardless of date or time.
            string cmd = string.Format("select * from " + _FastView + " " +
                "where id_disciplinas_map ={0}", id_disciplinas);
            DataTable dt = new DataTable();
            
                return SingleConnect.ExecuteQueryLivre(cmd);
        }

        public static DataTable dbGetMapasAulasBydIdSalas(int id_salas)
        {
            DataTable dt = new DataTable();

                // Filters on the unsuffixed id_salas column of the view, with no date limit.
                return SingleConnect.ExecuteQueryLivre(
                "select * from " + _FastView +
                    string.Format(" where  id_salas={0}", id_salas));
        }

        public static DataTable dbGetMapasAulasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data)
        {
            DataTable dt = new DataTable();

            // data supplies both the day, as yyyy-MM-dd, and the start time through
            // ToShortTimeString, whose text follows the current culture's short time pattern;
            // hora_inicio_map matches only when it is stored in that same form.
            return SingleConnect.ExecuteQueryLivre(
                string.Format("SELECT * FROM " + _FastView + " WHERE " +
                              " id_mapas_map = {0} AND id_usuarios_map = {1} AND data_map = '{2}' " +
                              "AND hora_inicio_map = '{3}'", id_mapa, id_usuario, data.ToString("yyyy-MM-dd"), data.ToShortTimeString()));
        }

        public static DataTable dbGetMapasAulasByMapaUsuarioDataIndice(int id_mapa, int id_usuario, DateTime data, int indice)
        {
            DataTable dt = new DataTable();

            // Only the date part of data is used here. The lesson slot is picked by indice, which
            // is quoted and compared with indice_map.
            return SingleConnect.ExecuteQueryLivre(
                string.Format("SELECT * FROM " + _FastView + " WHERE " +
                              " id_mapas_map = {0} AND id_usuarios_map = {1} AND data_map = '{2}' " +
                              "AND indice_map = '{3}'", id_mapa, id_usuario, data.ToString("yyyy-MM-dd"), indice));
        }

        public static DataTable dbGetMapasAulasByIdcolaborador(int id_colborador)
        {
            DataTable dt = new DataTable();

            // Every lesson of the instructor from the view, with no date limit.
            return SingleConnect.ExecuteQueryLivre(
                "select \r\n" +
                "                          *\r\n" + 
                "                          from " + _FastView +
                    string.Format(" where  id_colaboradores_instrutor_map={0}", id_colborador));
        }
        /// <summary>
        /// The {0} in the join text is filled only by the second Format call, after the first has
        /// already inserted the view name.
        /// </summary>
        public static DataTable dbGetMapasAulasByIdDisciplinasNew(int id_disciplina_new)
        {
            
            string sql = string.Format(" SELECT map.* FROM {0} map ", _FastView) +
                " INNER JOIN disciplinas_new_tbl disc_new ON disc_new.id_disciplinas_new = map.id_disciplinas_new_disc " +
                " WHERE disc_new.id_disciplinas_new = {0}";

            // This Format fills the remaining {0} with the subject id; for example, id 7 ends the
            // text with WHERE disc_new.id_disciplinas_new = 7.
            return SingleConnect.ExecuteQueryLivre(string.Format(sql, id_disciplina_new));

        }

        /// <summary>
        /// Valida se o aluno já possui uma aula no horário informado
        /// </summary>
        public static DataTable dbVerificaAlunoAula(int id_clientes, string hora_inicio, string hora_fim, DateTime data)
        {
            DataTable dt = new DataTable();
            // Overlap test: a lesson of the student counts when it overlaps the
            // new interval. Times are compared as text, so they need a uniform, zero-padded
            // format.
            IMyCommand cmm = dbUtil.GetMyCommand(
                string.Format("SELECT nome FROM aulas_criadas_vw  " +
                              " WHERE 1=1 " +
                              " AND id_clientes = '{0}' " +
                              "AND ( hora_inicio <= @hora_fim AND hora_fim >= @hora_inicio ) " +
                              "AND data_aula = '{1}' ",
                id_clientes, data.ToString("yyyy-MM-dd")));
            cmm.ChangeCommandType(CommandType.Text);
            // A null time becomes an empty string rather than a database null, so the overlap
            // comparison still runs.
            cmm.AddParameter("@hora_inicio", MyDbTypes.String, hora_inicio ?? string.Empty);
            cmm.AddParameter("@hora_fim", MyDbTypes.String, hora_fim ?? string.Empty);
            // An empty table means no clash. For example, an existing 09:00 to 10:00 lesson
            // clashes with a new 09:30 to 10:30 one, since 09:00 <= 10:30 and 10:00 >= 09:30.
            // Because both comparisons are inclusive, an 08:00 to 09:00 lesson also clashes with a
            // new lesson starting at 09:00.
            return SingleConnect.ExecuteQueryLivre(cmm.GetCommand());
        }


        /// <summary>
        /// Valida se o colaborador já possui uma aula no horário informado
        /// </summary>
        public static DataTable dbVerificaColaboradorAula(int id_colaborador, string hora_inicio, string hora_fim, DateTime data, int IdMapaAula)
        {
            DataTable dt = new DataTable();
            // Like the student check: a clash is when the new interval overlaps
            // an existing lesson. IdMapaAula excludes the lesson being edited; pass 0 for a new
            // one.
            IMyCommand cmm = dbUtil.GetMyCommand(
                string.Format("SELECT id_mapas_aulas FROM mapas_aulas_tbl " +
                              " WHERE 1=1 " +
                              " AND id_colaboradores_instrutor = {0} " +
                        " AND (hora_inicio <= @hora_fim " +
                        "  AND hora_fim >= @hora_inicio " +
                        " ) AND data = '{1}' and id_mapas_aulas<>{2} ",
                id_colaborador, data.ToString("yyyy-MM-dd"),
                IdMapaAula));
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("@hora_inicio", MyDbTypes.String, hora_inicio ?? string.Empty);
            cmm.AddParameter("@hora_fim", MyDbTypes.String, hora_fim ?? string.Empty);
            // Each returned id_mapas_aulas is a clashing lesson of the instructor on that day;
            // with IdMapaAula 0, only a row whose key is 0 is left out.
            return SingleConnect.ExecuteQueryLivre(cmm.GetCommand());
        }

        /// <summary>
        /// Distinct lesson dates for a student, oldest first. DateTime.MinValue on either end
        /// leaves that side open.
        /// </summary>
        public static DataTable dbGetDatasBydIdAlunoDt(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dt = new DataTable();

            string cmdText = "select \r\n" +
                                "distinct mapas_aulas_tbl.data\r\n" +
                            "from mapas_aulas_tbl\r\n" +
                                "inner join mapas_alunos_tbl on mapas_alunos_tbl.id_mapas_aulas = mapas_aulas_tbl.id_mapas_aulas";

            // The join through mapas_alunos_tbl keeps only lessons the student is linked to, and
            // distinct folds several lessons on one day into a single row.
            cmdText += string.Format(" where mapas_alunos_tbl.id_clientes={0}", id_aluno);

            if (dtIni != DateTime.MinValue)
            {
                cmdText += string.Format(" and mapas_aulas_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                cmdText += string.Format(" and mapas_aulas_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            cmdText += " order by mapas_aulas_tbl.data";

            // With both bounds at MinValue, the query returns every lesson date of the student.
            return SingleConnect.ExecuteQueryLivre(cmdText.ToString());
        }
        /// <summary>
        /// Distinct start times for a student in the range, sorted as text.
        /// </summary>
        public static DataTable dbGetHorasBydIdAlunoDt(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dt = new DataTable();

            string cmdText = "select \r\n" +
                                "distinct mapas_aulas_tbl.hora_inicio\r\n" +
                            "from mapas_aulas_tbl\r\n" +
                                "inner join mapas_alunos_tbl on mapas_alunos_tbl.id_mapas_aulas = mapas_aulas_tbl.id_mapas_aulas";

            // Same student join and optional date bounds as the date list above; several lessons
            // starting at the same time yield one row.
            cmdText += string.Format(" where mapas_alunos_tbl.id_clientes={0}", id_aluno);

            if (dtIni != DateTime.MinValue)
            {
                cmdText += string.Format(" and mapas_aulas_tbl.data>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                cmdText += string.Format(" and mapas_aulas_tbl.data<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            // Because the sort is textual, it is chronological only for zero-padded times: 09:00
            // sorts before 10:00, but 9:00 would sort after it.
            cmdText += " order by mapas_aulas_tbl.hora_inicio";

            return SingleConnect.ExecuteQueryLivre(cmdText.ToString());
        }

        public static DataTable dbGetMapasAulasBydIdInstrutores(int id_instrutores)
        {
            DataTable dt = new DataTable();

                // Returns only the instructor id column, one row per lesson, so the row count is
                // the instructor's lesson count and an empty table means there are none.
                return SingleConnect.ExecuteQueryLivre(
                            "select \r\n" +
                            " id_colaboradores_instrutor\r\n" +
                          "from mapas_aulas_tbl" +
                    string.Format(" where  mapas_aulas_tbl.id_colaboradores_instrutor={0}", id_instrutores));
        }
        public static DataTable dbGetMapasAulasBydIdMapas(int id_mapas)
        {
            DataTable dt = new DataTable();

                // Lessons of one schedule from the view, matched on id_mapas_map, with no time
                // filter.
                return SingleConnect.ExecuteQueryLivre(
                "select * from " + _FastView +
                    string.Format(" where id_mapas_map={0}",id_mapas));
        }

        /// <summary>
        /// Only lessons with both a start and an end time; null and empty are treated alike through
        /// coalesce.
        /// </summary>
        public static DataTable dbGetMapasAulasBydIdMapasComHorarios(int id_mapas)
        {
            DataTable dt = new DataTable();

                // For example, a lesson with hora_inicio_map 08:00 and hora_fim_map null is left
                // out, as is one whose start is an empty string.
                return SingleConnect.ExecuteQueryLivre(
                "select * from " + _FastView +
                    string.Format(" where id_mapas_map={0} and coalesce(hora_inicio_map,'')<>'' and coalesce(hora_fim_map,'')<>''", id_mapas));
        }

        public static DataTable dbGetMapasAulasBydIdMapaAula(int id_mapa_aula)
        {
            DataTable dt = new DataTable();

            // Same query as dbGetByID, but static, so no instance is needed.
            return SingleConnect.ExecuteQueryLivre(
                 "select * from " + _FastView +
                     string.Format(" where id_mapas_aulas_map={0}", id_mapa_aula));
        }

        public static DataTable dbGetMapasAulasBydIdAluno(int id_aluno, DateTime dtIni, DateTime DtFin)
        {
            DataTable dt = new DataTable();

            string cmdText = "select * from " + _FastView;

            cmdText += string.Format(" where id_clientes={0}", id_aluno);

            // Either bound is skipped when it is DateTime.MinValue, unlike the room and instructor
            // period queries, which always apply both dates.
            if (dtIni != DateTime.MinValue)
            {
                cmdText += string.Format(" and data_map>='{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                cmdText += string.Format(" and data_map<='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            // Ordering by data_map alone leaves lessons on the same day in no set order.
            cmdText += " order by data_map";

            return SingleConnect.ExecuteQueryLivre(cmdText.ToString());
        }


        public static DataTable dbGetMapasAulasBydIdAluno(int id_aluno)
        {
            DataTable dt = new DataTable();

            // Unbounded form of the overload above: every lesson of the student, ordered by
            // data_map.
            return SingleConnect.ExecuteQueryLivre(
                "SELECT * from " + _FastView +
                    string.Format(" where id_clientes={0}", id_aluno)+" order by data_map");
        }

        #region AulasTeorica

        public static DataTable dbGetMapasAulasTeoricoByIdAulas(int id_aulas)
        {
            DataTable dt = new DataTable();

            // Joins aulas_tbl on the view's lesson key, so each row holds the view columns plus
            // the aulas_tbl columns for the requested id_aulas.
            return SingleConnect.ExecuteQueryLivre(
                 string.Format(" select * from {0} mapas", _FastView) +
                 " inner join aulas_tbl aulas on aulas.id_mapas_aulas = mapas.id_mapas_aulas_map " +
                 string.Format(" where aulas.id_aulas = {0}", id_aulas));
        }

        #endregion
        #endregion
    }
}
