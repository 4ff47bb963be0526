using System.Drawing;
using System.Windows.Forms;
using BaseForm;

namespace MarcacaoAutomatica
{
    /// <summary>
    /// Explains the frequency options of the student's availability (the information button
    /// beside the frequency): which days each option covers when the lessons are proposed.
    /// </summary>
    public class dlgInformacaoFrequenciaMarcacao : dlgBase
    {
        private Label lblInformacao;

        public dlgInformacaoFrequenciaMarcacao()
        {
            lblInformacao = new Label
            {
                Location = new Point(12, 32),
                Size = new Size(346, 125),
                Text = "Dias em que o aluno está disponível no horário:\r\n" +
                       "  Segunda a Domingo: somente o dia escolhido.\r\n" +
                       "  Todos: todos os dias da semana.\r\n" +
                       "  Segunda à sexta: os dias úteis.\r\n" +
                       "  Sábado e domingo: o fim de semana.\r\n" +
                       "  Feriados: os feriados cadastrados.\r\n" +
                       "As aulas só são propostas dentro desses horários."
            };
            Controls.Add(lblInformacao);
            Text = "Frequência";
            lblAcao.Text = "Informação sobre a frequência";
            ClientSize = new Size(370, 195);
            btnCancelar.Visible = false;
            btnConcluido.Location = new Point(9, 163);
            btnConcluido.DialogResult = DialogResult.OK;
        }
    }
}
