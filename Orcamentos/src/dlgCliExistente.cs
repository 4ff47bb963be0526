using System.Drawing;
using System.Windows.Forms;

namespace Orcamentos
{
    /// <summary>
    /// Tells that a student with the quote's CPF is already registered and asks whether the quote
    /// is to be linked to that student: Sim answers Yes, Não answers No.
    /// </summary>
    public class dlgCliExistente : System.Windows.Forms.Form
    {
        /// <summary>
        /// cli must not be null: its name, CPF and birth date fill the message.
        /// </summary>
        public dlgCliExistente(blCnhSystem.Clientes cli)
        {
            Label lblMensagem = new Label
            {
                Dock = DockStyle.Fill,
                Text = string.Format("Já existe um aluno cadastrado com este CPF:\r\n\r\n{0}\r\nCPF: {1}\r\nNascimento: {2:dd/MM/yyyy}\r\n\r\nDeseja vincular o orçamento a este aluno?",
                    cli.Nome, Util.Formatacoes.FormataCpf(cli.Inscricao), cli.Nascimento)
            };
            // The Click handlers set the form's DialogResult. That closes the modal dialog with
            // the chosen answer.
            NorviTro.CRIARButton btnSim = new NorviTro.CRIARButton { TextBtn = "Sim", DialogResult = DialogResult.Yes, Location = new Point(0, 3), Size = new Size(72, 23) };
            // Client width 398 less 10 of padding on each side leaves 378. Não at 306 with width
            // 72 ends at that right edge.
            NorviTro.CRIARButton btnNao = new NorviTro.CRIARButton { TextBtn = "Não", DialogResult = DialogResult.No, Location = new Point(306, 3), Size = new Size(72, 23) };
            btnSim.Click += delegate { DialogResult = DialogResult.Yes; };
            btnNao.Click += delegate { DialogResult = DialogResult.No; };
            Panel pnlBot = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            pnlBot.Controls.Add(btnSim);
            pnlBot.Controls.Add(btnNao);
            // The Fill label is added before the Bottom panel. That way it takes only the space
            // left above the buttons.
            Controls.Add(lblMensagem);
            Controls.Add(pnlBot);
            // Enter answers Sim, Esc answers Não.
            AcceptButton = btnSim;
            CancelButton = btnNao;
            ClientSize = new Size(398, 180);
            Padding = new Padding(10);
            ShowIcon = false;
            Text = "Aluno já cadastrado";
        }
    }
}
