/*
 * A window built in code that lists messages above an OK button; its DialogResult closes the
 * window when it is shown with ShowDialog.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mensagens
{
    /// <summary>
    /// Lists the validation messages that isValidControl collected; the unused (null) slots are
    /// left out.
    /// </summary>
    public class dlgIsValid : Form
    {
        public dlgIsValid(string[] Erros)
        {
            Text = "Atenção";
            Size = new Size(420, 260);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;

            ListBox lstErros = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            // AddRange takes object[], so the strings are cast; a null array throws here.
            lstErros.Items.AddRange(Erros.Where(e => e != null).Cast<object>().ToArray());
            Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The list is added first: docking lays out the last-added control first, so the
            // button keeps the bottom strip and the list fills the rest.
            Controls.Add(lstErros);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
