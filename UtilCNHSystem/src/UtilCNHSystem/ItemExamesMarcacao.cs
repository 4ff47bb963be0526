/*
 * Shows and edits one exam slot of a schedule grid as a user control. Instructor, subject,
 * vehicle, category, type, students, time and place arrive by drag and drop, by the add button's
 * time dialog or by paste, and each is painted as wrapped text at a fixed point. Each setter
 * stores its value, rebuilds the matching text through FormataTexto or GeraTextoAlunos,
 * invalidates that area and calls Refresh. The Refresh override reruns AtualizaFundo, so the
 * background shows locked, past, empty, holiday or done state. Removed students are queued for the
 * host, and events let the host veto inserts and coordinate copy and paste across items.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using System.Collections.Generic;
using UtilCNHSystem.Enums;
using static UtilCNHSystem.itemAula;
using System.ComponentModel;
using Dialogos;
using System.Text.RegularExpressions;

namespace UtilCNHSystem
{
    public partial class ItemExamesMarcacao : UserControl
    {
        #region Campos
        private Disciplinas _disciplina;
        private Veiculos _veiculos;
        /// <summary>
        /// Null means no category is chosen. SetCategoria refuses a category on a theoretical exam,
        /// and while one is set SetTipo_aula refuses to switch the type to Te.
        /// </summary>
        private CategoriasCNHIndividuais? _categoria;
        private Colaboradores _instrutor;
        private Clientes _aluno;
        /// <summary>
        /// The scheduled exam record. An IDExames above 0 enables the exam-info menu entry and is
        /// deleted by ExcluirAula; its id is also copied into each removal record, or 0 when the
        /// record is null.
        /// </summary>
        private AgendaExames _exame;
        /// <summary>
        /// Only its IDExamesHorarios is read here, copied into removal records, with 0 used when
        /// the object is null.
        /// </summary>
        private ExamesHorarios _exame_horario;
        private string _municipio;
        private string _local;
        private string _observacoes;
        /// <summary>
        /// The value "S" marks the exam as done: AtualizaFundo paints it light green and
        /// item_MarcarComoRealizado becomes a no-op.
        /// </summary>
        private string _realizado;
        /// <summary>
        /// The students in the slot, created in the constructor. Limpar replaces it with a new
        /// empty list, and the Alunos setter swaps in the caller's list without any capacity check.
        /// </summary>
        private List<Clientes> _alunos;
        /// <summary>
        /// Loaded in mnsBotao_Open by the map id, theoretical or practical depending on Tipo_aula,
        /// and passed on to frmManutAula in AbrirAula.
        /// </summary>
        private List<MapasAlunos> _map_alunos;
        private List<MapasAlunosPratico> _map_alunos_pratico;
        private MapasAlunosControl _map_alunos_ctr;
        private MapasAlunosPraticoControl _map_alunos_pratico_ctr;
        /// <summary>
        /// The text anchor points get their starting values in the constructor. SetDisciplina moves
        /// ptDisciplina.Y down, and the HoraFim setter moves ptHorario.Y, so the layout depends on
        /// the order in which setters run.
        /// </summary>
        private PointF ptDisciplina;
        private PointF ptAluno;
        private PointF ptHorario;
        private PointF ptVeiculo;
        private PointF ptTipoAulaCategoriaInstrutor;
        private PointF ptTipoAula;
        private PointF ptLocal;
        private PointF ptMunicipio;
        /// <summary>
        /// The maximum number of students. Zero means no limit in the Aluno setter and a plain
        /// count in the text; one switches GeraTextoAlunos to showing the single student's name.
        /// </summary>
        private int _capacidade;
        /// <summary>
        /// The number of characters per line used when wrapping. The constructor sets it to 60.
        /// </summary>
        private int _maxLetras;
        /// <summary>
        /// The slot's date. Its time of day also matters: Travado only locks slots whose hour is
        /// not 0, and Limpar strips the time back to midnight.
        /// </summary>
        private DateTime _data;
        private int _id_mapa_aula;
        private int _id_exames_marcacao;
        private Color min;
        private Color med;
        private Color max;
        /// <summary>
        /// Caches of the combined date and time, written each time the matching formatted property
        /// is read or set.
        /// </summary>
        private DateTime _DataHoraInicioFormatada;
        private DateTime _DataHoraFimFormatada;
        private TipoAulaExame? _tipo_aula;
        private int ID_Usuario;
        private Point Posicao;
        /// <summary>
        /// The capacities applied when SetTipo_aula has to pick a capacity, theoretical for Te and
        /// practical for any other type.
        /// </summary>
        private int MAX_ALUNO_EXAME_PRATICO;
        private int MAX_ALUNO_EXAME_TEORICO;
        /// <summary>
        /// The reference time, set by the host, that Travado and AtualizaPorcentagem compare the
        /// slot's times against.
        /// </summary>
        private DateTime DataAtualCarregamento;
        #endregion

        #region EvenHandler
        // Quando estiver arrastando a aula para adicionar
        public event EventHandler ItemChanged;
        // Quando for dar o insert na aula, verificar se não é uma aula travada
        public event CanInserEventHandler BeforeInsert;
        // Quando selecionar o período inicio e fim para verificar se pode ser substituido.
        public event CanInserEventHandler BeforeInsertHora;
        // Atualiza se o item está selecionado para copiar varios itens ao mesmo tempo
        public event EventHandler SelectedChanged;
        // Copiar selecionados
        public event EventHandler CopiarSelecionados;
        // Colar selecionados
        public event EventHandler ColarSelecionados;
        // Colar alunos
        public event EventHandler ColarAlunosEH;
        #endregion

        #region Properties
        // Para saber quando a contrução de controles de exames for finalizado
        public bool Refreshed { get; set; }
        public bool LastState { get; set; }
        private string txtInstrutor { get; set; }
        private string txtHorario { get; set; }
        public string txtAluno { get; set; }
        private string txtDisciplina { get; set; }
        private string txtVeiculo { get; set; }
        public string txtCategoria { get; set; }
        private string txtTipo_aula { get; set; }
        public string txtLocal { get; set; }
        public string txtMunicipio { get; set; }
        public DateTime _DataAtualCarregamento
        {
            get { return DataAtualCarregamento; }
            set { DataAtualCarregamento = value; }
        }
        public int _MAX_ALUNO_EXAME_PRATICO
        {
            get { return MAX_ALUNO_EXAME_PRATICO; }
            set { MAX_ALUNO_EXAME_PRATICO = value; }
        }
        public int _MAX_ALUNO_EXAME_TEORICO
        {
            get { return MAX_ALUNO_EXAME_TEORICO; }
            set { MAX_ALUNO_EXAME_TEORICO = value; }
        }
        /// <summary>
        /// Never returns null: when the field is null, a new empty list is handed out, so anything
        /// added to that returned list is not kept.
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

        public Point POSICAO
        {
            get { return Posicao; }
            set { Posicao = value; }
        }

        public PointF PtAluno { get;  set; }

        /// <summary>
        /// Filled by RemoveAluno with one record per removed student. Nothing in this class clears
        /// it, so the host owns emptying it after it processes the deletions.
        /// </summary>
        public List<ExamesMarcacao> EXAMES_MARCACAO_EXCLUIR
        {
            get { return _exames_marcacao_excluir; }
            set { _exames_marcacao_excluir = value; }
        }
        public List<AgendaExames> AGENDA_EXAMES_EXCLUIR
        {
            get { return _agenda_exames_excluir; }
            set { _agenda_exames_excluir = value; }
        }
        public int ID_USUARIO
        {
            get { return ID_Usuario; }
            set { ID_Usuario = value; }
        }
        /// <summary>
        /// The setter runs AtualizaFundo even when SetTipo_aula refuses the value, so the
        /// background is always recomputed.
        /// </summary>
        public TipoAulaExame? Tipo_aula
        {
            get { return _tipo_aula; }
            set
            {
                SetTipo_aula(value);
                AtualizaFundo();
            }
        }

        /// <summary>
        /// Null and T are ignored without a message. Te is refused with a dialog while a category,
        /// vehicle or instructor is set. Replacing an existing type resets the capacity to 0 so it
        /// is reloaded from the limit for the new type. Example: switching Pr to Te with two
        /// students and MAX_ALUNO_EXAME_TEORICO of 30 gives the text "Alunos: 2 de 30". A capacity
        /// set earlier through Capacidade survives only when no type was set before.
        /// </summary>
        private void SetTipo_aula(TipoAulaExame? value)
        {
            // Compares the enum member's name, so only the member T, and not Te, leaves early
            // here.
            if(!value.HasValue || value.ToString() == "T")
                return;

            if(_categoria != null && value == TipoAulaExame.Te)
            {
                // Uses Parent.BackColor, so the control must already be placed in a parent when a
                // refused value is set.
                DialogosCl.Show("Não é possível adicionar o tipo teórico se informado uma categoria.", "Atenção",Parent.BackColor, TpDialogo.Confirmacao);
                return;
            }
            if (_veiculos != null && value == TipoAulaExame.Te)
            {
                DialogosCl.Show("Não é possível adicionar o tipo teórico se informado um veículo.", "Atenção", Parent.BackColor, TpDialogo.Confirmacao);
                return;
            }
            if (_instrutor != null && value == TipoAulaExame.Te)
            {
                DialogosCl.Show("Não é possível adicionar o tipo teórico se informado um instrutor.", "Atenção", Parent.BackColor, TpDialogo.Confirmacao);
                return;
            }

            if (_tipo_aula != null)
                _capacidade = 0;

            _tipo_aula = value;

            Rectangle atualiza = Rectangle.Empty;

            atualiza = SetTextoTipoCategoriaInstrutor(atualiza);

            if (_capacidade == 0)
            {
                if (_tipo_aula.ToString() == "Te")
                    _capacidade = MAX_ALUNO_EXAME_TEORICO;
                else
                    _capacidade = MAX_ALUNO_EXAME_PRATICO;

                // txtAluno is rebuilt only when students exist, because OnPaint draws it only in
                // that case.
                if (_alunos.Count() > 0)
                {
                    txtAluno = "Alunos: {0} de {1}";
                    txtAluno = string.Format(txtAluno, _alunos.Count(), _capacidade);
                }
                
            }
            Invalidate(atualiza);
            Refresh();
        }

        public int IDMapaAula
        {
            get { return _id_mapa_aula; }
            set { _id_mapa_aula = value; }
        }

        public int IDExamesMarcacao
        {
            get { return _id_exames_marcacao; }
            set { _id_exames_marcacao = value; }
        }

        /// <summary>
        /// Puts the "HH:mm" of HoraInicio onto Data's date by adding the difference in hours and
        /// minutes. Example: Data at 07:15 with HoraInicio "09:30" adds 2 hours and 15 minutes,
        /// giving 09:30 on the same day, with Data's seconds kept. HoraInicio needs digits at
        /// positions 0–1 and 3–4, otherwise Substring or int.Parse throws.
        /// </summary>
        public DateTime DataHoraInicioFormatada
        {
            get
            {
                if (HoraInicio != null)
                {
                    return _DataHoraInicioFormatada =
                        Data.AddHours(int.Parse(HoraInicio.Substring(0, 2)) - Data.Hour).AddMinutes(int.Parse(HoraInicio.Substring(3, 2)) - Data.Minute);
                }
                return Data;
            }

            // The assigned value is ignored: the setter only recomputes the cache from Data and
            // HoraInicio.
            set
            {
                if (HoraInicio != null)
                {
                    _DataHoraInicioFormatada =
                    Data.AddHours(int.Parse(HoraInicio.Substring(0, 2)) - Data.Hour).AddMinutes(int.Parse(HoraInicio.Substring(3, 2)) - Data.Minute);
                }
            }
        }

        /// <summary>
        /// Same calculation as the start time, using HoraFim. With the default "00:00" it gives
        /// midnight of Data's day.
        /// </summary>
        public DateTime DataHoraFimFormatada
        {
            get
            {
                if (HoraFim != null)
                {
                   return _DataHoraFimFormatada =
                        Data.AddHours(int.Parse(HoraFim.Substring(0, 2)) - Data.Hour).AddMinutes(int.Parse(HoraFim.Substring(3, 2)) - Data.Minute);
                }
                return Data;
            }
            set
            {
                if (HoraFim != null)
                {
                    _DataHoraFimFormatada =
                    Data.AddHours(int.Parse(HoraFim.Substring(0, 2)) - Data.Hour).AddMinutes(int.Parse(HoraFim.Substring(3, 2)) - Data.Minute);
                }
            }
        }

        /// <summary>
        /// Setting the date reruns AtualizaFundo, because lock, past and holiday checks all depend
        /// on it.
        /// </summary>
        public DateTime Data
        {
            get { return _data; }
            set
            {
                _data = value;
                AtualizaFundo();
                Refresh();
            }
        }

        /// <summary>
        /// Builds the "inicio - fim" text into txtHorario, measured from ptDisciplina, then places
        /// ptHorario 50 pixels below that area. The dash is added whenever both values are
        /// non-null, so the defaults give "00:00 - 00:00".
        /// </summary>
        public string HoraFim
        {
            get { return _horaFim; }
            set
            {
                _horaFim = value;
                AtualizaFundo();
                Rectangle atualiza;

                string tracinho = "";

                if (HoraInicio != null && HoraFim != null)
                    tracinho = " - ";

                txtHorario = FormataTexto(this.HoraInicio + tracinho + this.HoraFim, this._maxLetras, ptDisciplina, out atualiza);

                this.Invalidate(atualiza);
                this.ptHorario.Y = atualiza.Y + atualiza.Height + 50;

                Refresh();

                DataHoraFimFormatada = this.Data;
            }
        }

        /// <summary>
        /// The setter does not rebuild txtHorario. Only the HoraFim setter does, so HoraInicio must
        /// be set first for the text to show both values, as Colar does.
        /// </summary>
        public string HoraInicio
        {
            get { return _horaInicio; }
            set
            {
                _horaInicio = value;
                AtualizaFundo();
                Refresh();

                DataHoraInicioFormatada = this.Data;
            }
        }

        public string Hora
        {
            get { return _hora; }
            set
            {
                this.SetHora(value);
            }
        }

        public string Periodo
        {
            get { return _periodo; }
            set
            {
                this.SetPeriodo(value);
            }
        }

        /// <summary>
        /// An empty period is stored, and the method returns without redrawing. A time of "", ":"
        /// or "00:00" counts as no time, so the text is the period alone; with a time of 08:00 the
        /// text becomes "08:00 - " followed by the period.
        /// </summary>
        private void SetPeriodo(string value)
        {
            _periodo = value;

            if (_periodo == "")
                return;

            Rectangle atualiza;

            if (_hora == "" || _hora == ":" || _hora == "00:00")
                this.txtHorario = FormataTexto(_periodo, this._maxLetras, ptHorario, out atualiza);
            else
                this.txtHorario = FormataTexto(_hora + " - " + _periodo, this._maxLetras, ptHorario, out atualiza);

            this.Invalidate(atualiza);

            Refresh();
        }

        /// <summary>
        /// Combines the time with the period into txtTipo_aula at ptTipoAula. An empty time is
        /// stored without rebuilding any text.
        /// </summary>
        private void SetHora(string value)
        {
            _hora = value;

            if (_hora == "")
                return;

            Rectangle atualiza;

            if (_periodo == "")
                this.txtTipo_aula = FormataTexto(_hora, this._maxLetras, ptTipoAula, out atualiza);
            else
                this.txtTipo_aula = FormataTexto(_hora + " - " + _periodo, this._maxLetras, ptTipoAula, out atualiza);

            this.Invalidate(atualiza);

            Refresh();
        }

        public string Municipio
        {
            get { return _municipio; }
            set
            {
                this.SetMunicipio(value);
            }
        }

        /// <summary>
        /// A null value is ignored. The truncation at _maxLetras is replaced straight away by
        /// SetTextoMunicipio, which rebuilds txtMunicipio and returns the area that is actually
        /// invalidated.
        /// </summary>
        public void SetMunicipio(string value)
        {
            if (value == null)
                return;

            _municipio = value;

            Rectangle atualiza = Rectangle.Empty;

            txtMunicipio = FormataTexto(_municipio, this._maxLetras, ptMunicipio, out atualiza);

            txtMunicipio = _municipio.Length >= _maxLetras ? _municipio.Substring(0, _maxLetras) : txtMunicipio;

            atualiza.Height = 16;

            atualiza = SetTextoMunicipio(atualiza);

            this.Invalidate(atualiza);

            Refresh();
        }

        /// <summary>
        /// The incoming rectangle is not read. FormataTexto's out parameter overwrites it with the
        /// measured area, starting at ptMunicipio.
        /// </summary>
        private Rectangle SetTextoMunicipio(Rectangle areaMunicipio)
        {
            string conteudoCategoriaInstrutor = "";

            if (_municipio != null)
            {
                if (conteudoCategoriaInstrutor.Length > 0)
                    conteudoCategoriaInstrutor += " - ";
                conteudoCategoriaInstrutor += _municipio.ToString();
            }


            txtMunicipio = FormataTexto(conteudoCategoriaInstrutor, this._maxLetras, ptMunicipio, out areaMunicipio);

            return areaMunicipio;
        }

        public string Local
        {
            get { return _local; }
            set
            {
                this.SetLocal(value);
            }
        }

        /// <summary>
        /// A null value is ignored. Text of _maxLetras characters or more is cut to its first
        /// _maxLetras characters on one line; for example, a 70-character place with a limit of 60
        /// keeps 60 characters. Shorter text keeps FormataTexto's wrapped form. The invalidated
        /// height is forced to 16 pixels.
        /// </summary>
        public void SetLocal(string value)
        {
            if (value == null)
                return;

            _local = value;

            Rectangle atualiza;

            txtLocal = FormataTexto(_local, this._maxLetras, ptLocal, out atualiza);

            txtLocal = _local.Length >= _maxLetras? _local.Substring(0, _maxLetras) : txtLocal;

            atualiza.Height = 16;

            this.Invalidate(atualiza);

            Refresh();
        }

        /// <summary>
        /// FormataTexto, GeraTextoAlunos and the truncations wrap or cut at this value. It should
        /// be set before any text setter runs.
        /// </summary>
        public int MaxLetras
        {
            get { return _maxLetras; }
            set { _maxLetras = value; }
        }
        /// <summary>
        /// Direct assignment with no redraw. The next GeraTextoAlunos call picks up the new value.
        /// </summary>
        public int Capacidade
        {
            get { return _capacidade; }
            set { _capacidade = value; }
        }
        public Disciplinas Disciplina
        {
            get { return _disciplina; }
            set
            {
                this.SetDisciplina(value);
            }
        }

        public int Indice { get; set; }
        public int Tempo_Maximo_Fechamento { get; set; }
        public int Tempo_Maximo_Abertura { get; set; }
        /// <summary>
        /// When false and Data falls on a date in feriados, AtualizaFundo paints the slot
        /// PowderBlue. That colour then makes the mouse and drag handlers ignore input.
        /// </summary>
        public bool permitir_feriado { get; set; }
        public bool Bloquear_Aulas_Excedentes { get; set; }
        /// <summary>
        /// The field is assigned before SetVeiculo runs, so a vehicle with IDVeiculos 0 is still
        /// stored even though no text is built for it.
        /// </summary>
        public Veiculos Veiculos
        {
            get { return _veiculos; }
            set
            {
                this._veiculos = value;
                this.SetVeiculo(value);
            }
        }
        public CategoriasCNHIndividuais? Categoria
        {
            get { return _categoria; }
            set
            {
                this.SetCategoria(value);
            }
        }

        public bool Selecionado { get; set; }

        /// <summary>
        /// Null and T are ignored. A category on a Te exam is refused with a dialog. Otherwise the
        /// combined type, category and instructor line is rebuilt.
        /// </summary>
        private void SetCategoria(CategoriasCNHIndividuais? value)
        {
            if (value == null || value == CategoriasCNHIndividuais.T)
                return;

            if(_tipo_aula == TipoAulaExame.Te)
            {
                DialogosCl.Show("Não é necessário adicionar uma categoria a um exame teórico.", "Atenção", Parent.BackColor, TpDialogo.Confirmacao);
                return;
            }

            _categoria = value;

            Rectangle atualiza = Rectangle.Empty;

            atualiza.Height = 16;

            atualiza = SetTextoTipoCategoriaInstrutor(atualiza);

            this.Invalidate(atualiza);
            Refresh();
        }

        public AgendaExames Exame
        {
            get { return _exame; }
            set { _exame = value; }
        }

        public ExamesHorarios ExameHorario
        {
            get { return _exame_horario; }
            set { _exame_horario = value; }
        }

        public string Observacoes
        {
            get { return _observacoes; }
            set { _observacoes = value; }
        }

        public string Realizado
        {
            get { return _realizado; }
            set { _realizado = value; }
        }

        /// <summary>
        /// Moves ptDisciplina.Y to the bottom of the measured text. Each call measures from the
        /// current Y, so with Y at 22 and a text height of 16 the first call gives 38 and the next
        /// starts from 38.
        /// </summary>
        public void SetDisciplina(Disciplinas value)
        {
            if (value == null)
                return;

            this._disciplina = value;

            Rectangle atualiza;

            this.txtDisciplina = FormataTexto(this._disciplina.Descricao, this._maxLetras, ptDisciplina, out atualiza);

            this.Invalidate(atualiza);
            this.ptDisciplina.Y = atualiza.Y + atualiza.Height;

            Refresh();
        }

        /// <summary>
        /// The value is ignored when null or when IDVeiculos is 0. Modelos must be non-null,
        /// because its Descricao heads the text, followed by the plate.
        /// </summary>
        public void SetVeiculo(Veiculos value)
        {
            if (value == null || value.IDVeiculos == 0)
                return;

            _veiculos = value;

            Rectangle atualiza;

            txtVeiculo = FormataTexto(_veiculos.Modelos.Descricao + " - " + _veiculos.Placa, this._maxLetras, ptVeiculo, out atualiza);

            this.Invalidate(atualiza);
            
            Refresh();
        }

        public Colaboradores Instrutor
        {
            get { return _instrutor; }
            set
            {
                
                SetInstrutor(value);
            }
        }

        /// <summary>
        /// Null is ignored. An instructor on a Te exam is refused with a dialog. Otherwise the
        /// combined type, category and instructor line is rebuilt.
        /// </summary>
        public void SetInstrutor(Colaboradores value)
        {
            if (value == null)
                return;

            Rectangle atualiza = Rectangle.Empty;

            if (Tipo_aula == TipoAulaExame.Te)
            {
                DialogosCl.Show("Não é necessário adicionar um instrutor a um exame teórico.", "Atenção", Parent.BackColor, TpDialogo.Confirmacao);
                return;
            }

            this._instrutor = value;

            atualiza.Height = 16;

            atualiza = SetTextoTipoCategoriaInstrutor(atualiza);

            this.Invalidate(atualiza);
            Refresh();
        }
        /// <summary>
        /// Joins type ("Teórico" for Te, otherwise "Prático"), category and instructor name with "
        /// - ", skipping the parts that are null. After wrapping, a result of _maxLetras characters
        /// or more, counting the inserted line break, is cut to _maxLetras characters.
        /// </summary>
        private Rectangle SetTextoTipoCategoriaInstrutor(Rectangle areaInstrutor)
        {
            string conteudoCategoriaInstrutor = "";
            //Tipo
            if (_tipo_aula != null)
                conteudoCategoriaInstrutor += _tipo_aula.ToString() == "Te"? "Teórico" : "Prático";
            //Categoria
            if (_categoria != null)
            {
                if (conteudoCategoriaInstrutor.Length > 0)
                    conteudoCategoriaInstrutor += " - ";
                conteudoCategoriaInstrutor += _categoria;
            }
            //Instrutor
            if (_instrutor != null)
            {
                if (conteudoCategoriaInstrutor.Length > 0)
                    conteudoCategoriaInstrutor += " - ";
                conteudoCategoriaInstrutor += _instrutor.Nome.ToString();
            }


            txtCategoria = FormataTexto(conteudoCategoriaInstrutor, this._maxLetras, ptTipoAulaCategoriaInstrutor, out areaInstrutor);

            txtCategoria = txtCategoria.Length >= _maxLetras? txtCategoria.Substring(0,_maxLetras) : txtCategoria;

            return areaInstrutor;
        }

        /// <summary>
        /// Accepts the student only while the list is below capacity or the capacity is 0;
        /// otherwise the value is dropped silently. A duplicate, judged by the Clientes equality
        /// that Contains uses, shows a dialog but still becomes _aluno and triggers the redraw.
        /// </summary>
        public Clientes Aluno
        {
            get { return _aluno; }
            set
            {
                if (_alunos.Count < Capacidade || Capacidade == 0)
                {
                    this._aluno = value;
                    // Adicionado para veriicar se já é um aluno cadastrado neste mapa
                    if (!this._alunos.Contains(_aluno))
                        this._alunos.Add(value);
                    else
                        DialogosCl.Show("O aluno " + _aluno.Nome + " já está neste exame.", "Atenção", Parent.BackColor, TpDialogo.Segundario);

                    Rectangle atualiza;

                    this.txtAluno = GeraTextoAlunos(this.ptAluno, out atualiza);

                    AtualizaFundo();

                    Refresh();
                }
            }
        }

        /// <summary>
        /// A full slot shows a message and adds nothing. A list larger than the capacity shows a
        /// warning, and then each student goes through the Aluno setter, which stops accepting once
        /// the slot is full. Example: capacity 5, 2 present, 6 dropped: 6 &gt; 5 warns, the first 3
        /// are added and the rest are dropped.
        /// </summary>
        public void SetAlunos(List<Clientes> alunos)
        {
            if (this._capacidade != 0)
            {
                if(this._alunos.Count == this._capacidade)
                {
                    DialogosCl.Show("O horário escolhido já atingiu o número máximo de alunos permitidos.", 
                    "Atenção", 
                    Parent.BackColor,
                    TpDialogo.Confirmacao,
                    null);

                    return;
                }
                if (alunos.Count > _capacidade)
                {
                    DialogosCl.Show("Quantidade selecionada excede a capacidade.\r\nSerão adicionados somente o(s) " + _capacidade + " primeiro(s).",
                    "Atenção",
                    Parent.BackColor,
                    TpDialogo.Confirmacao,
                    null);
                }
            }

            foreach (var item in alunos)
            {
                Aluno = item;
            }
        }

        /// <summary>
        /// Replaces the list and rebuilds its text. There is no capacity or duplicate check here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<Clientes> Alunos
        {
            get { return _alunos; }
            set
            {
                _alunos = value;

                Rectangle atualiza;

                this.txtAluno = GeraTextoAlunos(this.ptAluno, out atualiza);
                this.Invalidate(atualiza);
                Refresh();
            }
        }
        #region mouseEvent

        /// <summary>
        /// The slot is unlocked while the reference time lies within [start, end). Otherwise it is
        /// locked when _data is set, its hour is not 0, and _data plus 10 minutes is before the
        /// reference time. Example: _data 08:00, reference 08:20, times "00:00": the window is
        /// empty, 08:10 &lt; 08:20, so the slot is locked.
        /// </summary>
        public bool Travado
        {
            get
            {
                if (_DataAtualCarregamento < DataHoraFimFormatada &&
                    _DataAtualCarregamento >= DataHoraInicioFormatada)
                    return false;

                if(_data.AddMinutes(10)<_DataAtualCarregamento && _data > DateTime.MinValue
                    && _data.Hour !=0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Dialogs opened from the menu copy this form's BackColor, so it must be set before those
        /// actions run.
        /// </summary>
        public System.Windows.Forms.Form frmHost { get; set; }

        private void RemoveAluno(List<Clientes> alunos)
        {
            foreach (var item in alunos)
            {
                RemoveAluno(item);
            }
        }

        /// <summary>
        /// Only students found in the list are removed and queued, each with the client id and the
        /// exam and horario ids (0 when absent). The text is rebuilt either way.
        /// </summary>
        private void RemoveAluno(Clientes aluno)
        {
            Rectangle atualiza;

            ExamesMarcacao exames_marcacao = null;

            if (_alunos.Contains(aluno))
            {
                _alunos.Remove(aluno);

                exames_marcacao = new ExamesMarcacao();
                exames_marcacao.IDClientes = aluno.IDClientes;

                if (_exame == null)
                    exames_marcacao.IDExames = 0;
                else
                    exames_marcacao.IDExames = _exame.IDExames;

                if(_exame_horario == null)
                    exames_marcacao.IDExamesHorarios = 0;
                else
                    exames_marcacao.IDExamesHorarios = _exame_horario.IDExamesHorarios;

                _exames_marcacao_excluir.Add(exames_marcacao);
            }

            this.txtAluno = GeraTextoAlunos(this.ptAluno, out atualiza);

            Refresh();
        }
        #endregion
        #endregion

        #region Metodos basicos 
        /// <summary>
        /// The rules run in order, and a later colour overrides an earlier one. A locked slot with
        /// no students ends up white but keeps the add button disabled. A slot that is neither
        /// locked nor empty keeps its previous colour unless a later rule applies.
        /// </summary>
        public void AtualizaFundo()
        {
            #region  Tratamento de erros Travada

            if (Travado)
            {
                this.BackColor = Color.Gray;
                btnAdicionarAula.Enabled = false;
            }
            else
            {
                btnAdicionarAula.Enabled = true;
            }

            if (_alunos.Count() == 0)
            {
                this.BackColor = Color.White;
            }

            AtualizaPorcentagem();

            // Compares short date strings, so only the day counts and the time of day is ignored.
            if (feriados.Exists(element => element.ToShortDateString() == _data.ToShortDateString())
                && !permitir_feriado)
            {
                BackColor = Color.PowderBlue;
                btnAdicionarAula.Enabled = false;
            }
                

            if (Realizado == "S")
                BackColor = Color.LightGreen;
            #endregion
        }

        /// <summary>
        /// Grays slots that are already in the past. An earlier day always qualifies. On the same
        /// day, the slot grays when it has no Hora, or when Hora is earlier than the reference
        /// time, and either HoraInicio's hour is not 0 or a period is set. Example: same day, Hora
        /// "07:00", reference 09:00, HoraInicio "07:00" → gray.
        /// </summary>
        private void AtualizaPorcentagem()
        {
            if (DataHoraInicioFormatada.Date <= _DataAtualCarregamento.Date)
            {
                if (_hora == "" ||
                            DataHoraInicioFormatada.Date < _DataAtualCarregamento.Date ||
                            (DataHoraInicioFormatada.Date == _DataAtualCarregamento.Date &&
                                                                                 TimeSpan.Parse(_hora) < _DataAtualCarregamento.TimeOfDay))
                {

                    if (DataHoraInicioFormatada.Date < _DataAtualCarregamento.Date ||
                        ((DataHoraInicioFormatada.Date == _DataAtualCarregamento.Date
                               && DataHoraInicioFormatada.Hour != 0) || Periodo != ""))
                    {
                        this.BackColor = Color.Gray;
                    }
                }
            }
        }

        /// <summary>
        /// With capacity 1 the text is the student's name spread over up to three lines. With
        /// capacity 0 it is a plain count; otherwise it is "Alunos: n de capacidade". The returned
        /// area starts at ptInicial and is measured with DefaultFont plus 3 pixels of height.
        /// </summary>
        public string GeraTextoAlunos(PointF ptInicial, out Rectangle area)
        {
            area = new Rectangle();
            area.X = (int)ptInicial.X;
            area.Y = (int)ptInicial.Y;

            string texto = "";

            SizeF tamanho;

            if (_capacidade == 1)
            {
                texto = "Aluno: {0}";
                if (_alunos.Count > 0)
                {
                    texto = string.Format(texto, _alunos[0].Nome);



                    // Each CropSentence piece ends with the " " trail in place of the space it cut
                    // at, so the next Substring starts just past that space. Example with
                    // MaxLetras 10 and "Aluno: Xxx Yyyy": the first piece is "Aluno: " (7), the
                    // second is "Xxx Yyyy" and the third is empty.
                    string recorteAlunos = ""; string recorteAlunos2 = ""; string recorteAlunos3 = "";
                    recorteAlunos = CropSentence(texto, this.MaxLetras, " ");
                    recorteAlunos2 = texto.Substring(recorteAlunos.Length);
                    recorteAlunos2 = CropSentence(recorteAlunos2, this.MaxLetras, " ");
                    recorteAlunos3 = texto.Substring(recorteAlunos.Length + recorteAlunos2.Length);
                    recorteAlunos3 = CropSentence(recorteAlunos3, this.MaxLetras, " ");

                    texto = recorteAlunos + "\r\n" + recorteAlunos2 + "\r\n" + recorteAlunos3;
                }
                else
                {
                    texto = string.Format(texto, "");
                }

            }
            else if (_capacidade == 0)
            {
                texto = "Alunos: {0}";
                texto = string.Format(texto, _alunos.Count());
            }
            else
            {
                texto = "Alunos: {0} de {1}";
                texto = string.Format(texto, _alunos.Count(), _capacidade);
            }
            tamanho = this.CreateGraphics().MeasureString(texto, DefaultFont);

            area.Width = (int)(tamanho.Width);
            area.Height = (int)(tamanho.Height + 3);

            return texto;
        }

        /// <summary>
        /// Puts the first CropSentence piece on line one and the rest, unwrapped, on line two, so
        /// the result always contains "\r\n". It wraps at MaxLetras; every caller here passes that
        /// same value. A short text such as "Prático" becomes "Prático\r\n".
        /// </summary>
        private string FormataTexto(string _texto, int _maxLetras, PointF ptInicial, out Rectangle area)
        {
            area = new Rectangle();
            area.X = (int)ptInicial.X;
            area.Y = (int)ptInicial.Y;
            
            string recorteAlunos = "";            
            recorteAlunos = CropSentence(_texto, this.MaxLetras, " ");

            _texto = recorteAlunos + "\r\n" + _texto.Substring(recorteAlunos.Length, _texto.Length - recorteAlunos.Length);

            SizeF tamanho;          
            tamanho = this.CreateGraphics().MeasureString(_texto, DefaultFont);


            area.Width = (int)(tamanho.Width);
            area.Height = (int)(tamanho.Height + 3);

            return _texto;

        }
        
        /// <summary>
        /// Clears the fields directly rather than through setters that refuse null, then runs the
        /// setters only for their redraw side effects. _municipio, _local, HoraInicio and HoraFim
        /// keep their values; only the município and local texts are blanked.
        /// </summary>
        public void Limpar()
        {
            this._alunos = new List<Clientes>();
            this._disciplina = null;
            this._instrutor = null;
            this._veiculos = null;
            this._tipo_aula = null;
            this._categoria = null;
            this._exame = null;
            this._exame_horario = null;
            this._id_exames_marcacao = 0;
            this._periodo = "";
            this._realizado = null;

            this.Tipo_aula = null;
            this.Categoria = null;
            this.txtMunicipio = "";
            this.txtLocal = "";
            this.txtCategoria = "";
            IDMapaAula = 0;

            // Round-trips the date through its short date string, which drops the time. Both the
            // formatting and the parsing use the current culture.
            string _DatahoJeSemHora = _data.ToShortDateString();

            _data = DateTime.Parse(_DatahoJeSemHora);
            txtHorario = "";
            Hora = "";
            Periodo = "";
            
            this.AtualizaFundo();
            this.Refresh();
        }
        #endregion

        #region Parte Manipulada com base no botão
        /// <summary>
        /// Draws each text only when its source value is present. Subject and time are drawn in
        /// bold; the rest use DefaultFont.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Brush brwTexto = Brushes.Black;

            // The border is drawn on a separate Graphics obtained from CreateGraphics, not on
            // e.Graphics.
            DesenhaBordaSelecionado();

            if (_veiculos != null)
            {
                e.Graphics.DrawString(txtVeiculo,DefaultFont, brwTexto, ptVeiculo);
            }

            if (_disciplina != null)
            {
                e.Graphics.DrawString(txtDisciplina, 
                    new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, FontStyle.Bold),
                    brwTexto, 
                    ptDisciplina);
            }

            if (_alunos.Count() > 0)
            {
                e.Graphics.DrawString(txtAluno, DefaultFont, brwTexto, ptAluno);
            }
            if (_categoria != null || _instrutor != null || _tipo_aula != null || _hora != "00:00")
            {
                e.Graphics.DrawString(txtCategoria, DefaultFont, brwTexto, ptTipoAulaCategoriaInstrutor);
            }

            if (_municipio != null)
            {
                e.Graphics.DrawString(txtMunicipio, DefaultFont, brwTexto, ptMunicipio);
            }

            if (_local != null)
            {
                e.Graphics.DrawString(txtLocal, DefaultFont, brwTexto, ptLocal);
            }

            // _hora starts as "" rather than "00:00", so this branch also runs for a slot with no
            // time set.
            if (_hora != "00:00" || _periodo != "")
            {
                e.Graphics.DrawString(txtHorario,
                    new Font(Control.DefaultFont.FontFamily, Control.DefaultFont.Size, FontStyle.Bold),
                    brwTexto, 
                    ptHorario);
            }
        }
        #endregion

        #region Desenha retangulo de acordo com a seleção

        /// <summary>
        /// Draws a 2-pixel frame inset by 1. When the slot is not selected, it draws the frame in
        /// BackColor to erase an earlier selection frame.
        /// </summary>
        public void DesenhaBordaSelecionado()
        {
            Graphics g = CreateGraphics();
            var pen = new Pen(Color.Black, 2);
            var penOff = new Pen(this.BackColor, 2);
            Rectangle rc = this.ClientRectangle;
            rc.Inflate(-1, -1);
            if (Selecionado)
            {
                g.DrawRectangle(pen, rc);
            }
            else
            {
                g.DrawRectangle(penOff, rc);
            }
        }
        #endregion
       
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Remove HTML Tags
        /// </summary>
        public string CropSentence(string textCrop, int num, string trail)
        {
            string sRetorno = "";
            Regex re = new Regex("<[^>]*>"); //matches any text between < and > 
            textCrop = re.Replace(textCrop, ""); //replaces matches with empty 

            if (num - trail.Length <= 0)
                sRetorno = "";

            if (textCrop.Length <= num)
            {
                sRetorno = textCrop;
            }
            else //crop the input
            {
                try
                {
                    string croppedHTML = textCrop.Substring(0, num);
                    int lastSpace = croppedHTML.LastIndexOf(" "); //find the last space in the input

                    if (lastSpace != -1) //if not nothing found, letter is remove
                        return croppedHTML.Substring(0, lastSpace) + trail;
                    else
                    {
                        lastSpace = croppedHTML.Length;
                        return croppedHTML.Substring(0, lastSpace) + trail;
                    }

                }
                catch (Exception exc)
                {
                    
                }
            }

            return sRetorno;
        }

        /// <summary>
        /// True only when at least one student is in the slot. RemoverAluno relies on it to skip an
        /// empty slot.
        /// </summary>
        public bool Validar()
        {
            if (_alunos.Count == 0)
                return false;

            return true;
        }

        public void FecharAula()
        {
            if (DesignMode)
                return;
        }

        /// <summary>
        /// Reads both the theoretical and the practical map by the same id, then opens frmManutAula
        /// with the map and student data matching Tipo_aula. An id of 0 closes the menu and asks
        /// for the map to be generated first.
        /// </summary>
        public void AbrirAula()
        {
            if(DesignMode)
                return;

            MapasAulas map_aula = new MapasAulas();
            MapasAulasPratico map_aula_pratico = new MapasAulasPratico();

            MapasAulasPraticoControl map_aula_pratico_ctr = new MapasAulasPraticoControl();

            map_aula = (MapasAulas)new MapasAulasControl().getById(_id_mapa_aula);
            map_aula_pratico = (MapasAulasPratico)map_aula_pratico_ctr.getById(_id_mapa_aula);

            if (_id_mapa_aula > 0)
            {
                frmManutAula aula = null;

                if (Tipo_aula == TipoAulaExame.Te)
                    aula = new frmManutAula(map_aula, _alunos, _map_alunos, _data, HoraFim,ID_Usuario);

                else
                    aula = new frmManutAula(map_aula_pratico, _alunos, _map_alunos_pratico, _data, HoraFim,ID_Usuario);

                aula.BackColor = frmHost.BackColor;
                aula.Show();
            }
            else
            {
                mnsBotao.Close();

                DialogosCl.Show("Necessário gerar o mapa antes de abrir ou fechar um exame.", "Atenção", Parent.BackColor, TpDialogo.Confirmacao);
            }
        }

        public int AnalisarAula()
        {
            if (DesignMode)
                return 0;


            return 0;
        }

        /// <summary>
        /// Opens the removal dialog over the current students. Whatever list it returns is removed
        /// and queued for deletion.
        /// </summary>
        public void RemoverAluno()
        {
            if (DesignMode)
                return;

            if (!Validar())
                return;

            frmRemoveAluno remove_aluno = new frmRemoveAluno(_alunos);

            remove_aluno.ShowDialog(this);

            if (remove_aluno.alunosRemove != null)
                RemoveAluno(remove_aluno.alunosRemove);
        }

        /// <summary>
        /// iniciando os eventos para dropar o botão
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!permitir_feriado && BackColor == Color.PowderBlue)
                return;


            if (DesignMode)
                return;

            if (e.Button == MouseButtons.Right)
                mnsBotao.Show(Control.MousePosition);
            
            OnDoubleClick(e);
        }
        #region Drag

        /// <summary>
        /// Returns before setting Effect on a blocked holiday slot. Otherwise it offers Copy and
        /// shows the add button.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (!permitir_feriado && BackColor == Color.PowderBlue)
                return;
            
            drgevent.Effect = DragDropEffects.Copy;

            this.btnAdicionarAula.Visible = true;

            
               
        }

        /// <summary>
        /// After the BeforeInsert veto, the drop's data is checked for each type in turn:
        /// instructor, subject, vehicle (whose Categoria string also sets the category), one
        /// student, a student list, and a string. Each value goes through its setter's own rules.
        /// ItemChanged fires afterwards, so it needs a subscriber.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (!permitir_feriado && BackColor == Color.PowderBlue)
                return;

            object tmp;

            //Verify if some event want to block the insert
            CanInsertEventArgs ev = new CanInsertEventArgs(true);
            if (BeforeInsert != null)
                BeforeInsert(this, ev, drgevent);

            if (ev.CanInsert)
            {
                tmp = drgevent.Data.GetData(typeof(Colaboradores));
                if (tmp is Colaboradores)
                {
                    this.Instrutor = (Colaboradores)tmp;
                }

                tmp = drgevent.Data.GetData(typeof(Disciplinas));
                if (tmp is Disciplinas)
                {
                    this.Disciplina = (Disciplinas)tmp;
                }

                tmp = drgevent.Data.GetData(typeof(Veiculos));
                if (tmp is Veiculos)
                {

                    this.Veiculos = (Veiculos)tmp;
                    CategoriasCNHIndividuais categoria = EnumsCNHSystemHelper.StringToEnum<CategoriasCNHIndividuais>(Veiculos.Categoria);

                    if (categoria != CategoriasCNHIndividuais.T)
                        this.Categoria = categoria;

                    this.Categoria = categoria;

                }
                tmp = drgevent.Data.GetData(typeof(Clientes));

                if (tmp is Clientes)
                {
                    this.Aluno = (Clientes)tmp;
                }

                tmp = drgevent.Data.GetData(typeof(List<Clientes>));

                if (tmp is List<Clientes>)
                {
                    this.SetAlunos((List<Clientes>)tmp);
                }

                // The same string is read twice: once as a whole as a category name, and once by
                // its first two characters as an exam type. A conversion result of T is skipped in
                // both cases.
                tmp = drgevent.Data.GetData(typeof(String));
                if (tmp != null)
                {
                    CategoriasCNHIndividuais categoria = EnumsCNHSystemHelper.StringToEnum<CategoriasCNHIndividuais>(tmp.ToString());

                    if (categoria != CategoriasCNHIndividuais.T)
                        this.Categoria = categoria;
                }
                tmp = drgevent.Data.GetData(typeof(String));
                if (tmp != null && tmp.ToString().Length >= 2)
                {
                    TipoAulaExame tipo_aula = EnumsCNHSystemHelper.StringToEnum<TipoAulaExame>(tmp.ToString().Substring(0, 2));

                    if(tipo_aula.ToString() != "T")
                        this.Tipo_aula = tipo_aula;
                }

                //Fire the change event
                ItemChanged(this, EventArgs.Empty);
            }





            // "*" marks a slot that already has content: a theoretical exam with a subject, or any
            // instructor, student or non-default time. The next check sets "+" back when the slot
            // is complete: type Pr, none, or Te with a subject, plus an instructor, students and
            // both times.
            if (_disciplina != null && _tipo_aula == TipoAulaExame.Te || 
                !(_instrutor == null && _alunos.Count() <= 0 && 
                HoraInicio == "00:00" && HoraFim == "00:00"))
                btnAdicionarAula.Text = "*";
            else
                btnAdicionarAula.Text = "+";

            if((_disciplina != null && _tipo_aula == TipoAulaExame.Te || 
                _tipo_aula == TipoAulaExame.Pr ||
                _tipo_aula == null) &&
                 _instrutor != null && _alunos.Count() > 0 && 
                HoraInicio != "00:00" && HoraFim != "00:00")
            {
                this.btnAdicionarAula.Text = "+";
            }

            // Re-running the município and local setters rebuilds and invalidates their text after
            // the other setters have changed the layout.
            if (txtMunicipio != null && txtMunicipio.Length > 0)
            {
                this.Municipio = _municipio;
            }

            if (txtLocal != null && txtLocal.Length > 0)
            {
                this.Local = _local;
            }
        }
        #endregion

        /// <summary>
        /// Every Refresh recomputes the background before repainting, which is how each setter's
        /// state change shows up in the colour.
        /// </summary>
        public override void Refresh()
        {
            AtualizaFundo();
            base.Refresh();
        }

        #region Eventos cria copiar colar
        /// <summary>
        /// Closes the menu and dispatches on the clicked item's Name, which the constructor
        /// assigns. Items in the Copiar submenu come through s_DropDownItemClicked instead.
        /// </summary>
        private void msnBotao_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            mnsBotao.Close();
            msnBotao_event(e.ClickedItem.Name);
        }

        /// <summary>
        /// Names that match no case are ignored.
        /// </summary>
        private void msnBotao_event(string evento)
        {
            switch (evento)
            {
                case "Aula":
                    this.AbrirAula();
                    break;
                case "RemoverAluno":
                    this.RemoverAluno();
                    break;
                case "ExcluirAula":
                    this.ExcluirAula();
                    break;
                case "InfoAula":
                    this.InfoAula();
                    break;
                case "CopiarAlunos":
                    this.CopiarAlunos();
                    break;
                case "CopiarExame":
                    this.CopiarExame();
                    break;
                case "CopiarSelecionados":
                    this.item_CopiarSelecionados();
                    break;
                case "Colar":
                    this.Colar();
                    break;
                case "Observacoes":
                    this.item_Observacoes();
                    break;
                case "Realizado":
                    this.item_MarcarComoRealizado();
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation only while the exam is not yet done. It changes the in-memory flag
        /// and the colour; nothing is saved here.
        /// </summary>
        private void item_MarcarComoRealizado()
        {
            if (Realizado == "S") return;

            if (DialogosCl.Show("Deseja marcar o exame como realizado?", "Atenção", Color.LightGray, TpDialogo.Pergunta, null) ==
                                                                                        System.Windows.Forms.DialogResult.Yes)
            {
                Realizado = "S";
                this.AtualizaFundo();
            }
        }

        /// <summary>
        /// Edits the notes in a dialog that starts from the current text. Any result other than OK
        /// keeps the old notes.
        /// </summary>
        private  void item_Observacoes()
        {
            dlgObservacoesMapa dlg = new dlgObservacoesMapa(0, Observacoes);
            dlg.BackColor = frmHost.BackColor;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            Observacoes = dlg.Observacoes;
        }

        void s_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            mnsBotao.Close();
            msnBotao_event(e.ClickedItem.Name);
        }
        /// <summary>
        /// Publishes this item's student list on Mapas and sets copy mode Dados, which Colar reads
        /// to decide what to paste.
        /// </summary>
        private void CopiarAlunos()
        {
            Mapas._alunos_copia = _alunos;

            Mapas._copiar_item = Mapas.CopiarItem.Dados;
        }
        /// <summary>
        /// Publishes the students, subject, vehicle, instructor and times on Mapas, with copy mode
        /// tudo.
        /// </summary>
        private void CopiarExame()
        {
            Mapas._alunos_copia = _alunos;
            Mapas._disciplina_copia = _disciplina;
            Mapas._veiculos_copia = _veiculos;
            Mapas._instrutor_copia = _instrutor;
            Mapas._horaInicio_copia = _horaInicio;
            Mapas._horaFim_copia = _horaFim;

            Mapas._copiar_item = Mapas.CopiarItem.tudo;
        }

        /// <summary>
        /// Sets copy mode Varios and raises CopiarSelecionados, so the host can gather the items
        /// marked through Selecionado. The event needs a subscriber.
        /// </summary>
        public void item_CopiarSelecionados()
        {
            Mapas._copiar_item = Mapas.CopiarItem.Varios;

            CopiarSelecionados.Invoke(this, EventArgs.Empty);

        }

        /// <summary>
        /// On a locked slot, an operator whose DESENVOLVEDOR flag is not 'S' must pass the
        /// administrator login, and cancelling aborts the paste. Mode Dados pastes students through
        /// the host. Mode tudo also copies the fields, setting HoraInicio before HoraFim so the
        /// time text is built. Any other mode defers to ColarSelecionados.
        /// </summary>
        private void Colar()
        {
            if (Travado && ((MenuBase.Operadores)new MenuBase.OperadoresControl().getById(MenuBase.VariaveisSistema.idOperador)).DESENVOLVEDOR != 'S')
            {
                MenuDinamico.dlgLoginAdministrador login = new MenuDinamico.dlgLoginAdministrador();
                login.BackColor = frmHost.BackColor;
                    if(login.ShowDialog() != DialogResult.OK)
                    return;
            }
            if (Mapas._copiar_item == Mapas.CopiarItem.Dados)
            {
                ColarAlunosEH.Invoke(this, EventArgs.Empty);
            }
            else if (Mapas._copiar_item == Mapas.CopiarItem.tudo)
            {
                ColarAlunosEH.Invoke(this, EventArgs.Empty);
                this.Disciplina = Mapas._disciplina_copia;
                this.Veiculos = Mapas._veiculos_copia;
                this.Instrutor = Mapas._instrutor_copia;
                this.HoraInicio = Mapas._horaInicio_copia;
                this.HoraFim = Mapas._horaFim_copia;

                //Verify if some event want to block the insert
                CanInsertEventArgs ev = new CanInsertEventArgs(true);
                // The host may veto the pasted times, in which case both are reset to "00:00".
                BeforeInsertHora(this, ev, null);

                if (!ev.CanInsert)
                {
                    this.HoraInicio = "00:00";
                    this.HoraFim = "00:00";
                }
            }
            else
            {
                ColarSelecionados.Invoke(this, EventArgs.Empty);
            }

            // Rechecks whether the slot is now in the past.
            AtualizaPorcentagem();
        }

        /// <summary>
        /// Refuses the whole paste when the current plus copied count exceeds the capacity.
        /// Example: capacity 4, 3 present, 2 copied: 5 &gt; 4, nothing is pasted. With capacity 0,
        /// any non-empty paste is refused.
        /// </summary>
        private void ColarAlunos()
        {
            if (Mapas._alunos_copia == null)
                return;

            if (this._alunos.Count + Mapas._alunos_copia.Count > (this._capacidade))
            {
                Dialogos.DialogosCl.Show("Não foi possível colar aluno(s)!\r\nQuantidade selecionada excede a capacidade.", "Atenção", Color.LightGray, TpDialogo.Confirmacao, null);

                return;
            }

            if (Mapas._alunos_copia != null)
            {
                foreach (Clientes c in Mapas._alunos_copia)
                {
                    if (!this._alunos.Contains(c))
                    {
                        ClientesControl cc = new ClientesControl();

                        // A client with pending financial rows needs a confirmation. Only an
                        // explicit No skips that client.
                        if (cc.GetVerificaFinanceiro(c.IDClientes).Rows.Count <= 0 || DialogosCl.Show($"O aluno {c.Nome} possui pendências financeiras.\r\n Deseja continuar?", "Alerta", Color.LightGray, TpDialogo.Pergunta, frmHost) != DialogResult.No)
                        {
                            // Also skips the client whose name matches the current _aluno.
                            if (this._aluno == null || this._aluno.Nome != c.Nome) this._alunos.Add(c);
                            Rectangle atualiza;

                            this.txtAluno = GeraTextoAlunos(this.ptAluno, out atualiza);

                            if (txtMunicipio != null && txtMunicipio.Length > 0)
                            {
                                this.Municipio = _municipio;
                            }

                            if (txtLocal != null && txtLocal.Length > 0)
                            {
                                this.Local = _local;
                            }

                            this.Refresh();
                        }
                    }
                    else
                    {
                        Dialogos.DialogosCl.Show("O aluno " + c.Nome + " já está nessa aula.", "Atenção", Color.LightGray, TpDialogo.Confirmacao, null);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Shows information for the exam id, or 0 when there is no exam, with "E" as the kind.
        /// </summary>
        private void InfoAula()
        {
            dlgInfoAlunosNew dlg = new dlgInfoAlunosNew(_exame == null?0: _exame.IDExames, "E");
            dlg.BackColor = frmHost.BackColor;
            dlg.ShowDialog();
        }

        /// <summary>
        /// True only when the map id is set and no Aulas record exists for it, looked up as
        /// theoretical or practical according to Tipo_aula.
        /// </summary>
        private bool AulaAberta()
        {
            Aulas aula = new Aulas();
            AulasControl ac = new AulasControl();

            if (_id_mapa_aula == 0)
                return false;

            if (_id_mapa_aula > 0)
            {
                if 
                    (Tipo_aula == TipoAulaExame.Te)
                    aula = ac.GetAulasByIdMapaAulas(_id_mapa_aula);
                else
                    aula = ac.GetAulasByIdMapaAulasPratico(_id_mapa_aula);
            }

            if (aula == null) aula = new Aulas();

            if (_id_mapa_aula > 0 &&
                DataHoraInicioFormatada > DateTime.MinValue && 
                DataHoraFimFormatada < DateTime.MaxValue && 
                aula.IDAulas == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// After confirmation, deletes the stored exam when it has an id above 0, then clears the
        /// slot in memory through Limpar.
        /// </summary>
        private void ExcluirAula()
        {

            /*************************************/
            //  Limpa o item na grid
            /*************************************/

            if (Dialogos.DialogosCl.Show("Deseja realmente excluir/limpar o exame?", "Atenção", Parent.BackColor,TpDialogo.Pergunta) ==
                                                                    System.Windows.Forms.DialogResult.Yes)
            {
                AgendaExamesControl ac = new AgendaExamesControl();

                if (_exame != null && _exame.IDExames > 0)
                    ac.Delete(_exame.IDExames);

                this.Limpar();
            }
        }

    
        /// <summary>
        /// Recomputes the enabled state of items 0 (remove student), 1 (delete/clear) and 2 (exam
        /// info) each time the menu opens. The map students are loaded by the map id every time,
        /// even when that id is 0.
        /// </summary>
        private void mnsBotao_Open(object sender, EventArgs e)
        {
            mnsBotao.Items[0].Enabled = true;

            _map_alunos_ctr = new blCnhSystem.MapasAlunosControl();
            _map_alunos_pratico_ctr = new blCnhSystem.MapasAlunosPraticoControl();

            // Any type other than Pr, including none, loads the theoretical map students.
            if (Tipo_aula == TipoAulaExame.Pr)
                _map_alunos_pratico = _map_alunos_pratico_ctr.GetMapasAlunosByIdMapasAulas(_id_mapa_aula);
            else
                _map_alunos = _map_alunos_ctr.GetMapasAlunosByIdMapasAulas(_id_mapa_aula);

            blCnhSystem.Aulas aula = new Aulas();
            blCnhSystem.AulasControl ac = new blCnhSystem.AulasControl();

            if (_id_mapa_aula > 0)
            {
                if (Tipo_aula == TipoAulaExame.Te)
                    aula = ac.GetAulasByIdMapaAulas(_id_mapa_aula);
                else
                    aula = ac.GetAulasByIdMapaAulasPratico(_id_mapa_aula);
            }

            // Delete/clear is disabled only for a completely empty slot, meaning no type,
            // category, instructor, vehicle, students, times, hora or period. A theoretical exam
            // with a subject always keeps it enabled.
            if (!(_disciplina != null && Tipo_aula == TipoAulaExame.Te) &&
                (Tipo_aula == null && Categoria == null && 
                _instrutor == null && _veiculos == null && 
                _alunos.Count() <= 0 && 
                HoraInicio == "00:00" && 
                HoraFim == "00:00" &&
                Hora == "" && Periodo == ""))
            {
                mnsBotao.Items[1].Enabled = false;
            }
            else
            {
                mnsBotao.Items[1].Enabled = true;
                
            }

            if (aula == null) aula = new Aulas();

            // Once an Aulas record exists for the map, both remove-student and delete/clear are
            // disabled.
            if (_id_mapa_aula > 0 &&
                DataHoraInicioFormatada > DateTime.MinValue && 
                DataHoraFimFormatada < DateTime.MaxValue && 
                aula.IDAulas > 0)
            {
                mnsBotao.Items[0].Enabled = false;
                mnsBotao.Items[1].Enabled = false;
                
            }

            if (Alunos.Count < 1)
                mnsBotao.Items[0].Enabled = false;

            // Exam info is enabled only for an exam already stored with an id.
            if (this._exame != null && this._exame.IDExames > 0)
            {
                mnsBotao.Items[2].Enabled = true;
            }
            else
            {
                mnsBotao.Items[2].Enabled = false;
            }
        }
        #endregion
    }
}
