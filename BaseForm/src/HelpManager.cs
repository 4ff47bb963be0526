/*
 * Shows help content in a modal frmApresentacao centered on the calling form, using the caller's
 * background color. The content control comes from the IContent supplied at construction. Width
 * and height override the window size only when positive.
 */
using System;
using System.Windows.Forms;
using Mensagens;


namespace BaseForm
{
    public interface IContent
    {
        Control GetContent();
    }

    public class HelpManager
    {
        public int Largura { get; set; }
        public int Altura { get; set; }

        public HelpManager(IContent Content, int Largura = 0, int Altura = 0)
        {
            // Content is required because ShowHelp calls it without checking.
            if (Content == null) { throw new ArgumentException("O conteúdo não pode ser nulo"); }
            this.Content = Content;
            this.Altura = Altura;
            this.Largura = Largura;
        }

        public IContent Content { get; set; }

        public void ShowHelp(Form frmCall)
        {
            frmApresentacao frmHelp = new frmApresentacao();
            if (Largura > 0) { frmHelp.Width = Largura; }
            if (Altura > 0) { frmHelp.Height = Altura; }
            Util.LayoutHelper.CentralizeOnControl(frmCall, frmHelp); 
            frmHelp.BackColor = frmCall.BackColor;
            frmHelp.SetContent(Content.GetContent());
            frmHelp.ShowDialog(frmCall);
        }
    }
}
