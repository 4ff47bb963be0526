using System;
using System.Windows.Forms;
using BaseForm;

namespace UtilCNHSystem
{
    /// <summary>
    /// Formulário dentro da pasta de Calendário para Efetuar Reservar para Aulas ter aulas.
    /// </summary>
    public partial class dlgHorarioAula : dlgBase
    {
        /// <summary>
        /// Lesson lengths are in minutes; the parameterless constructor keeps 50 for both types.
        /// </summary>
        private int tempo_aula_teorica = 50;
        private  char tipo_aula;
        private int tempo_aula_pratica = 50;
       
        /// <summary>
        /// Upper bound for numQtdadeAulas, also enforced again on leave.
        /// </summary>
        private int quantidade_maximo_de_aulas = 2;
        /// <summary>
        /// Set to true only when Gravar finds both times valid; callers read it after the dialog
        /// closes.
        /// </summary>
        public bool Ok;


        /// <summary>
        /// Instância do objeto da tela dlgHorarioAula.
        /// </summary>
        public dlgHorarioAula()
        {
              
            InitializeComponent();
           
        }
        /// <param name="hora_abertura">Horário de abertura inicial das aulas.</param>
        /// <param name="hora_fechamento">Horário de fechamento das aulas.</param>
        /// <param name="tempo_aula_teorica">Tempo que representa tempo da aula a ser definido para as aulas do tipo teorica. Padrão: 50 minutos.</param>
        /// <param name="tempo_aula_pratica">Tempo que representa tempo da aula a ser definido para as aulas do tipo prática . Padrão: 50 minutos.</param>
        /// <param name="quantidade_maximo_aulas">Quantidade máxima de aulas pode ser atribuídas ao aluno em questão.</param>
         /// <param name="Tipo_aula">Tipo de aula que será dada ao aluno(T=teorica, P=pratica).</param>
        public dlgHorarioAula(string hora_abertura, string hora_fechamento, int tempo_aula_teorica, int tempo_aula_pratica, int quantidade_maximo_aulas,char Tipo_aula)
        {
            InitializeComponent();
            this.tempo_aula_pratica = tempo_aula_pratica;
            this.tempo_aula_teorica = tempo_aula_teorica;
            quantidade_maximo_de_aulas = quantidade_maximo_aulas;
            tipo_aula = Tipo_aula;
            // Validation runs after InitializeComponent, so an invalid type still builds the
            // controls before throwing.
            if (tipo_aula != 'T' && tipo_aula != 'P')
            {
                throw new ArgumentException("Tipo aula deve ser T ou P");
            }
            
                // Only zero is rejected; negative values pass this check.
                if (tempo_aula_teorica == 0 || tempo_aula_pratica == 0 || quantidade_maximo_de_aulas == 0)
                {
                    throw new ArgumentException("tempo_aula_teorica,tempo_aula_pratica,quantidade_maximo_de_aulas devem ser atribuidos com um valor maior que zero");
                }
            // Replaces the designer maximum of 2 before Value is set from the given times, so a
            // larger count is not rejected.
            numQtdadeAulas.Maximum = decimal.Parse(quantidade_maximo_de_aulas.ToString());

                if (Validacoes.ValidarHora(hora_abertura) && Validacoes.ValidarHora(hora_fechamento))
                {
                    this.hrAbertura.Text = hora_abertura;
                    hrFechamento.Text = hora_fechamento;
                    // Clamped to the control's range because assigning Value outside
                    // Minimum..Maximum throws ArgumentOutOfRangeException.
                    numQtdadeAulas.Value = Math.Max(numQtdadeAulas.Minimum, Math.Min(numQtdadeAulas.Maximum, Calcular_Qtd_Aulas(hora_abertura, hora_fechamento)));
                }
        }
       
        /// <summary>
        /// Ao pressionar 'Gravar' as horas são retornadas para o formulário que chamou a tela de Marcar Aulas.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (Validacoes.ValidarHora(hrAbertura.Text) && Validacoes.ValidarHora(hrFechamento.Text))
            {
               Ok = true;
            }
            else
            {
                Dialogos.DialogosCl.Show("Insira um horário válido.", "Atenção", this.BackColor, Dialogos.TpDialogo.Alerta, this);
                return;
            }
            Close();
           
        }
        /// <summary>
        /// Ao carregar a tela dlgHorarioAula a classe dlgHorarioAula é instanciada, e o focu é dado a caixa de texto hrAbertura.
        /// </summary>
        private void dlgHorarioAula_Load(object sender, EventArgs e)
        {
            // Creates a second instance that is immediately discarded.
            new dlgHorarioAula();
            this.Location = MousePosition;
            
             //--- focu no CRIARMaskEdit//--
            hrAbertura.Focus();
            // --- dar foco é a maneira que estava dando mais certo, pois antes nao ocorria nem edit nem combobox. ---
            BeginInvoke(new del_focus(hrAbertura.Focus));
        }

