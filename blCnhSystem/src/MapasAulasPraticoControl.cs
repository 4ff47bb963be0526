/*
 * Loads, saves, deletes and validates practical driving lessons, each of which belongs to a
 * schedule and carries a vehicle, an instructor and a list of enrolled students. Reads go through
 * dbMapasAulasPratico and come back as DataTables. These are turned into objects in one of three
 * ways: a slow per-row parse that queries the instructor and students again for each row, a fast
 * parse that reads everything from one joined, column-suffixed table, or a bare parse with no
 * related objects. Writes go through WriteComposto, which fixes the date-time and the lesson count
 * before the parent and child rows are written. ValidacoesMapasAulas checks a batch of lessons
 * against system parameters and user permissions before saving, and returns the errors grouped per
 * lesson.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLBase;
using dbCnhSystem;
using MenuBase;
using Util;


namespace blCnhSystem
{
    public partial class MapasAulasPraticoControl : ControlMaster, IMapControl<MapasAulasPratico, MapasAlunosPratico>
    {
        /// <summary>
        /// Used only by WriteComposto, to update the parent schedule's last-change date after every
        /// write.
        /// </summary>
        private MapasPraticoControl MpControl;
        /// <summary>
        /// Caches the TEMPO_AULA_PRATICA parameter in minutes per lesson. The value -1 means it has
        /// not been read yet. The cache lives per instance, so each new control reads the parameter
        /// once, on its first CalculaQtdAulas call.
        /// </summary>
        private double _TempoAulas = -1;
        /// <summary>
        /// Caches the TEMPO_AULA_SIMULADOR parameter in the same way, with -1 as "not read yet". It
        /// is used instead of _TempoAulas when the vehicle's Simulador flag is "S".
        /// </summary>
        private double _TempoAulasSimulador = -1;

        public MapasAulasPraticoControl()
        {
            MpControl = new MapasPraticoControl();
        }

        /// <summary>
        /// Returns the raw student rows for one lesson, with no parsing into objects.
        /// </summary>
        public DataTable GetMapasAlunosPraticoByIdMapasAulasDT(int id_mapas_aulas)
        {
            return dbMapasAulasPratico.dbGetMapasAlunosPraticoByIdMapasAulasDT(id_mapas_aulas);
        }

        /// <summary>
        /// Parses each row with ParseSingleRowDataTable. Every lesson therefore arrives with its
        /// instructor and students loaded, at the cost of two extra lookups per row. An empty table
        /// gives an empty list, never null.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulas()
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulas();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Same per-row parsing as GetMapasAulas, restricted by the query to open lessons of one
        /// vehicle.
        /// </summary>
        public List<MapasAulasPratico> GetAulasAbertasByIdVeiculos(int id_veiculos)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasAbertasByIdVeiculos(id_veiculos);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Same per-row parsing. Compare GetMapasAulasByIdVeiculos, which calls a different db
        /// query for the same vehicle id.
        /// </summary>
        public List<MapasAulasPratico> GetAulasByIdVeiculos(int id_veiculos)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdVeiculos(id_veiculos);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Lists every lesson of one schedule, each fully loaded through ParseSingleRowDataTable.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdMapa(int id_mapa)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdMapas(id_mapa);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Same as GetMapasAulasByIdMapa but backed by the query variant that includes time data.
        /// Parsing is the same.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdMapaComHorario(int id_mapa)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdMapasComHorario(id_mapa);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Returns a list even though it looks up by a single lesson id. It holds zero rows or
        /// whatever the query returns.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdMapaAula(int id_mapa_aula)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdMapaAula(id_mapa_aula);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Returns a new, empty MapasAulasPratico instead of null when no row matches. Callers must
        /// test its key, not test for null. Only the first row is parsed when several match.
        /// </summary>
        public MapasAulasPratico GetMapasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data)
        {
            MapasAulasPratico dbmapas = new MapasAulasPratico();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasByMapaUsuarioDataHora(id_mapa, id_usuario, data);

            if (dt.Rows.Count > 0)
            {
                dbmapas = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return dbmapas;
        }

        /// <summary>
        /// Overload that also passes the lesson index to the query. The result rules are the same:
        /// the first row only, and an empty object when nothing matches.
        /// </summary>
        public MapasAulasPratico GetMapasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data, int indice)
        {
            MapasAulasPratico dbmapas = new MapasAulasPratico();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasByMapaUsuarioDataHora(id_mapa, id_usuario, data, indice);

            if (dt.Rows.Count > 0)
            {
                dbmapas = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return dbmapas;
        }

        /// <summary>
        /// Lessons of one student between two dates, each fully loaded through
        /// ParseSingleRowDataTable.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdAluno(id_aluno, DtIni, DtFin);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Slow-parse version of the vehicle-and-period query. GetByIdEntidadePeriodo runs the same
        /// query through ParseListFast instead.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdVeiculosPeriodo(int IDVeiculos, DateTime DtIni, DateTime DtFin)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdVeiculosPeriodo(IDVeiculos, DtIni, DtFin);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Uses ParseListFast. The query must therefore return the joined table with "_map", "_col"
        /// and "_veic" column suffixes plus the student columns. The instructor and vehicle come
        /// from that same row, with no extra queries.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByPeriodo(DateTime DtIni, DateTime DtFin)
        {
            return ParseListFast(dbMapasAulasPratico.dbGetMapasAulasByPeriodo(DtIni, DtFin));
        }

        /// <summary>
        /// Lessons that match either the vehicle or the instructor within the period, per the db
        /// query, each fully loaded.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdVeiculosOuIdColaboradorPeriodo(int IDVeiculos, int IdColaborador, DateTime DtIni, DateTime DtFin)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdVeiculosOuIdColaboradoresPeriodo(IDVeiculos, IdColaborador, DtIni, DtFin);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Every lesson of a student with no date filter, each fully loaded.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdAluno(int id_aluno)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasBydIdAluno(id_aluno);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Instructor time-conflict query. This is the overload ValidacoesMapasAulas uses, passing
        /// the lesson's own key as the last argument. A non-empty table counts there as a conflict.
        /// </summary>
        public DataTable GetVerificaColaboradorAula(int id_colaborador, String hora_inicio, String hora_fim, DateTime data, int id)
        {
            return dbMapasAulasPratico.dbVerificaColaboradorAula(id_colaborador, hora_inicio, hora_fim, data, id);
        }

        public DataTable GetVerificaColaboradorAula(int id_colaborador, String hora_inicio, String hora_fim, DateTime data)
        {
            return dbMapasAulasPratico.dbVerificaColaboradorAula(id_colaborador, hora_inicio, hora_fim, data);
        }

        /// <summary>
        /// Student time-conflict query. Only the raw table is returned, and the caller decides what
        /// a row means.
        /// </summary>
        public DataTable GetVerificaAlunoAula(int id_clientes, String hora_inicio, String hora_fim, DateTime data)
        {
            return dbMapasAulasPratico.dbVerificaAlunoAula(id_clientes, hora_inicio, hora_fim, data);
        }

        public DataTable GetVerificaAlunoAula(int id_clientes, String hora_inicio, String hora_fim, DateTime data, int id)
        {
            return dbMapasAulasPratico.dbVerificaAlunoAula(id_clientes, hora_inicio, hora_fim, data, id);
        }

        /// <summary>
        /// Used by ValidacoesMapasAulas. Any returned row means the student has an exam on that
        /// date.
        /// </summary>
        public DataTable GetVerificaAlunoAulaxExames(int id_clientes, DateTime data)
        {
            return dbMapasAulasPratico.dbVerificaAlunoAulaxExame(id_clientes, data);
        }

        /// <summary>
        /// Per-row parse over dbGetMapasAulasByIdVeiculos. It is separate from
        /// GetAulasByIdVeiculos, which calls dbGetMapasAulasBydIdVeiculos.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdVeiculos(int id_veiculos)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasByIdVeiculos(id_veiculos);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Takes only the first column of each row as a date. Other columns the query returns are
        /// ignored.
        /// </summary>
        public List<DateTime> GetDatasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {
            List<DateTime> lst = new List<DateTime>();
            DataTable dt = dbMapasAulasPratico.dbGetDatasBydIdAlunoDt(id_aluno, DtIni, DtFin);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lst.Add(Util.Util.ParseDateTime(dt.Rows[i][0]));
            }
            return lst;
        }

        /// <summary>
        /// Same shape as GetDatasByIdAlunoDt: each row's first column, parsed as a DateTime, over
        /// the hours query.
        /// </summary>
        public List<DateTime> GetHorasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {
            List<DateTime> lst = new List<DateTime>();
            DataTable dt = dbMapasAulasPratico.dbGetHorasBydIdAlunoDt(id_aluno, DtIni, DtFin);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lst.Add(Util.Util.ParseDateTime(dt.Rows[i][0]));
            }
            return lst;
        }

        /// <summary>
        /// Returns the instructor's lesson rows unparsed.
        /// </summary>
        public DataTable GetHorasByIdInstrutores(int id_instrutores)
        {
            return dbMapasAulasPratico.dbGetMapasAulasBydIdInstrutores(id_instrutores);
        }

        /// <summary>
        /// Maps unsuffixed column names onto a lesson. It then makes two further lookups per row:
        /// the instructor by id_colaboradores_instrutor, and the students by this lesson's key.
        /// Veiculo is not set here. A null row returns null, which the list methods would add to
        /// their lists as is.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico
                {
                    IDMapasAulasPratico = Util.Util.ParseInt(dr["id_mapas_aulas_pratico"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    Placa = Util.Util.ParseString(dr["placa"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio"]),
                    HoraFim = Util.Util.ParseString(dr["hora_fim"]),
                    Indice = Util.Util.ParseInt(dr["indice"]),
                    QtdAulas = Util.Util.ParseInt(dr["qtd_aulas"]),
                };

                // A new ColaboradoresControl is built for each row parsed. With many rows, this
                // lookup and the student query below run once per row.
                MapasAulasPratico.Instrutor = (Colaboradores)new ColaboradoresControl("", true).getById(Util.Util.ParseInt(dr["id_colaboradores_instrutor"]));

                // GetPK is read after the initializer, so the students are fetched by the
                // IDMapasAulasPratico just parsed from the row.
                MapasAulasPratico.mpAlunos = new MapasAlunosPraticoControl().GetMapasAlunosByIdMapasAulas(MapasAulasPratico.GetPK());

                return MapasAulasPratico;
            }
            return null;
        }

        /// <summary>
        /// Same column mapping as ParseSingleRowDataTable, but with no instructor or student
        /// lookup. Instrutor and mpAlunos keep whatever the constructor gives them.
        /// GetAulasOutrosMapasPeriodo uses it to avoid the per-row queries.
        /// </summary>
        public busMaster ParseSingleRowDataTableSemComp(DataRow dr)
        {
            if (dr != null)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico
                {
                    IDMapasAulasPratico = Util.Util.ParseInt(dr["id_mapas_aulas_pratico"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    Placa = Util.Util.ParseString(dr["placa"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio"]),
                    HoraFim = Util.Util.ParseString(dr["hora_fim"]),
                    Indice = Util.Util.ParseInt(dr["indice"]),
                    QtdAulas = Util.Util.ParseInt(dr["qtd_aulas"]),
                };

                return MapasAulasPratico;
            }
            return null;
        }

        /// <summary>
        /// Sets the inherited TipoBean to MapasAulasPratico.
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MapasAulasPratico);
            return;
        }

        /// <summary>
        /// Sets the inherited objDB to a new dbMapasAulasPratico instance.
        /// </summary>
        public override void SetTipoObjDB()
        {
            this.objDB = new dbMapasAulasPratico();
        }

        /// <summary>
        /// Attaches an empty validation list, so no field-level validations are defined for this
        /// entity. Scheduling checks happen in ValidacoesMapasAulas instead.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Always allows deletion with an empty message. The cascading cleanup is done by
        /// Delete(int) itself.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// No reactivation checks are defined, so an empty list is returned.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Lessons of one instructor, each fully loaded through ParseSingleRowDataTable.
        /// </summary>
        public List<MapasAulasPratico> GetMapasAulasByIdcolaborador(int id_colaborador)
        {
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            DataTable dt = dbMapasAulasPratico.dbGetMapasAulasByIdcolaborador(id_colaborador);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico();
                MapasAulasPratico = (MapasAulasPratico)ParseSingleRowDataTable(dt.Rows[i]);

                lst.Add(MapasAulasPratico);
            }
            return lst;
        }

        /// <summary>
        /// Removes a lesson and everything that points to it, from the leaves upward. First, for
        /// each class linked to this lesson, its student rows and then the class itself are
        /// removed. Next come the lesson's student entries, and the lesson row goes last. Each
        /// dependent row is gone before the row it refers to.
        /// </summary>
        public void Delete(int id_mapa_aula)
        {
            AulasAlunosControl aaControl = new AulasAlunosControl();
            AulasControl aControl = new AulasControl();

            // The inner loop must finish before aControl.Delete, so that no AulasAlunos row is
            // left referring to a deleted class.
            foreach (Aulas aula in aControl.GetAulasByIdMapaAulasPraticoList(id_mapa_aula))
            {
                foreach (AulasAlunos aa in aaControl.GetAulasAlunosByIdAulasList(aula.IDAulas))
                {
                    aaControl.Delete(aa.IDAulasAlunos);
                }
                aControl.Delete(aula.IDAulas);
            }

            // Student entries are deleted by the schedule, lesson and client triple taken from
            // each loaded entry, not by their own key.
            MapasAlunosPraticoControl mcontrol = new MapasAlunosPraticoControl();

            foreach (MapasAlunosPratico mp in mcontrol.GetMapasAlunosByIdMapasAulas(id_mapa_aula))
            {
                mcontrol.Delete(mp.IDMapasPratico, mp.IDMapasAulasPratico, mp.IDClientes);
            }

            // Deletes the lesson row directly through a fresh db object, not through the inherited
            // objDB.
            new dbMapasAulasPratico().dbDelete(id_mapa_aula);
        }

        /// <summary>
        /// The entity id is passed as the vehicle id of dbGetMapasAulasBydIdVeiculosPeriodo. Rows
        /// are parsed with ParseListFast and the default "_map" suffix.
        /// </summary>
        public List<MapasAulasPratico> GetByIdEntidadePeriodo(int IdEntidade, DateTime DtInicio, DateTime DtFim)
        {
            return ParseListFast(dbMapasAulasPratico.dbGetMapasAulasBydIdVeiculosPeriodo(IdEntidade, DtInicio, DtFim));
        }

        /// <param name="_Sulfixo">As views no banco devem ter o sulfixo definido por esse parametro</param>
        public List<MapasAulasPratico> ParseListFast(DataTable dt, string _Sulfixo = "_map")
        {
            // Groups a joined table, in which each lesson row repeats once per student, into one
            // object per lesson. The table passed in is consumed: every row is removed by the end.
            // Example: rows (lesson 5, student 11), (lesson 5, student 12), (lesson 7, student 0)
            // give two lessons in first-seen order: 5 with students 11 and 12, and 7 with none.
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            int indice = 0;

            // These three controls are created once and reused for every row, which is what avoids
            // the per-row lookups of the slow parse.
            MapasAlunosPraticoControl MapasAlunosPraticoControl = new MapasAlunosPraticoControl();
            ColaboradoresControl ColControl = new ColaboradoresControl("_col", false);
            VeiculosControl VeicControl = new VeiculosControl("_veic");

            // The loop ends only because each pass removes rows. It removes row 0 alone when no
            // row matches its lesson id, or else every matching row.
            while (dt.Rows.Count > 0)
            {
                // The lesson is always built from row 0, before its matching rows are collected
                // and removed.
                lst.Add(ParseSingleRowDataTableFast(dt.Rows[0], ColControl, VeicControl, _Sulfixo));

                // The filter compares the unsuffixed id_mapas_aulas_pratico column with row 0's
                // id_mapas_aulas_pratico_map value. The grouping key is read from the "_map"
                // column whatever _Sulfixo is.
                List<DataRow> lstDTAlunos = dt.Select(string.Format("id_mapas_aulas_pratico={0}", dt.Rows[0]["id_mapas_aulas_pratico_map"])).ToList();
                //Verifica se tem aluno para esse mapa
                if (lstDTAlunos.Count == 0)
                {
                    // With no matching row, row 0 is dropped here so the outer loop moves on.
                    dt.Rows.Remove(dt.Rows[0]);
                }
                // Each matching row is removed from both the table and the local list. The table
                // shrinks toward empty, and this inner loop stops once the local list is empty.
                while (lstDTAlunos.Count > 0)
                {
                    //Para cada aluno, incluindo
                    if (Util.Util.ParseInt(lstDTAlunos[0]["id_mapas_alunos_pratico"]) > 0)
                        lst[indice].mpAlunos.Add((MapasAlunosPratico)MapasAlunosPraticoControl.ParseSingleRowDataTable(lstDTAlunos[0]));
                    // The row is removed even when it carries no student, so a lesson with no
                    // students is still consumed.
                    dt.Rows.Remove(lstDTAlunos[0]);
                    lstDTAlunos.RemoveAt(0);
                }
                // indice stays aligned with lst, because exactly one lesson is added per outer
                // pass.
                indice++;
            }
            return lst;
        }

        /// <summary>
        /// Reads the lesson columns with _Sulfixo appended. The instructor and vehicle are parsed
        /// from the same row by the passed controls, which apply their own suffixes. Students are
        /// not filled here; ParseListFast adds them afterwards. A null row returns null.
        /// </summary>
        public MapasAulasPratico ParseSingleRowDataTableFast(DataRow dr, ColaboradoresControl ColControl, VeiculosControl VeicControl, string _Sulfixo = "_map")
        {

            if (dr != null)
            {
                // Unlike ParseSingleRowDataTable, this also sets Veiculo. Objects built here are
                // therefore ready for WriteComposto, which reads obj.Veiculo.
                MapasAulasPratico MapasAulasPratico = new MapasAulasPratico
                {
                    IDMapasAulasPratico = Util.Util.ParseInt(dr["id_mapas_aulas_pratico" + _Sulfixo]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios" + _Sulfixo]),
                    IDMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico" + _Sulfixo]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos" + _Sulfixo]),
                    Placa = Util.Util.ParseString(dr["placa" + _Sulfixo]),
                    Data = Util.Util.ParseDateTime(dr["data" + _Sulfixo]),
                    Descricao = Util.Util.ParseString(dr["descricao" + _Sulfixo]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio" + _Sulfixo]),
                    HoraFim = Util.Util.ParseString(dr["hora_fim" + _Sulfixo]),
                    Indice = Util.Util.ParseInt(dr["indice" + _Sulfixo]),
                    QtdAulas = Util.Util.ParseInt(dr["qtd_aulas" + _Sulfixo]),

                    Instrutor = (Colaboradores)ColControl.ParseSingleRowDataTable(dr),
                    Veiculo = (Veiculos)VeicControl.ParseSingleRowDataTable(dr),
                };
                // The returned lesson has no students attached yet.
                return MapasAulasPratico;
            }
            return null;
        }

        /// <summary>
        /// Alias for WriteComposto, so new and existing lessons are written by the same path.
        /// </summary>
        public int WriteNew(MapasAulasPratico obj)
        {
            return WriteComposto(obj);
        }

        /// <summary>
        /// Writes a lesson and then its students. Data is rebuilt from its own date plus
        /// HoraInicio. Placa is filled from the vehicle when blank, and QtdAulas is recomputed.
        /// Obj.Veiculo must be set, since it is read for Placa and Simulador. The returned id is
        /// the one the parent write returns.
        /// </summary>
        public int WriteComposto(MapasAulasPratico obj)
        {
            // Any time already in Data is replaced. Example: a Data of 10/03 at 00:00 with
            // HoraInicio "08:30" becomes 10/03 08:30. A HoraInicio that DateTime.Parse cannot read
            // throws here, before anything is written.
            obj.Data = DateTime.Parse(obj.Data.ToShortDateString() + " " + obj.HoraInicio);
            obj.GetPK();

            // Only an exactly empty Placa is replaced; a null Placa is left as it is.
            if(obj.Placa == "")
                obj.Placa = obj.Veiculo.Placa;


            // write recomputes the same value from the same inputs, so this line and write agree.
            obj.QtdAulas = CalculaQtdAulas(obj.HoraInicioTs, obj.HoraFimTs, obj.Veiculo.Simulador);

            // Goes through the overridden write below, which recomputes QtdAulas before delegating
            // to the base class.
            int newID = write(obj);
            // Students are written only when the parent write returned a non-zero id. They are
            // linked to that id, so a failed parent write leaves them unsaved.
            if (obj.mpAlunos != null && newID != 0)
            {
                MapasAlunosPraticoControl MapasAlunosPraticoControl = new MapasAlunosPraticoControl();
                foreach (MapasAlunosPratico MapasAlunosPratico in obj.mpAlunos)
                {
                    // Each student is stamped with the parent's id, user and vehicle before
                    // writing. Values already on the student are overwritten.
                    MapasAlunosPratico.IDMapasAulasPratico = newID;
                    MapasAlunosPratico.IDUsuarios = obj.IDUsuarios;
                    MapasAlunosPratico.IDVeiculos = obj.IDVeiculos;
                    // The id returned by each child write is stored back on the student, so later
                    // validation sees GetPK() != 0 and no longer treats it as a new student.
                    MapasAlunosPratico.SetPK(MapasAlunosPraticoControl.write(MapasAlunosPratico));
                }
            }

            // Runs even when newID is 0, so the schedule's last-change date is updated whether or
            // not the write succeeded.
            MpControl.AtualizaDataUltimaAlteracao(obj.IDMapasPratico);

            return newID;
        }

        /// <summary>
        /// Every save through this control recalculates QtdAulas from the start and end times and
        /// the vehicle's simulator flag. A MapasAulasPratico without a Veiculo fails here.
        /// </summary>
        public override int write(busMaster obj)
        {
            MapasAulasPratico maspratico = (MapasAulasPratico)obj;
            maspratico.QtdAulas = CalculaQtdAulas(maspratico.HoraInicioTs, maspratico.HoraFimTs, maspratico.Veiculo.Simulador);
            return base.write(obj);
        }

        /// <summary>
        /// Deletes by the object's IDMapasAulasPratico using the full cascade in Delete(int).
        /// </summary>
        public void DeleteNew(MapasAulasPratico obj)
        {

            Delete(obj.IDMapasAulasPratico);
        }

        /// <summary>
        /// Removes a single student entry by its own key, without the cascade that Delete(int)
        /// performs for a whole lesson.
        /// </summary>
        public void DeleteAlunoNew(MapasAlunosPratico obj)
        {
            DeleteAluno(obj.IDMapasAlunosPratico);
        }

        /// <summary>
        /// Deletes only the MapasAlunosPratico row. Linked class rows are not touched here.
        /// </summary>
        public void DeleteAluno(int idMapasAlunosPratico)
        {
            new dbMapasAlunosPratico().dbDelete(idMapasAlunosPratico);
        }

        /// <summary>
        /// Treats two lessons as the same slot when the short date strings and the HoraInicio
        /// strings are equal. The comparison is on text, so "08:00" and "8:00" count as different.
        /// </summary>
        public bool EssencialEquals(MapasAulasPratico obj1, MapasAulasPratico obj2)
        {
            return
                (obj1.Data.ToShortDateString() == obj2.Data.ToShortDateString() &&
                obj1.HoraInicio == obj2.HoraInicio);
        }

        /// <summary>
        /// Students are equal when they refer to the same client. Lesson and schedule ids are not
        /// compared.
        /// </summary>
        public bool EssencialEquals(MapasAlunosPratico obj1, MapasAlunosPratico obj2)
        {
            return (obj1.IDClientes == obj2.IDClientes);
        }

        /// <summary>
        /// Checks each lesson in lst and returns only lessons that have errors, each with its list.
        /// There are two levels of checks. Lesson-level checks (vehicle exam, holiday, instructor
        /// conflict) are prohibitive and set a flag that skips everything after them. Student-level
        /// checks apply only to students with key 0, that is, not yet saved. Proibitivo errors
        /// carry Resp false, while Escolha errors carry Resp true. The veiculo argument must be a
        /// Veiculos, or the casts in the student loop throw.
        /// </summary>
        public List<ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico>> ValidacoesMapasAulas(List<MapasAulasPratico> lst, busMaster veiculo, Dictionary<string, string> Parameters, List<KeyValuePair<string, bool>> PermissoesEspeciais, List<ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico>> lstValidacoesPrevias)
        {
            // Missing parameters fall back to defaults: item ids 0, exam-day and holiday lessons
            // not allowed, vehicle-exam mode "D", and instructor overlap allowed. Only the exact
            // string "S" turns a yes/no parameter on.
            List<ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico>> lst_Validacoes = new List<ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico>>();
            // These five item ids are joined below into one comma-separated list. A missing key
            // contributes 0, for example "10, 0, 12, 0, 0".
            int idItensLadv = (Parameters.Any(p => p.Key == "ID_ITENS_AULA_PRATICA")) ? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_PRATICA"]) : 0;
            int idItensLadvOnibus = (Parameters.Any(p => p.Key == "ID_ITENS_AULA_PRATICA_ONIBUS")) ? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_PRATICA_ONIBUS"]) : 0;
            int idItensLadvAutomovel = (Parameters.Any(p => p.Key == "ID_ITENS_AULA_PRATICA_AUTOMOVEL")) ? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_PRATICA_AUTOMOVEL"]) : 0;
            int idItensLadvMoto = (Parameters.Any(p => p.Key == "ID_ITENS_AULA_PRATICA_MOTO")) ? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_PRATICA_MOTO"]) : 0;
            int idItensLadvCaminhao = (Parameters.Any(p => p.Key == "ID_ITENS_AULA_PRATICA_CAMINHAO")) ? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_PRATICA_CAMINHAO"]) : 0;
            int capacidadeMapa = (Parameters.Any(p => p.Key == "CAPACIDADE_MAPA_AULA_PRATICA")) ? Util.Util.ParseInt(Parameters["CAPACIDADE_MAPA_AULA_PRATICA"]) : 0;
            bool permitirAulasExame = (Parameters.Any(p => p.Key == "PERMITIR_AULAS_DIA_EXAME")) ? (Util.Util.ParseString(Parameters["PERMITIR_AULAS_DIA_EXAME"]) == "S") : false;
            bool permitirAulasFeriado = (Parameters.Any(p => p.Key == "PERMITIR_AULAS_FERIADOS")) ? (Util.Util.ParseString(Parameters["PERMITIR_AULAS_FERIADOS"]) == "S") : false;
            // "D" checks vehicle exams for the whole day, and "P" checks only the lesson's period.
            // Any other value skips the vehicle-exam check.
            string permitirAulasVeiculoEmExames = (Parameters.Any(p => p.Key == "PERMITIR_AULAS_VEICULO_EXAME")) ? Util.Util.ParseString(Parameters["PERMITIR_AULAS_VEICULO_EXAME"]) : "D";
            // Defaults to "S", so the instructor conflict check runs only when the parameter
            // exists and is not "S".
            bool instrutorMesmoTempo = ((Parameters.Any(p => p.Key == "INSTRUTOR_AULA_MESMO_TEMPO")) ? Util.Util.ParseString(Parameters["INSTRUTOR_AULA_MESMO_TEMPO"]) : "S") == "S";

            // Once true for a lesson, this skips every later gated check for that lesson,
            // including all student checks.
            bool erroNomalQueNaoPodeSerIgno = false;

            foreach (MapasAulasPratico mapaAula in lst)
            {
                // A lesson already present, by equality, in lstValidacoesPrevias starts with the
                // flag set. The gated checks are then not repeated for it.
                erroNomalQueNaoPodeSerIgno = (lstValidacoesPrevias == null) ? false : lstValidacoesPrevias.Any(p => p.objData == mapaAula);
                List<ErroAgrupamento<MapasAlunosPratico>> Erros = new List<ErroAgrupamento<MapasAlunosPratico>>();
                List<MapasAlunosPratico> lstAlunosIncluindo = new List<MapasAlunosPratico>();
                // Only students whose key is still 0 are validated, so students already saved are
                // not checked again.
                lstAlunosIncluindo.AddRange(mapaAula.mpAlunos.Where(p => p.GetPK() == 0).ToList());

                //Validações de institucional, que fazem com que a aula não seja criada
                //Se tiver exame marcado para esse veículo
                if (!erroNomalQueNaoPodeSerIgno && permitirAulasVeiculoEmExames == "D")
                {
                    // Any exam booked for this vehicle on the lesson's date blocks the lesson.
                    List<ExamesMarcacao> LstExames = new ExamesMarcacaoControl().GetExamesMarcacaoByVeiculoData(mapaAula.IDVeiculos, mapaAula.Data);
                    if (LstExames != null && LstExames.Count > 0)
                    {
                        Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                        {
                            Identificador = "MA",
                            DataHoraAula = mapaAula.Data.ToString(),
                            objData = null,
                            Agrupar = false,
                            CodErro = 1,
                            Mensagem = "Não é permido criar aula com exame marcado para esse veículo.",
                            Resp = false,
                            TipoErro = TipoErroAgrupamento.Proibitivo,
                        });
                        // Setting the flag here makes the holiday, instructor and student checks
                        // skip this lesson.
                        erroNomalQueNaoPodeSerIgno = true;
                    }
                }
                else if (permitirAulasVeiculoEmExames == "P")
                {
                    // This branch is not gated by the flag, so with "P" it runs even for lessons
                    // in lstValidacoesPrevias. Periodo's first two entries are passed as a quoted,
                    // comma-separated string.
                    List<ExamesMarcacao> LstExames = new ExamesMarcacaoControl().GetExamesMarcacaoByVeiculoDataPeriodo(mapaAula.IDVeiculos, mapaAula.Data, String.Format("'{0}', '{1}'", mapaAula.Periodo[0].ToString(), mapaAula.Periodo[1].ToString()));
                    if (LstExames != null && LstExames.Count > 0)
                    {
                        Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                        {
                            Identificador = "MA",
                            DataHoraAula = mapaAula.Data.ToString(),
                            objData = null,
                            Agrupar = false,
                            CodErro = 1,
                            Mensagem = "Não é permido criar aula com exame marcado nesse período para esse veículo.",
                            Resp = false,
                            TipoErro = TipoErroAgrupamento.Proibitivo,
                        });
                        erroNomalQueNaoPodeSerIgno = true;
                    }
                }

                //Se não permite no feriado
                if (!erroNomalQueNaoPodeSerIgno && !permitirAulasFeriado)
                {
                    // Any holiday returned for the lesson's date blocks it when
                    // PERMITIR_AULAS_FERIADOS is not "S".
                    List<Feriados> LstFeriados = new FeriadosControl().GetFeriadosByData(mapaAula.Data);
                    if (LstFeriados != null && LstFeriados.Count > 0)
                    {
                        Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                        {
                            Identificador = "MA",
                            DataHoraAula = mapaAula.Data.ToString(),
                            objData = null,
                            Agrupar = false,
                            CodErro = 1,
                            Mensagem = "Não é permido criar aula em feriado.",
                            Resp = false,
                            TipoErro = TipoErroAgrupamento.Proibitivo,
                        });
                        erroNomalQueNaoPodeSerIgno = true;
                    }
                }


                //Se o instrutor não permite dar duas aulas no mesmo tempo
                if (!erroNomalQueNaoPodeSerIgno && !instrutorMesmoTempo && GetVerificaColaboradorAula(mapaAula.Instrutor.GetPK(), mapaAula.HoraInicio, mapaAula.HoraFim, mapaAula.Data, mapaAula.GetPK()).Rows.Count > 0)
                {
                    // Reached only when instructor overlap is disallowed and the conflict query
                    // returns a row. Error code 133 sets this case apart from the other errors,
                    // which use 1.
                    Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                    {
                        Identificador = "MA",
                        DataHoraAula = mapaAula.Data.ToString(),
                        objData = null,
                        Agrupar = false,
                        CodErro = 133,
                        Mensagem = string.Format("O período das {0} às {1} conflita com outra aula do instrutor.", mapaAula.HoraInicio, mapaAula.HoraFim),
                        Resp = false,
                        TipoErro = TipoErroAgrupamento.Proibitivo,
                    });
                    erroNomalQueNaoPodeSerIgno = true;
                }

                //Validações do aluno
                if (!erroNomalQueNaoPodeSerIgno)
                {
                    // Each new student is checked in turn. Errors for one student do not stop the
                    // checks for the next, or the later checks for the same student.
                    for (int i = 0; i < lstAlunosIncluindo.Count; i++)
                    {
                        //Verifica se o aluno incluído já não foi incluído em outras aulas no mesmo mapa
                        int qtdMarcada = lst.Where(p => p.Data.Date == mapaAula.Data.Date && p.mpAlunos.Any(s => s.IDClientes == lstAlunosIncluindo[i].IDClientes)).Select(p => p.QtdAulas == 0 ? 1 : p.QtdAulas).Sum();

                        // Checks the whole batch in lst. For the same day, it sums QtdAulas (0
                        // counted as 1) over every lesson that contains this client, including the
                        // current lesson. Example: lessons with QtdAulas 2 and 0 that both hold
                        // the client give 3.
                        if (!permitirAulasExame && new MapasAulasPraticoControl().GetVerificaAlunoAulaxExames(lstAlunosIncluindo[i].IDClientes, mapaAula.Data).Rows.Count > 0)
                        {
                            Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                            {
                                Identificador = "MC",
                                DataHoraAula = mapaAula.Data.ToString(),
                                objData = lstAlunosIncluindo[i],
                                Agrupar = false,
                                CodErro = 1,
                                Mensagem = string.Format("O aluno {0} já tem exame nesse dia.", lstAlunosIncluindo[i].Cliente.Nome),
                                Resp = false,
                                TipoErro = TipoErroAgrupamento.Proibitivo,
                            });
                        }

                        //Verifica a quantidade maxima de aula por dia, para esse aluno
                        int limiteAulasdoDia = new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(lstAlunosIncluindo[i].IDProcessos, idItensLadv + ", " + idItensLadvOnibus + ", " + idItensLadvAutomovel + ", " + idItensLadvMoto + ", " + idItensLadvCaminhao);

                        // A limit of 0 or less means no daily limit applies. Example: limit 3,
                        // qtdMarcada 3 and numeroAulas 1 give 4 > 3, which is an error.
                        if (limiteAulasdoDia > 0)
                        {
                            int numeroAulas = new MapasAlunosPraticoControl().GetNumeroAulasByClienteUsuarioData(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDUsuarios, mapaAula.Data, 0);
                            // The stored count is added to the batch count, so lessons in this
                            // batch that were already saved may be counted in both.
                            if (qtdMarcada + numeroAulas > limiteAulasdoDia)
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("O aluno {0} já atingiu o limite de aulas diárias.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = false,
                                    TipoErro = TipoErroAgrupamento.Proibitivo,
                                });
                            }
                        }

                        //Verifica se o aluno tem pendencias financeiras
                        DataTable dtPendenciasFinanceiras = new ClientesControl().GetVerificaFinanceiro(lstAlunosIncluindo[i].IDClientes);
                        // The permission defaults to true when the key is absent. Pending debts
                        // then give only an Escolha warning, and they become prohibitive only when
                        // the permission exists with Value false.
                        bool permitirIncluirComPendFinanceira =
                            (PermissoesEspeciais.Exists(p => p.Key == "Marcar Aula com Pendência Financeira"))
                            ? PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula com Pendência Financeira").Value : true;

                        //Mostra as pendencias financeiras
                        if (dtPendenciasFinanceiras.Rows.Count > 0)
                        {
                            // Any row in the finance table means pending debts. The permission
                            // decides which of the two errors is added.
                            if (!permitirIncluirComPendFinanceira)
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("Impossível incluir. O aluno {0} possui pendências financeiras.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = false,
                                    TipoErro = TipoErroAgrupamento.Proibitivo,
                                });
                            }
                            else
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("O aluno {0} possui pendências financeiras.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = true,
                                    TipoErro = TipoErroAgrupamento.Escolha,
                                });
                            }
                        }
                        // Purchased practical lessons for this student, per simulator flag,
                        // process and vehicle category. A result of 0 is treated as "none
                        // purchased".
                        int _PermissaoForaDos_AulasCompradas = new ProcessoControl().GetQtdAulasCompradasPratico(lstAlunosIncluindo[i].IDClientes, ((Veiculos)veiculo).Simulador, lstAlunosIncluindo[i].IDProcessos, ((Veiculos)veiculo).Categoria);
                        // Already-scheduled lessons for the same student, process and simulator
                        // flag, as counted in storage.
                        int aulasMarcadas = new MapasAlunosPraticoControl().GetNumeroAulasByClienteUsuario(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDUsuarios, lstAlunosIncluindo[i].IDProcessos, ((Veiculos)veiculo).Simulador, 0);
                        // This lesson counts as QtdAulas, or 1 when QtdAulas is 0. Example: 9
                        // scheduled plus QtdAulas 2 gives 11, so with 10 purchased the "exceeded"
                        // branch fires.
                        int aulasCarregadas = ((mapaAula.QtdAulas == 0) ? 1 : mapaAula.QtdAulas) + aulasMarcadas;
                        // Like the finance permission, an absent key counts as allowed, which
                        // turns the credit errors into Escolha warnings.
                        bool permissaoPermitirForaDosAulascompradas = (PermissoesEspeciais.Exists(p => p.Key == ("Marcar Aula sem Crédito de Aula")))
                            ? PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula sem Crédito de Aula").Value : true;


                        // The zero case is tested first, so a student with no purchases gets the
                        // "none purchased" message rather than "exceeded".
                        if (_PermissaoForaDos_AulasCompradas == 0)
                        {
                            if (!permissaoPermitirForaDosAulascompradas)
                            {

                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("Impossível incluir. O aluno {0} não possui aulas práticas compradas.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = false,
                                    TipoErro = TipoErroAgrupamento.Proibitivo,
                                });

                            }
                            else
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("O aluno {0} não possui aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = true,
                                    TipoErro = TipoErroAgrupamento.Escolha
                                });
                            }
                        }
                        else if (_PermissaoForaDos_AulasCompradas < aulasCarregadas)
                        {
                            // Hit when some lessons were purchased but fewer than would be loaded
                            // after this one. Equality (purchased == loaded) passes.
                            if (!permissaoPermitirForaDosAulascompradas)
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("Impossível incluir. O aluno {0} ultrapassou o número de aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = false,
                                    TipoErro = TipoErroAgrupamento.Proibitivo,
                                });

                            }
                            else
                            {
                                Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                                {
                                    Identificador = "MC",
                                    DataHoraAula = mapaAula.Data.ToString(),
                                    objData = lstAlunosIncluindo[i],
                                    Agrupar = false,
                                    CodErro = 1,
                                    Mensagem = string.Format("O aluno {0} ultrapassou o número de aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome),
                                    Resp = true,
                                    TipoErro = TipoErroAgrupamento.Escolha
                                });
                            }
                        }


                        //Se não possuir o LADV do processo
                        if (new ClientesControl().GetVerificaPossuiLadv(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDProcessos).Rows.Count > 0)
                        {
                            // A non-empty result from GetVerificaPossuiLadv produces the "no LADV"
                            // warning. It is always Escolha, never prohibitive.
                            Erros.Add(new ErroAgrupamento<MapasAlunosPratico>
                            {
                                Identificador = "MC",
                                DataHoraAula = mapaAula.Data.ToString(),
                                objData = lstAlunosIncluindo[i],
                                Agrupar = false,
                                CodErro = 1,
                                Mensagem = string.Format("O aluno {0} não possui LADV.", lstAlunosIncluindo[i].Cliente.Nome),
                                Resp = true,
                                TipoErro = TipoErroAgrupamento.Escolha,
                            });
                        }
                    }

                }

                // Lessons without errors get no entry, so an empty result means the whole batch
                // passed.
                if (Erros.Count > 0)
                {
                    // An earlier entry with the same date, schedule and start time is reused. Its
                    // errors are merged, and it stays in the list only once.
                    ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico> val = lst_Validacoes.FirstOrDefault(p => p.objData.Data == mapaAula.Data && p.objData.IDMapasPratico == mapaAula.IDMapasPratico && p.objData.HoraInicio == mapaAula.HoraInicio);

                    // A match on date, schedule and start time reuses the earlier entry, whose
                    // objData stays that first lesson.
                    if (val == null)
                    {
                        val = new ValidacoesMapaAula<MapasAulasPratico, MapasAlunosPratico>() { objData = mapaAula };
                        val.Erros = new List<ErroAgrupamento<MapasAlunosPratico>>();
                        lst_Validacoes.Add(val);
                    }

                    val.Erros.AddRange(Erros);
                }
            }
            // Each entry holds the lesson it was created for and the errors from every lesson that
            // shares its slot.
            return lst_Validacoes;
        }

        /// <summary>
        /// Parses the joined result with the "_map" suffix and returns the first lesson. An empty
        /// result throws ArgumentOutOfRangeException instead of returning null.
        /// </summary>
        public MapasAulasPratico GetMapasAulasPraticoByIdAulas(int id_aulas)
        {
            DataTable dt_mapAula = dbMapasAulasPratico.dbGetMapasAulasPraticoByIdAulas(id_aulas);
            return ParseListFast(dt_mapAula, "_map")[0];
        }


        /// <summary>
        /// Number of whole lessons in the interval: minutes divided by the configured lesson
        /// length, rounded down. Example: 08:00 to 09:40 is 100 min, so with 50 min per lesson this
        /// gives 2, and 08:00 to 09:30 (90 min) gives 1. It returns 0 when the relevant length is 0
        /// or less.
        /// </summary>
        public int CalculaQtdAulas(TimeSpan HoraInicio, TimeSpan HoraFim, string simulador)
        {
            // A parameter that parses to 0 is cached as 0 and not read again on this instance. A
            // negative one stays below 0 and is re-read on each call.
            if (_TempoAulas < 0) _TempoAulas = Util.Util.ParseDouble(new ParametrosControl().GetValorByChave("TEMPO_AULA_PRATICA", VariaveisSistema.IdUsuarios));
            if (_TempoAulasSimulador < 0) _TempoAulasSimulador = Util.Util.ParseDouble(new ParametrosControl().GetValorByChave("TEMPO_AULA_SIMULADOR", VariaveisSistema.IdUsuarios));


            // Only the exact string "S" selects the simulator length. Any other value, null
            // included, uses the normal lesson length.
            if (simulador != "S") //Não simulador, ou seja veiculo normal
            {
                if (_TempoAulas > 0)
                {
                    // An end before the start gives negative minutes, and Floor rounds those down.
                    // For example, -30/50 gives -1.
                    return (int)Math.Floor(double.Parse(HoraFim.Subtract(HoraInicio).TotalMinutes.ToString()) / _TempoAulas);
                }

            }
            else //é somulador, então o tempo de duração é diferente
            {
                if (_TempoAulasSimulador > 0)
                {
                    // Same rounding as the vehicle branch, but divided by the simulator lesson
                    // length.
                    return (int)Math.Floor(double.Parse(HoraFim.Subtract(HoraInicio).TotalMinutes.ToString()) / _TempoAulasSimulador);
                }
            }
            // Reached when the relevant cached length is 0 or less, so the lesson count becomes 0.
            return 0;
        }

        /// <summary>
        /// Uses the bare parse, so the returned lessons have no students and no instructor object
        /// loaded. Only their column values are filled.
        /// </summary>
        public List<MapasAulasPratico> GetAulasOutrosMapasPeriodo(int IdInstrutor, int IdEntidade, DateTime DtIni, DateTime DtFin)
        {
            DataTable dt = dbMapasAulasPratico.dbGetAulasOutrosMapas(IdInstrutor, IdEntidade, DtIni, DtFin);
            List<MapasAulasPratico> lst = new List<MapasAulasPratico>();
            foreach (DataRow dr in dt.Rows)
            {
                // A cast is needed because ParseSingleRowDataTableSemComp is typed to return
                // busMaster.
                lst.Add((MapasAulasPratico)ParseSingleRowDataTableSemComp(dr));
            }
            return lst;
        }

    }
}
