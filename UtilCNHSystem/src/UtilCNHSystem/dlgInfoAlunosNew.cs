/*
 * Shows the details of one scheduled record and a grid of its people, choosing the kind by the
 * type code passed to the constructor. The constructor reads four minute counts from parameters,
 * then loads an exam for "E", a theory class for "T" and a practical class for any other code.
 * Each branch runs a loader before its label filler, because the filler reads the fields the
 * loader sets. Every loader gives bsAlunos, which the designer binds to the grid, a new data
 * source. An id of zero returns before any loading, leaving the designer's "--" placeholders.
 */
using System;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using MenuBase;

namespace UtilCNHSystem
{
    public partial class dlgInfoAlunosNew : BaseForm.dlgBase
    {
        /// <summary>
        /// Record id from the constructor. It is used as the exam id in the exam branch and as the
        /// class id in the others.
        /// </summary>
        private int id_mapas_aulas;
        /// <summary>
        /// Minute counts read from parameters. Int32.Parse throws if a stored value is not an
        /// integer text, so one bad parameter stops construction.
        /// </summary>
        private int Tempo_Maximo_Fechamento;
        
        private int Tempo_Maximo_Abertura;
        private int Tempo_Aula_Pratica;
        private int Tempo_Aula_Teorica;

        private MapasAlunosControl mapaluctr;
        private MapasAlunos mapalu;
        private MapasAulas mapaul;
        private MapasAulasControl mapaulctr;

        private MapasAlunosPraticoControl mapalupratctr;
        private MapasAlunosPratico mapaluprat;
        private MapasAulasPratico mapaulprat;
        private MapasAulasPraticoControl mapaulpratctr;

        private AgendaExamesControl agenda_exames_ctl;
        private AgendaExames agenda_exames;

        private ExamesMarcacaoControl exames_marcacao_ctl;
        private ExamesMarcacao exames_marcacao;

        private ExamesHorarios exames_horarios;
        private ExamesHorariosControl exames_horarios_ctl;

        /// <summary>
        /// Leaves every label at its designer text and the grid without data.
        /// </summary>
        public
        dlgInfoAlunosNew()
        {
            InitializeComponent();
        }

        public
        dlgInfoAlunosNew(int id_mapas_aulas, string tipo)
        {
            InitializeComponent();

            // Zero means no record: no parameters are read and no objects are loaded.
            if (id_mapas_aulas == 0) return;
           
            this.id_mapas_aulas = id_mapas_aulas;

            Tempo_Maximo_Fechamento = Int32.Parse(new ParametrosControl().GetByChave("TEMPO_MAXIMO_ENCERRAR_AULA", VariaveisSistema.IdUsuarios).Valor);
            Tempo_Aula_Pratica = Int32.Parse(new ParametrosControl().GetByChave("TEMPO_AULA_PRATICA", VariaveisSistema.IdUsuarios).Valor);
            Tempo_Aula_Teorica = Int32.Parse(new ParametrosControl().GetByChave("TEMPO_AULA_TEORICA", VariaveisSistema.IdUsuarios).Valor);
            Tempo_Maximo_Abertura = Int32.Parse(new ParametrosControl().GetByChave("TEMPO_MAXIMO_ABRIR_AULA", VariaveisSistema.IdUsuarios).Valor);

            // Any code other than "E" or "T", including null, takes the practical branch.
            if (tipo == "E")
            {
                CarregaObjetosExame();
                CarregaValoresExame();
            }
            else
                if (tipo == "T")
                {
                    CarregaObjetos();
                    CarregaValores();
                }
                else
                {
                    CarregaObjetosPratico();
                    CarregaValoresPratico();
                }
        }

        private
        new void CarregaValoresExame() 
        {
            string hora_string = "";
            string tipo = "";

            // Maps the period code M, T or N to a period name. Any other code, or a null period,
            // leaves the name empty.
            if (exames_horarios.Periodo != null)
            {
                switch (exames_horarios.Periodo.ToString())
                {
                    case "M":
                        hora_string = "Manhã";
                        break;

                    case "T":
                        hora_string = "Tarde";
                        break;

                    case "N":
                        hora_string = "Noite";
                        break;

                    default:
                        hora_string = "";
                        break;
                }
            }

            // A type other than "T" or "P" leaves the type text empty.
            if (agenda_exames.TipoExame.ToString() == "T")
            {
                tipo = "Teórico";
            }
            else
            {
                if (agenda_exames.TipoExame.ToString() == "P")
                {
                    tipo = "Prático";
                }
            }

            lblDataAulaText.Text = "Data exame:";
            lblDataAula.Text = agenda_exames.DataExame.ToShortDateString();

            lblHoraAulaText.Text = "Hora exame:";
            // A midnight time is shown as the period name instead. For example, 00:00 with period
            // "T" shows "Tarde", while 14:30 shows "14:30".
            lblHoraAula.Text = exames_horarios.HoraExame.ToString("HH:mm") != "00:00" ? exames_horarios.HoraExame.ToString("HH:mm") : hora_string;

            // Reuses the class labels for exam fields and blanks the ones with no exam meaning.
            lblTempoMaximoAberturaText.Text = "";
            lblTempoMaximoAbertura.Text = "";

            lblTempoFechamentoText.Text = "Tipo:";
            lblTempoFechamento.Text = tipo;

            lblTempoMaximoFechamentoText.Text = "Categoria:";
            lblTempoMaximoFechamento.Text = agenda_exames.Categoria;

            lblInstrutorText.Text = "";
            lblInstrutor.Text = "";

            lblDisciplinaText.Text = "";
            lblDisciplina.Text = "";

            this.Text = "Detalhes sobre o exame";
        }