        /// <summary>
        /// Delegate utilizado para realizar o focu.
        /// </summary>
        private delegate bool del_focus();
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calcular a hora final atravéz da qtdade aulas * tempo da aula conforme o tipo (teórica ou prática).
        /// </summary>
        private string Calcular_Aulas(int Qtdade,string HoraInicial)
        {
            string Aulas_Calculadas="";
            // Expects "HH:mm" exactly; any other length yields an empty string, which clears
            // hrFechamento.
            if (HoraInicial.Length == 5)
            {
                DateTime data = new DateTime(blCnhSystem.CnhSystemUtil.GetDataAtual().Year, blCnhSystem.CnhSystemUtil.GetDataAtual().Month,
                                            blCnhSystem.CnhSystemUtil.GetDataAtual().Day, int.Parse(HoraInicial.Substring(0, 2)), int.Parse(HoraInicial.Substring(3, 2)), 0);
                // Example: type 'P', 50 minutes, 2 lessons starting 08:00 gives 100 minutes, so
                // 09:40.
                TimeSpan horas = new TimeSpan(0, ((tipo_aula == 'T' ? tempo_aula_teorica : tempo_aula_pratica)*Qtdade), 0); // minutos * qtdade aulas
                data = data.Add(horas);
                // Only the time is kept, so a result past midnight wraps, e.g. 23:30 plus 50
                // minutes gives 00:20.
                Aulas_Calculadas = data.ToString("HH:mm");
            }
            return Aulas_Calculadas;
        }

       
        /// <summary>
        /// Calcula a qtdade de aulas em relação a diferença entre horário inicial e horário fim.
        /// </summary>
        /// <param name="HoraInicial">Hora inicial de início das aulas.</param>
        /// <param name="HoraFinal">Hora final referente ao término das aulas.</param>
        /// <returns>Qtdade_Calculda: Quantidade de aulas</returns>
        private decimal Calcular_Qtd_Aulas(string HoraInicial,string HoraFinal)
        {
            // Returned when either time is not five characters long.
            decimal Qtdade_Calculada = 1;
            if (HoraInicial.Length == 5 && HoraFinal.Length == 5)
            {
                TimeSpan inicio = new TimeSpan(Util.Util.ParseInt(HoraInicial.Substring(0, 2)), Util.Util.ParseInt(HoraInicial.Substring(3, 2)), 0);
                TimeSpan final = new TimeSpan(Util.Util.ParseInt(HoraFinal.Substring(0, 2)), Util.Util.ParseInt(HoraFinal.Substring(3, 2)), 0);
                TimeSpan diff = final.Subtract(inicio);

                int tipo_aula_int = (tipo_aula == 'T' ? tempo_aula_teorica : tempo_aula_pratica);

              // Partial lessons round up: 08:00 to 09:10 with 50-minute lessons is 70/50 = 1.4,
              // giving 2. An end before the start gives zero or a negative count.
              return Convert.ToDecimal(Convert.ToInt32(Math.Ceiling(Double.Parse(diff.TotalMinutes.ToString()) / Double.Parse(tipo_aula_int.ToString()))));
            }
            return Qtdade_Calculada;
        }

        private void hrFechamento_Enter(object sender, EventArgs e)
        {
            // Entering the end field recomputes it from the start time and lesson count.
            numQtdadeAulas_Leave(sender, e);
        }

       
        private void numQtdadeAulas_TextChanged(object sender, EventArgs e)
        {
          
        }

        private void numQtdadeAulas_ValueChanged(object sender, EventArgs e)
        {
            // Each value change recomputes the end time; the leave handler may itself set Value,
            // re-entering this handler.
            numQtdadeAulas_Leave(sender, e);
        }

        private void numQtdadeAulas_Leave(object sender, EventArgs e)
        {
            // Zero is raised to one so the end time is never equal to the start.
            if (Int32.Parse(numQtdadeAulas.Value.ToString()) == 0)
            {
                numQtdadeAulas.Value = 1;
            }
            
            if (Validacoes.ValidarHora(hrAbertura.Text))
            {
                if (Int32.Parse(numQtdadeAulas.Value.ToString()) > 0)
                {
                    hrFechamento.Text = Calcular_Aulas(Int32.Parse(numQtdadeAulas.Value.ToString()), hrAbertura.Text);
                }
            }
            if (!Validacoes.ValidarHora(hrAbertura.Text))
            {
                // An invalid start time is replaced with the current time before the warning, so
                // the field is never left invalid.
                hrAbertura.Text = DateTime.Now.ToShortTimeString(); 
                Dialogos.DialogosCl.Show("Insira uma hora inicial válida para calcular a hora final.", "Atenção", this.BackColor, Dialogos.TpDialogo.Alerta, this);
                return;
            }
            // Capping Value fires ValueChanged again, which recomputes the end time with the
            // capped count.
            if (numQtdadeAulas.Value > quantidade_maximo_de_aulas)
            {
                Dialogos.DialogosCl.Show("A quantidade máxima de aulas foi ultrapassado, o valor será alterado para o máximo permitido.", "Atenção", this.BackColor, Dialogos.TpDialogo.Alerta, this);
                numQtdadeAulas.Value = Decimal.Parse(quantidade_maximo_de_aulas.ToString());
                return;
            }

        }

        private void hrAbertura_Leave(object sender, EventArgs e)
        {
            if (Validacoes.ValidarHora(hrAbertura.Text))
            {
                numQtdadeAulas_Leave(sender, e);
            }
        }

      
    }

       
    
}
