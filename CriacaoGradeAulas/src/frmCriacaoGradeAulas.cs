/*
 * Builds a suggested lesson schedule for one instructor over a date range, either practical
 * lessons on a vehicle or theoretical lessons in a room. On load, parameter keys fill two arrays
 * of function ids, and these decide which lesson type the chosen instructor may teach. The
 * generate button validates the fields and then starts a background worker with the instructor,
 * vehicle, dates and room. The worker walks each allowed day and each availability window and
 * places lessons that clash with nothing in lstMapasAulas. When it finishes, a dialog shows
 * lstSugeridas; a Retry result copies its exclusions into lstExcluir and runs the generation
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using MenuBase;
using Util;
using ListaPesquisas;
using blCnhSystem;
using Dialogos;

namespace CriacaoGradeAulas
{
    [Util.Annotations.ExtendedProperties("CTLVCL", false, false, false, false)]
    public partial class frmCriacaoGradeAulas : frmBaseSemRibbon
    {
        /// <summary>
        /// Slots the user rejected in the result dialog; VerificaAula skips any slot with the same
        /// date and start time. It is replaced on Retry and emptied by the generate button, so
        /// exclusions carry over only between Retry runs.
        /// </summary>
        List<LinhaGridAulasAluno> lstExcluir;
        /// <summary>
        /// Lessons proposed by the current run, filled by bgWork_DoWork and handed to the dialog on
        /// completion.
        /// </summary>
        List<LinhaGridAulasAluno> lstSugeridas;
        /// <summary>
        /// Loading indicator shown while the worker runs; RunWorkerCompleted hides it if it is set.
        /// </summary>
        NorviTro.Loading ldg;

        /// <summary>
        /// Function ids allowed to teach practical lessons, filled in frmCriacaoGradeAulas_Load
        /// from the parameter values.
        /// </summary>
        int[] IdsFuncoesPratica;
        /// <summary>
        /// Function ids allowed to teach theoretical lessons: the same four values as the practical
        /// list plus the one read from index 3.
        /// </summary>
        int[] IdsFuncoesTeorica;

        public frmCriacaoGradeAulas()
        {
            InitializeComponent();
            ConfigContruct();
             
        }

        /// <summary>
        /// Creates the two lists and gives each loader the user id, program id and search
        /// configuration. It also subscribes to instructor changes, which keep the lesson-type
        /// radios in step with the chosen instructor.
        /// </summary>
        private void ConfigContruct()
        {
            lstSugeridas = new List<LinhaGridAulasAluno>();
            lstExcluir = new List<LinhaGridAulasAluno>();

            ldrVeiculoPreferencial.setIdUsuario(this._id_usuario);
            ldrVeiculoPreferencial.setIdPrograma(this.id_programa);

            ldrInstrutorPreferencial.setIdUsuario(this._id_usuario);
            ldrInstrutorPreferencial.setIdPrograma(this.id_programa);

            ldrSala.setIdUsuario(this._id_usuario);
            ldrSala.setIdPrograma(this.id_programa);

            ldrVeiculoPreferencial.ConfigPesquisa = new ConfigPesqVeiculos();
            ldrInstrutorPreferencial.ConfigPesquisa = new ConfigPesqColaborador();
            ldrSala.ConfigPesquisa = new ConfigPesqSala();

            ldrInstrutorPreferencial.ObjChanged += new System.EventHandler(ldrInstrutorPreferencial_ObjChanged);
        }

        /// <summary>
        /// Loads the chosen collaborator and enables each lesson type only if the collaborator's
        /// function id is in that type's array. Both arrays are set in frmCriacaoGradeAulas_Load.
        /// </summary>
        private void ldrInstrutorPreferencial_ObjChanged(object sender, EventArgs e)
        {
            var Col = ((Colaboradores)new ColaboradoresControl("", true).getById(ldrInstrutorPreferencial.Codigo));

            rdbPratica.Enabled = IdsFuncoesPratica.Any(p => p == Col.IDFuncoes);
            rdbTeorica.Enabled = IdsFuncoesTeorica.Any(p => p == Col.IDFuncoes);

            // Moves the selection away from a disabled type. If both types are disabled, the
            // second check runs last, so Prática ends up checked.
            if (!rdbPratica.Enabled)
            {
                rdbTeorica.Checked = true;
            }

            if (!rdbTeorica.Enabled)
            {
                rdbPratica.Checked = true;
            }
        }

        /// <summary>
        /// Both radio buttons use this handler. Practical lessons need a vehicle and theoretical
        /// lessons need a room, so each loader is required and enabled only for its own type.
        /// </summary>
        private void rdbsTpAulas_CheckedChanged(object sender, EventArgs e)
        {
            ldrVeiculoPreferencial.Obrigatorio = ldrVeiculoPreferencial.Enabled = rdbPratica.Checked;
            ldrSala.Obrigatorio = ldrSala.Enabled = rdbTeorica.Checked;

            // A vehicle chosen earlier is dropped once the type is no longer practical, so it
            // cannot be sent to the worker.
            if (!ldrVeiculoPreferencial.Enabled)
            {
                ldrVeiculoPreferencial.Clear();
            }

            if (ldrSala.Enabled)
            {
                ldrSala.Clear();
            }
        }

        /// <summary>
        /// Runs a new generation only if validation passes. Clearing lstExcluir here means
        /// exclusions from an earlier dialog apply only to Retry runs, not to a fresh click.
        /// </summary>
        private void btnGerarGradeDeAulas_Click(object sender, EventArgs e)
        {
            if (Valida())
            {
               

                lstSugeridas.Clear();
                lstExcluir.Clear();
                GerarGradeDeAulas();
            }
        }

        /// <summary>
        /// Every check runs even after one fails, and each failing field is marked with SetaErro,
        /// so the user sees all errors at once. Returns true only when no check failed.
        /// </summary>
        private bool Valida()
        {
            string TxtErro = "Campo obrigatório";
            bool Ok = true;
            if (ldrVeiculoPreferencial.Obrigatorio && ldrVeiculoPreferencial.Codigo == 0)
            {
                ldrVeiculoPreferencial.SetaErro(true, TxtErro);
                Ok = false;
            }

            if (ldrSala.Obrigatorio && ldrSala.Codigo == 0)
            {
                ldrSala.SetaErro(true, TxtErro); 
                Ok = false;
            }
            
            if (ldrInstrutorPreferencial.Obrigatorio && ldrInstrutorPreferencial.Codigo == 0)
            {
                ldrInstrutorPreferencial.SetaErro(true, TxtErro); 
                Ok = false;
            }
            else if (ldrInstrutorPreferencial.Obrigatorio)
            {
                // The instructor must have working hours and a function id in the array of the
                // selected lesson type. The error is cleared only when both hold.
                ColaboradoresControl CCtrl = new ColaboradoresControl("", true);

                var Col = ((Colaboradores)CCtrl.getById(ldrInstrutorPreferencial.Codigo));

                if (Col.HorariosColaboradores.Count == 0)
                {
                    ldrInstrutorPreferencial.SetaErro(true, "Instrutor sem carga horária"); Ok = false;
                }
                else if (rdbPratica.Checked && !IdsFuncoesPratica.Any(p => p == Col.IDFuncoes))
                {
                    ldrInstrutorPreferencial.SetaErro(true, "Instrutor não leciona esse tipo de aula"); Ok = false;
                }
                else if (rdbTeorica.Checked && !IdsFuncoesTeorica.Any(p => p == Col.IDFuncoes))
                {
                    ldrInstrutorPreferencial.SetaErro(true, "Instrutor não leciona esse tipo de aula"); Ok = false;
                }
                else if (Col.HorariosColaboradores.Count > 0) {
                    ldrInstrutorPreferencial.SetaErro(false, string.Empty);
                }
            }
            
            //Verificar se a data de fim é maior que a de início
            if (Util.Util.ParseDateTime(mskDtFim.Text) == DateTime.MinValue)
            {
                // ParseDateTime returning DateTime.MinValue is treated as an unparsable or blank
                // date.
                mskDtFim.SetaErro(true, "Preencha o campo com uma data válida.");
                Ok = false;
            }

            if (Util.Util.ParseDateTime(mskDtIni.Text) == DateTime.MinValue)
            {
                mskDtIni.SetaErro(true, "Preencha o campo com uma data válida.");
                Ok = false;
            }

            // The order check runs only when both dates parsed. Equal dates pass, which gives a
            // one-day period; a start after the end marks both fields.
            if (Util.Util.ParseDateTime(mskDtIni.Text) != DateTime.MinValue && 
                Util.Util.ParseDateTime(mskDtFim.Text) != DateTime.MinValue &&
                Util.Util.ParseDateTime(mskDtIni.Text) > Util.Util.ParseDateTime(mskDtFim.Text))
            {
                mskDtIni.SetaErro(true, "Período inválido");
                mskDtFim.SetaErro(true, "Período inválido");
                Ok = false;
            }

            return Ok;
        }

        /// <summary>
        /// Disables the form while the worker runs, so a second click cannot start it again;
        /// RunWorkerAsync throws if the worker is already busy.
        /// </summary>
        private void GerarGradeDeAulas() {

            ldg = NorviTro.Loading.ShowLoading(this, NorviTro.LoadingType.Processamento);

            this.Enabled = false;

            // The position of each argument matters: bgWork_DoWork reads 0 as the instructor, 1 as
            // the vehicle, 2 and 3 as the start and end dates, and 4 as the room.
            bgWork.RunWorkerAsync(new object[]{
                ldrInstrutorPreferencial.Codigo, 
                ldrVeiculoPreferencial.Codigo, 
                Util.Util.ParseDateTime(mskDtIni.Text), 
                Util.Util.ParseDateTime(mskDtFim.Text), 
                ldrSala.Codigo});
        }

        /// <summary>
        /// Returns true when the slot from HoraInicio to HoraFim is free; HoraInicioOut then equals
        /// HoraInicio. On a clash it returns false and moves HoraInicioOut forward, which is how
        /// the caller's loop advances through a window.
        /// </summary>
        bool VerificaAula(DateTime DtAtual, TimeSpan HoraInicio, TimeSpan HoraFim, List<LinhaGridAulasAluno> lstExists, bool PermiteAulaMesmoTempo, int IdEntidade, out TimeSpan HoraInicioOut)
        {
            // An empty or zero interval falls back to 10 minutes below.
            int QtdMinutosIntervalo = Util.Util.ParseInt(mskIntervaloAulas.Text);
            LinhaGridAulasAluno linhaEncontrada = null;

            // A slot clashes if an existing lesson on the same day contains its start or its end,
            // or lies entirely within it.
            // When lessons at the same time are allowed, only lessons on the same vehicle or room
            // count.
            linhaEncontrada = lstExists.FirstOrDefault(p =>

                p.Data.Date == DtAtual.Date &&
                      (((p.HoraInicioTs <= HoraInicio && p.HoraFimTs >= HoraInicio) ||
                     (p.HoraInicioTs <= HoraFim && p.HoraFimTs >= HoraFim) ||
                     (p.HoraInicioTs >= HoraInicio && p.HoraFimTs <= HoraFim)) &&
                     (!PermiteAulaMesmoTempo || (p.IdEntidade == IdEntidade)))
            );

            // Boundaries are inclusive, so touching lessons also clash. Example: existing lesson
            // 08:00–08:50, candidate 08:30–09:20, interval 10: the candidate clashes and the next
            // start becomes 08:50 + 10 = 09:00.
            if (linhaEncontrada != null)
            {
                HoraInicioOut = linhaEncontrada.HoraFimTs.Add(new TimeSpan(0, QtdMinutosIntervalo == 0 ? 10 : QtdMinutosIntervalo, 0));
                return false;
            }
            else if (lstExcluir.Any(p => p.Data.Date == DtAtual.Date && p.HoraInicioTs == HoraInicio))
            {
                // A rejected start time is skipped by one interval rather than by a lesson length.
                // Example: 09:00 excluded with a 10-minute interval gives 09:10.
                HoraInicioOut = HoraInicio.Add(new TimeSpan(0, QtdMinutosIntervalo == 0 ? 10 : QtdMinutosIntervalo, 0));
                return false;

            }

            HoraInicioOut = HoraInicio;
            return true;
        }

        /// <summary>
        /// Finds or creates the map header for the week that holds DtAtual, keyed by the chosen
        /// vehicle (practical) or room (theoretical). The new header's key is written from the
        /// worker thread during generation.
        /// </summary>
        ICapaMapa<T> AjustaCapaMapa<T, CM, CMC>(DateTime DtAtual, int QtdDiasDoMapa, BLBase.busMaster Entidade)
            where T : BLBase.busMaster
            where CM : BLBase.busMaster, ICapaMapa<T>, new()
            where CMC : ICapaMapaControler<CM>, new()
        {
            int PK = (rdbPratica.Checked ? ldrVeiculoPreferencial.Codigo : ldrSala.Codigo);

            // Rolls back to Monday. Example: a Wednesday becomes the Monday two days earlier; with
            // QtdDiasDoMapa 6 the period ends on Saturday, and with 7 on Sunday.
            while (DtAtual.DayOfWeek != DayOfWeek.Monday)
                DtAtual = DtAtual.AddDays(-1);

            var DtFim = DtAtual.AddDays((QtdDiasDoMapa - 1));


            var mCtrl = new CMC();

            var Capa = mCtrl.GetByIdEntidadePeriodo(PK, DtAtual, DtFim);

            // No header exists for this entity and week, so one is filled with the current
            // operator, user and time and written. The key returned by write becomes its PK.
            if (Capa.GetPK() == 0 && PK != 0)
            {
                Capa.IDOperadoresCadastro = MenuBase.VariaveisSistema.idOperador;
                Capa.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
                Capa.DataHoraInclusao = BLBase.Functions.GetDataHoraAtual();
                Capa.EntidadeCapa = Entidade;
                Capa.DataInicio = DtAtual;
                Capa.DataFim = DtFim;
                Capa.SetPK(mCtrl.write(Capa));
            }
            else if (PK == 0)
            {
                // With no vehicle or room chosen, an empty header is returned without touching the
                // database.
                Capa = new CM();
            }


            return Capa;
        }

        /// <summary>
        /// Runs on the worker thread. It gathers the instructor's hours, the chosen vehicle and
        /// room, the lessons already booked and the parameters, then fills lstSugeridas one day and
        /// one availability window at a time.
        /// </summary>
        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] Param = (object[])e.Argument;
            TimeSpan HoraInicio;

            var Instrutor = ((Colaboradores)new ColaboradoresControl("", true).getById((int)Param[0]));
            var CtrlMA = new MarcacaoAutomaticaControl();
            List<LinhaGridHorarios> lstHorarios = LinhaGridHorarios.FromListColaboradoresHorarios(Instrutor.HorariosColaboradores);

            Veiculos Veiculo = (Veiculos)new VeiculosControl("").getById((int)Param[1]);
            DateTime DtServer;
            DateTime DtInicio = (DateTime)Param[2];
            DateTime DtFim = (DateTime)Param[3];

            Salas SalaEscolhida = (Salas)new SalasControl().getById((int)Param[4]);

            // Existing practical lessons for the vehicle (or 0 when the type is theoretical) or
            // for the instructor. Together with the theoretical lessons below they form the clash
            // list that VerificaAula checks.
            List<LinhaGridAulasAluno> lstMapasAulas = LinhaGridAulasAluno.fromLstMapasAulasPraticos(
                new MapasAulasPraticoControl().GetMapasAulasByIdVeiculosOuIdColaboradorPeriodo(
                rdbPratica.Checked ? ldrVeiculoPreferencial.Codigo : 0, ldrInstrutorPreferencial.Codigo, DtInicio, DtFim));

            lstMapasAulas.AddRange(LinhaGridAulasAluno.fromLstMapasAulas(
                new MapasAulasControl().GetByIdEntidadeOuInstrutorPeriodo(
                rdbTeorica.Checked ? ldrSala.Codigo : 0, ldrInstrutorPreferencial.Codigo, DtInicio, DtFim)));

            // Suggestions held in lstSugeridas are also treated as booked. Every new suggestion is
            // appended to this list too, so later slots avoid it.
            lstMapasAulas.AddRange(lstSugeridas);

            DtServer = DtInicio;

            // A daily maximum of 0 (empty field) means no limit, because of the "!= 0" test in the
            // loop.
            int QtdAulasMaximaDia = Util.Util.ParseInt(mskQtdAulasDias.Text);

            int QtdLstGeradaAtual = 0;
            int MinutosTempoAula = 0;

            // The lesson length in minutes comes from a parameter: one for a simulator vehicle,
            // one for other practical lessons, and one for theoretical lessons.
            if (rdbPratica.Checked)
            {
                if (Veiculo.Simulador.Equals("S"))
                    MinutosTempoAula = Util.Util.ParseInt(new ParametrosControl().GetByChave("TEMPO_AULA_SIMULADOR", this._id_usuario).Valor);
                else
                    MinutosTempoAula = Util.Util.ParseInt(new ParametrosControl().GetByChave("TEMPO_AULA_PRATICA", this._id_usuario).Valor);
            }
            else
                MinutosTempoAula = Util.Util.ParseInt(new ParametrosControl().GetByChave("TEMPO_AULA_TEORICA", this._id_usuario).Valor);

            bool PermitirAulasDomingo = Util.Util.ParseString(new ParametrosControl().GetByChave("PERMITIR_AULAS_DOMINGOS", this._id_usuario).Valor).ToUpper() == "S";
            bool PermitirAulasFeriado = Util.Util.ParseString(new ParametrosControl().GetByChave("PERMITIR_AULAS_FERIADOS", this._id_usuario).Valor).ToUpper() == "S";
            bool PermitirAulaMesmoTempo = Util.Util.ParseString(new ParametrosControl().GetByChave("INSTRUTOR_AULA_MESMO_TEMPO", this._id_usuario).Valor).ToUpper() == "S";

            // The holiday test below compares whole DateTime values, so a holiday matches only
            // when its time part equals DtServer's.
            var lstDatasFeriados = new FeriadosControl().GetDatasFeriadosContexto();

            while (DtServer <= DtFim)
            {
                //Se não for domingo
                if (PermitirAulasDomingo || (!PermitirAulasDomingo && DtServer.DayOfWeek != DayOfWeek.Sunday))
                {
                    //Se a data não for um feriado
                    if (PermitirAulasFeriado || (!PermitirAulasFeriado && !lstDatasFeriados.Any(p => p == DtServer)))
                    {


                        // Starts each day's count from suggestions already made for that date plus
                        // existing lessons whose IdEntidade equals the instructor code.
                        QtdLstGeradaAtual = lstSugeridas.Count(p => p.Data.Date == DtServer.Date) +
                            lstMapasAulas.Count(p => p.Data.Date == DtServer && p.IdEntidade == ldrInstrutorPreferencial.Codigo);

                        // Each item is one availability window of the instructor on this date,
                        // with HoraInicioTs and HoraFimTs.
                        foreach (var item in CtrlMA.GetPeriodoDisponibilidade(lstHorarios, DtServer))
                        {
                            HoraInicio = item.HoraInicioTs;
                            do
                            {
                                // Candidate ends for a single, double and triple lesson. Example:
                                // 50-minute lessons from 08:00 give 08:50, 09:40 and 10:30.
                                TimeSpan HoraFim = HoraInicio.Add(new TimeSpan(0, MinutosTempoAula, 0));
                                TimeSpan HoraFimDupla = HoraInicio.Add(new TimeSpan(0, MinutosTempoAula * 2, 0));
                                TimeSpan HoraFimTripla = HoraInicio.Add(new TimeSpan(0, MinutosTempoAula * 3, 0));
                                TimeSpan AuxHoraInicio = HoraFim;

                                // Stops the window when the daily maximum is reached, when the end
                                // does not move past the window start (a length of 0 or less), or
                                // when a single lesson would reach the window end. A lesson ending
                                // exactly at the window end is therefore not placed.
                                if ((QtdLstGeradaAtual == QtdAulasMaximaDia && QtdAulasMaximaDia != 0) || HoraFim <= item.HoraInicioTs || HoraFim >= item.HoraFimTs)
                                    break;

                                // On success HoraInicio stays the same; on the next pass the
                                // lesson just added clashes, and this moves HoraInicio to its end
                                // plus the interval. Example: window 08:00–12:00, 50 minutes,
                                // interval 10: 08:00, 09:00, 10:00 and 11:00, then 12:00 ends the
                                // window.
                                if (VerificaAula(DtServer,
                                    HoraInicio,
                                    HoraFim,
                                    lstMapasAulas,
                                    PermitirAulaMesmoTempo,
                                    rdbPratica.Checked ? Veiculo.GetPK() : SalaEscolhida.GetPK(),
                                    out HoraInicio))
                                {



                                    // When enabled, tries to stretch the row to three lesson
                                    // lengths. This is allowed if no lesson of any vehicle or room
                                    // that day overlaps the longer span and it fits inside the
                                    // window; otherwise it tries two lengths the same way. A
                                    // stretched row still counts as one toward the daily maximum.
                                    if (chkTripla.Checked && !lstMapasAulas.Any(p => p.Data.Date == DtServer.Date &&
                                        (((p.HoraInicioTs <= HoraInicio && p.HoraFimTs >= HoraInicio) ||
                                            (p.HoraInicioTs <= HoraFimTripla && p.HoraFimTs >= HoraFimTripla && HoraInicio >= item.HoraInicioTs) ||
                                            (p.HoraInicioTs >= HoraInicio && p.HoraFimTs <= HoraFimTripla))
                                        )) && HoraFimTripla >= item.HoraInicioTs && HoraFimTripla <= item.HoraFimTs)
                                    {
                                        AuxHoraInicio = HoraFimTripla;
                                    }
                                    else
                                        if (chkDupla.Checked && !lstMapasAulas.Any(p => p.Data.Date == DtServer.Date &&
                                        (((p.HoraInicioTs <= HoraInicio && p.HoraFimTs >= HoraInicio) ||
                                            (p.HoraInicioTs <= HoraFimDupla && p.HoraFimTs >= HoraFimDupla && HoraInicio >= item.HoraInicioTs) ||
                                            (p.HoraInicioTs >= HoraInicio && p.HoraFimTs <= HoraFimDupla))
                                        )) && HoraFimDupla >= item.HoraInicioTs && HoraFimDupla <= item.HoraFimTs)
                                        {
                                            AuxHoraInicio = HoraFimDupla;
                                        }
                                    // The row stores the start and the chosen end formatted as
                                    // hh:mm, and links to the week header of the vehicle or room.
                                    // The header covers 7 days when Sundays are allowed and 6
                                    // otherwise.
                                    if (rdbPratica.Checked)
                                    {
                                        MapasAulasPratico MapasAula = new MapasAulasPratico()
                                        {
                                            Data = DtServer,
                                            HoraInicio = HoraInicio.ToString("hh':'mm"),
                                            HoraFim = AuxHoraInicio.ToString("hh':'mm"),
                                            IDUsuarios = this._id_usuario,
                                            IDVeiculos = ldrVeiculoPreferencial.Codigo,
                                            Instrutor = Instrutor,
                                            Placa = Veiculo.Placa,
                                            IDMapasPratico = AjustaCapaMapa<MapasPratico, MapasPratico, MapasPraticoControl>(DtServer, PermitirAulasDomingo ? 7 : 6, Veiculo).PK
                                        };

                                        lstSugeridas.Add(
                                            new LinhaGridAulasAluno(MapasAula) { SalaVeiculo = Veiculo.Placa.ToUpper() }
                                        );
                                    }

                                    else
                                    {
                                        MapasAulas MapasAula = new MapasAulas()
                                        {
                                            Data = DtServer,
                                            HoraInicio = HoraInicio.ToString("hh':'mm"),
                                            HoraFim = AuxHoraInicio.ToString("hh':'mm"),
                                            IDUsuarios = this._id_usuario,
                                            Instrutor = Instrutor,
                                            IDMapas = AjustaCapaMapa<Mapas, Mapas, MapasControl>(DtServer, PermitirAulasDomingo ? 7 : 6, SalaEscolhida).PK
                                        };

                                        lstSugeridas.Add(
                                            new LinhaGridAulasAluno(MapasAula) { SalaVeiculo = SalaEscolhida.Descricao }
                                        );
                                    }

                                    // Counting and appending here keeps the daily maximum current
                                    // and lets the next VerificaAula call see this lesson.
                                    QtdLstGeradaAtual++;
                                    lstMapasAulas.Add(lstSugeridas.Last());
                                }


                            } while (HoraInicio <= item.HoraFimTs && HoraInicio >= item.HoraInicioTs);
                        }
                    }
                }

                // The do-while above keeps going only while HoraInicio stays inside the window;
                // each date is then handled in turn up to DtFim inclusive.
                DtServer = DtServer.AddDays(1);
            }



        }

        /// <summary>
        /// Runs back on the UI thread: hides the loader and re-enables the form. It then shows the
        /// suggestions, or a message when none were made.
        /// </summary>
        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (ldg != null)
                NorviTro.Loading.HideLoading(ldg);


            this.Enabled = true;

            if (lstSugeridas.Count > 0)
            {
                dlgGradeAula d = new dlgGradeAula(lstSugeridas, rdbPratica.Checked ? 'P' : 'T');
                d.BackColor = this.BackColor;
                // Retry takes the slots the user rejected as the new lstExcluir and generates
                // again from the same field values.
                if (d.ShowDialog() == DialogResult.Retry)
                {
                    lstExcluir = d.lstExcluir;
                    lstSugeridas.Clear();
                    GerarGradeDeAulas();

                }
            }
            else
            {
                DialogosCl.Show("Nenhuma aula criada.\r\nExperimente aumentar o período de criação ou trocar o veículo.", "Atenção", this.BackColor, TpDialogo.Error, this);
            }
        }

        /// <summary>
        /// Reads the five function-id parameters. First throws if any key is missing from the
        /// result, so every key must exist for the user.
        /// </summary>
        private void frmCriacaoGradeAulas_Load(object sender, EventArgs e)
        {
            // The array indexes below depend on the order of these keys.
            string[] Chaves = new string[] { 
                    "ID_FUNCAO_INSTRUTOR_TEORICO", 
                    "ID_FUNCAO_INSTRUTOR_PRATICO",             
                    "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", 
                    "ID_FUNCAO_DIRETOR_GERAL",               
                    "ID_FUNCAO_DIRETOR_ENSINO"
                };
            var Parametros = new ParametrosControl().GetByChaves(Chaves, VariaveisSistema.IdUsuarios);
            // The query returns the rows ordered by key: put them back in the order asked.
            Parametros = Chaves.Select(c => Parametros.First(p => p.Chave == c)).ToList();

            // The comments give the meaning of each index, which follows the order of Chaves.
            IdsFuncoesPratica = new int[]
            { 
                Util.Util.ParseInt(Parametros[2].Valor), //Tipo Teorico e Pratico
                Util.Util.ParseInt(Parametros[0].Valor), //Tipo Teorico
                Util.Util.ParseInt(Parametros[1].Valor), //Tipo Pratico
                Util.Util.ParseInt(Parametros[4].Valor),  //Diretor de Ensino
            };

            IdsFuncoesTeorica = new int[]
            { 
                Util.Util.ParseInt(Parametros[3].Valor), //Funçao de Tipo Dir. geral
                Util.Util.ParseInt(Parametros[2].Valor), //Tipo Teorico e Pratico
                Util.Util.ParseInt(Parametros[0].Valor), //Tipo Teorico
                Util.Util.ParseInt(Parametros[1].Valor), //Tipo Pratico
                Util.Util.ParseInt(Parametros[4].Valor),  //Diretor de Ensino
            };
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps at most three characters, matching the "999" mask.
        /// </summary>
        private void mskIntervaloAulas_txtChanged(object sender, EventArgs e)
        {
            if (mskIntervaloAulas.Text.Length >= 4)
            {
                mskIntervaloAulas.Text = mskIntervaloAulas.Text.Substring(0, 3);
            }
        }

        private void mskIntervaloAulas_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void mskIntervaloAulas_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Trims the text to three characters once it reaches four.
        /// </summary>
        private void mskQtdAulasDias_txtChanged(object sender, EventArgs e)
        {
            if (mskQtdAulasDias.Text.Length >= 4)
            {
                mskQtdAulasDias.Text = mskQtdAulasDias.Text.Substring(0, 3);
            }
        }
    }
}
