/*
 * A WinForms user control that draws one cell of a lesson timetable. It holds a lesson's
 * discipline, instructor, vehicle, start and end times and enrolled students, paints them as text,
 * and colours its background by occupancy, holiday, lock and closed state. Data arrive by
 * drag-and-drop, by the hour dialog, or by pasting from static copy buffers on Mapas. The host can
 * veto changes through BeforeInsert and BeforeInsertHora and is told of changes by the other
 * events. Setters set Alterado unless Carregando is true, and context-menu clicks are routed by
 * item name to open, complete, delete, copy or paste the lesson.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using MenuDinamico;

namespace UtilCNHSystem
{
    public class ItemMapaAula : UserControl
    {
        /// <summary>
        /// Raised at the end of an accepted drop. It is invoked without a null check, so the host
        /// must subscribe before any drop reaches this cell.
        /// </summary>
        public event EventHandler ItemChanged;

        /// <summary>
        /// Raised before a drop is applied and again after the hour dialog. The handler vetoes
        /// through CanInsert and hands back, through the out parameter, the drag arguments to use;
        /// the hour dialog path passes null for them.
        /// </summary>
        public event CanInserEventHandlerReturn BeforeInsert;

        /// <summary>
        /// Raised after new hours are applied, from the hour dialog and from pasting a whole
        /// lesson. It is called directly, so a handler must be attached; clearing CanInsert makes
        /// the caller roll the hours back.
        /// </summary>
        public event CanInserEventHandler BeforeInsertHora;

        /// <summary>
        /// Raised on every mouse click after the selection toggles. It is called without a null
        /// check, so the host must subscribe.
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// Raised by item_CopiarSelecionados once the copy mode is set to Selecionados, so the host
        /// can gather every selected cell.
        /// </summary>
        public event EventHandler CopiarSelecionados;

        /// <summary>
        /// Raised by Colar when the shared copy buffer holds neither Alunos nor Aula content.
        /// </summary>
        public event EventHandler ColarSelecionados;

        /// <summary>
        /// Raised by Colar for both the Alunos and Aula copy kinds; the handler puts the buffered
        /// students into this cell.
        /// </summary>
        public event EventHandler ColarAlunosEH;



        public bool Refreshed { get; set; }

        public bool LastState { get; set; }



        #region Personais

        private bool _Selecionado;
        /// <summary>
        /// Repaints only when the value actually changes. OnPaint draws a black 2-pixel border
        /// while it is true, and OnMouseClick toggles it.
        /// </summary>
        public bool Selecionado
        {
            get
            {
                return _Selecionado;
            }
            set
            {
                if (value != _Selecionado)
                {
                    _Selecionado = value;
                    Refresh();
                }
            }
        }

        private bool _Destacado;
        /// <summary>
        /// Gives a 3-pixel yellow border in OnPaint, but only while the cell is not selected,
        /// because selection is checked first.
        /// </summary>
        public bool Destacado
        {
            get
            {
                return _Destacado;
            }
            set
            {
                if (value != _Destacado)
                {
                    _Destacado = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Dirty flag for the host. Most setters set it only when Carregando is false, while
        /// RemoveAluno(list) sets it unconditionally.
        /// </summary>
        public bool Alterado{get;set;}

        private DateTime _data;

        public blCnhSystem.MapasAulas MapaAula { get; set; }

        public blCnhSystem.MapasAulasPratico MapaAulaPratico { get; set; }

        private int _id_mapa_aula;

        /// <summary>
        /// Public wrappers over private fields. The load time read here serves as "now" for Travado
        /// and AtualizaPorcentagem, and the anticipation limit is passed to PodeAbrirAula.
        /// </summary>
        public DateTime _DataAtualCarregamento { get => DataAtualCarregamento; set => DataAtualCarregamento = value; }
        public int _Tempo_Antecipado_Maximo_Abertura { get => Tempo_Antecipado_Maximo_Abertura; set => Tempo_Antecipado_Maximo_Abertura = value; }

        /// <summary>
        /// When it equals "S", MarcarAulaComoRealizada copies the student's process id into each
        /// attendance record.
        /// </summary>
        public string Utiliza_Aula_Automaticamente { get; set; }

        /// <summary>
        /// Cached display strings built by FormataTexto and GeraTextoAlunos in the setters. OnPaint
        /// only draws them, so each must be rebuilt whenever its source value changes.
        /// </summary>
        private string txtInstrutor
        {
            get;
            set;
        }

        private string txtHorario
        {
            get;
            set;
        }

        public string txtAluno
        {
            get;
            set;
        }

        private string txtDisciplina
        {
            get;
            set;
        }

        private string txtVeiculo
        {
            get;
            set;
        }

        public Point Posicao
        {
            get;
            set;
        }

        /// <summary>
        /// Checked against DESENVOLVEDOR == 'S', which skips every administrator-login prompt in
        /// drop, paste, delete and mark-as-realized.
        /// </summary>
        public MenuBase.Operadores Oper
        {
            get;
            set;
        }

        private List<DateTime> _feriados = new List<DateTime>();

        /// <summary>
        /// Never returns null. After a null assignment each read yields a new empty list, so items
        /// added to that result are not kept.
        /// </summary>
        public List<DateTime> feriados
        {
            get
            {
                if (_feriados == null)
                    return new List<DateTime>();

                return _feriados;
            }

            set
            {
                _feriados = value;
            }
        }

        public PointF PtAluno { get; set; }


        #endregion



        

        private int ID_Usuario;
        /// <summary>
        /// Passed to frmManutAula when the attendance dialog opens.
        /// </summary>
        public int ID_USUARIO { get { return ID_Usuario; } set { ID_Usuario = value; } }

        //tipo da aula associada ao mapa
        public string tipo_aula { get; set; }

        private string Tipo_aula = "";

        /// <summary>
        /// Zero means the cell has no saved map lesson; a positive value enables the database
        /// lookups and deletes keyed on it.
        /// </summary>
        public int IDMapaAula { get { return _id_mapa_aula; } set { _id_mapa_aula = value; } }

        private DateTime _DataHoraInicioFormatada;
        /// <summary>
        /// Combines Data's date with HoraInicio ("HH:mm") by adding the difference between the
        /// parsed hour and minute and Data's own. For example, Data at 07:15 with "08:30" adds 1
        /// hour and 15 minutes, giving 08:30 on the same day. HoraInicio needs two digits at
        /// positions 0-1 and 3-4, or int.Parse throws. The setter ignores its value and only
        /// recomputes the cache.
        /// </summary>
        public DateTime DataHoraInicioFormatada
        {
            get
            {
                if (this.HoraInicio != null)
                {
                    _DataHoraInicioFormatada = this.Data
                        .AddHours((int.Parse(this.HoraInicio.Substring(0, 2)) - this.Data.Hour))
                        .AddMinutes((int.Parse(this.HoraInicio.Substring(3, 2)) - this.Data.Minute));
                    return _DataHoraInicioFormatada;
                }

                return this.Data;
            }

            set
            {
                if (this.HoraInicio != null)
                {
                    _DataHoraInicioFormatada = this.Data
                        .AddHours((int.Parse(this.HoraInicio.Substring(0, 2)) - this.Data.Hour))
                        .AddMinutes((int.Parse(this.HoraInicio.Substring(3, 2)) - this.Data.Minute));
                }
            }
        }

        public bool Carregando { get; set; }

        private DateTime _DataHoraFimFormatada;
        /// <summary>
        /// Same construction as the start time but from HoraFim. The default "00:00" yields
        /// midnight at the start of Data's day, which makes any end before the start compare as
        /// already past.
        /// </summary>
        public DateTime DataHoraFimFormatada
        {
            get
            {
                if (this.HoraFim != null)
                {
                    _DataHoraFimFormatada = this.Data
                        .AddHours((int.Parse(this.HoraFim.Substring(0, 2)) - this.Data.Hour))
                        .AddMinutes((int.Parse(this.HoraFim.Substring(3, 2)) - this.Data.Minute));
                    return _DataHoraFimFormatada;
                }

                return this.Data;
            }

            set
            {
                if (this.HoraFim != null)
                {
                    _DataHoraFimFormatada = this.Data
                        .AddHours((int.Parse(this.HoraFim.Substring(0, 2)) - this.Data.Hour))
                        .AddMinutes((int.Parse(this.HoraFim.Substring(3, 2)) - this.Data.Minute));
                }
            }
        }

        /// <summary>
        /// Assigning it recolours and repaints. AtualizaFundo runs twice here, because the
        /// overridden Refresh calls it again.
        /// </summary>
        public DateTime Data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = value;
                AtualizaFundo();
                Refresh();
            }
        }

        private string _horaFim = "00:00";
        /// <summary>
        /// Only this setter rebuilds txtHorario, joining the start and end with " - ". Setting
        /// HoraInicio first and HoraFim last is therefore what keeps the displayed range current.
        /// </summary>
        public string HoraFim
        {
            get
            {
                return _horaFim;
            }

            set
            {
                _horaFim = value;
                AtualizaFundo();

                Rectangle area;
                string text = "";
                if (this.HoraInicio != null && this.HoraFim != null)
                    text = " - ";
                    
                txtHorario = this.FormataTexto(this.HoraInicio + text + this.HoraFim, 
                    this._maxLetras,
                    ptDisciplina,
                    out area);

                Invalidate(area);

                // Pins the time text to the top row, next to the add button.
                ptHorario.Y = 2;

                Refresh();
                // The assigned value is discarded: the setter recomputes the cached end from
                // HoraFim and Data.
                DataHoraFimFormatada = Data;

                if (!Carregando)
                    Alterado = true;
            }
        }

        private string _horaInicio = "00:00";
        /// <summary>
        /// Does not rebuild the time text. Callers such as btnAdicionarAula_Click, Colar and Limpar
        /// assign HoraFim right after this so the display catches up.
        /// </summary>
        public string HoraInicio
        {
            get
            {
                return _horaInicio;
            }

            set
            {
                _horaInicio = value;
                AtualizaFundo();
                Refresh();
                DataHoraInicioFormatada = Data;

                if (!Carregando)
                    Alterado = true;
            }
        }

        public int NumeroAulas { get; set; }



        /// <summary>
        /// Line width, in characters, that CropSentence uses when wrapping discipline, instructor
        /// and student text. The constructor sets 60.
        /// </summary>
        public int MaxLetras{

            get{
                return _maxLetras;
            }
            set{
                _maxLetras = value;
            }

        }

        #region Variaveis de controle
        /// <summary>
        /// Seat limit. The Aluno setter ignores assignments once the list reaches it, and
        /// ColarAlunos rejects a paste that would exceed it.
        /// </summary>
        private int _capacidade;
        private int _maxLetras;

        /// <summary>
        /// Current students. The constructor creates it, Limpar replaces it with an empty list, and
        /// the Alunos setter swaps in the caller's list.
        /// </summary>
        private List<AlunoParaMapaAula> _alunos;

        /// <summary>
        /// Map-student rows for this lesson, loaded by mnsBotao_Open. AbrirAula and
        /// MarcarAulaComoRealizada read them, so the context menu must have been prepared first.
        /// </summary>
        private List<MapasAlunos> _map_alunos;

        private List<MapasAlunosPratico> _map_alunos_pratico;

        private MapasAlunosControl _map_alunos_ctr;

        private MapasAlunosPraticoControl _map_alunos_pratico_ctr;

        private int Tempo_Antecipado_Maximo_Abertura = 0;

        private DateTime DataAtualCarregamento;

        /// <summary>
        /// Permission name/flag pairs looked up by exact key text. A missing key yields a default
        /// pair whose Value is false, which leads to the admin-login path.
        /// </summary>
        public List<KeyValuePair<string, bool>> PermissoesEspeciais;

        public int Capacidade
        {
            get
            {
                return _capacidade;
            }

            set
            {
                _capacidade = value;
            }
        }

        private blCnhSystem.Disciplinas _disciplina;
        /// <summary>
        /// Delegates to SetDisciplina, which ignores null, so the discipline cannot be cleared
        /// through this property; Limpar clears the field directly.
        /// </summary>
        public blCnhSystem.Disciplinas Disciplina
        {
            get
            {
                return _disciplina;
            }

            set
            {
                SetDisciplina(value);
            }
        }

        /// <summary>
        /// Wraps the description into two lines at ptDisciplina, invalidates that area and moves
        /// the instructor line just below it.
        /// </summary>
        public void SetDisciplina(blCnhSystem.Disciplinas value)
        {
            if (value == null)
                return;

            _disciplina = value;

            Rectangle area;
            txtDisciplina =
                this.FormataTexto(_disciplina.Descricao,
                    this._maxLetras,
                    ptDisciplina,
                    out area);

            Invalidate(area);

            // For example, an area at Y 20 that is 29 pixels high puts the instructor at Y 47.
            ptInstrutor.Y = (area.Y + area.Height - 2);

            Refresh();

            if (!Carregando)
                Alterado = true;
        }

        private int _Indice;
        /// <summary>
        /// Any assignment outside loading marks the cell as changed, even if the value is the same.
        /// </summary>
        public int Indice
        {
            get { return _Indice; }
            set { _Indice = value; if(!Carregando) Alterado = true; }
        }

        /// <summary>
        /// These two limits and the anticipation limit are handed to Aulas.PodeAbrirAula from
        /// mnsBotao_Open.
        /// </summary>
        public int Tempo_Maximo_Fechamento { get; set; }
        public int Tempo_Maximo_Abertura { get; set; }

        /// <summary>
        /// When false, a holiday-coloured cell (PowderBlue) ignores mouse-down and drag, and
        /// AtualizaFundo hides the add button.
        /// </summary>
        public bool permitir_feriado { get; set; }

        public bool Bloquear_Aulas_Excedentes { get; set; }

        private blCnhSystem.Veiculos _veiculos;
        /// <summary>
        /// Stores the vehicle without repainting, because vehicles are not drawn; it is still
        /// copied by CopiarAula and checked by mnsBotao_Open.
        /// </summary>
        public blCnhSystem.Veiculos Veiculos
        {
            get
            {
                return _veiculos;
            }

            set
            {
                _veiculos = value;
                if (!Carregando)
                    Alterado = true;
            }
        }

        private blCnhSystem.Colaboradores _instrutor;
        public blCnhSystem.Colaboradores Instrutor
        {
            get
            {
                return _instrutor;
            }

            set
            {
                SetInstrutor(value);
            }
        }

        /// <summary>
        /// Lays out the instructor line and then positions the student text below it, with a
        /// different gap for practical lessons.
        /// </summary>
        public void SetInstrutor(blCnhSystem.Colaboradores value)
        {
            if (value == null)
                return;

            _instrutor = value;

            Rectangle area;
            txtInstrutor =
                this.FormataTexto(_instrutor.Nome,
                    this._maxLetras,
                    ptDisciplina,
                    out area);

            // A name of at least _maxLetras characters is cut hard to one line of exactly that
            // many characters instead of the wrapped form.
            txtInstrutor = _instrutor.Nome.Length >= _maxLetras ? _instrutor.Nome.Substring(0, _maxLetras) : txtInstrutor;

            // Forced to one text line so only that strip is invalidated.
            area.Height = 16;

            Invalidate(area);


            // Because area.Y comes from ptDisciplina (20), a theoretical lesson puts students at
            // 20+16+15-3 = 48. A practical one has no discipline line, so the instructor moves to
            // Y 20 and students start at 33.
            int diff = 15;
            if (tipo_aula == "P" || Tipo_aula == "P")
            {
                ptInstrutor.Y = 20;
                diff = 0;
            }


            ptAluno.Y = area.Y + area.Height + diff - 3;

            Refresh();

            if(!Carregando)
                Alterado = true;
        }

        private AlunoParaMapaAula _aluno;
        /// <summary>
        /// Adds one student while seats remain. Duplicates are detected through List.Contains and
        /// reported in a dialog, and _aluno is replaced either way. The text area is measured but
        /// not invalidated; the Refresh call repaints the whole control.
        /// </summary>
        public AlunoParaMapaAula Aluno
        {
            get
            {
                return _aluno;
            }

            set
            {
                if (_alunos.Count < this.Capacidade)
                {
                    _aluno = value;
                    if (_alunos.Contains(_aluno) == false)
                    {
                        _alunos.Add(value);
                    }
                    else
                    {
                        Dialogos.DialogosCl.Show("O aluno " + _aluno.Nome + " já está nessa aula.", "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
                    }

                    Rectangle area;
                    txtAluno = this.GeraTextoAlunos(ptAluno, out area);
                    AtualizaFundo();
                    Refresh();

                }
            }

        }

        /// <summary>
        /// Stops with a message if the cell is already full, and warns when the list alone exceeds
        /// capacity. Each element then goes through the Aluno setter, which stops adding once seats
        /// run out. For example, capacity 4 with 1 seated and 5 offered shows the warning, adds the
        /// first 3 and silently skips the rest.
        /// </summary>
        public void SetAlunos(List<AlunoParaMapaAula> alunos)
        {
            if (_alunos.Count == this._capacidade)
            {
                Dialogos.DialogosCl.Show("O horário escolhido está lotado.", "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
                return;
            }

            if (alunos.Count > this._capacidade)
            {
                Dialogos.DialogosCl.Show("Quantidade selecionada excede a capacidade." +
                    "\r\nSerão adicionados somente o(s) " + _capacidade + " primeiro(s).",
                    "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
            }
            

            foreach(var aluno in alunos)
            {
                Aluno = aluno;
            }

            if (!Carregando)
                Alterado = true;
            
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AlunoParaMapaAula> Alunos {
            get
            {
                return _alunos;
            }

            set
            {
                _alunos = value;
                Rectangle area;
                txtAluno = this.GeraTextoAlunos(ptAluno, out area);
                Invalidate(area);
                Refresh();
                AtualizaFundo();
                if (!Carregando)
                    Alterado = true;
            }
        }

        /// <summary>
        /// Marks the cell changed before removing each student in turn.
        /// </summary>
        private void RemoveAluno(List<AlunoParaMapaAula> alunos)
        {
            Alterado = true;
            foreach(var aluno in alunos)
            {
                RemoveAluno(aluno);
            }
        }

        /// <summary>
        /// Removing a student that is not present leaves the list as it is, but the text is still
        /// rebuilt and the control repainted.
        /// </summary>
        private void RemoveAluno(AlunoParaMapaAula aluno)
        {
            if (_alunos.Contains(aluno) == true)
            {
                _alunos.Remove(aluno);
            }

            Rectangle area;
            txtAluno = this.GeraTextoAlunos(ptAluno, out area);
            Refresh();

        }




        #region Travado

        /// <summary>
        /// Travar alteração de células?
        /// </summary>
        public bool Travado {
            get
            {      
                // A time inside the start-to-end window always unlocks, so a lesson under way
                // stays editable.
                if (_DataAtualCarregamento < DataHoraFimFormatada && _DataAtualCarregamento >= DataHoraInicioFormatada) 
                    return false;

                // Locks once Data plus 10 minutes is before the load time, as long as Data is set
                // and its hour isn't 0. For example, start 08:00 and end 08:50 with load at 09:00
                // gives 08:10 < 09:00, so it locks; a date-only Data (hour 0) never locks.
                if (_data.AddMinutes(10) < DataAtualCarregamento && _data > DateTime.MinValue && _data.Hour != 0)
                    return true;

                return false;
            }
        }

        #endregion

        #endregion

        public Form frmHost { get; set; }

        public Color ColorBkp { get; set; }

        /// <summary>
        /// Recomputes the background from scratch, and each later rule overwrites the colour set by
        /// an earlier one. ColorBkp mirrors every assignment. With a saved map id, it queries the
        /// lesson record on each call, storing it in the aula field that AulaAndamento reads right
        /// after.
        /// </summary>
        public void AtualizaFundo()
        {
            if (this.Travado)
            {
                this.BackColor = Color.Gray;
                ColorBkp = this.BackColor;
            }
            
            // White applies when no student is flagged Faltou, including when the list is null.
            if(_alunos == null || !_alunos.Any(p => p.Faltou))
            {
                this.BackColor = Color.White;
                ColorBkp = this.BackColor;
            }

            // Skipping zero capacity keeps AtualizaPorcentagem from dividing by zero.
            if (this.Capacidade > 0)
                AtualizaPorcentagem();

            // Holidays match by short date string, so the time of day is ignored.
            if (feriados.Exists(element => element.ToShortDateString() == _data.ToShortDateString()))
            {
                this.BackColor = Color.PowderBlue;
                ColorBkp = this.BackColor;
                // The add button stays enabled in both branches. On a holiday without permission
                // it is hidden, and OnDragEnter is what shows it again.
                btnAdicionarAulaQ.Enabled = true;
                if (!permitir_feriado)
                {
                    btnAdicionarAulaQ.Visible = false;
                }
            }
            else
                btnAdicionarAulaQ.Enabled = true;
            

            if (_id_mapa_aula > 0)
            {
                if (tipo_aula == "T")
                {
                    aula = aulactr.GetAulasByIdMapaAulas(this._id_mapa_aula);
                }
                else {
                    aula = aulactr.GetAulasByIdMapaAulasPratico(this._id_mapa_aula);
                }

            }
            // An empty record stands in for "no lesson yet", so the closed check below reads
            // DataHoraFechamento as MinValue.
            if (aula == null)
            {
                aula = new blCnhSystem.Aulas();
            }
            if (aula != null && aula.DataHoraFechamento != DateTime.MinValue)
            {
                this.BackColor = Color.DarkOliveGreen;
                ColorBkp = this.BackColor;
            }
            // The in-progress indicator (button1) is visible only for a lesson that is opened and
            // not closed.
            if (AulaAndamento())
            {
                button1.Visible = true;
            }
            else
            {
                button1.Visible = false;
            }



        }

        /// <summary>
        /// Computes occupancy as an integer percent using decimals, so integer division doesn't
        /// round it to 0. For theoretical lessons, above 0 gives min, above 50 gives med and
        /// exactly 100 gives max; 3 of 4 seats is 75, so med. A past slot turns gray, and a full
        /// practical slot turns IndianRed.
        /// </summary>
        private void AtualizaPorcentagem()
        {
            int porcentagem = 
                (int)(((decimal)_alunos.Count() / (decimal)this.Capacidade) * 100);

            if (porcentagem > 0 && tipo_aula == "T")
            {
                BackColor = min;
                ColorBkp = this.BackColor;
            }
                

            if (porcentagem > 50 && tipo_aula == "T")
            {
                BackColor = med;
                ColorBkp = this.BackColor;
            }
                

            if (porcentagem == 100 && tipo_aula == "T")
            {
                BackColor = max;
                ColorBkp = this.BackColor;
            }
                

            // Both start and end at or before the load time means the slot has passed. On the same
            // day it counts only if the start hour isn't 0, because an unset time formats to
            // midnight.
            if ((this.DataHoraInicioFormatada <= _DataAtualCarregamento) &&
                (this.DataHoraFimFormatada <= _DataAtualCarregamento))
            {
                if (this.DataHoraInicioFormatada.Date == _DataAtualCarregamento.Date &&
                    this.DataHoraInicioFormatada.Hour != 0)
                {
                    this.BackColor = Color.Gray;
                    ColorBkp = this.BackColor;
                }
                else if (this.DataHoraInicioFormatada.Date < _DataAtualCarregamento.Date)
                {
                    this.BackColor = Color.Gray;
                    ColorBkp = this.BackColor;
                }
            }

            if (tipo_aula == "P" || Tipo_aula == "P")
            {
                if (_alunos.Count() >= _capacidade)
                {
                    this.BackColor = Color.IndianRed;
                    ColorBkp = this.BackColor;
                }
            }
        }

        /// <summary>
        /// A single seat or a single student shows "Aluno: name" wrapped into up to three lines of
        /// MaxLetras each; otherwise it shows a count such as "Alunos: 3 de 10". The returned area
        /// starts at ptInicial and is sized by measuring with the default font plus 3 pixels.
        /// </summary>
        public string GeraTextoAlunos(
            PointF ptInicial,
            out Rectangle area)
        {
            area = new Rectangle();
            area.X = (int)ptInicial.X;
            area.Y = (int)ptInicial.Y;

            string texto = "";
 
            if (this._capacidade == 1 || this._alunos.Count() == 1)
            {
                texto = "Aluno: {0}";
                if (_alunos.Count > 0)
                {
                    texto = string.Format(texto, _alunos[0].Nome);

                    string remainder = "";
                    string remainder2 = "";
                    string remainder3 = "";

                    // When the cut falls on a space, the trailing single space makes
                    // remainder.Length equal to the characters consumed, so the next Substring
                    // starts at the following word. Text that already fits yields empty second and
                    // third lines.
                    remainder = CropSentence(texto, this.MaxLetras," ");
                    remainder2 = texto.Substring(remainder.Length);
                    remainder2 = CropSentence(remainder2, this.MaxLetras, " ");
                    remainder3 = texto.Substring(remainder.Length + remainder2.Length);
                    remainder3 = CropSentence(remainder3, this.MaxLetras, " ");

                    texto = remainder + "\r\n" + remainder2 + "\r\n" + remainder3;


                }   
                else
                {
                    texto = string.Format(texto, "");
                }

            }
            else
            {
                texto = "Alunos: {0} de {1}";
                texto = string.Format(texto, this._alunos.Count(), this._capacidade);
            }

            
            // CreateGraphics needs a window handle, so this measurement depends on the control's
            // handle being available.
            SizeF sizeF = this.CreateGraphics().MeasureString(texto, Control.DefaultFont);
            
            area.Width = (int)sizeF.Width;
            area.Height = (int)sizeF.Height + 3;

            return texto;
            
        }

        /// <summary>
        /// Formata o texto
        /// </summary>
        private string FormataTexto(string _texto, int _maxLetras, 
            PointF ptInicial, 
            out Rectangle area)
        {
            
            // Splits the text at most once: the first line is cut by CropSentence at MaxLetras,
            // and everything after it goes unbroken on a second line. A short description
            // therefore ends with an empty second line. The area is measured with the default
            // font, although the discipline is drawn in bold.
            area = new Rectangle();
            area.X = (int)ptInicial.X;
            area.Y = (int)ptInicial.Y;

            string remainder = "";

            remainder = CropSentence(_texto, this.MaxLetras, " ");
            _texto = remainder + "\r\n" + _texto.Substring(remainder.Length,_texto.Length- remainder.Length);

            SizeF sizeF = this.CreateGraphics().MeasureString(_texto, Control.DefaultFont);

            area.Width = (int)sizeF.Width;
            area.Height = (int)sizeF.Height + 3;

            return _texto;

        }

        /// <summary>
        /// Returns the cell to an empty state. Discipline and instructor are cleared through their
        /// fields because their setters ignore null.
        /// </summary>
        public void Limpar()
        {
            _alunos = new List<AlunoParaMapaAula>();
            _disciplina = null;
            _instrutor = null;
            IDMapaAula = 0;
            // Round-tripping through the short date string drops the time, leaving Data at
            // midnight so Travado no longer locks.
            string d1 = _data.ToShortDateString();
            _data = DateTime.Parse(d1);
            // These go through the setters, so the time text is rebuilt and Alterado becomes true
            // unless loading.
            HoraInicio = "00:00";
            HoraFim = "00:00";
            NumeroAulas = 0;
            MapaAulaPratico = new MapasAulasPratico();
            MapaAula = new MapasAulas();

            Refresh();
        }

        /// <summary>
        /// Each text is drawn only when its source data exists, and the time range only when
        /// neither end is "00:00".
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            
            Brush brush = Brushes.Black;
            if (_disciplina != null)
                e.Graphics.DrawString(txtDisciplina, new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, FontStyle.Bold), brush, ptDisciplina);
            if (_instrutor != null)
                e.Graphics.DrawString(txtInstrutor, Control.DefaultFont, brush, ptInstrutor);
            if (_alunos.Count > 0)
                e.Graphics.DrawString(txtAluno, Control.DefaultFont, brush, ptAluno);
            if (HoraInicio != "00:00" && HoraFim != "00:00")
                e.Graphics.DrawString(txtHorario, Control.DefaultFont, brush, ptHorario);

            btnAdicionarAulaQ.Paint(e.Graphics);

            // The border is inset by 1 pixel so the 2-pixel pen stays inside the client area.
            // Without selection or highlight, a pen in the background colour erases any earlier
            // border.
            using (Pen p = new Pen(Color.Black, 2))
            using (Pen p2 = new Pen(BackColor, 2))
            {
                Rectangle rectangle = ClientRectangle;
                rectangle.Inflate(-1, -1);
                if (Selecionado)
                {
                    e.Graphics.DrawRectangle(p, rectangle);
                }
                else if (Destacado)
                {
                    e.Graphics.DrawRectangle(new Pen(Color.Yellow,3), rectangle);
                }
                else
                {
                    e.Graphics.DrawRectangle(p2, rectangle);
                }
            }
        }

        /// <summary>
        /// OnMouseDown calls this on every press, so the host's DoubleClick handlers fire on single
        /// presses too.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Truncate a sentence to num characters and append a trail
        /// onto it if the crop isn't equal to the sentence.
        /// </summary>
        public string CropSentence(string textCrop,
            int num,
            string trail)
        {
            // Removes anything shaped like an HTML tag before measuring. Text of at most num
            // characters comes back unchanged. Otherwise it is cut to num characters, backed up to
            // the last space, and given the trail; for example, "one two three four" with num 10
            // gives "one two" plus trail. With no space, the full num characters are kept.
            string result = "";
            System.Text.RegularExpressions.Regex tag =
                new System.Text.RegularExpressions.Regex(@"<[^>]*>");
            textCrop = tag.Replace(textCrop, "");
            if (num - trail.Length <= 0) result = "";
            if (textCrop.Length <= num) result = textCrop;
            else
            {
                try
                {
                    string cropped = textCrop.Substring(0, num);
                    int crop = cropped.LastIndexOf(" ");
                    if (crop != -1)
                    {
                        return (cropped.Substring(0, crop) + trail);
                    }
                    else
                    {
                        crop = cropped.Length;
                        return (cropped.Substring(0, crop) + trail);
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// True only when at least one student is flagged Faltou.
        /// </summary>
        public bool Validar()
        {
            if (!_alunos.Any(p => p.Faltou))
                return false;

            return true;
        }

        public bool ExisteAluno()
        {
            if (_alunos.Count == 0)
            {
                return false;
            }

            return true;
        }

        public void FecharAula()
        {
            if(MyDesignMode)
            return;

        }

        /// <summary>
        /// Opens the attendance dialog for students not flagged Faltou. It loads both the
        /// theoretical and practical map records by the same id and uses the one matching
        /// tipo_aula, which must have an instructor and students. Any unmet condition, including
        /// every student absent, falls through to the message below.
        /// </summary>
        public void AbrirAula()
        {
            if (MyDesignMode)
                return;

            

            MapasAulas mpAula = new MapasAulas();
            blCnhSystem.MapasAulasPratico mapasAulasPratico = new blCnhSystem.MapasAulasPratico();
            MapasAulasPraticoControl mapasAulasPraticoControl = new MapasAulasPraticoControl();
            mpAula = (MapasAulas)new MapasAulasControl().getById(this.IDMapaAula);
            mapasAulasPratico = (MapasAulasPratico)mapasAulasPraticoControl.getById(this.IDMapaAula);

            if (IDMapaAula > 0)
            {
                if (((mpAula.Instrutor.GetPK() != 0) &&
                    (tipo_aula == "T") &&
                     (mpAula.mpAlunos.Count > 0)) ||
                     (((mapasAulasPratico.Instrutor.GetPK() != 0) &&
                     (tipo_aula == "P") &&
                     (mapasAulasPratico.mpAlunos.Count > 0))))
                {
                    if (_alunos.Any(p => p.Faltou == false))
                    {
                        List<AlunoParaMapaAula> alunosPresentes = _alunos.Where(p => p.Faltou == false).ToList();

                        //Abre form para fazer chamada
                        frmManutAula dlg = null;

                        if (tipo_aula == "T")
                        {
                            // Passes the map students cached by mnsBotao_Open, so the menu must
                            // have been prepared for this cell.
                            dlg = new frmManutAula(mpAula, new List<Clientes>(alunosPresentes), _map_alunos, _data, HoraFim, this.ID_Usuario);
                        }
                        else
                        {
                            dlg = new frmManutAula(mapasAulasPratico, new List<Clientes>(alunosPresentes), _map_alunos_pratico, _data, HoraFim, this.ID_Usuario);
                        }


                        Form frmPai = Util.LayoutHelper.GetParentForm(this);
                        if (frmPai != null)
                        {
                            dlg.StartPosition = FormStartPosition.Manual;
                            Util.LayoutHelper.CentralizeOnControl(frmPai, dlg);
                        }

                        dlg.BackColor = frmHost.BackColor;
                        // Only an OK result recolours the cell, since the dialog may have opened
                        // or closed the lesson record.
                        if(dlg.ShowDialog() == DialogResult.OK) 
                        {
                            AtualizaFundo();
                            return;
                        }

                        return;


                    }


                }
            }
            
                this.mnsBotao.Close();

                Dialogos.DialogosCl.Show(
                    "Necessário completar o horário e gerar o mapa antes de abrir ou fechar uma aula.",
                    "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
            
        }

        public int AnalisarAula()
        {
            if (MyDesignMode)
                return 0;

            return 0;
        }

        /// <summary>
        /// Abre modal para remoção de aluno
        /// </summary>
        public void RemoverAluno()
        {
            if (MyDesignMode) return;

            if (!ExisteAluno())
                return;

            frmRemoveAlunoMapasAulas dlg = new frmRemoveAlunoMapasAulas(_alunos);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (dlg.AlunosRemove != null)
                    RemoveAluno(dlg.AlunosRemove);

                foreach (var item in dlg.Alunos)
                {
                    _alunos.First(p => p.IDClientes == item.IDClientes).Faltou = item.Faltou;
                }

            }
        }
        #region Eventos do Mouse



        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Holiday cells without permission ignore presses entirely, including the context
            // menu.
            if (permitir_feriado == false && this.BackColor == Color.PowderBlue)
                return;

            if (MyDesignMode)
                return;

            if (e.Button == MouseButtons.Right)
            {
                // Tagging the shared menu with this cell lets the host's menu handler know which
                // cell to call back.
                mnsBotao.Tag = this;

                // display the context menu at the mouse location
                mnsBotao.Show(MousePosition);
            }

            // Runs even for right clicks, before the quick-button states are updated.
            OnDoubleClick(e);

            btnMouseDown(btnAdicionarAulaQ, e);
            btnMouseDown(btnInfoQ, e);
        }


        /// <summary>
        /// Moves a button to Pressed only when the press lands inside it. Invalidate plus Update
        /// repaints at once instead of waiting for the message loop.
        /// </summary>
        private void btnMouseDown(QuickButton btn,
            MouseEventArgs e)
        {
            if (btn.Area.Contains(e.Location))
            {
                if (btn.State != States.Pressed)
                {
                    btn.SetState(States.Pressed);
                    Invalidate(btn.Area);
                    Update();
                }
            }


        }

        /// <summary>
        /// Releasing over a button leaves it hovered, and anywhere else resets it to Normal.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            btnMouseUp(btnAdicionarAulaQ, e);
            btnMouseUp(btnInfoQ, e);

        }

        private void btnMouseUp(QuickButton btn,
            MouseEventArgs e)
        {
            if (btn.Area.Contains(e.Location))
            {
                btn.SetState(States.Over);
            }
            else btn.SetState(States.Normal);

            Invalidate(btn.Area);
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            btnMouseMove(btnAdicionarAulaQ, e);
            btnMouseMove(btnInfoQ, e);
        }

        /// <summary>
        /// Hover is tracked only while the left button is up, and a left drag into the button shows
        /// it pressed. The control repaints only when a state actually changed.
        /// </summary>
        private void btnMouseMove(QuickButton btn,
            MouseEventArgs e)
        {
            Boolean needsUpdate = false;

            
            if (btn.State != States.Over && btn.Area.Contains(e.Location) && e.Button != MouseButtons.Left)
            {
                btn.SetState(States.Over);
                needsUpdate = true;
            }
            else if (btn.State != States.Normal && !btn.Area.Contains(e.Location) && e.Button != MouseButtons.Left)
            {
                btn.SetState(States.Normal);
                needsUpdate = true;
            }

            if (btn.State != States.Pressed && btn.Area.Contains(e.Location) && e.Button == MouseButtons.Left)
            {
                btn.SetState(States.Pressed);
                needsUpdate = true;

            }


            if (needsUpdate)
            {
                Invalidate(btn.Area);
                Update();
            }
        }

        /// <summary>
        /// Leaving the control resets both buttons so no hover or press state stays visible.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            btnQMouseLeve(btnInfoQ);
            btnQMouseLeve(btnAdicionarAulaQ);
        }

        private void btnQMouseLeve(QuickButton btn)
        {
            if (btn.State != States.Normal)
            {
                btn.SetState(States.Normal);
                Invalidate(btn.Area);
                Update();
            }
        }


        /// <summary>
        /// Every click toggles selection and its border, even a click on a quick button.
        /// SelectedChanged is raised before the add or info action runs.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            Selecionado = !Selecionado;

            if (Selecionado)
                BorderStyle = BorderStyle.FixedSingle;
            else
                BorderStyle = BorderStyle.None;

            SelectedChanged(this, EventArgs.Empty);

            if (btnAdicionarAulaQ.Area.Contains(e.Location))
            {
                btnAdicionarAula_Click(new object(), EventArgs.Empty);
            }
            else if (btnInfoQ.Area.Contains(e.Location))
            {
                btnInfo_Click(new object(), EventArgs.Empty);
            }

            base.OnMouseClick(e);
        }

        #endregion

        /// <summary>
        /// Always accepts as Copy, apart from blocked holidays, and reveals the add button even if
        /// AtualizaFundo hid it.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (permitir_feriado == false && this.BackColor == Color.PowderBlue)
                return;
            drgevent.Effect = DragDropEffects.Copy;
            btnAdicionarAulaQ.Visible = true;
        }




        /// <summary>
        /// Applies dropped payloads. Each type is checked independently, so one drop can carry
        /// several, such as an instructor and a list of clients.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            

            if (permitir_feriado == false && this.BackColor == Color.PowderBlue)
                return;
            
            // A locked cell needs the per-type special permission. Without it, non-developers must
            // pass the administrator login or the drop is discarded.
            if (Travado)
            {
                bool permiteMarcarComoRealizado = false;

                if (PermissoesEspeciais != null)
                {

                    var p = new KeyValuePair<string, bool>();

                    if (tipo_aula == "T")
                    {
                        p = PermissoesEspeciais.FirstOrDefault(x => x.Key == "Marcar Aula Teórica em Horário Fechado");
                    }
                    else if (tipo_aula == "P")
                    {
                        p = PermissoesEspeciais.FirstOrDefault(x => x.Key == "Marcar Aula Prática em Horário Fechado");
                    }
                    permiteMarcarComoRealizado = p.Value;
                }

                if (!permiteMarcarComoRealizado)
                {
                    if (Oper.DESENVOLVEDOR != 'S')
                    {
                        dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                        if (dlg.ShowDialog() != DialogResult.OK)
                            return;
                    }



                }




            }


            CanInsertEventArgs e = new CanInsertEventArgs(true);
            if (BeforeInsert != null)
            {
                DragEventArgs drgreturn = null;
                // The handler's out value replaces the drag arguments, so it must hand back the
                // arguments to read from; a null would make the reads below fail.
                BeforeInsert(this, e, drgevent, out drgreturn);
                drgevent = drgreturn;
            }

            if (e.CanInsert)
            {
                object oaux = drgevent.Data.GetData(typeof(blCnhSystem.Colaboradores));

                if (oaux is blCnhSystem.Colaboradores)
                {
                    Instrutor = (blCnhSystem.Colaboradores)oaux;
                }

                oaux = drgevent.Data.GetData(typeof(Disciplinas));

                if (oaux is Disciplinas)
                {
                    Disciplina = (Disciplinas)oaux;
                }

                oaux = drgevent.Data.GetData(typeof(blCnhSystem.Veiculos));

                if (oaux is blCnhSystem.Veiculos)
                {
                    Veiculos = (blCnhSystem.Veiculos)oaux;
                }

                oaux = drgevent.Data.GetData(typeof(AlunoParaMapaAula));

                if (oaux is AlunoParaMapaAula)
                {
                    Aluno = (AlunoParaMapaAula)oaux;
                }

                oaux = drgevent.Data.GetData(typeof(List<Clientes>));

                if (oaux is List<Clientes> listaAlunos)
                {
                    SetAlunos(AlunoParaMapaAula.ToListAlunoParaMapaAula(listaAlunos));
                }

                oaux = drgevent.Data.GetData(typeof(Turmas));

                // Dropping a class group loads its clients from the database and adds them under
                // the usual capacity rules of SetAlunos.
                if (oaux is Turmas turma)
                {
                    var alunosTurma = new TurmaAlunosControl()
                        .GetClientesIdTurmas(turma.IDTurmas);

                    SetAlunos(AlunoParaMapaAula.ToListAlunoParaMapaAula(alunosTurma));
                }

                ItemChanged(this, System.EventArgs.Empty);
            }

            

            // "*" marks a partly filled cell and is then reset to "+" once instructor, students,
            // both times and, for theoretical lessons, a discipline are all set. An empty cell
            // stays "+". mnsBotao_Open disables one menu item while it shows "*".
            if ((this._disciplina != null && tipo_aula == "T") || (this._instrutor != null || this._alunos.Count() > 0 || this.HoraInicio != "00:00" || this.HoraFim != "00:00"))
            
                btnAdicionarAulaQ.Text = "*";
            
            else
                btnAdicionarAulaQ.Text = "+";

            if ((this._disciplina != null && tipo_aula == "T") || tipo_aula == "P")
            {
                if (this._instrutor != null && this._alunos.Count() > 0 && this.HoraInicio != "00:00" && this.HoraFim != "00:00")
                {
                    btnAdicionarAulaQ.Text = "+";
                }
            }

        }

        /// <summary>
        /// Every Refresh recomputes the background after painting. With a saved map id, that also
        /// means a database query.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.AtualizaFundo();
        }

        /// <summary>
        /// Evento de clique no itno do menu
        /// </summary>
        /// <param name="e"></param>
        public void msnBotao_ItemClicked(ToolStripItemClickedEventArgs e)
        {
            mnsBotao.Close();
            msnBotao_event(((ToolStripItem)e.ClickedItem).Name);
        }

        public void s_DropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            mnsBotao.Close();

            msnBotao_event(e.ClickedItem.Name);
        }

        /// <summary>
        /// Names must match the case labels exactly; any other name is ignored without error.
        /// </summary>
        private void msnBotao_event(string evento)
        {
            switch (evento)
            {
                case "Aula":
                    AbrirAula();
                    break;
                case "RemoverAluno":
                    this.RemoverAluno();
                    break;

                case "ExcluirAula":
                    ExcluirAula();
                    break;

                case "InfoAula":
                    InfoAula();
                    break;

                case "CopiarAlunos":
                    CopiarAlunos();
                    break;

                case "CopiarAula":
                    CopiarAula();
                    break;

                case "CopiarSelecionados":
                    item_CopiarSelecionados();
                    break;

                case "Colar":
                    Colar();
                    break;

                case "EnviarAula":
                    EnviarAula();
                    break;

                case "MarcarAulaComoRealizada":
                    MarcarAulaComoRealizada();
                    break;
            }


        }

        /// <summary>
        /// Creates or updates the lesson record and one attendance row per present student.
        /// AcertaFaltou runs first so present students are read from the map records with the
        /// cell's current flags. Permission works as in OnDragDrop: a special permission, or else
        /// an admin login for non-developers.
        /// </summary>
        private void MarcarAulaComoRealizada()
        {
            bool isAdministrador = false;
            AcertaFaltou();


            if (PermissoesEspeciais != null)
            {

                var p = new KeyValuePair<string, bool>();

                if (tipo_aula == "T")
                {
                    p = PermissoesEspeciais.FirstOrDefault(x => x.Key == "Marcar Aula Teórica Realizada");
                }
                else if (tipo_aula == "P")
                {
                    p = PermissoesEspeciais.FirstOrDefault(x => x.Key == "Marcar Aula Prática Realizada");
                }
                isAdministrador = p.Value;
            }

            if (!isAdministrador)
            {
                if (Oper.DESENVOLVEDOR != 'S')
                {
                    dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                }

            }





            blCnhSystem.Aulas aulareturn = new blCnhSystem.Aulas();
            AulasControl actr = new AulasControl();

            AulasAlunos aa = new AulasAlunos();
            AulasAlunosControl aactr = new AulasAlunosControl();

            List<Clientes> alunosPresentes = new List<Clientes>();

            if (tipo_aula == "T")
            {
                alunosPresentes =
                    MapaAula.mpAlunos.Where(p => p.Faltou == false).Select(p => p.Cliente).ToList();
            }
            else if (tipo_aula == "P")
            {
                alunosPresentes =
                    MapaAulaPratico.mpAlunos.Where(p => p.Faltou == false).Select(p => p.Cliente).ToList();
            }

            // The lookup repeats for each student, so once the first iteration has written the
            // record, later ones take the existing-record branch when the lookup returns it.
            foreach (var cli in alunosPresentes)
            {
                if (tipo_aula == "T")
                {
                    aulareturn = actr.GetAulasByIdMapaAulas(_id_mapa_aula) ?? new blCnhSystem.Aulas();

                }
                else
                {
                    aulareturn = actr.GetAulasByIdMapaAulasPratico(_id_mapa_aula) ?? new blCnhSystem.Aulas();
                }

                int fimhora = 0;
                int fimminuto = 0;
                int inicioh = 0;
                int inicioM = 0;
                DateTime fechamento;
                if (tipo_aula == "P")
                {
                    // Hours are parsed from the stored "HH:mm" map times. For a new record,
                    // opening and closing combine the map date with these times; for example,
                    // start "08:00" and end "08:50" give 08:00 and 08:50 on that day.
                    fimhora = Util.Util.ParseInt(MapaAulaPratico.HoraFim.Substring(0, 2));
                    fimminuto = Util.Util.ParseInt(MapaAulaPratico.HoraFim.Substring(3, 2));

                    inicioh = Util.Util.ParseInt(MapaAulaPratico.HoraInicio.Substring(0, 2));
                    inicioM = Util.Util.ParseInt(MapaAulaPratico.HoraInicio.Substring(3, 2));

                    if (aulareturn.GetPK() == 0)
                    {
                        aulareturn.IDColaboradoresInstrutor = MapaAulaPratico.Instrutor.GetPK();
                        aulareturn.IDDisciplinas = 0;
                        aulareturn.IdMapasPratico = MapaAulaPratico.IDMapasPratico;
                        aulareturn.IdMapasAulasPratico = MapaAulaPratico.GetPK();
                        aulareturn.IDUsuarios = MapaAulaPratico.IDUsuarios;
                        aulareturn.IDVeiculos = MapaAulaPratico.IDVeiculos;

                        aulareturn.Placa = MapaAulaPratico.Placa;
                        aulareturn.Tipo = 'P';

                        fechamento = new DateTime(MapaAulaPratico.Data.Year, MapaAulaPratico.Data.Month, MapaAulaPratico.Data.Day, fimhora, fimminuto, 0);

                        DateTime abertura = new DateTime(MapaAulaPratico.Data.Year, MapaAulaPratico.Data.Month, MapaAulaPratico.Data.Day, inicioh, inicioM, 0);
                        aulareturn.DataHoraAbertura = abertura;
                    }
                    else
                    {
                        // An existing record keeps its opening and takes its closing from the date
                        // of the cached aula field plus the map end time.
                        fechamento = new DateTime(aula.DataHoraAbertura.Year, aula.DataHoraAbertura.Month, aula.DataHoraAbertura.Day, fimhora, fimminuto, 0);
                    }
                }
                else
                {
                    fimhora = Util.Util.ParseInt(MapaAula.HoraFim.Substring(0, 2));
                    fimminuto = Util.Util.ParseInt(MapaAula.HoraFim.Substring(3, 2));

                    inicioh = Util.Util.ParseInt(MapaAula.HoraInicio.Substring(0, 2));
                    inicioM = Util.Util.ParseInt(MapaAula.HoraInicio.Substring(3, 2));

                    if (aulareturn.GetPK() == 0)
                    {
                        aulareturn.IDColaboradoresInstrutor = MapaAula.Instrutor.GetPK();
                        aulareturn.IDDisciplinas = MapaAula.Disciplina.GetPK();
                        aulareturn.IDMapas = MapaAula.IDMapas;
                        aulareturn.IdMapasAulas = MapaAula.GetPK();
                        aulareturn.IDUsuarios = MapaAula.IDUsuarios;
                        aulareturn.IDVeiculos = 0;
                        Mapas mapas = (Mapas)new MapasControl().getById(MapaAula.IDMapas);
                        aulareturn.IDSalas = mapas.Sala.GetPK();
                        aulareturn.Placa = string.Empty;
                        aulareturn.Tipo = 'T';

                        fechamento = new DateTime(MapaAula.Data.Year, MapaAula.Data.Month, MapaAula.Data.Day, fimhora, fimminuto, 0);

                        DateTime abertura = new DateTime(MapaAula.Data.Year, MapaAula.Data.Month, MapaAula.Data.Day, inicioh, inicioM, 0);
                        aulareturn.DataHoraAbertura = abertura;
                    }
                    else
                    {
                        fechamento = new DateTime(aula.DataHoraAbertura.Year, aula.DataHoraAbertura.Month, aula.DataHoraAbertura.Day, fimhora, fimminuto, 0);
                    }
                }

                aulareturn.DataHoraFechamento = fechamento;

                // write returns the key, which is set on the object so attendance rows can refer
                // to it.
                aulareturn
                    .SetPK(actr.write(aulareturn));

                aula = aulareturn;

                MapasAlunos mpa = new MapasAlunos();
                MapasAlunosPratico mpap = new MapasAlunosPratico();
                if (tipo_aula == "T")
                {
                    // The student's map row is found in the cached list with First, which throws
                    // if mnsBotao_Open has not loaded a row for this client.
                    mpa =
                        (MapasAlunos)new MapasAlunosControl()
                        .getById(_map_alunos.Where(m => m.IDClientes == cli.IDClientes).First().IDMapasAlunos);

                    aa =
                        aactr.GetAulasAlunosByIDMapasAlunos(mpa.GetPK())
                        .FirstOrDefault() ?? new AulasAlunos();
                }
                else
                {
                    mpap =
                        (MapasAlunosPratico)new MapasAlunosPraticoControl()
                        .getById(_map_alunos_pratico.Where(m => m.IDClientes == cli.IDClientes).First().IDMapasAlunosPratico);

                    aa =
                        aactr.GetAulasAlunosByIDMapasAlunosPratico(mpap.GetPK())
                        .FirstOrDefault() ?? new AulasAlunos();
                }


                // Only a new attendance row gets its ids filled in. Process, opening and closing
                // are written for both new and existing rows.
                if (aa.GetPK() == 0)
                {
                    aa.IDAulas = aulareturn.GetPK();
                    aa.IDClientes = cli.GetPK();
                    aa.IDDisciplinas = this.aula.IDDisciplinas;
                    aa.IDMapasAlunos = mpa.GetPK();
                    aa.IDMapasAlunosPratico = mpap.GetPK();
                    aa.IDMaterias = mpa.IDMaterias;
                    aa.IDSalas = this.aula.IDSalas;
                    aa.IDUsuarios = this.aula.IDUsuarios;
                    aa.IDVeiculos = mpap.IDVeiculos;
                    aa.Placa = this.aula.Placa;
                    aa.Tipo = this.aula.Tipo;
                    aa.QtdAulas = NumeroAulas;
                }

                if (Utiliza_Aula_Automaticamente == "S")
                    aa.IDProcessos = mpa.GetPK() > 0 ? mpa.IDProcessos : mpap.IDProcessos;

                aa.DataHoraAbertura = this.aula.DataHoraAbertura;
                aa.DataHoraFechamento = aulareturn.DataHoraFechamento;

                aactr.write(aa);

                // Shows the closing time through the HoraFim setter, which repaints the cell and
                // marks it changed.
                this.HoraFim = aulareturn.DataHoraFechamento.ToShortTimeString();
            }
        }

        /// <summary>
        /// Copies each cell student's Faltou flag onto the matching map student by IDClientes, for
        /// the map type in tipo_aula. Cell students with no match are skipped.
        /// </summary>
        private void AcertaFaltou()
        {
            Alunos.ForEach(aluno =>
            {
                if (tipo_aula == "T")
                {
                    var t = MapaAula.mpAlunos.FirstOrDefault(p => p.IDClientes == aluno.IDClientes);
                    if (t != null)
                        t.Faltou = aluno.Faltou;
                }

                if (tipo_aula == "P")
                {
                    var t = MapaAulaPratico.mpAlunos.FirstOrDefault(p => p.IDClientes == aluno.IDClientes);
                    if (t != null)
                        t.Faltou = aluno.Faltou;
                }
            });
        }

        private void EnviarAula()
        {
            dlgEnviaAulaProcesso dlg = new dlgEnviaAulaProcesso(_id_mapa_aula) { BackColor = frmHost.BackColor };
            dlg.ShowDialog(this);
        }



        /// <summary>
        /// The copy buffers are static on Mapas, so a copy in any cell is visible to every cell's
        /// paste.
        /// </summary>
        private void CopiarAlunos()
        {
            Mapas._alunos_copia = AlunoParaMapaAula.ToListClientes(_alunos);
            Mapas._copiar_item = Mapas.CopiarItem.Alunos;
        }


        /// <summary>
        /// Takes the current field values as they are, including empty ones, and sets the mode so
        /// Colar restores the whole lesson.
        /// </summary>
        private void CopiarAula()
        {
            Mapas._alunos_copia = AlunoParaMapaAula.ToListClientes(_alunos);
            Mapas._disciplina_copia = _disciplina;
            Mapas._veiculos_copia = _veiculos;
            Mapas._instrutor_copia = _instrutor;
            Mapas._horaInicio_copia = _horaInicio;
            Mapas._horaFim_copia = _horaFim;
            Mapas._copiar_item = Mapas.CopiarItem.Aula;
        }

        public void item_CopiarSelecionados()
        {
            Mapas._copiar_item = Mapas.CopiarItem.Selecionados;

            CopiarSelecionados(this, EventArgs.Empty);

        }

        /// <summary>
        /// Pasting into a locked cell needs an admin login for non-developers. No
        /// special-permission lookup is done here.
        /// </summary>
        private void Colar()
        {
            if (Travado)
            {
                if (Oper.DESENVOLVEDOR != 'S')
                {
                    dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;

                }
            }


            if (Mapas._copiar_item == Mapas.CopiarItem.Alunos)
            {
                ColarAlunosEH(this, EventArgs.Empty);
            }
            else if (Mapas._copiar_item == Mapas.CopiarItem.Aula)
            {
                ColarAlunosEH(this, EventArgs.Empty);

                // These go through the setters, so a null discipline or instructor in the buffer
                // leaves the cell's current one in place.
                Disciplina = Mapas._disciplina_copia;

                Veiculos = Mapas._veiculos_copia;

                Instrutor = Mapas._instrutor_copia;

                HoraInicio = Mapas._horaInicio_copia;
                HoraFim = Mapas._horaFim_copia;

                // After the hours are applied, the host can reject them, and the cell then falls
                // back to "00:00" for both.
                CanInsertEventArgs a = new CanInsertEventArgs(true);
                BeforeInsertHora(this, a, null);
                //correçao de hora
                if (!a.CanInsert)
                {
                    HoraInicio = "00:00";
                    HoraFim = "00:00";
                }




            }
            else
            {
                ColarSelecionados(this, EventArgs.Empty);
            }
            

            // Recolours for the new occupancy without the full AtualizaFundo pass.
            AtualizaPorcentagem();

        }

        /// <summary>
        /// Checks the whole batch against capacity first: with 3 seated, capacity 4 and 2 copied,
        /// nothing is pasted. Each new client is checked for financial pending items, and the user
        /// may skip that one.
        /// </summary>
        private void ColarAlunos()
        {
            if (Mapas._alunos_copia == null)
                return;

            if (_alunos.Count + Mapas._alunos_copia.Count > _capacidade)
            {

                Dialogos.DialogosCl.Show("Não foi possível colar aluno(s)!\r\nQuantidade selecionada excede a capacidade.", "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
            }
            else
            {
                if (Mapas._alunos_copia != null)
                {
                    foreach (Clientes al in Mapas._alunos_copia)
                    {
                        // Membership uses the default equality comparer for Clientes over the
                        // cell's students.
                        if (!_alunos.Contains<Clientes>(al))

                        {
                            if (new ClientesControl().GetVerificaFinanceiro(al.IDClientes).Rows.Count > 0)
                            {
                                if (Dialogos.DialogosCl.Show(String.Format("O aluno {0} possui pendências financeiras.\r\n Deseja continuar?", al.Nome), "Alerta", Color.LightGray, Dialogos.TpDialogo.YESNO_DIALOGO, this.frmHost) == DialogResult.No)
                                {
                                    continue;
                                }
                            }

                            if (_aluno == null || _aluno.Nome != al.Nome)
                                _alunos.Add(new AlunoParaMapaAula(al));

                            Rectangle area;
                            txtAluno = this.GeraTextoAlunos(ptAluno, out area);
                            Refresh();
                        }
                        else
                            Dialogos.DialogosCl.Show("O aluno " + al.Nome + " já está nessa aula."
                            , "Atenção", Color.LightGray, Dialogos.TpDialogo.OK_DIALOGO);
                    }
                }
            }
        }

        /// <summary>
        /// True when the map is saved and no lesson record exists yet, meaning its hours can still
        /// be edited. The two date-range checks are true in practice, since the formatted times
        /// come from a real Data.
        /// </summary>
        public bool AulaAberta()
        {
            blCnhSystem.Aulas aulareturn = new blCnhSystem.Aulas();
            AulasControl actr = new AulasControl();
            if (_id_mapa_aula == 0)
                return false;

            if (_id_mapa_aula > 0)
            {
                if (tipo_aula == "T")
                {
                    aulareturn = actr.GetAulasByIdMapaAulas(_id_mapa_aula);
                }
                else
                {
                    aulareturn = actr.GetAulasByIdMapaAulasPratico(_id_mapa_aula);
                }
            }
            if (aulareturn == null)
            {
                aulareturn = new blCnhSystem.Aulas();
            }

            if (_id_mapa_aula > 0 && DataHoraInicioFormatada > DateTime.MinValue &&
                DataHoraFimFormatada < DateTime.MaxValue && aulareturn.IDAulas == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when a lesson record exists for the saved map id, looked up by tipo_aula.
        /// </summary>
        public bool AulaCriada()
        {
            blCnhSystem.Aulas aulareturn = new blCnhSystem.Aulas();
            AulasControl actr = new AulasControl();
            if (_id_mapa_aula == 0)
                return false;

            if (_id_mapa_aula > 0)
            {
                if (tipo_aula == "T")
                {
                    aulareturn = actr.GetAulasByIdMapaAulas(_id_mapa_aula);
                }
                else
                {
                    aulareturn = actr.GetAulasByIdMapaAulasPratico(_id_mapa_aula);
                }
            }
            if (aulareturn == null)
            {
                aulareturn = new blCnhSystem.Aulas();
            }

            if (aulareturn.IDAulas > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the cached aula field rather than querying, so it reflects the last AtualizaFundo,
        /// mnsBotao_Open or MarcarAulaComoRealizada load. That record is opened but not yet closed.
        /// </summary>
        private bool AulaAndamento()
        {
            if (_id_mapa_aula == 0)
                return false;


            if (_id_mapa_aula > 0 && aula.DataHoraAbertura > DateTime.MinValue &&
                aula.DataHoraAbertura < DateTime.MaxValue && aula.DataHoraFechamento == DateTime.MinValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// After confirmation, clears an unsaved cell or deletes the saved map lesson, then clears
        /// the cell. A lesson whose attendance is tied to a process needs confirmation plus an
        /// admin login. permitiu ensures the second login check below doesn't prompt again.
        /// </summary>
        private void ExcluirAula()
        {
            if (Dialogos.DialogosCl.Show("Deseja realmente excluir/limpar a aula?", "Atenção", Color.LightGray, Dialogos.TpDialogo.YESNO_DIALOGO) == DialogResult.Yes)
            {
                blCnhSystem.MapasAulasPratico mpaulapratico = new blCnhSystem.MapasAulasPratico();
                blCnhSystem.MapasAulas mpaulas = new blCnhSystem.MapasAulas();
                MapasAulasPraticoControl mpapratctr = new MapasAulasPraticoControl();
                MapasAulasControl mpactr = new MapasAulasControl();
                bool permitiu = false;

                if (_id_mapa_aula <= 0)
                {
                    Limpar();
                    return;

                }

                blCnhSystem.Aulas aulareturn;
                AulasAlunos aa;


                if (tipo_aula == "P")
                {
                    aulareturn = new AulasControl().GetAulasByIdMapaAulasPratico(this.IDMapaAula);

                    if (aulareturn != null)
                        if (aulareturn.IDAulas > 0)
                        {
                            aa = new AulasAlunosControl().GetAulasAlunosByIdAulas(aulareturn.IDAulas);
                            Processo p = (Processo)new ProcessoControl().getById(aa.IDProcessos);

                            if (p.GetPK() > 0)
                                if (Oper.DESENVOLVEDOR != 'S')
                                    if (!permitiu)
                                    {
                                        if (Dialogos.DialogosCl.Show(string.Format("Aula já utilizada no processo {0}.\r\nNecessário permissão de administrador para excluir.\r\nDeseja continuar?", p.NumeroProcesso), "Atenção", Color.LightGray, Dialogos.TpDialogo.YESNO_DIALOGO) != DialogResult.Yes)
                                            return;

                                        dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                                        if (dlg.ShowDialog() != DialogResult.OK)
                                            return;

                                        permitiu = true;
                                    }
                        }

                    // This check reads the cached aula field, so the admin-login prompt depends on
                    // the lesson last loaded into the cell.
                    if (_id_mapa_aula > 0 && DataHoraInicioFormatada > DateTime.MinValue &&
                    DataHoraFimFormatada < DateTime.MaxValue && aula.IDAulas > 0)
                        if (Oper.DESENVOLVEDOR != 'S')
                            if (!permitiu)
                            {
                                dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                                if (dlg.ShowDialog() != DialogResult.OK)
                                    return;

                                permitiu = true;
                            }

                    mpapratctr.Delete(_id_mapa_aula);

                }
                else
                {
                    aulareturn = new AulasControl().GetAulasByIdMapaAulas(this.IDMapaAula);

                    if (aulareturn != null)
                        if (aulareturn.IDAulas > 0)
                        {
                            aa = new AulasAlunosControl().GetAulasAlunosByIdAulas(aulareturn.IDAulas);
                            Processo p = (Processo)new ProcessoControl().getById(aa.IDProcessos);

                            if (p.GetPK() > 0)
                                if (Oper.DESENVOLVEDOR != 'S')
                                    if (!permitiu)
                                    {
                                        if (Dialogos.DialogosCl.Show(string.Format("Aula já utilizada no processo {0}.\r\nNecessário permissão de administrador para excluir.\r\nDeseja continuar?", p.NumeroProcesso), "Atenção", Color.LightGray, Dialogos.TpDialogo.YESNO_DIALOGO) != DialogResult.Yes)
                                            return;

                                        dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                                        if (dlg.ShowDialog() != DialogResult.OK)
                                            return;

                                        permitiu = true;
                                    }
                        }


                    if (_id_mapa_aula > 0 && DataHoraInicioFormatada > DateTime.MinValue &&
                        DataHoraFimFormatada < DateTime.MaxValue && aula.IDAulas > 0)
                        if (Oper.DESENVOLVEDOR != 'S')
                            if (!permitiu)
                            {
                                dlgLoginAdministrador dlg = new dlgLoginAdministrador { BackColor = frmHost.BackColor };
                                if (dlg.ShowDialog() != DialogResult.OK)
                                    return;

                                permitiu = true;
                            }

                    mpactr.Delete(_id_mapa_aula);
                }

                Limpar();

            }
        }

        /// <summary>
        /// Must run before the shared menu is shown for this cell. It reuses fixed item positions
        /// (0, 1, 4, 5, 6, with two subitems under item 4), enables them, disables those the cell
        /// state forbids, and loads the map-student rows and lesson record that menu actions use.
        /// </summary>
        public void mnsBotao_Open()
        { 
            mnsBotao.Items[0].Enabled = true;
            mnsBotao.Items[1].Enabled = true;
            mnsBotao.Items[4].Enabled = true;
            mnsBotao.Items[5].Enabled = true;
            mnsBotao.Items[6].Enabled = true;

            
            ((ToolStripMenuItem)mnsBotao.Items[4]).DropDownItems[0].Enabled = true;
            ((ToolStripMenuItem)mnsBotao.Items[4]).DropDownItems[1].Enabled = true;

            _map_alunos_ctr = new MapasAlunosControl();
            _map_alunos_pratico_ctr = new MapasAlunosPraticoControl();


            if (tipo_aula == "P")
            {
                _map_alunos_pratico = _map_alunos_pratico_ctr.GetMapasAlunosByIdMapasAulas(this._id_mapa_aula);
            }
            else
            {
                _map_alunos = _map_alunos_ctr.GetMapasAlunosByIdMapasAulas(this._id_mapa_aula);
            }   


            aula = new blCnhSystem.Aulas();
            AulasControl actr = new AulasControl();
            if (_id_mapa_aula > 0)
            {
                if (tipo_aula == "T")
                {
                    aula = actr.GetAulasByIdMapaAulas(_id_mapa_aula);
                }
                else
                {
                    aula = actr.GetAulasByIdMapaAulasPratico(_id_mapa_aula);
                }
            }
            int id__instrutor = (_instrutor != null ? _instrutor.IDColaboradores : 0 );
            if (aula == null)
            {
                aula = new blCnhSystem.Aulas();
            }
            // Item 6 is disabled if any of these hold: the add button shows "*", a saved map has
            // no hours, no present student, no instructor, or a theoretical lesson has no
            // discipline.
            if (btnAdicionarAulaQ.Text == "*" ||
                ((_id_mapa_aula > 0 && HoraInicio == "00:00" && HoraFim == "00:00") ||
                (!_alunos.Any(p => p.Faltou == false) || id__instrutor == 0 ||
                     (tipo_aula == "T" && (_disciplina == null || _disciplina.IDDisciplinas == 0)))))
            {
                mnsBotao.Items[6].Enabled = false;
            }


            // Item 1 is disabled once a lesson record exists, and also when there are no students.
            if (_id_mapa_aula > 0 && DataHoraInicioFormatada > DateTime.MinValue &&
                DataHoraFimFormatada < DateTime.MaxValue && aula.IDAulas > 0)
            {
                mnsBotao.Items[1].Enabled = false;
            }
            if (this.Alunos == null || this.Alunos.Count <= 0)
            {
                mnsBotao.Items[1].Enabled = false;
                ((ToolStripMenuItem)mnsBotao.Items[4]).DropDownItems[0].Enabled = false;
            }


            // The second copy subitem is disabled only when the cell is completely empty: no
            // present student, discipline, vehicle, instructor or hours.
            if (this.Alunos == null || !this.Alunos.Any(p=>p.Faltou == false))
            {
                if (this.Disciplina == null || this.Disciplina.IDDisciplinas == 0)
                {
                    if (this.Veiculos == null || this.Veiculos.IDVeiculos == 0)
                    {
                        if (this.Instrutor == null || this.Instrutor.IDColaboradores == 0)
                        {
                            if (this.HoraInicio == null || this.HoraInicio == "00:00")
                            {
                                if (this.HoraFim == null || this.HoraFim == "00:00")
                                {
                                    ((ToolStripMenuItem)mnsBotao.Items[4]).DropDownItems[1].Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            int idaula = 0;
            blCnhSystem.Aulas aulaMapa = new blCnhSystem.Aulas();
            if (tipo_aula == "T")
            {
                aulaMapa = actr.GetAulasByIdMapaAulas(this._id_mapa_aula);
                if (aulaMapa != null)
                    idaula = aulaMapa.IDAulas;

                blCnhSystem.Aulas.PodeAbrirAula(
                    aula,
                    _id_mapa_aula,
                    idaula,
                    _data,
                    _DataHoraFimFormatada,
                    Tempo_Maximo_Abertura, Tempo_Maximo_Fechamento, Tempo_Antecipado_Maximo_Abertura, blCnhSystem.CnhSystemUtil.GetDataAtual());
            }
            else {
                aulaMapa = actr.GetAulasByIdMapaAulasPratico(this._id_mapa_aula);
                if (aulaMapa != null)
                    idaula = aulaMapa.IDAulas;

                blCnhSystem.Aulas.PodeAbrirAula(
                    aula,
                    _id_mapa_aula,
                    idaula,
                    _data,
                    _DataHoraFimFormatada,
                    Tempo_Maximo_Abertura, Tempo_Maximo_Fechamento, Tempo_Antecipado_Maximo_Abertura, blCnhSystem.CnhSystemUtil.GetDataAtual());

            }



            


        }




        #region BtnAdcionarAula
        /// <summary>
        /// When true, mouse-down and the menu actions that check it return at once.
        /// </summary>
        public bool MyDesignMode { get; set; }

        private int tempo_aula_teorica;

        private int tempo_aula_pratica;

        private int quantidade_maximo_aulas;

        /// <summary>
        /// Opens the hour dialog unless a saved map already has its lesson record. The previous
        /// hours are saved, the new ones applied, and then BeforeInsert and BeforeInsertHora may
        /// veto, which restores them. NumeroAulas keeps the dialog value even after a veto.
        /// </summary>
        private void btnAdicionarAula_Click(object sender, EventArgs e)
        {
            if (!AulaAberta() && _id_mapa_aula > 0)
                return;

            // tipo_aula[0] requires tipo_aula to be a non-empty string before the dialog can open.
            dlgHorarioAula dlg
                = new dlgHorarioAula(HoraInicio,
                                        HoraFim,
                                        tempo_aula_teorica,
                                        tempo_aula_pratica,
                                        quantidade_maximo_aulas,
                                        tipo_aula[0]);
            dlg.BackColor = frmHost.BackColor;
            dlg.ShowDialog(this);
            

                if(dlg.Ok)
                {
                    CanInsertEventArgs _e = new CanInsertEventArgs(true);

                    var Inicio = HoraInicio;
                    var Fim = HoraFim;
                    HoraInicio = dlg.hrAbertura.Text.ToString();
                    HoraFim = dlg.hrFechamento.Text.ToString();
                    NumeroAulas = int.Parse(dlg.numQtdadeAulas.Value.ToString());

                    this.BeforeInsert(this, _e, null, out _);
                    if (_e.CanInsert)
                    {
                        BeforeInsertHora(this, _e, null);
                    }

                    if (!_e.CanInsert)
                    {
                        HoraInicio = Inicio;
                        HoraFim = Fim;
                    }


                }

            

            
        }


        #endregion

        #region BtnInfo
        /// <summary>
        /// Opened from the menu and given the host's colour. btnInfo_Click opens the same dialog
        /// from the quick button without that colour.
        /// </summary>
        private void InfoAula()
        {
            dlgInfoAlunosNew dlg = new dlgInfoAlunosNew(_id_mapa_aula, tipo_aula);
            dlg.BackColor = frmHost.BackColor;
            dlg.ShowDialog();
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            dlgInfoAlunosNew dlg = new dlgInfoAlunosNew(_id_mapa_aula, tipo_aula);
            dlg.ShowDialog();
        }
        #endregion




        #region Initializer

        /// <summary>
        /// Runs the main constructor and then applies the design flag.
        /// </summary>
        public ItemMapaAula(
            bool MyDesignMode,
            ContextMenuStrip mnsBotao,
            int tempo_aula_teorica,
            int tempo_aula_pratica,
            int quantidade_maximo_aulas
            )
                : this (
                      mnsBotao,
                      tempo_aula_teorica,
                      tempo_aula_pratica,
                      quantidade_maximo_aulas
                )
        {
            this.MyDesignMode = MyDesignMode;
        }

        /// <summary>
        /// Componente contendo dados da aula
        /// </summary>
        public ItemMapaAula(ContextMenuStrip mnsBotao, int tempo_aula_teorica, int tempo_aula_pratica, int quantidade_maximo_aulas)
        {
            

            InitializeComponent();

            this.Carregando = true;

            if (mnsBotao == null)
            {
                throw new ArgumentException("Parâmetro mnsBotao deve ser definido");
            }


            this.btnAdicionarAulaQ = new QuickButton();
            this.btnAdicionarAulaQ.Area = new Rectangle(4, 4, 16, 16);
            this.btnAdicionarAulaQ.Text = "+";
            this.btnAdicionarAulaQ.Font = this.Font;
            this.btnAdicionarAulaQ.WidthOffset = 3;
            this.btnAdicionarAulaQ.HeightOffset = 1;

            this.btnInfoQ = new QuickButton();
            // Placed using the width InitializeComponent sets (100), so its X is 96.
            this.btnInfoQ.Area = new Rectangle(this.Width - 4, 4, 16, 16);
            this.btnInfoQ.Text = "!";
            this.btnInfoQ.Font = this.Font;
            this.btnInfoQ.WidthOffset = 3;
            this.btnInfoQ.HeightOffset = 1;

            MyDesignMode = false;
            int diff = 5;
            // Default text origins. SetDisciplina and SetInstrutor move the instructor and student
            // lines later as text wraps.
            ptDisciplina.X = diff;
            ptDisciplina.Y = 20f;
            ptInstrutor.X = diff;
            ptInstrutor.Y = 18f ;
            ptAluno.X = diff; ;
            ptAluno.Y = 18f;

            ptHorario.X = 60;
            ptHorario.Y = 20f;

            this.AllowDrop = true;

            MaxLetras = 60;


            _alunos = new List<AlunoParaMapaAula>();

            min = Color.FromArgb(143, 211, 248);
            med = Color.FromArgb(106, 173, 255);
            max = Color.FromArgb(9, 137, 208);

            Refreshed = true;
            LastState = true;
            this.mnsBotao = mnsBotao;
            Selecionado = false;
            Alterado = false;

            Carregando = false;

            this.tempo_aula_pratica = tempo_aula_pratica;
            this.tempo_aula_teorica = tempo_aula_teorica;
            this.quantidade_maximo_aulas = quantidade_maximo_aulas;
        }

        //mais variaveis

        Color min;
        /// <summary>
        /// Background colours for the low, middle and full occupancy tiers of theoretical lessons,
        /// set in the constructor.
        /// </summary>
        Color med;
        Color max;

        /// <summary>
        /// The last lesson record loaded for the saved map. AtualizaFundo, mnsBotao_Open and
        /// MarcarAulaComoRealizada replace it, and AulaAndamento, ExcluirAula and
        /// MarcarAulaComoRealizada read it.
        /// </summary>
        private blCnhSystem.Aulas aula;

        //fim variaveis
        blCnhSystem.AulasControl aulactr = new blCnhSystem.AulasControl();

        #endregion

        #region Variaveis
        private const bool CarregouLoad = false;

        private PointF ptDisciplina;
        private PointF ptInstrutor;
        private PointF ptAluno;
        private PointF ptHorario;

        private ContextMenuStrip mnsBotao;

        private QuickButton btnAdicionarAulaQ;
        private QuickButton btnInfoQ;
        #endregion

        #region Layout
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The in-progress indicator. It sits at the bottom right, and AtualizaFundo toggles it
        /// through AulaAndamento.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the indicator button with its tooltip and image resource, and sets the control
        /// to 100 by 61 pixels with double buffering to limit flicker when painting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMapaAula));
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Location = new System.Drawing.Point(75, 39);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 21);
            this.button1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button1, "Aula em andamento");
            this.button1.UseVisualStyleBackColor = false;
            // 
            // ItemMapaAula
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.Name = "ItemMapaAula";
            this.Size = new System.Drawing.Size(100, 61);
            this.ResumeLayout(false);

        }
        #endregion
    }


}
