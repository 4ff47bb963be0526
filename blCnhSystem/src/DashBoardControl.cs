/*
 * Loads dashboard data for a user and keeps registered content views refreshed on a timer.
 * DashBoardControl sends each query to dbCnhSystem.dbDashBoard, which returns a DataTable, and
 * turns every row into a small result object through a matching Parse method; most of the ranged
 * queries replace an unset start date with a date fifteen days back. The same class builds a
 * ContentUpdater from the interval and subscriber list it is given. No subscriber is refreshed
 * until StartUpdates is called. On each tick ContentUpdater calls UpdateData on its subscribers in
 * the order they were added.
 */
using System;
using System.Collections.Generic;
using Util;
using System.Data;

namespace blCnhSystem
{
    public class DashBoardControl
    {
        /// <summary>
        /// Created once in the constructor and holds both the subscribers and the timer, so the
        /// dashboard itself keeps no refresh state.
        /// </summary>
        private ContentUpdater cUpdater;
        /// <summary>
        /// UpdateInterval goes to the timer as milliseconds. The subscribers are copied into the
        /// updater's own list, so later changes to ContentSubscribers are not seen.
        /// </summary>
        public DashBoardControl(int UpdateInterval,List<IContent> ContentSubscribers) {
            cUpdater = new ContentUpdater(UpdateInterval);
            cUpdater.Add(ContentSubscribers);
        }

        public void StartUpdates() {
            cUpdater.StartUpdates();
        }

        #region UpdateQueries

        /// <summary>
        /// Asks for the classes in progress with no date range and maps each row in table order; an
        /// empty table gives an empty list, never null.
        /// </summary>
        public List<AulasAndamento> GetAulasAndamento(int id_usuarios) {
            DataTable dt = dbCnhSystem.dbDashBoard.dbGetAulasAndamento(id_usuarios);

            List<AulasAndamento> ListaAulas = new List<AulasAndamento>();
            foreach (DataRow dr in dt.Rows) {
                ListaAulas.Add(ParseSingleRowAulasAndamento(dr));
            }

            return ListaAulas;
        }

        public List<AulasAndamento> GetAulasAndamento(DateTime DtIni, DateTime DtFin, int id_usuarios) {
            // DateTime.MinValue stands for no start date and becomes now minus fifteen days,
            // keeping the time of day: a call at 14:00 on day 20 of a month starts at 14:00 on day
            // 5. DtFin is passed through unchanged.
            if (DtIni == DateTime.MinValue) {
                DtIni = DateTime.Now.Subtract(new TimeSpan(15, 0, 0, 0));
            }

            DataTable dt = dbCnhSystem.dbDashBoard.dbGetAulasAndamento(DtIni, DtFin, id_usuarios);

            List<AulasAndamento> ListaAulas = new List<AulasAndamento>();
            foreach (DataRow dr in dt.Rows) {
                ListaAulas.Add(ParseSingleRowAulasAndamento(dr));
            }

            return ListaAulas;
        }

        public List<AulasAndamentoPratica> GetAulasAndamentoPratica(DateTime DtIni, DateTime DtFin, int id_usuarios)
        {
            // Unlike the other ranged queries, DtIni is passed as given, so a MinValue start
            // reaches the database query unchanged.
            DataTable dt = dbCnhSystem.dbDashBoard.dbGetAulasAndamentoPratica(DtIni, DtFin, id_usuarios);

            List<AulasAndamentoPratica> ListaAulas = new List<AulasAndamentoPratica>();
            foreach (DataRow dr in dt.Rows)
            {
                ListaAulas.Add(ParseSingleRowAulasAndamentoPratica(dr));
            }

            return ListaAulas;
        }

        /// <summary>
        /// Uses the same fifteen-day default for a missing start date as the other ranged queries,
        /// and maps rows to ProcessosDashBoard items in table order.
        /// </summary>
        public List<ProcessosDashBoard> getUltimosProcessos(DateTime DtIni,DateTime DtFin,int id_usuarios) {
            if (DtIni == DateTime.MinValue) {
                DtIni = DateTime.Now.Subtract(new TimeSpan(15, 0, 0, 0));
            }

            DataTable dt = dbCnhSystem.dbDashBoard.dbGetUltimosProcessos(DtIni,DtFin, id_usuarios);

            List<ProcessosDashBoard> lst = new List<ProcessosDashBoard>();
            foreach (DataRow dr in dt.Rows) {
                lst.Add(ParseSingleProcessosDashBoard(dr));
            }

            return lst;
        }

        public List<QtdAulasInstrutor> GetQtdAulasInstrutor(DateTime DtIni, DateTime DtFin,int id_usuarios) {
            if (DtIni == DateTime.MinValue) {
                DtIni = DateTime.Now.Subtract(new TimeSpan(15, 0, 0, 0));
            }

            DataTable dt = dbCnhSystem.dbDashBoard.dbGetQtdAulasInstrutor(DtIni, DtFin, id_usuarios);

            List<QtdAulasInstrutor> lstQtd = new List<QtdAulasInstrutor>();
            foreach (DataRow dr in dt.Rows) {
                lstQtd.Add(ParseSingleRowQtdAulasInstrutor(dr));
            }

            return lstQtd;
        }

        public List<QtdAulasDia> GetQtdAulasDias(DateTime DtIni, DateTime DtFin, int id_usuarios) {
            if (DtIni == DateTime.MinValue) {
                DtIni = DateTime.Now.Subtract(new TimeSpan(15, 0, 0, 0));
            }

            DataTable dt = dbCnhSystem.dbDashBoard.dbGetQtdAulasDia(DtIni,DtFin,id_usuarios);

            List<QtdAulasDia> lstAulasDia = new List<QtdAulasDia>();
            foreach (DataRow dr in dt.Rows) {
                lstAulasDia.Add(ParseSingleRowQtdAulasDia(dr));
            }

            return lstAulasDia;
        }

