using System.Net;
using System.Windows.Forms;

namespace UtilCNHSystem
{
    /// <summary>
    /// Editor of an HTML message (the e-mail body of Orcamentos's dlgEnviaEmail). Stand-in for the
    /// browser-hosted editor, which edited through the browser's COM interfaces (mshtml): under Mono
    /// there is no COM, so the text is typed in a plain multi-line box and InnerHtml hands it back
    /// as HTML (characters escaped, line breaks as &lt;br&gt;).
    /// </summary>
    public class HtmlEditorControl : UserControl
    {
        private readonly TextBox txtEditor;

        public HtmlEditorControl()
        {
            txtEditor = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Controls.Add(txtEditor);
        }

        /// <summary>The text without markup; null clears it.</summary>
        public string InnerText
        {
            get { return txtEditor.Text; }
            set { txtEditor.Text = value ?? ""; }
        }

        /// <summary>The text as HTML; "" when nothing was typed.</summary>
        public string InnerHtml
        {
            get { return WebUtility.HtmlEncode(txtEditor.Text).Replace("\r\n", "<br>").Replace("\n", "<br>"); }
        }
    }
}