        private 
        new void CarregaObjetosExame()
        {
            agenda_exames_ctl = new AgendaExamesControl();
            agenda_exames = new AgendaExames();

            exames_marcacao_ctl = new ExamesMarcacaoControl();
            exames_marcacao = new ExamesMarcacao();

            exames_horarios = new ExamesHorarios();
            exames_horarios_ctl = new ExamesHorariosControl();

            // Both lookups use the id as an exam id. The label filler reads these two fields, so
            // this loader must run first.
            agenda_exames = (AgendaExames)agenda_exames_ctl.getById(id_mapas_aulas);

            exames_horarios = exames_horarios_ctl.GetHorarioByExame(id_mapas_aulas);

            bsAlunos.DataSource = exames_marcacao_ctl.GetExamesMarcacaoByIdExamesDT(id_mapas_aulas);
        }

        private
        new void CarregaValores()
        {
            lblDataAula.Text = mapaul.Data.ToShortDateString();
            lblHoraAula.Text = mapaul.HoraInicio.ToString();
            // The times are offsets from the start time. With start "08:00", opening limit 15,
            // theory length 50 and closing limit 10, the labels show 08:15, 08:50 and 09:00. The
            // text format follows the current culture.
            lblTempoMaximoAbertura.Text = DateTime.Parse(mapaul.HoraInicio).AddMinutes(Tempo_Maximo_Abertura).ToShortTimeString();
            lblTempoFechamento.Text = DateTime.Parse(mapaul.HoraInicio).AddMinutes(Tempo_Aula_Teorica).ToShortTimeString();
            lblTempoMaximoFechamento.Text = DateTime.Parse(mapaul.HoraInicio).AddMinutes(Tempo_Aula_Teorica + Tempo_Maximo_Fechamento).ToShortTimeString();
            lblInstrutor.Text = mapaul.Instrutor.Nome;
            lblDisciplina.Text = mapaul.Disciplina.Descricao;
        }

        private
        new void CarregaValoresPratico()
        {
            // Same arithmetic as the theory version, but it uses the practical class length. The
            // discipline is left blank.
            lblDataAula.Text = mapaulprat.Data.ToShortDateString();
            lblHoraAula.Text = mapaulprat.HoraInicio.ToString();
            lblTempoMaximoAbertura.Text = DateTime.Parse(mapaulprat.HoraInicio).AddMinutes(Tempo_Maximo_Abertura).ToShortTimeString();
            lblTempoFechamento.Text = DateTime.Parse(mapaulprat.HoraInicio).AddMinutes(Tempo_Aula_Pratica).ToShortTimeString();
            lblTempoMaximoFechamento.Text = DateTime.Parse(mapaulprat.HoraInicio).AddMinutes(Tempo_Aula_Pratica + Tempo_Maximo_Fechamento).ToShortTimeString();

            lblInstrutor.Text = mapaulprat.Instrutor.Nome;
            lblDisciplina.Text = "";
        }

        private 
        new void CarregaObjetos()
        {
            mapaluctr = new MapasAlunosControl();
            mapalu = new MapasAlunos();
            mapaul = new MapasAulas();
            mapaulctr = new MapasAulasControl();

            // Sets mapaul, which CarregaValores reads, so this must run first.
            mapaul = (MapasAulas)mapaulctr.getById(id_mapas_aulas);

            bsAlunos.DataSource = mapaluctr.GetMapasAlunosByIdMapasAulasDT(id_mapas_aulas);
        }

        private
        new void CarregaObjetosPratico()
        {
            mapalupratctr = new MapasAlunosPraticoControl();
            mapaluprat = new MapasAlunosPratico();

            mapaulprat = new MapasAulasPratico();
            mapaulpratctr = new MapasAulasPraticoControl();

            mapaulprat = (MapasAulasPratico)mapaulpratctr.getById(id_mapas_aulas);

            // The grid rows come from the class control object, so mapalupratctr and mapaluprat
            // are created here but not read.
            bsAlunos.DataSource = mapaulpratctr.GetMapasAlunosPraticoByIdMapasAulasDT(id_mapas_aulas);
        }

        /// <summary>
        /// Does nothing, because all loading happens in the constructor.
        /// </summary>
        private void dlgInfoAlunosNew_Load(object sender, EventArgs e)
        {
        }
    }
}
