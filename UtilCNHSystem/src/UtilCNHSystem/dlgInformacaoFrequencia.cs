using System.Drawing;
using System.Windows.Forms;
using BaseForm;

namespace UtilCNHSystem
{
    /// <summary>
    /// Explica as opções de frequência dos horários do instrutor (023, botão de informação ao lado
    /// da frequência): quais dias cada opção abrange.
    /// </summary>
    public class dlgInformacaoFrequencia : dlgBase
    {
        protected Label lblInformacao;

        public dlgInformacaoFrequencia()
        {
            // The six lines fit the 346 × 110 label inside the 370 × 180 client area.
            lblInformacao = new Label
            {
                Location = new Point(12, 32),
                Size = new Size(346, 110),
                Text = "Frequência do horário:\r\n" +
                       "  Segunda a Domingo: somente o dia escolhido.\r\n" +
                       "  Todos: todos os dias da semana.\r\n" +
                       "  Segunda à sexta: os dias úteis.\r\n" +
                       "  Sábado e domingo: o fim de semana.\r\n" +
                       "  Feriados: os feriados cadastrados."
            };
            Controls.Add(lblInformacao);
            Text = "Frequência";
            lblAcao.Text = "Informação sobre a frequência";
            ClientSize = new Size(370, 180);
            // This dialog only informs, so Cancelar is hidden. Concluido closes the dialog with OK
            // through its DialogResult.
            btnCancelar.Visible = false;
            btnConcluido.Location = new Point(9, 148);
            btnConcluido.DialogResult = DialogResult.OK;
        }
    }
}
