using System.Drawing;
using System.Windows.Forms;
using BaseForm;

namespace MarcacaoAutomatica
{
    /// <summary>
    /// Lists the student's pending issues before the lessons are proposed (the question, then one
    /// "- issue" line each). Concluído (OK) goes on with the booking; Cancelar stops it.
    /// </summary>
    public class dlgPendenciasAluno : dlgBase
    {
        private Label lblMensagem;

        public dlgPendenciasAluno(string Mensagem, string Lista)
        {
            lblMensagem = new Label { Location = new Point(12, 32), Size = new Size(446, 150), Text = Mensagem + Lista };
            Controls.Add(lblMensagem);
            Text = "Pendências do aluno";
            lblAcao.Text = "Pendências do aluno";
            ClientSize = new Size(470, 220);
            btnConcluido.TextBtn = "Continuar";
            btnConcluido.DialogResult = DialogResult.OK;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
