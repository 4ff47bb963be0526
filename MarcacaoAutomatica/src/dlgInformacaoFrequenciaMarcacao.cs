using System.Drawing;

namespace MarcacaoAutomatica
{
    /// <summary>
    /// Explains the frequency options of the student's availability (the information button
    /// beside the frequency): the instructors' explanation, for the student's hours.
    /// </summary>
    public class dlgInformacaoFrequenciaMarcacao : UtilCNHSystem.dlgInformacaoFrequencia
    {
        public dlgInformacaoFrequenciaMarcacao()
        {
            lblInformacao.Text = lblInformacao.Text.Replace("Frequência do horário:", "Dias em que o aluno está disponível no horário:")
                + "\r\nAs aulas só são propostas dentro desses horários.";
            lblInformacao.Height += 15;
            ClientSize += new Size(0, 15);
            btnConcluido.Top += 15;
        }
    }
}
