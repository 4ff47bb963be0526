using System.Drawing;
using System.Windows.Forms;

namespace Dialogos
{
    /// <summary>
    /// Shows an unexpected error's message. OK goes on; closing any other way answers Cancel,
    /// which the callers take as a request to end the application.
    /// </summary>
    public class dlgErroGenerico : Form
    {
        public dlgErroGenerico(string mensagem)
        {
            Text = "Erro";
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
            DialogResult = DialogResult.Cancel;

            TextBox txtMensagem = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = mensagem };
            FlowLayoutPanel pnlBotoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnFechar = new Button { Text = "Fechar o sistema", AutoSize = true, DialogResult = DialogResult.Cancel };
            Button btnContinuar = new Button { Text = "Continuar", AutoSize = true, DialogResult = DialogResult.OK };
            pnlBotoes.Controls.Add(btnFechar);
            pnlBotoes.Controls.Add(btnContinuar);
            Controls.Add(txtMensagem);
            Controls.Add(pnlBotoes);
            AcceptButton = btnContinuar;
            CancelButton = btnFechar;
        }
    }
}
