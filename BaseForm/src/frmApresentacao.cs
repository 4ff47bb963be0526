using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// Help window: shows the content a HelpManager gives it.
    /// </summary>
    public class frmApresentacao : Form
    {
        public frmApresentacao()
        {
            Text = "Ajuda";
            ShowIcon = false;
            MinimizeBox = false;
            Size = new System.Drawing.Size(640, 480);
        }

        public void SetContent(Control conteudo)
        {
            conteudo.Dock = DockStyle.Fill;
            Controls.Add(conteudo);
        }
    }

    /// <summary>
    /// Browser showing a help page (ContentText).
    /// </summary>
    public class WebBrowserNavigation : WebBrowser
    {
    }
}
