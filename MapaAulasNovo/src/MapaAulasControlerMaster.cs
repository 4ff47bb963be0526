/*
 * Runs a weekly lesson-map screen. It fills a grid control whose columns are days from a Monday
 * and whose rows are minutes counted from a configured first hour, and it turns clicks, drags,
 * pastes and menu choices into lesson records. Lesson saves and deletes made here go through three
 * buffers (lessons to write, lessons to delete, students to unlink). A 500 ms UI timer drains
 * these buffers, and the form's close handler drains them once more. Changing the entity combo or
 * the week slider runs DataChanged, which loads the week's lessons, exams and cover record, using
 * the DtFinal and holiday list that CarregaColunas sets in the week handler. Derived screens
 * supply lists, dialogs, lesson instances and delete dependencies through the abstract members,
 * while this base keeps the grid, the buffers and the copy-paste state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorviTro;
using BaseForm;
using BLBase;
using System.Globalization;
using System.Diagnostics;
using MenuBase;
using MenuDinamico;
using System.Linq;
using blCnhSystem;
using Dialogos;
using UtilCNHSystem;
using Util;
using System.Drawing.Printing;

namespace MapaAulasNovo
{
    using Clientes = blCnhSystem.Clientes;

    /// <summary>
    /// Generic base for one kind of lesson map. T must be both busMaster and
    /// MapaAulaDataMaster&lt;MapAlu&gt; with a public constructor, CM is the per-week cover type
    /// handled through ICapaMapaControler, MAC must derive from MapaAulaContentMaster&lt;T, MapAlu,
    /// AUL&gt;, and MapAlu must be a MapaAulaDataChildMaster.
    /// </summary>
    public abstract class MapaAulasControlerMaster<T, E, CM, MAC, MapAlu, AUL>
        where T : busMaster, MapaAulaDataMaster<MapAlu>, new()
        where E : busMaster
        where CM : busMaster, ICapaMapa<CM>, new()
        where MAC : MapaAulaContentMaster<T, MapAlu, AUL>
        where MapAlu : busMaster, MapaAulaDataChildMaster
        where AUL : busMaster
    {
        /// <summary>
        /// Moment the screen opened, from Functions.GetDataHoraAtual. GetDtAtualPerformance builds
        /// the current time from it, and the week handler uses it to locate the grey past area.
        /// </summary>
        protected DateTime _DtAberturaTela;
        protected frmMapaAulasNovo _frm;
        /// <summary>
        /// Full client list as loaded. FiltraAlunosText always filters from this list, so clearing
        /// the filter text restores it without reloading.
        /// </summary>
        private List<Clientes> _lstClientesOriginal;
        /// <summary>
        /// Filter modes offered in cmbFiltrarAlunoPor. Index 0 filters by name and index 1 by
        /// registration number, and FiltraAlunosText compares the selected item against these two
        /// strings.
        /// </summary>
        private String[] _FiltrosAluno;
        /// <summary>
        /// Students held by "copy students", waiting for a paste onto a lesson or an empty slot.
        /// </summary>
        protected List<MapAlu> _bufferCopiarAlunos;
        /// <summary>
        /// Lessons held by "copy lesson". ColarMapaAulas shifts them by column offset when they are
        /// pasted.
        /// </summary>
        protected List<MAC> _bufferCopiarMapaContent;
        protected List<MAC> _bufferExcluirMapaContent;
        protected abstract IMapControl<T, MapAlu> _MapasAulasControl { get; }
        protected abstract ICapaMapaControler<CM> _CapaMapaControl { get; }
        /// <summary>
        /// Collaborator id of the logged operator when instructor filtering finds a single matching
        /// collaborator. It stays 0 otherwise, and nothing here resets it once set.
        /// </summary>
        private int idColaboradorLogado = 0;
        /// <summary>
        /// Read once, when the instance is created: the FILTRARINSTRUTOR parameter of the current
        /// user turns instructor filtering on only when its value is exactly "S".
        /// </summary>
        private bool FiltrarIntrutor = new ParametrosControl().GetByChave("FILTRARINSTRUTOR", VariaveisSistema.IdUsuarios).Valor.Equals("S") ? true : false;
        protected ClientesControl _CliControl;
        /// <summary>
        /// Cover record for the entity and week on screen. AjustaCapaMapa reloads or creates it
        /// only when the entity or the week changes.
        /// </summary>
        protected CM objCapaMapa;

        protected abstract List<Clientes> GetClientList();
        protected abstract List<AlunoParaMapaAula> GetAlunoParaMapaAulaList(List<MapAlu> _MapAl);
        protected abstract List<Colaboradores> GetColaboradoresList();
        /// <summary>
        /// Date of the last visible column, set by CarregaColunas. It bounds every per-week query
        /// (lessons, exams, holidays, other-map lessons).
        /// </summary>
        protected DateTime DtFinal;
        /// <summary>
        /// Entity whose map is loaded. AddBufferGravacao passes it to the lesson validation.
        /// </summary>
        protected E ObjParentContainer;
        protected abstract void SetTextsAndVisibles(E entidade);
        protected abstract void ConfigControlsPropAndEvents();
        protected abstract List<busMaster> GetComboEntidadeList(int idColaboradorLogado = 0);
        /// <summary>
        /// Started in the constructor, so GetDtAtualPerformance can add the elapsed time to the
        /// opening time instead of reading the clock again.
        /// </summary>
        private Stopwatch TempoTelaAberta;
        protected abstract int GetQtdVagasEntidade(busMaster Entidade);
        /// <summary>
        /// First grid hour with minutes dropped. Row value 0 is this time, and both date arithmetic
        /// and the grey past area count minutes from it.
        /// </summary>
        protected TimeSpan HoraInicial = new TimeSpan();
        protected abstract void ShowAddEntidade();
        protected abstract void OnContentClick(MapContent Content, PointF MousePosition);
        protected abstract void OnContentDoubleClick(MapContent Content, PointF MousePosition);
        protected abstract MapaAulaContentMaster<T, MapAlu, AUL> GenerateMapContent(T objData);
        /// <summary>
        /// Holiday dates inside the visible week, filled by CarregaColunas.
        /// GetPositionBackColorInfo paints the matching columns.
        /// </summary>
        protected List<DateTime> FeriadosNoPeriodo = new List<DateTime>();
        protected abstract void AbrirAula(MAC _mapaSelecionado);
        protected abstract void ExcluirMapasAulas(MAC mapa);
        protected abstract Boolean ExisteDependenciaExclusao(MAC _mapa, out string msgDependencia);
        /// <summary>
        /// Minutes from HoraInicial to the opening time, e.g. opened at 10:30 with a first hour of
        /// 07 gives 630 - 420 = 210. Slots that end at or before this row on the opening day are
        /// greyed.
        /// </summary>
        private float RowValueHoraAbertura;
        /// <summary>
        /// Day offset of the opening date from the visible Monday. It is negative when the week
        /// lies after the opening date, and larger than the last column when the week lies before
        /// it.
        /// </summary>
        private float ColumnValueHoraAbertura;
        protected abstract T GetObjDataInstance(MAC _MapContent, List<MapAlu> _MapAl, E Entidade, Disciplinas Disc, Colaboradores Instr, DateTime Data, String HoraInicio, String HoraFim);
        /// <summary>
        /// Screen parameters by key. A missing key falls back to a default in each reader (first
        /// hour "07", concurrent instructor lessons "S").
        /// </summary>
        protected Dictionary<string, string> Parameters = new Dictionary<string, string>();
        public List<KeyValuePair<string, bool>> PermissoesEspeciais;
        /// <summary>
        /// Number of day columns, so a week starting on Monday runs to Saturday. The cover's end
        /// date is also derived from it.
        /// </summary>
        protected int QtdDiasDoMapa = 6;
        protected abstract int GetTempoAula();
        protected abstract void InfoAula(MAC _mapaSelecionado);
        protected abstract void MarcarAulaComoRealizada(MAC _mapaSelecionado);
        protected abstract bool PodeSalvar(MAC _mapaSelecionado);
        protected string PermitirAulasVeiculoExame = null;
        protected int QtdVagasEntidade = 0;
        protected abstract void CarregaExamesEntidade(busMaster Entidade, DateTime DtInicio, DateTime DtFim);
        protected abstract Boolean ExisteExameNoPeriodo(DateTime data, String periodo);
        /// <summary>
        /// Constructor order matters. Events are wired and the abstract ConfigControlsPropAndEvents
        /// runs inside ConfiguracoesConstructor before AcertaHorarioPrimeiraAula reads Parameters.
        /// HoraInicial is derived only after that first hour is known. The start week is set last,
        /// after clients, instructors and the entity combo are loaded.
        /// </summary>
        public MapaAulasControlerMaster(frmMapaAulasNovo _frm)
        {
            this._frm = _frm;
            BufferGravacao = new List<T>();
            BufferRemover = new List<T>();
            BufferRemoverAluno = new List<MapAlu>();
            PermissoesEspeciais = _frm.PermissoesEspeciais;
            _CliControl = new ClientesControl();
            Oper = (Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador);
            _DtAberturaTela = Functions.GetDataHoraAtual();
            
            TempoTelaAberta = new Stopwatch();
            TempoTelaAberta.Start();
            // On close the buffers are drained one last time, so edits queued since the last timer
            // tick are still written.
            _frm.FormClosed += new FormClosedEventHandler(_frm_FormClosed);
            FeriadosNoPeriodo = new List<DateTime>();
            // WinForms timer: its ticks run on the UI thread, between event handlers, every 500 ms
            // while the form lives.
            _TimerGravacao = new Timer();
            _TimerGravacao.Interval = 500;
            _TimerGravacao.Start();
            _TimerGravacao.Tick += new EventHandler(_TimerGravacao_Tick);
            Gravando = false;
            _frm.ctlMapa21.GotFocus += new EventHandler(ctlMapa21_GotFocus);
            _frm.pnlScrollMap.Scroll += new ScrollEventHandler(pnlScrollMap_Scroll);
            _frm.pnlScrollMap.MouseWheel += new MouseEventHandler(pnlScrollMap_MouseWheel);
            // Remembers the panel's last vertical scroll. ctlMapa21_GotFocus uses it to restore
            // the position when focusing the map resets the panel to the top.
            LastActualScroll = 0;
            _frm.txtPeriodo.Leave += new EventHandler(txtPeriodo_Leave);
            ConfiguracoesConstructor();
            // Must come before HoraInicial is computed, because it sets horarioPrimeiraAulaMapas
            // and the row labels.
            AcertaHorarioPrimeiraAula();
            HoraInicial = new TimeSpan(horarioPrimeiraAulaMapas.Hours, 0, 0);
            AdaptaTelaParametro(); //Disciplinas e legendas
            ConfiguracoesLoad();
            // Sets the slider to this week's Monday, after the combo and grids are filled.
            CarregaDataInicial();
        }
        /// <summary>
        /// Steps back from today one day at a time until Monday. A Wednesday goes back 2 days, a
        /// Sunday 6, and a Monday stays as it is.
        /// </summary>
        public void CarregaDataInicial()
        {
            DateTime pr_Data = DateTime.Now;
            for (; pr_Data.DayOfWeek != DayOfWeek.Monday; pr_Data = pr_Data.AddDays(-1));
            _frm.sldDtSemana.CurrentDate = pr_Data;
        }
        /// <summary>
        /// Same walk back to Monday for any given date. A Sunday goes to the Monday six days
        /// earlier, not to the next day.
        /// </summary>
        public void CarregaSegundaFeiraMaisProxima(DateTime data)
        {
            for (; data.DayOfWeek != DayOfWeek.Monday; data = data.AddDays(-1));
            _frm.sldDtSemana.CurrentDate = data;
        }
        protected void CarregaLstClientes()
        {
            // Keeps the unfiltered list in _lstClientesOriginal while showing it, so later filters
            // work on the full list.
            _frm.dtgClientes.DataSource = _lstClientesOriginal = GetClientList();
            _frm.lblNrAlunos.Text = string.Format("{0} Aluno(s)", _frm.dtgClientes.Rows.Count);
        }
        /// <summary>
        /// Loads the selected entity's week. Exams are loaded first so the cell backgrounds drawn
        /// afterwards can find them. Vacancies, lessons from the week start to DtFinal, the cover
        /// record and the entity texts follow.
        /// </summary>
        private void CarregaDados()
        {          
            CarregaExamesEntidade((E)_frm.cmbEntidade.Combo.SelectedValue, _frm.sldDtSemana.CurrentDate, DtFinal);

            QtdVagasEntidade = GetQtdVagasEntidade((E)_frm.cmbEntidade.Combo.SelectedValue);
            // The entity key is cast to int and the range runs from the slider date to DtFinal.
            // DtFinal comes from CarregaColunas, so the columns must be built before this runs.
            List<T> lstData = _MapasAulasControl.GetByIdEntidadePeriodo((int)((E)_frm.cmbEntidade.Combo.SelectedValue).GetPK(), _frm.sldDtSemana.CurrentDate, DtFinal);

            ObjParentContainer = (E)_frm.cmbEntidade.Combo.SelectedValue;

            BindingList<MapContent> lstDataMap = new BindingList<MapContent>();

            Operadores dObjOperador = new Operadores();
            OperadoresControl dObjControlOP = new OperadoresControl();

            dObjOperador = (Operadores)dObjControlOP.getById(MenuBase.VariaveisSistema.idOperador);
            // Instructor filtering applies only when the collaborator list has exactly one entry
            // and its registration equals the logged operator's. Any other case shows every
            // lesson.
            if (FiltrarIntrutor)
            {
                List<Colaboradores> lstCol = new List<Colaboradores>();
                lstCol = GetColaboradoresList();

                if (lstCol.Count == 1)
                {
                    Colaboradores dObjCol = new Colaboradores();
                    dObjCol = lstCol[0];

                    if (dObjOperador.INSCRICAO == dObjCol.Inscricao)
                    {
                        idColaboradorLogado = dObjCol.IDColaboradores;
                    } 
                }
            }

            foreach (T obj in lstData)
            {
                // With filtering on but no matching collaborator found (id 0), the else branch
                // adds every lesson.
                if (FiltrarIntrutor && (idColaboradorLogado != 0))
                {
                    if (obj.IdColaboradores == idColaboradorLogado)
                    {
                        lstDataMap.Add((MapContent)GenerateMapContent(obj));
                    }
                }
                else
                {
                    lstDataMap.Add((MapContent)GenerateMapContent(obj));
                }
            }

            // Replaces the control's whole list with a new BindingList. Later AddData and
            // ExcluirGeral calls change this same list in place.
            _frm.ctlMapa21.lstData = lstDataMap;

            SetTextsAndVisibles((E)_frm.cmbEntidade.Combo.SelectedValue);
            AjustaCapaMapa();
        }
        /// <summary>
        /// Builds one header column per day for QtdDiasDoMapa days from the slider date. Each label
        /// is the Portuguese weekday name, a line break and dd/MM/yyyy. DtFinal is left at the last
        /// day, e.g. Monday + 5 = Saturday. Nothing is built while the slider holds
        /// DateTime.MinValue.
        /// </summary>
        private void CarregaColunas()
        {
            if (_frm.sldDtSemana.CurrentDate != DateTime.MinValue)
            {
                BindingList<string> _DaysCols = new BindingList<string>();
                DateTime objDate;
                _frm.dtgHeader.Columns.Clear();
                for (int i = 0; i < QtdDiasDoMapa; i++)
                {
                    objDate = _frm.sldDtSemana.CurrentDate.AddDays(i);
                    String _HeaderLabel = objDate.ToString("dddd", new CultureInfo("pt-BR")) + Environment.NewLine + objDate.ToString("dd/MM/yyyy");
                    _DaysCols.Add(_HeaderLabel);
                    _frm.dtgHeader.Columns.Add(new DataGridViewColumn() { HeaderText = _HeaderLabel });
                    DtFinal = objDate;
                }

                // Holidays are fetched for the exact visible range, so the colouring in
                // GetPositionBackColorInfo matches these columns.
                FeriadosNoPeriodo = new FeriadosControl().GetDatasFeriadosContextoPeriodo(_frm.sldDtSemana.CurrentDate, DtFinal);
                _frm.ctlMapa21.Columns = _DaysCols;
            }
        }
        public int LastActualScroll;
        protected TimeSpan horarioPrimeiraAulaMapas = new TimeSpan();

        /// <summary>
        /// Reads HORARIO_PRIMEIRA_AULA_MAPAS as an hour count, default "07". A value above 24 shows
        /// a warning and uses "06". The value becomes a TimeSpan such as 07:00, from which one-hour
        /// row labels up to midnight are built.
        /// </summary>
        private void AcertaHorarioPrimeiraAula()
        {
            string chkParametro = Parameters.Any(p => p.Key == "HORARIO_PRIMEIRA_AULA_MAPAS") && Parameters["HORARIO_PRIMEIRA_AULA_MAPAS"] != "" ? Parameters["HORARIO_PRIMEIRA_AULA_MAPAS"] : "07";
            if (Convert.ToInt32(chkParametro) > 24)
            {
                DialogosCl.Show("Parâmetro 'Primeiro horário nos mapas (horas)' com valor inválido.\r\nSerá carregado a hora padrão( 06:00 ).", "Atenção", _frm.BackColor, TpDialogo.Alert, _frm);
                chkParametro = "06";
            }
            horarioPrimeiraAulaMapas = TimeSpan.Parse(chkParametro + ":00");

            BindingList<string> _Rows = new BindingList<string>();
            TimeSpan TmAux = horarioPrimeiraAulaMapas;
            // One row per hour until 24:00. With a first hour of 07 that is 17 rows.
            for (int i = 0; i < (24 - horarioPrimeiraAulaMapas.Hours); i++)
            {
                // The first label covers the full hour, e.g. "07:00-08:00". Later labels start one
                // minute after the hour, e.g. "08:01-09:00", so no two labels share a minute.
                if (i == 0)
                {
                    TmAux = horarioPrimeiraAulaMapas;
                    string _HeaderLabel = horarioPrimeiraAulaMapas.ToString("hh") + ":" +
                               horarioPrimeiraAulaMapas.ToString("mm") +
                               "-" +
                               horarioPrimeiraAulaMapas.Add(TimeSpan.Parse("01:00")).ToString("hh") + ":" +
                               horarioPrimeiraAulaMapas.Add(TimeSpan.Parse("01:00")).ToString("mm");
                    _Rows.Add(_HeaderLabel);
                }
                else
                {
                    TmAux = TmAux.Add(TimeSpan.Parse("01:00"));
                    string _HeaderLabel = TmAux.Add(TimeSpan.Parse("00:01")).ToString(@"hh\:mm") + "-" + TmAux.Add(TimeSpan.Parse("01:00")).ToString(@"hh\:mm");
                    _Rows.Add(_HeaderLabel);
                }
            }
            _frm.ctlMapa21.Rows = _Rows;

            // Row scale in minutes. With a first hour of 07 it is 17 × 60 = 1020, the same unit as
            // row values and GetHoraByValueRow.
            _frm.ctlMapa21.MaxValueRows = (24 - (int)horarioPrimeiraAulaMapas.Hours) * 60;
        }

        /// <summary>
        /// Accepts six characters as MMyyyy and builds "01/MM/yyyy", parsed with the current
        /// culture. A failed parse leaves MinValue and does nothing. A month starting on Sunday
        /// moves forward to Monday the 2nd. Any other day moves back to that week's Monday, which
        /// can fall in the previous month.
        /// </summary>
        private void txtPeriodo_Leave(object sender, EventArgs e)
        {
            if (_frm.txtPeriodo.Text.Length != 6)
                return;

            DateTime dataselecionada;
            // TryParse's result is not checked directly. The MinValue test below relies on
            // TryParse setting the out value to MinValue on failure.
            DateTime.TryParse(String.Format("01/{0}/{1}", _frm.txtPeriodo.Text.Substring(0, 2), _frm.txtPeriodo.Text.Substring(2, 4)), out dataselecionada);

            if (dataselecionada == DateTime.MinValue)
                return;

            if (dataselecionada.DayOfWeek == DayOfWeek.Sunday)
                dataselecionada = dataselecionada.AddDays(1);
            else while (dataselecionada.DayOfWeek != DayOfWeek.Monday)
                    dataselecionada = dataselecionada.AddDays(-1);

            _frm.sldDtSemana.CurrentDate = dataselecionada;
        }

        private void pnlScrollMap_MouseWheel(object sender, MouseEventArgs e)
        {
            LastActualScroll = _frm.pnlScrollMap.VerticalScroll.Value;
        }
        /// <summary>
        /// Restores the saved scroll only when the panel is at the top and the saved value is not
        /// zero, as after the panel jumps to 0 when the map gains focus.
        /// </summary>
        private void ctlMapa21_GotFocus(object sender, EventArgs e)
        {
            if (_frm.pnlScrollMap.VerticalScroll.Value == 0 && _frm.pnlScrollMap.VerticalScroll.Value != LastActualScroll)
                _frm.pnlScrollMap_ScrollDown(LastActualScroll);
        }
        private void pnlScrollMap_Scroll(object sender, ScrollEventArgs e)
        {
            LastActualScroll = e.NewValue;
        }
        /// <summary>
        /// The slider's date handler recomputes the grey past-area markers against the new week,
        /// rebuilds the day columns (which sets DtFinal and the holidays), then loads or clears the
        /// data. The period box shows the month of the date seven days ahead.
        /// </summary>
        private void sldDtSemana_OnDateChanged(object sender, System.EventArgs e)
        {
            _frm.txtPeriodo.Text = _frm.sldDtSemana.CurrentDate.Date.AddDays(7).ToString("MM/yyyy");
            // Whole days from the week start to the opening date. Opening on a Wednesday while
            // viewing the same week gives 2, the third column.
            ColumnValueHoraAbertura = _DtAberturaTela.Date.Subtract(_frm.sldDtSemana.CurrentDate.Date).Days;
            int _horaAbertura = Util.Util.ParseInt(_DtAberturaTela.Hour);
            int _minutoAbertura = Util.Util.ParseInt(_DtAberturaTela.Minute);
            // Opening time in minutes since the first grid hour, e.g. 10:30 with HoraInicial 07:00
            // gives 630 - 420 = 210.
            RowValueHoraAbertura = (_horaAbertura * 60 + _minutoAbertura) - ((HoraInicial.Hours * 60) + HoraInicial.Minutes);

            CarregaColunas();
            DataChanged();
        }
        private void ctlMapa21_ContentDoubleClick(object Sender, MapContentMouseEventArgs e)
        {
            OnContentDoubleClick(e.Content, e.MousePosition);
        }
        private void ctlMapa21_ContentRightClick(Object Sender, MapContentMouseEventArgs e)
        {
            OnContentRightClick(e.Content, e.MousePosition);
        }
        private void ctlMapa21_ContentClick(Object Sender, MapContentMouseEventArgs e)
        {
            OnContentClick(e.Content, e.MousePosition);
        }
        private int MapWidthOrig, MapHeightOrig;
        /// <summary>
        /// Scales the map from the size recorded in ConfiguracoesLoad by the trackbar percentage,
        /// e.g. 1000 px at 150 gives 1500. The header panel follows at 6 px narrower, and its row
        /// header width follows the map's label column.
        /// </summary>
        private void trcZomm_ValueChanged(object sender, EventArgs e)
        {
            _frm.lblPercZoom.Text = _frm.trcZomm.Value.ToString();
            _frm.ctlMapa21.Width = (int)Math.Round(double.Parse(MapWidthOrig.ToString()) * (double.Parse(_frm.trcZomm.Value.ToString()) / 100), 0);
            _frm.ctlMapa21.Height = (int)Math.Round(double.Parse(MapHeightOrig.ToString()) * (double.Parse(_frm.trcZomm.Value.ToString()) / 100), 0);
            _frm.pnlHeader.Width = _frm.ctlMapa21.Width - 6;
            _frm.dtgHeader.RowHeadersWidth = _frm.ctlMapa21.LabelLineWidth;
        }
        private void _frm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// "Prático" hides the subject grid and its label, enlarges the instructor grid and shows
        /// the practical legend. Any other parameter value shows the theory layout.
        /// </summary>
        private void AdaptaTelaParametro()
        {
            if (_frm.parametro == "Prático")
            {
                _frm.dtgDisciplinas.Visible = false;
                _frm.lblDiciplinas.Visible = false;
                _frm.lblInstrutor.Text = "Instrutor Prático";
                _frm.dtgInstrutores.Height = 270;
                _frm.pnlLegendasTeorico.Visible = false;
                _frm.pnlLegendasPratico.Visible = true;
            }
            else
            {
                _frm.dtgDisciplinas.Visible = true;
                _frm.lblDiciplinas.Visible = true;
                _frm.lblInstrutor.Text = "Instrutor Teórico";
                _frm.pnlLegendasPratico.Visible = false;
                _frm.pnlLegendasTeorico.Visible = true;
            }
        }
        
        private void txtFiltroAluno_txtChanged(object sender, EventArgs e)
        {
            FiltraAlunosText();
        }

        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            DataChanged();
        }


        protected List<T> BufferGravacao;
        protected List<T> BufferRemover;
        protected List<MapAlu> BufferRemoverAluno;
        private Timer _TimerGravacao;
        private bool Gravando;
        
        /// <summary>
        /// Drains, in order, lessons to write, lessons to delete and students to unlink. Each stage
        /// drains its whole buffer. The Gravando flag stops a tick from starting a stage while
        /// another is still marked as running.
        /// </summary>
        private void _TimerGravacao_Tick(object sender, EventArgs e)
        {
            if (!Gravando)
            {
                Gravando = true;
                if(BufferGravacao != null && BufferGravacao.Count > 0)
                    GravaBuffer(BufferGravacao);
                Gravando = false;
            }
            if (!Gravando)
            {
                Gravando = true;
                if (BufferRemover != null && BufferRemover.Count > 0)
                    RemoveBuffer(BufferRemover);
                Gravando = false;
            }
            if (!Gravando)
            {
                Gravando = true;
                if (BufferRemoverAluno != null && BufferRemoverAluno.Count > 0)
                    RemoveBufferAluno(BufferRemoverAluno);
                Gravando = false;
            }
        }
        /// <summary>
        /// Final drain on close, in the same order as the timer. The stopwatch stops only after the
        /// buffers are written.
        /// </summary>
        private void _frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GravaBuffer(BufferGravacao);
            RemoveBuffer(BufferRemover);
            RemoveBufferAluno(BufferRemoverAluno);
            
            TempoTelaAberta.Stop();
        }

        private void ctlMapa21_ContentDragOver(object sender, MapContentEventArgs e)
        {
        }
        protected Operadores Oper;
        protected List<T> AulasColOutrosMapas;
        /// <summary>
        /// Routes the map's context menu by item name. Tag holds either the clicked lesson content
        /// (a MAC) or, for an empty slot, a KeyValuePair of position and relative row value, as set
        /// by OnContentRightClick and OnPositionRightClick. Delete, open and copy-students test for
        /// MAC. The remaining items except the pastes cast Tag without that test.
        /// </summary>
        private void cntMenuMapa_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "cntMenuItExcluirAula" && _frm.cntMenuMapa.Tag != null && _frm.cntMenuMapa.Tag is MAC)
            {
                // Deleting needs the form's _Excluir permission flag. Without it only a message is
                // shown.
                if (((frmBase)_frm)._Excluir)
                    ExcluirAulaMenuIt();
                else
                    DialogosCl.Show("Operador não tem permissão de excluir aula.", "Atenção", Color.LightGray, TpDialogo.Alert, null);
            }
            else if (e.ClickedItem.Name == "cntMenuItAbrirAula" && _frm.cntMenuMapa.Tag != null && _frm.cntMenuMapa.Tag is MAC)
            {
                AbrirAula((MAC)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItCopiarAlunos" && _frm.cntMenuMapa.Tag != null && _frm.cntMenuMapa.Tag is MAC)
            {
                CopiarAlunos((MAC)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItColarAlunos" && _frm.cntMenuMapa.Tag != null)
            {
                // Pasting students works both ways: onto an existing lesson it adds children, and
                // onto an empty slot it creates a new lesson holding them.
                if (_frm.cntMenuMapa.Tag is MAC)
                    ColarAlunos((MAC)_frm.cntMenuMapa.Tag);
                else if (_frm.cntMenuMapa.Tag is KeyValuePair<MapPosition, float>)
                    ColarAlunos((KeyValuePair<MapPosition, float>)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItGerenciarAlunos" && _frm.cntMenuMapa.Tag != null)
            {
                GerenciarAlunos((MAC)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItInfoAula" && _frm.cntMenuMapa.Tag != null)
            {
                InfoAula((MAC)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItCopiarAula" && _frm.cntMenuMapa.Tag != null)
            {
                CopiarMapaAulas((MAC)_frm.cntMenuMapa.Tag);
            }
            else if (e.ClickedItem.Name == "cntMenuItColarAula" && _frm.cntMenuMapa.Tag != null)
            {
                if (_frm.cntMenuMapa.Tag is KeyValuePair<MapPosition, float>)
                    ColarMapaAulas((KeyValuePair<MapPosition, float>)_frm.cntMenuMapa.Tag);
            }
            else if(e.ClickedItem.Name == "cntMenuItMarcarComoRealizada" && _frm.cntMenuMapa.Tag != null)
            {
                MarcarAulaComoRealizada((MAC)_frm.cntMenuMapa.Tag);
            }
        }
        /// <summary>
        /// Deletes either the right-clicked lesson or, when any lesson is selected, every selected
        /// one. Blocking dependencies found by ValidaExclusoesMapa need a developer operator or an
        /// administrator login, and then the validation dialog. Only lessons whose "EX" error was
        /// answered yes are deleted from that group. Lessons without dependencies are always
        /// deleted.
        /// </summary>
        private void ExcluirAulaMenuIt()
        {
            List<MAC> lstMARmMapaAulaToRemove = new List<MAC>();
            if (!_frm.ctlMapa21.lstData.Any(p => p.Selecionado))
            {
                lstMARmMapaAulaToRemove.Add((MAC)_frm.cntMenuMapa.Tag);
            }
            else
            {
                // The second OrderBy re-sorts the whole sequence and is stable, so the result is
                // ordered by ValueRow with ties kept in ValueColumn order.
                foreach (MapContent _MarmMapaAulaContent in _frm.ctlMapa21.lstData.Where(p => p.Selecionado).OrderBy(x => x.ValueColumn).OrderBy(z => z.ValueRow))
                    lstMARmMapaAulaToRemove.Add((MAC)_MarmMapaAulaContent);
            }

            // Validações pré delete
            List<ValidacoesMapaAula<T, MapAlu>> lstValidacoesMapa = ValidaExclusoesMapa(lstMARmMapaAulaToRemove);
            List<ErroAgrupamento<MapAlu>> lstErrosDeValidacaoPreDelete = lstValidacoesMapa.SelectMany(p => p.Erros, (p, e) => e).ToList();
            if (lstErrosDeValidacaoPreDelete.Count > 0)
            {
                // Operators flagged 'S' as developer skip both the confirmation and the
                // administrator login, but still see the validation dialog.
                if (Oper.DESENVOLVEDOR != 'S')
                {
                    if (DialogosCl.Show("Necessário permissão de administrador para excluir.\r\nDeseja continuar?", "Atenção", Color.LightGray, TpDialogo.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    dlgLoginAdministrador _dlgLogin = new dlgLoginAdministrador();
                    _dlgLogin.BackColor = _frm.BackColor;
                    if (_dlgLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                dlgGerenciaDeValidacoes<MapAlu> dlgGerValidacoes = new dlgGerenciaDeValidacoes<MapAlu>(lstErrosDeValidacaoPreDelete);
                dlgGerValidacoes.ShowDialog();

                foreach (ValidacoesMapaAula<T, MapAlu> item in lstValidacoesMapa)
                {
                    // Finds the grid content by EssencialEquals on the data object rather than by
                    // reference. LastOrDefault picks the most recently added match.
                    MapContent ContentRemove = _frm.ctlMapa21.lstData.LastOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaAulaContentMaster<T, MapAlu, AUL>)p).objData, item.objData));
                    if ((item.Erros.Any(p => p.Resp == true && p.Identificador == "EX")))
                    {
                        ExcluirGeral(ContentRemove);
                    }
                    // Lessons with dependencies leave the list whatever the answer, so the loop
                    // below deletes only the ones that had none.
                    lstMARmMapaAulaToRemove.Remove((MAC)ContentRemove);
                }
            }
            foreach (MAC item in lstMARmMapaAulaToRemove)
            {
                MapContent ContentRemove = _frm.ctlMapa21.lstData.LastOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaAulaContentMaster<T, MapAlu, AUL>)p).objData, item.objData));
                ExcluirGeral(ContentRemove);
            }
        }

        /// <summary>
        /// Removes the content from the grid, lets the derived screen handle its own removal, then
        /// queues the data object for deletion by the timer. A null content is ignored.
        /// </summary>
        private void ExcluirGeral(MapContent ContentRemove)
        {
            if (ContentRemove != null)
            {
                _frm.ctlMapa21.lstData.Remove(ContentRemove);
                ExcluirMapasAulas((MAC)ContentRemove);

                AddBufferRemover(((MAC)ContentRemove).objData);
            }
        }
        /// <summary>
        /// Enables the lesson items and stores the content in Tag for cntMenuMapa_ItemClicked, then
        /// shows the menu at the rounded mouse point.
        /// </summary>
        protected void OnContentRightClick(MapContent Content, PointF MousePosition)
        {
            AtualizaEnablesMenu(true);
            _frm.cntMenuMapa.Tag = Content;
            _frm.cntMenuMapa.Show(_frm.ctlMapa21, new Point((int)Math.Round(MousePosition.X, 0), (int)Math.Round(MousePosition.Y, 0)));
        }
        /// <summary>
        /// Disables the lesson-only items and stores the slot and its relative row value in Tag, so
        /// only the paste items, which keep their own state, stay usable.
        /// </summary>
        protected void OnPositionRightClick(MapPosition Position, PointF MousePosition, float RelativeValueMousePosition)
        {
            AtualizaEnablesMenu(false);
            _frm.cntMenuMapa.Tag = new KeyValuePair<MapPosition, float>(Position, RelativeValueMousePosition);
            _frm.cntMenuMapa.Show(_frm.ctlMapa21, new Point((int)Math.Round(MousePosition.X, 0), (int)Math.Round(MousePosition.Y, 0)));
        }

        private void ctlMapa21_PositionRightClick(Object Sender, MapPositionMouseEventArgs e)
        {
            OnPositionRightClick(e.Position, e.MousePosition, e.RelativeValueMousePosition);
        }
        /// <summary>
        /// Decides the background of each grid slot. Holiday columns win (powder blue), then slots
        /// whose day and period hold an exam (pale goldenrod). Columns before the opening day, and
        /// opening-day slots ending at or before the opening time, are grey. A slot crossing the
        /// opening time is grey above and grid-coloured below. Other slots return null.
        /// </summary>
        public BackColorInfo GetPositionBackColorInfo(float RowValueIni, float RowValueFin, float ColumnValueIni, float ColumnValueFin)
        {
            GetDtAtualPerformance();
            if (FeriadosNoPeriodo.Any(p => p.Date.Subtract(_frm.sldDtSemana.CurrentDate.Date).Days == ColumnValueIni))
            {
                return new BackColorInfo(Color.PowderBlue, Color.PowderBlue, 90);
            }
            else if (ExisteExameNoPeriodo(_frm.sldDtSemana.CurrentDate.AddDays(ColumnValueIni), getPeriodo(GetHoraByValueRow(RowValueIni, _frm.sldDtSemana.CurrentDate.Date.AddHours(HoraInicial.Hours)))))
            {
                return new BackColorInfo(Color.PaleGoldenrod, Color.PaleGoldenrod, 90);
            }
            else if (ColumnValueIni < ColumnValueHoraAbertura ||
                    (ColumnValueIni == ColumnValueHoraAbertura && RowValueIni <= RowValueHoraAbertura && RowValueFin <= RowValueHoraAbertura))
            {
                return new BackColorInfo(Color.Gray, Color.Gray, 90);
            }
            else if (ColumnValueIni == ColumnValueHoraAbertura && RowValueIni <= RowValueHoraAbertura && RowValueFin > RowValueHoraAbertura)
            {
                return new BackColorInfo(Color.Gray, _frm.ctlMapa21.GridColor, 90);
            }
            return null;
        }
        /// <summary>
        /// Converts a row value in minutes after the given base time into a time of day. Row 90
        /// with a base of 07:00 gives 90 + 420 = 510, which is 8 h and 30 min. The leftover minutes
        /// are rounded, so 59.6 becomes 60 and TimeSpan carries it into the next hour.
        /// </summary>
        public static TimeSpan GetHoraByValueRow(float valueRow, DateTime DtSegunda)
        {
            valueRow += (DtSegunda.Hour * 60) + DtSegunda.Minute;
            int horas = (int)Math.Truncate(valueRow / 60);
            valueRow -= (horas * 60);
            int _minutos = (int)Math.Round(valueRow, 0);
            return new TimeSpan(horas, _minutos, 0);
        }
        /// <summary>
        /// Starting a drag loads the instructor's lessons on other maps for this week, which
        /// InstrutorTemAulaNoHorario checks during the drag.
        /// </summary>
        private void ctlMapa21_ContentDragStart(object sender, MapContentEventArgs e)
        {
            CarregaAulasOutrosMapasCol(((MapaAulaDataMaster<MapAlu>)((MAC)e.Content).objData).IdColaboradores);
        }
        /// <summary>
        /// Refuses a drag position when the instructor is busy elsewhere (with the message
        /// "Instrutor ocupado.") or when the moved span would overlap another lesson with the same
        /// Date on this map. The span's times come from the new row value and the dragged content's
        /// own row span.
        /// </summary>
        private void ctlMapa21_ContentPreDragOver(object sender, MapContentDragOverEventArgs e)
        {
            MAC mp = (MAC)e.Content;
            TimeSpan _horaInicio = MapaAulaContentMaster<T, MapAlu, AUL>.GetHoraByValueRow(e.NewValuewRow, mp.DtSegundaDaSemanaCHorario);
            TimeSpan _horaFim = MapaAulaContentMaster<T, MapAlu, AUL>.GetHoraByValueRow(e.NewValuewRow + mp.ValueRowSpan, mp.DtSegundaDaSemanaCHorario);
            if (InstrutorTemAulaNoHorario(mp.Date, _horaInicio, _horaFim, ((MapaAulaDataMaster<MapAlu>)mp.objData).IdColaboradores))
            {
                e.DragOverDenied = true;
                e.CustomMsg = "Instrutor ocupado.";
                return;
            }
            // ToList takes a snapshot of the same-day contents before looping. The dragged content
            // itself is skipped by reference.
            foreach (MapContent m in _frm.ctlMapa21.lstData.Where(p => ((MAC)p).Date.Date == mp.Date.Date).ToList())
            {
                if (m != mp)
                {
                    TimeSpan hi = blTratamentos.HoraToTimeSpan(((MAC)m).HoraInicio);
                    TimeSpan hf = blTratamentos.HoraToTimeSpan(((MAC)m).HoraFim);
                    // An overlap is detected when the new start or the new end falls inside the
                    // existing lesson, or the new lesson covers it, with the ends included.
                    // Touching end points count as a conflict.
                    if (_horaInicio >= hi && _horaInicio <= hf ||
                        _horaFim >= hi && _horaFim <= hf ||
                        _horaInicio <= hi && _horaFim >= hf)
                    {
                        e.DragOverDenied = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the lesson's children as they are when copied. Paste is enabled only when there is
        /// at least one student.
        /// </summary>
        public void CopiarAlunos(MAC mapaContent)
        {
            _bufferCopiarAlunos = new List<MapAlu>();
            _bufferCopiarAlunos = mapaContent.GetChilds();
            _frm.cntMenuMapa.Items["cntMenuItColarAlunos"].Enabled = _bufferCopiarAlunos != null && _bufferCopiarAlunos.Count > 0;
        }
        /// <summary>
        /// Adds the copied students to this lesson for the lesson's date, then sends the lesson
        /// through validation into the save buffer.
        /// </summary>
        public void ColarAlunos(MAC mapaContent)
        {
            if (_bufferCopiarAlunos != null && _bufferCopiarAlunos.Count > 0)
            {
                mapaContent.AddChilds(_bufferCopiarAlunos, mapaContent.Date);
                AddBufferGravacao(mapaContent.objData);
            }
        }
        /// <summary>
        /// Creates a new lesson at the clicked slot holding only the copied students. Entity,
        /// subject and instructor are left as defaults.
        /// </summary>
        public void ColarAlunos(KeyValuePair<MapPosition, float> PositionAndValue)
        {
            if (_bufferCopiarAlunos != null && _bufferCopiarAlunos.Count > 0)
            {
                CreateAndAddData(default(E), null, null, _bufferCopiarAlunos, default(MAC), PositionAndValue.Key, PositionAndValue.Value);
            }
        }
        /// <summary>
        /// With no selection, only the right-clicked lesson is copied. Otherwise every selected
        /// lesson is copied, ordered by row and then column as in ExcluirAulaMenuIt. Paste is
        /// enabled when anything was copied.
        /// </summary>
        public void CopiarMapaAulas(MAC mapaContent)
        {
            _bufferCopiarMapaContent = new List<MAC>();

            if (!_frm.ctlMapa21.lstData.Any(p => p.Selecionado))
            {
                foreach(MapContent item in _frm.ctlMapa21.lstData.Where(p => (object)p == _frm.cntMenuMapa.Tag))
                {
                    // Setting the parent id to 0 makes the copied students new children when they
                    // are pasted. With no selection, only the children of the copied lesson are
                    // reset.
                    foreach(MapAlu item2 in ((MapaAulaContentMaster<T, MapAlu, AUL>)item).objData.lstChild)
                    {
                        item2.IdMapaPai = 0;
                    }
                }
                _bufferCopiarMapaContent.Add((MAC)_frm.cntMenuMapa.Tag);
            }
            else
            {
                foreach (MapContent _MARmMapaAulaContent in _frm.ctlMapa21.lstData.Where(p => p.Selecionado).OrderBy(x => x.ValueColumn).OrderBy(z => z.ValueRow))
                {
                    foreach (MapAlu item2 in ((MapaAulaContentMaster<T, MapAlu, AUL>)_MARmMapaAulaContent).objData.lstChild)
                    {
                        item2.IdMapaPai = 0;
                    }
                    _bufferCopiarMapaContent.Add((MAC)_MARmMapaAulaContent);
                }
            }
            _frm.cntMenuMapa.Items["cntMenuItColarAula"].Enabled = _bufferCopiarMapaContent != null && _bufferCopiarMapaContent.Count > 0;
        }
        /// <summary>
        /// Pastes the copied lessons keeping their column spacing: the leftmost copied column lands
        /// on the clicked column and the others shift by the same offset. Copies from columns 2 and
        /// 4 pasted at column 0 land on columns 0 and 2. A target is skipped when a content already
        /// has that column and the copy's own ValueRow, or when its date equals the copy's date.
        /// The start time passed to CreateData is the clicked row value for every copy.
        /// </summary>
        public void ColarMapaAulas(KeyValuePair<MapPosition, float> PositionAndValue)
        {
            if (_bufferCopiarMapaContent != null && _bufferCopiarMapaContent.Count > 0)
            {
                int menorIndice = int.Parse(_bufferCopiarMapaContent.Select(p => p.ValueColumn).Min().ToString());
                foreach (MAC MapaContent in _bufferCopiarMapaContent)
                {
                    if (MapaContent.ValueColumn == menorIndice)
                    {
                        if (!_frm.ctlMapa21.lstData.Any(p => p.ValueColumn == PositionAndValue.Key.ColumnIndex && p.ValueRow == MapaContent.ValueRow))
                        {
                            MapPosition _mp = new MapPosition(PositionAndValue.Key.Area, PositionAndValue.Key.RowIndex, PositionAndValue.Key.ColumnIndex, PositionAndValue.Key.RowValueByPosition, PositionAndValue.Key.ColumnValueByPosition);
                            if (_frm.sldDtSemana.CurrentDate.AddDays(_mp.ColumnValueIni).ToShortDateString() != MapaContent.Date.ToShortDateString())
                                CreateAndAddData(default(E), null, null, null, MapaContent, _mp, PositionAndValue.Value);
                        }
                    } 
                    else
                    {
                        if (!_frm.ctlMapa21.lstData.Any(p => p.ValueColumn == int.Parse(MapaContent.ValueColumn.ToString()) - menorIndice + PositionAndValue.Key.ColumnIndex && p.ValueRow == MapaContent.ValueRow))
                        {
                            MapPosition _mp = new MapPosition(PositionAndValue.Key.Area, PositionAndValue.Key.RowIndex, int.Parse(MapaContent.ValueColumn.ToString()) - menorIndice + PositionAndValue.Key.ColumnIndex, PositionAndValue.Key.RowValueByPosition, PositionAndValue.Key.ColumnValueByPosition);
                            if (_frm.sldDtSemana.CurrentDate.AddDays(_mp.ColumnValueIni).ToShortDateString() != MapaContent.Date.ToShortDateString())
                                CreateAndAddData(default(E), null, null, null, MapaContent, _mp, PositionAndValue.Value);
                        }
                        
                    }
                }
            }

        }
        /// <summary>
        /// Lessons already opened (an Aula with a key above 0) cannot be changed. Otherwise the
        /// current children are snapshotted before the removal dialog. Children missing afterwards
        /// are queued for unlinking, the rest are updated from the dialog's list, and the lesson is
        /// queued for saving. A lesson with no students returns without showing the dialog.
        /// </summary>
        public void GerenciarAlunos(MAC mapaContent)
        {
            if (mapaContent.objAula != null && mapaContent.objAula.GetPK() > 0)
            {
                DialogosCl.Show("Aula já foi aberta, não é possível alterá-la.", "Alerta", _frm.BackColor, TpDialogo.Warning);
                return;
            }

            List<MapAlu> _lstAlunosParaDelete = new List<MapAlu>();
            foreach (MapAlu mal in mapaContent.GetChilds())
                _lstAlunosParaDelete.Add(mal);

            List<AlunoParaMapaAula> lstData = GetAlunoParaMapaAulaList(mapaContent.GetChilds());

            if (_lstAlunosParaDelete .Count == 0)
            {
                return;
            }

            frmRemoveAlunoMapasAulas _Frm = new frmRemoveAlunoMapasAulas(lstData);
            if (_Frm.ShowDialog(_frm) == DialogResult.OK)
            {
                if (_Frm.AlunosRemoveByIdCliente != null)
                {
                    mapaContent.RemoveChildsByIdCliente(_Frm.AlunosRemoveByIdCliente);
                }
                // Except compares the snapshot with the children left after
                // RemoveChildsByIdCliente, which yields the removed ones.
                AddBufferRemoverAluno(_lstAlunosParaDelete.Except(mapaContent.GetChilds()).ToList());
                mapaContent.UpdateChildFormAlunoParaMapaAula(_Frm.Alunos);
                AddBufferGravacao(mapaContent.objData);
            }
        }
        /// <summary>
        /// Builds a lesson from whatever source is given and adds it only when CreateData returns a
        /// value.
        /// </summary>
        protected void CreateAndAddData(E Entidade, Disciplinas Disc, Colaboradores Col, List<MapAlu> MapsAluno, MAC MapaContent, MapPosition mp, float RelativeValueMousePosition)
        {
            T dObj = CreateData(Entidade, Disc, Col, MapsAluno, MapaContent, mp, RelativeValueMousePosition);
            if (dObj != null)
            {
                AddData(dObj);
            }
        }
        /// <summary>
        /// Needs at least one source (entity, subject, instructor, students or a content to copy)
        /// and a position. Otherwise it returns default(T). The cover is made current first. The
        /// day comes from the slot's column and the start from the relative row value. The end is
        /// the start plus GetTempoAula minutes, so row 90 with a first hour of 07 and a length of
        /// 50 gives 08:30-09:20.
        /// </summary>
        protected T CreateData(E Entidade, Disciplinas Disc, Colaboradores Col, List<MapAlu> MapsAluno, MAC MapaContent, MapPosition mp, float RelativeValueMousePosition)
        {
            if (Entidade != null || Disc != null || Col != null || MapsAluno != null || MapaContent != null)
            {
                if (mp != null)
                {
                    AjustaCapaMapa();
                    DateTime dtBase = _frm.sldDtSemana.CurrentDate.AddDays(mp.ColumnValueIni);
                    dtBase = new DateTime(dtBase.Year, dtBase.Month, dtBase.Day, HoraInicial.Hours, HoraInicial.Minutes, 0);

                    String timeIni = MapaAulaContentMaster<MapasAulas, MapasAlunos, Aulas>.GetHoraByValueRow(RelativeValueMousePosition, dtBase).ToString(@"hh\:mm");
                    String timeFin = MapaAulaContentMaster<MapasAulas, MapasAlunos, Aulas>.GetHoraByValueRow(RelativeValueMousePosition + GetTempoAula(), dtBase).ToString(@"hh\:mm");
                    // The lesson's DateTime takes its hour and minutes back from the hh:mm start
                    // text built above.
                    DateTime DtAula = new DateTime(dtBase.Year, dtBase.Month, dtBase.Day, Int32.Parse(timeIni.Substring(0, 2)), Int32.Parse(timeIni.Substring(3, 2)), 0);

                    return GetObjDataInstance(MapaContent, MapsAluno, Entidade, Disc, Col, DtAula, timeIni, timeFin);
                }
            }
            return default(T);
        }
        #region Opcoes menu
        /// <summary>
        /// One switch for all lesson-only items. The paste items are left alone, because their
        /// state follows the copy buffers.
        /// </summary>
        private void AtualizaEnablesMenu(bool enable)
        {
            _frm.cntMenuMapa.Items["cntMenuItExcluirAula"].Enabled = _frm.cntMenuMapa.Items["cntMenuItCopiarAula"].Enabled = enable;
            _frm.cntMenuMapa.Items["cntMenuItInfoAula"].Enabled = _frm.cntMenuMapa.Items["cntMenuItGerenciarAlunos"].Enabled =
                _frm.cntMenuMapa.Items["cntMenuItCopiarAlunos"].Enabled = _frm.cntMenuMapa.Items["cntMenuItAbrirAula"].Enabled =
                _frm.cntMenuMapa.Items["cntMenuItMarcarComoRealizada"].Enabled = enable;
        }
        #endregion
        /// <summary>
        /// Filters the client grid from the full list. The name mode compares the upper-cased name
        /// with the text as typed. The registration mode first strips "-" and "." from the typed
        /// text. Empty text shows the full list.
        /// </summary>
        protected void FiltraAlunosText()
        {
            string AlunoPor = _frm.cmbFiltrarAlunoPor.Combo.SelectedItem.ToString();
            if (AlunoPor == _FiltrosAluno[0])
            {
                _frm.dtgClientes.DataSource = _frm.txtFiltroAluno.Text != string.Empty ? _lstClientesOriginal.Where(p => p.Nome.ToUpper().Contains(_frm.txtFiltroAluno.Text)).ToList() : _lstClientesOriginal;
            }
            else if (AlunoPor == _FiltrosAluno[1])
            {
                _frm.dtgClientes.DataSource = _frm.txtFiltroAluno.Text != string.Empty ? _lstClientesOriginal.Where(p => p.Inscricao.Contains(_frm.txtFiltroAluno.Text.Replace("-", "").Replace(".", ""))).ToList() : _lstClientesOriginal;
            }
        }
        private void Clear()
        {
            _frm.ctlMapa21.lstData.Clear();
        }
        /// <summary>
        /// Loads the clients, works out the logged instructor the same way as CarregaDados, and
        /// only then fills the entity combo, so GetComboEntidadeList receives that id. Map sizes
        /// are recorded here as the 100% reference for zoom.
        /// </summary>
        private void ConfiguracoesLoad()
        {
            CarregaLstClientes();
            Operadores dObjOperador = new Operadores();
            OperadoresControl dObjControlOP = new OperadoresControl();
            
            dObjOperador = (Operadores)dObjControlOP.getById(MenuBase.VariaveisSistema.idOperador);
            if (FiltrarIntrutor)
            {
                List<Colaboradores> lstCol = new List<Colaboradores>();
                lstCol = GetColaboradoresList();

                if (lstCol.Count == 1)
                {
                    Colaboradores dObjCol = new Colaboradores();
                    dObjCol = lstCol[0];

                    if (dObjOperador.INSCRICAO == dObjCol.Inscricao)
                    {
                        idColaboradorLogado = dObjCol.IDColaboradores; 
                    } 
                }                
            }
            _frm.dtgInstrutores.DataSource = GetColaboradoresList();
            _frm.cmbEntidade.Combo.DataSource = GetComboEntidadeList(idColaboradorLogado);
            _frm.ctlMapa21.Width = _frm.pnlScrollMap.Width;
            _frm.pnlHeader.Width = _frm.ctlMapa21.Width - 6;
            _frm.dtgHeader.RowHeadersWidth = _frm.ctlMapa21.LabelLineWidth;
            MapWidthOrig = _frm.ctlMapa21.Width;
            MapHeightOrig = _frm.ctlMapa21.Height;
            _frm.cmbEntidade.Height = 32;
            _frm.btnAddEntidade.Height = _frm.cmbEntidade.Height - 6;
        }
        /// <summary>
        /// Attaches every form and map event, sets the filter modes and sets the background
        /// callback and the tooltip time formatter. It ends with the entity texts and the derived
        /// screen's own setup. This runs before any data is loaded, so the combo selection may
        /// still be empty here.
        /// </summary>
        private void ConfiguracoesConstructor()
        {
            _FiltrosAluno = new string[] { "Nome", "CPF" };

            _frm.Load += new EventHandler(_frm_Load);
            _frm.cmbFiltrarAlunoPor.Combo.Items.AddRange(_FiltrosAluno);
            _frm.cmbFiltrarAlunoPor.Combo.SelectedItem = _FiltrosAluno[0];
            _frm.txtFiltroAluno.txtChanged += new EventHandler(txtFiltroAluno_txtChanged);
            _frm.dtgClientes.AutoGenerateColumns    = false;
            _frm.dtgInstrutores.AutoGenerateColumns = false;
            _frm.dtgDisciplinas.AutoGenerateColumns = false;

            _frm.ctlMapa21.fGetPositionGetBackColorInfo = GetPositionBackColorInfo;
            _frm.ctlMapa21.ContentClick += new MapContentMouseEventHandler(ctlMapa21_ContentClick);
            _frm.ctlMapa21.ContentRightClick += new MapContentMouseEventHandler(ctlMapa21_ContentRightClick);
            _frm.ctlMapa21.ContentDoubleClick += new MapContentMouseEventHandler(ctlMapa21_ContentDoubleClick);
            _frm.ctlMapa21.PositionRightClick += new MapPositionMouseEventHandler(ctlMapa21_PositionRightClick);
            _frm.ctlMapa21.PositionClick += new MapPositionMouseEventHandler(ctlMapa21_PositionClick);

            _frm.ctlMapa21.ContentDragStart += new MapContentEventHandler(ctlMapa21_ContentDragStart);
            _frm.ctlMapa21.ContentPreDragOver += new MapContentDragOverEventHandler(ctlMapa21_ContentPreDragOver);

            _frm.cmbEntidade.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
            _frm.sldDtSemana.OnDateChanged += new EventHandler(sldDtSemana_OnDateChanged);
            _frm.trcZomm.ValueChanged += new EventHandler(trcZomm_ValueChanged);

            _frm.dtgDisciplinas.CellMouseDown += new DataGridViewCellMouseEventHandler(SingleSelectGridCellMouseDown);
            _frm.dtgInstrutores.CellMouseDown += new DataGridViewCellMouseEventHandler(SingleSelectGridCellMouseDown);
            _frm.dtgClientes.CellMouseDown += new DataGridViewCellMouseEventHandler(MultiSelectGridCellMouseDown);
            _frm.ctlMapa21.FuncFomartValueFeedBack = new delFormatValue(FormataValor);

            _frm.ctlMapa21.ContentDragOver += new MapContentEventHandler(ctlMapa21_ContentDragOver);
            _frm.cntMenuMapa.ItemClicked += new ToolStripItemClickedEventHandler(cntMenuMapa_ItemClicked);
            _frm.cntMenuAlunos.ItemClicked += new ToolStripItemClickedEventHandler(cntMenuAlunos_ItemClicked);
            _frm.btnAddEntidade.Click += new EventHandler(btnAddEntidade_Click);
            _frm.btnGetImage.Click += new EventHandler(btnGetImage_Click);

            SetTextsAndVisibles((E)_frm.cmbEntidade.Combo.SelectedValue);
            ConfigControlsPropAndEvents();
        }

        /// <summary>
        /// Draws the header grid and the map into one bitmap, header on top. The image is stretched
        /// to the printer page bounds. Any exception shows a single print-error message.
        /// </summary>
        private void btnGetImage_Click(object sender, EventArgs e)
        {
            try
            {
                using (Bitmap _bmp = new Bitmap(_frm.ctlMapa21.Width, _frm.ctlMapa21.Height + _frm.dtgHeader.Height))
                {
                    _frm.dtgHeader.DrawToBitmap(_bmp, new Rectangle(0, 0, _frm.dtgHeader.Width, _frm.dtgHeader.Height));
                    _frm.ctlMapa21.DrawToBitmap(_bmp, new Rectangle(0, _frm.dtgHeader.Height, _frm.ctlMapa21.Width, _frm.ctlMapa21.Height));

                    PrintDocument document = new PrintDocument();
                    document.PrintPage += delegate (object printSender, PrintPageEventArgs printE)
                    {
                        printE.Graphics.DrawImage(_bmp, printE.PageBounds);
                    };

                    PrintDialog printDialog = new PrintDialog();
                    printDialog.ShowDialog();
                    document.PrinterSettings = printDialog.PrinterSettings;

                    // PrintDocument.Print runs the PrintPage handler before it returns, so the
                    // bitmap is still alive inside the using block.
                    document.Print();
                }
            }
            catch (Exception)
            {
                DialogosCl.Show("Erro na impressão.", "Atenção", _frm.BackColor, TpDialogo.Warning, _frm);
            }
        }

        private void cntMenuAlunos_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "cntMenuItAbrirAluno")
            {
                // The student screen (Clientes) is a module of its own: opened by name when its DLL is there.
                Type tClientes = Type.GetType("Clientes.frmClientes, Clientes");
                if (tClientes == null) return;
                // The form's constructor receives the right-clicked client taken from the menu
                // Tag.
                Form frmCli = (Form)Activator.CreateInstance(tClientes, (Clientes)_frm.cntMenuAlunos.Tag);
                frmCli.BackColor = _frm.BackColor; frmCli.StartPosition = FormStartPosition.CenterParent;
                frmCli.ShowDialog(_frm);
            }
        }

        /// <summary>
        /// Clicking an empty slot clears every lesson selection.
        /// </summary>
        private void ctlMapa21_PositionClick(Object Sender, MapPositionMouseEventArgs e)
        {
            foreach (MapContent MapaContent in _frm.ctlMapa21.lstData.Where(p => p.Selecionado))
                MapaContent.Selecionado = false;
        }

        /// <summary>
        /// After the derived screen's add dialog, the combo is rebound so a newly added entity can
        /// appear.
        /// </summary>
        private void btnAddEntidade_Click(object sender, EventArgs e)
        {
            ShowAddEntidade();
            _frm.cmbEntidade.Combo.DataSource = GetComboEntidadeList(idColaboradorLogado);
        }
        /// <summary>
        /// Tooltip text for a row value. A custom message, such as the busy-instructor text,
        /// replaces the time. The base date only supplies the first hour, so row 90 with a first
        /// hour of 07 shows 08:30:00.
        /// </summary>
        private string FormataValor(float value, String CustomMsg)
        {
            TimeSpan _ts = MapaAulaContentMaster<T, MapAlu, AUL>.GetHoraByValueRow(value, new DateTime(2014, 10, 29, horarioPrimeiraAulaMapas.Hours, 0, 0));
            return string.IsNullOrEmpty(CustomMsg) ? _ts.ToString(@"hh\:mm\:ss") : CustomMsg;
        }

        /// <summary>
        /// Selects the clicked row and starts a copy drag of its bound object. When that object is
        /// a collaborator, its other-map lessons are loaded first, so the drop can check them.
        /// Header clicks (row -1) are ignored.
        /// </summary>
        private void SingleSelectGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView _dtgFrom = (DataGridView)sender;
            if (e.RowIndex < 0)
                return;
            _dtgFrom.Rows[e.RowIndex].Selected = true;
            if (_dtgFrom.SelectedRows.Count > 0)
            {
                object o = _dtgFrom.SelectedRows[0].DataBoundItem;
                if (o is Colaboradores)
                {
                    CarregaAulasOutrosMapasCol(((Colaboradores)o).GetPK());
                }
                _frm.DoDragDrop(o, DragDropEffects.Copy);
            }
        }
        /// <summary>
        /// A right click builds the student menu: "Abrir aluno" plus one line per credit category
        /// with bought, used and balance amounts, or a single zero line when there is none. A left
        /// click drags every selected client as a list.
        /// </summary>
        private void MultiSelectGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;
                _frm.cntMenuAlunos.Tag = _frm.dtgClientes[0, e.RowIndex].OwningRow.DataBoundItem;
                _frm.cntMenuAlunos.Items.Clear();
                _frm.cntMenuAlunos.Items.Add("Abrir aluno");
                _frm.cntMenuAlunos.Items[0].Name = "cntMenuItAbrirAluno";

                List<ResumoCreditoAulas> resumo = new ProcessoControl().GetResumoCreditoAulasClientes(Util.Util.ParseInt(((Clientes)_frm.cntMenuAlunos.Tag).IDClientes));
                foreach (ResumoCreditoAulas item in resumo)
                {
                    _frm.cntMenuAlunos.Items.Add("Categoria: " + item.Categoria + " Comprada: " + item.QtdComprada + " Utilizadas: " + item.QtdMarcada + " Saldo: " + item.Saldo);
                }
                if (resumo.Count <= 0)
                {
                    _frm.cntMenuAlunos.Items.Add("Comprada: 0 Utilizadas: 0 Saldo: 0");
                }

                _frm.cntMenuAlunos.Show(Cursor.Position);
            }
            else
            {
                DataGridView _dtgFrom = (DataGridView)sender;
                if (_dtgFrom.SelectedRows.Count > 0)
                {
                    List<Clientes> _lstObjSelected = new List<Clientes>();
                    foreach(DataGridViewRow row in _dtgFrom.SelectedRows)
                    {
                        _lstObjSelected.Add((Clientes)row.DataBoundItem);
                    }
                    _frm.DoDragDrop(_lstObjSelected, DragDropEffects.Copy);
                }
            }
        }
        private void DataChanged()
        {
            // No selected entity, a selected entity with key 0, or no week set, clears the grid
            // instead of loading.
            if ((_frm.cmbEntidade.Combo.SelectedValue == null || ((E)_frm.cmbEntidade.Combo.SelectedValue).GetPK() == 0) ||
                _frm.sldDtSemana.CurrentDate == DateTime.MinValue)
            {
                Clear();
            }
            else
            {
                CarregaDados();
            }
        }

        /// <summary>
        /// Current time as the opening time plus the stopwatch's elapsed time.
        /// </summary>
        public DateTime GetDtAtualPerformance()
        {
            return _DtAberturaTela.AddMilliseconds(TempoTelaAberta.ElapsedMilliseconds);
        }
        /// <summary>
        /// Validates the lessons against the map and the previous findings, and shows every error
        /// in one dialog. A lesson whose "MA" error was answered no is dropped from the list and
        /// removed from the grid and from storage. Each student whose "MC" error was answered no is
        /// removed from its lesson. The rest replace any buffered entry that EssencialEquals
        /// matches, so each lesson is queued only once.
        /// </summary>
        protected void AddBufferGravacao(List<T> Objs, List<ValidacoesMapaAula<T, MapAlu>> lstValidacoesPrevias = null)
        {
            List<ValidacoesMapaAula<T, MapAlu>> lstValidacoesMapa = _MapasAulasControl.ValidacoesMapasAulas(Objs, ObjParentContainer, this.Parameters, this.PermissoesEspeciais, lstValidacoesPrevias);

            // The previous findings are passed to the validation and also appended afterwards, so
            // their errors reach the dialog and the loops below.
            if(lstValidacoesPrevias != null)
                lstValidacoesMapa.AddRange(lstValidacoesPrevias);
            List<ErroAgrupamento<MapAlu>> lstErrosDeValidacao = lstValidacoesMapa.SelectMany(p => p.Erros, (p, e) => e).ToList();
            if (lstErrosDeValidacao.Count > 0)
            {
                dlgGerenciaDeValidacoes<MapAlu> dlgGerValidacoes = new dlgGerenciaDeValidacoes<MapAlu>(lstErrosDeValidacao);
                dlgGerValidacoes.ShowDialog();

                foreach (ValidacoesMapaAula<T, MapAlu> item in lstValidacoesMapa)
                {
                    if ((item.Erros.Any(p => p.Resp == false && p.Identificador == "MA")))
                    {
                        // AddData has already put the content on the grid, so LastOrDefault finds
                        // the newly added copy rather than an older lesson it matches.
                        MapContent ContentRemove = _frm.ctlMapa21.lstData.LastOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaAulaContentMaster<T, MapAlu, AUL>)p).objData, item.objData));
                        if (ContentRemove != null)
                        {
                            Objs.Remove(((MAC)ContentRemove).objData);
                            ExcluirGeral(ContentRemove);
                        }
                    }
                    if ((item.Erros.Any(p => p.Resp == false && p.Identificador == "MC")))
                    {
                        MapContent ContentAuxRemove = _frm.ctlMapa21.lstData.LastOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaAulaContentMaster<T, MapAlu, AUL>)p).objData, item.objData));
                        if (ContentAuxRemove != null)
                        {
                            foreach (ErroAgrupamento<MapAlu> item2 in item.Erros.Where(p => p.Resp == false))
                            {
                                List<MapAlu> lstToRemove = new List<MapAlu>();
                                lstToRemove.Add(item2.objData);
                                ((MAC)ContentAuxRemove).RemoveChilds(lstToRemove);
                            }
                        }
                    }
                }
            }
            foreach (T obj in Objs)
            {
                T _ExisteObj = BufferGravacao.FirstOrDefault(p =>_MapasAulasControl.EssencialEquals(p, obj));
                if (_ExisteObj != null)
                    BufferGravacao.Remove(_ExisteObj);
                BufferGravacao.Add(obj);
            }
        }
        protected void AddBufferRemover(List<T> Objs)
        {
            foreach (T obj in Objs)
            {
                BufferRemover.Add(obj);
            }
        }
        protected void AddBufferRemoverAluno(List<MapAlu> Objs)
        {
            foreach (MapAlu obj in Objs)
            {
                BufferRemoverAluno.Add(obj);
            }
        }
        protected void AddBufferGravacao(T Obj, List<ValidacoesMapaAula<T, MapAlu>> lstValidacoesPrevias = null)
        {
            List<T> _Aux = new List<T>();
            _Aux.Add(Obj);
            AddBufferGravacao(_Aux, lstValidacoesPrevias);
        }
        protected void AddBufferRemover(T Obj)
        {
            List<T> _Aux = new List<T>();
            _Aux.Add(Obj);
            AddBufferRemover(_Aux);
        }
        protected void AddBufferRemoverAluno(MapAlu Obj)
        {
            List<MapAlu> _Aux = new List<MapAlu>();
            _Aux.Add(Obj);
            AddBufferRemoverAluno(_Aux);
        }
        /// <summary>
        /// Writes lessons from the front of the list until it is empty. The key returned by
        /// WriteNew is stored on each object, and a key of 0 makes the result false. An empty list
        /// returns true.
        /// </summary>
        private Boolean GravaBuffer(List<T> lst)
        {
            Boolean wasAllRecordsSaved = true;
            while (lst.Count > 0)
            {
                lst[0].SetPK(_MapasAulasControl.WriteNew(lst[0]));
                if (lst[0].GetPK() == 0)
                    wasAllRecordsSaved = false;
                lst.RemoveAt(0);
            }

            return wasAllRecordsSaved;
        }
        /// <summary>
        /// Deletes from the front until the list is empty. The caller's buffer itself is emptied.
        /// </summary>
        private void RemoveBuffer(List<T> lst)
        {
            while (lst.Count > 0)
            {
                _MapasAulasControl.DeleteNew(lst[0]);
                lst.RemoveAt(0);
            }
        }
        private void RemoveBufferAluno(List<MapAlu> lst)
        {
            while (lst.Count > 0)
            {
                _MapasAulasControl.DeleteAlunoNew(lst[0]);
                lst.RemoveAt(0);
            }
        }
        /// <summary>
        /// Keeps the cover in step with the screen. It is reloaded only when there is none, or its
        /// entity, start date or end date (start + QtdDiasDoMapa - 1) differ. When none is stored
        /// yet (key 0), it is filled with operator, user, time, entity and week and written at
        /// once. With entity key 0 it becomes an empty new CM.
        /// </summary>
        protected void AjustaCapaMapa()
        {
            int IdEntidade = ((E)_frm.cmbEntidade.Combo.SelectedValue).GetPK();
            DateTime DtfimCapa = _frm.sldDtSemana.CurrentDate.AddDays(QtdDiasDoMapa - 1);
            if (objCapaMapa == null || 
                objCapaMapa.EntidadeCapa.GetPK() != IdEntidade ||
                objCapaMapa.DataInicio.Date != _frm.sldDtSemana.CurrentDate.Date ||
                objCapaMapa.DataFim.Date != DtfimCapa.Date)
            {
                if (IdEntidade != 0)
                {
                    objCapaMapa = _CapaMapaControl.GetByIdEntidadePeriodo(IdEntidade, _frm.sldDtSemana.CurrentDate, DtfimCapa);
                    if (objCapaMapa.GetPK() == 0 && IdEntidade != 0)
                    {
                        objCapaMapa.IDOperadoresCadastro = VariaveisSistema.idOperador;
                        objCapaMapa.IDUsuarios = VariaveisSistema.IdUsuarios;
                        objCapaMapa.DataHoraInclusao = GetDtAtualPerformance();
                        objCapaMapa.EntidadeCapa = (E)_frm.cmbEntidade.Combo.SelectedValue;
                        objCapaMapa.DataInicio = _frm.sldDtSemana.CurrentDate;
                        objCapaMapa.DataFim = DtfimCapa;
                        objCapaMapa.SetPK(_CapaMapaControl.write(objCapaMapa));
                    }
                }
            }
            if (IdEntidade == 0)
            {
                objCapaMapa = new CM();
            }
        }
        protected void AddData(T objData)
        {
            List<T> objsData = new List<T>();
            objsData.Add(objData);
            AddData(objsData);
        }
        public void AddData(List<T> objsData)
        {
            List<MapaAulaContentMaster<T, MapAlu, AUL>> lstData = new List<MapaAulaContentMaster<T, MapAlu, AUL>>();
            foreach (T objd in objsData)
            {
                lstData.Add(GenerateMapContent(objd));
            }
            AddData(lstData);
        }
        public void AddData(MapaAulaContentMaster<T, MapAlu, AUL> mapc)
        {
            List<MapaAulaContentMaster<T, MapAlu, AUL>> lst = new List<MapaAulaContentMaster<T, MapAlu, AUL>>();
            lst.Add(mapc);
            AddData(lst);
        }
        /// <summary>
        /// Conflicts are checked before the contents are added, so ExisteContentsIntersection
        /// compares each new lesson only with the lessons already on the grid. The contents are
        /// then shown and sent through validation with those findings.
        /// </summary>
        public void AddData(List<MapaAulaContentMaster<T, MapAlu, AUL>> lstData)
        {
            List<ValidacoesMapaAula<T, MapAlu>> lstValidacoesPrevias = ValidaConflitosMapa(lstData);
            foreach (MapaAulaContentMaster<T, MapAlu, AUL> dC in lstData)
                _frm.ctlMapa21.lstData.Add(dC);
            AddBufferGravacao(lstData.Select(p => p.objData).ToList(), lstValidacoesPrevias);
        }
        /// <summary>
        /// Builds a non-grouped "MA" alert (code 1515) for each content that intersects an existing
        /// one. AddBufferGravacao removes the content when the user answers no.
        /// </summary>
        private List<ValidacoesMapaAula<T, MapAlu>> ValidaConflitosMapa(List<MapaAulaContentMaster<T, MapAlu, AUL>> lstData)
        {
            List<ValidacoesMapaAula<T, MapAlu>> lstCongflitos = new List<ValidacoesMapaAula<T, MapAlu>>();
            foreach (MapaAulaContentMaster<T, MapAlu, AUL> dC in lstData)
            {
                if (_frm.ctlMapa21.ExisteContentsIntersection(dC))
                {
                    ValidacoesMapaAula<T, MapAlu> vma = new ValidacoesMapaAula<T, MapAlu>();
                    vma.objData = dC.objData;
                    vma.Erros = new List<ErroAgrupamento<MapAlu>>();
                    vma.Erros.Add(new ErroAgrupamento<MapAlu>()
                    {
                        Agrupar = false,
                        CodErro = 1515,
                        TipoErro = TipoErroAgrupamento.Alert,
                        Identificador = "MA",
                        Mensagem = "O horário conflita com um já adicionado no mapa e não será adicionado.",
                        DataHoraAula = dC.objData.Data.ToString("dd/MM/yyyy") + " " + dC.objData.HoraInicio
                    });
                    lstCongflitos.Add(vma);
                }
            }
            return lstCongflitos;
        }
        /// <summary>
        /// Builds an "EX" warning, carrying the derived screen's message, for each lesson that
        /// ExisteDependenciaExclusao reports. The lesson is deleted only if the user answers yes.
        /// </summary>
        private List<ValidacoesMapaAula<T, MapAlu>> ValidaExclusoesMapa(List<MAC> lstData)
        {
            List<ValidacoesMapaAula<T, MapAlu>> lstCongflitos = new List<ValidacoesMapaAula<T, MapAlu>>();
            string msgDependencia = "";
            foreach (MAC dC in lstData)
            {
                if (ExisteDependenciaExclusao(dC, out msgDependencia))
                {
                    ValidacoesMapaAula<T, MapAlu> vma = new ValidacoesMapaAula<T, MapAlu>();
                    vma.objData = dC.objData;
                    vma.Erros = new List<ErroAgrupamento<MapAlu>>();
                    vma.Erros.Add(new ErroAgrupamento<MapAlu>()
                    {
                        Agrupar = false,
                        CodErro = 1,
                        TipoErro = TipoErroAgrupamento.Warning,
                        Identificador = "EX",
                        Mensagem = msgDependencia,
                        DataHoraAula = dC.objData.Data.ToString("dd/MM/yyyy") + " " + dC.objData.HoraInicio
                    });
                    lstCongflitos.Add(vma);
                }
            }
            return lstCongflitos;
        }
        
        /// <summary>
        /// With INSTRUTOR_AULA_MESMO_TEMPO missing or "S", concurrent lessons are allowed and this
        /// returns false. It also returns false for instructor id 0 or a zero start or end time.
        /// Otherwise it reports whether any lesson in AulasColOutrosMapas on the same day overlaps,
        /// with ends included, like the drag check.
        /// </summary>
        protected Boolean InstrutorTemAulaNoHorario(DateTime dataAula, TimeSpan horaInicioAula, TimeSpan horaFimAula, int IdColaboradores, int idMapasAulasPratico = 0)
        {
            if ((Parameters.Any(p => p.Key == "INSTRUTOR_AULA_MESMO_TEMPO") ? Util.Util.ParseString(Parameters["INSTRUTOR_AULA_MESMO_TEMPO"]) : "S") == "S")
            {
                return false;
            }

            if (IdColaboradores == 0 || horaInicioAula.TotalSeconds == 0 || horaFimAula.TotalSeconds == 0)
                return false;

            return AulasColOutrosMapas.Any(p => ((MapaAulaDataMaster<MapAlu>)p).Data.Date == dataAula.Date &&
                                                    ((horaInicioAula >= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraInicio) && horaInicioAula <= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraFim)) ||
                                                    (horaFimAula >= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraInicio) && horaFimAula <= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraFim)) ||
                                                    (horaInicioAula <= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraInicio) && horaFimAula >= blTratamentos.HoraToTimeSpan(((MapaAulaDataMaster<MapAlu>)p).HoraFim))));
        }
        /// <summary>
        /// Needs a cover, because the cover's entity key and the visible week are passed to the
        /// query. With no cover, the previous list is kept.
        /// </summary>
        private void CarregaAulasOutrosMapasCol(int IdColaboradores)
        {
            if (objCapaMapa == null)
                return;
            
            AulasColOutrosMapas = _MapasAulasControl.GetAulasOutrosMapasPeriodo(IdColaboradores, objCapaMapa.EntidadeCapa.GetPK(), _frm.sldDtSemana.CurrentDate, DtFinal);
        }
        /// <summary>
        /// Period of the day from the hour: before 12 is "M", before 18 is "T", and anything else
        /// is "N". 11:59 gives "M", 12:00 gives "T" and 18:00 gives "N".
        /// </summary>
        private string getPeriodo(TimeSpan hora)
        {
            if (hora.Hours < 12)
                return "M";
            else if (hora.Hours < 18)
                return "T";
            return "N";
        }
    }
    
}