        #endregion

        #region ParserQuery

        /// <summary>
        /// Reads six columns by name, so a column missing from the table makes the DataRow indexer
        /// throw; value conversion is left to the Util.Util Parse helpers. Null input gives null,
        /// but rows enumerated from dt.Rows are never null, so the query methods never add null
        /// items.
        /// </summary>
        public ProcessosDashBoard ParseSingleProcessosDashBoard(DataRow dr) {
            if (dr != null) {
                return new ProcessosDashBoard() {
                    DataProcesso = Util.Util.ParseDateTime(dr["data_proc"]),
                    Servico = Util.Util.ParseString(dr["servico"]),
                    Cliente = Util.Util.ParseString(dr["cliente"]),
                    Cpf = Util.Util.ParseString(dr["cpf"]),
                    Id_Processo = Util.Util.ParseInt(dr["id_processo"]),
                    Processo = Util.Util.ParseString(dr["processo"])
                };
            }

            return null;
        }

        /// <summary>
        /// Maps one row of the classes-in-progress query. The practical variant below reads the
        /// same instructor, start time and count, but takes a vehicle in place of a room.
        /// </summary>
        public AulasAndamento ParseSingleRowAulasAndamento(DataRow dr) {
            if (dr != null) {
                return new AulasAndamento() {
                    Instrutor = Util.Util.ParseString(dr["instrutor"]),
                    HoraInicio = Util.Util.ParseDateTime(dr["hora_inicio"]),
                    Disciplina = Util.Util.ParseString(dr["disciplina"]),
                    Quantidade = Util.Util.ParseInt(dr["Quantidade"]),
                    Sala = Util.Util.ParseString(dr["sala"])
                };
            }

            return null;
        }

        public AulasAndamentoPratica ParseSingleRowAulasAndamentoPratica(DataRow dr) {
            if (dr != null) {
                return new AulasAndamentoPratica() {
                    Instrutor = Util.Util.ParseString(dr["instrutor"]),
                    HoraInicio = Util.Util.ParseDateTime(dr["hora_inicio"]),
                    Veiculo = Util.Util.ParseString(dr["veiculo"]),
                    Quantidade = Util.Util.ParseInt(dr["Quantidade"])
                };
            }

            return null;
        }

        /// <summary>
        /// Reads the "Qtd" column into Quantidade, so the instructor-count query must expose that
        /// alias.
        /// </summary>
        public QtdAulasInstrutor ParseSingleRowQtdAulasInstrutor(DataRow dr) {
            if (dr != null) {
                return new QtdAulasInstrutor() {
                    Instrutor = Util.Util.ParseString(dr["Instrutor"]),
                    Quantidade = Util.Util.ParseInt(dr["Qtd"]),
                    Id_Colaboradores = Util.Util.ParseInt(dr["id_colaboradores"])
                };
            }

            return null;
        }

        /// <summary>
        /// One item per day, holding the date column and its class count from qtd_aulas.
        /// </summary>
        public QtdAulasDia ParseSingleRowQtdAulasDia(DataRow dr) {
            if (dr != null) {
                return new QtdAulasDia() {
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Quantidade = Util.Util.ParseInt(dr["qtd_aulas"])
                };
            }

            return null;
        }

        #endregion
    }

    /// <summary>
    /// Runs a list of IContent subscribers at a fixed interval. The timer is created stopped;
    /// subscribers are added through Add and are refreshed only after StartUpdates.
    /// </summary>
    public class ContentUpdater{
        private List<IContent> lst;
        private int UpdateIntervalMls;
        private System.Timers.Timer tm;

        public ContentUpdater(int UpdateIntervalMls) {
            lst = new List<IContent>();
            tm = new System.Timers.Timer();
            this.UpdateIntervalMls = UpdateIntervalMls;
            // The handler is wired and the interval set while the timer is still disabled, so no
            // tick can fire before StartUpdates.
            tm.Elapsed += new System.Timers.ElapsedEventHandler(tm_Elapsed);
            tm.Interval = UpdateIntervalMls;
        }

        void tm_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            // Stopping the timer first keeps a slow round of UpdateData calls from overlapping the
            // next tick, since System.Timers.Timer raises Elapsed on a thread-pool thread. The
            // next interval is counted from the end of the round, not from its start.
            tm.Enabled = false;
            tm.Stop();
            // If a subscriber throws, the loop ends, but the timer is still re-enabled so the
            // updates go on.
            try {
                // Subscribers are called one after another on the timer's thread, not on any UI
                // thread.
                foreach (var c in lst) {
                    c.UpdateData();
                }
            } finally {
                tm.Enabled = true;
                tm.Start();
            }
        }

        public void StartUpdates() {
            tm.Enabled = true;
            tm.Start();
        }

        /// <summary>
        /// Stops ticks until StartUpdates is called again. A round that is already running still
        /// finishes, and its finally block then re-enables the timer.
        /// </summary>
        public void PauseUpdates() {
            tm.Enabled = false;
            tm.Stop();
        }

        #region Add's or Attachs

        public void Add(IContent it) {
            lst.Add(it);
        }

        /// <summary>
        /// Adds every element of the given list in order; passing null makes AddRange throw.
        /// </summary>
        public void Add(List<IContent> it){
            lst.AddRange(it);
        }
        #endregion
    }
}
