/*
 * Runs a browser-hosted biometric capture inside the dlgCapturaBiometria dialog and turns the
 * page's outcome into the dialog's result. The constructor only hooks the form's Load event. Load
 * checks the connection, wires the browser, timer and close handlers, ends Java processes this
 * program started, and then navigates to a URL built from the public fields. The timer polls the
 * page element resultado and closes the form with OK or Ignore once it shows a final value. On
 * every close, an empty finalizar script is injected into the page and invoked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Policy;
using System.Diagnostics;

namespace UtilCNHSystem
{
    /// <summary>
    /// ComVisible is needed because Load assigns this object as the browser's ObjectForScripting,
    /// which WinForms rejects for a type not visible to COM. Page script then reaches its public
    /// members through window.external.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Security.Permissions.PermissionSet(
    System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class dlgCapturaBiometriaControl : BaseForm.dlgControlMaster
    {
        dlgCapturaBiometria frmEsp;
        /// <summary>
        /// URL format string. If it is left empty, Load fills it from the UrlBiometria setting. Its
        /// placeholders {0} to {5} receive tipo, inscricao, registro, nome, area and tentativas, in
        /// that order.
        /// </summary>
        public string IP = "";
        /// <summary>
        /// These values are read only in Load, so they must be set before the dialog is shown. Null
        /// or empty ones become empty URL parameters.
        /// </summary>
        public string tipo = "";
        public string inscricao = "";
        public string registro = "";
        public string nome = "";
        public string area = "";
        public string tentativas = "";
        public dlgCapturaBiometriaControl(string NomeEntidade, BLBase.busMaster obj,
        BLBase.ControlMaster Control, string Acao, Color BackColor, BaseForm.dlgBase fr)
            : base(NomeEntidade, obj, Control, Acao, BackColor, fr)
        {
            Application.EnableVisualStyles();

            // Throws InvalidCastException if fr is not a dlgCapturaBiometria. All other wiring
            // waits for Load.
            frmEsp = (dlgCapturaBiometria)fr;
            frmEsp.Load += new System.EventHandler(frmEsp_Load);

        }
        /// <summary>
        /// Runs after every close, including closes started by the timer, so finalizar is defined
        /// and invoked once more even after the timer has already done so.
        /// </summary>
        void frmEsp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmEsp.wbApplet.Document == null) return; // no page (Mono's WebBrowser has no engine)

            HtmlElement head = frmEsp.wbApplet.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptEl = frmEsp.wbApplet.Document.CreateElement("script");
            mshtml.IHTMLScriptElement element = (mshtml.IHTMLScriptElement)scriptEl.DomElement;
            // Declares finalizar with an empty body. Appending the script element runs it, so the
            // InvokeScript call that follows finds a function by that name.
            element.text = "function finalizar() {" + "" + "}";
            head.AppendChild(scriptEl);
            frmEsp.wbApplet.Document.InvokeScript("finalizar");
            // Holds the UI thread for three seconds before the close finishes.
            System.Threading.Thread.Sleep(3000);


        }

        void timer_Tick(object sender, EventArgs e)
        {
            // While there is no document, no resultado element, or its trimmed text is 9, the tick
            // does nothing and polling continues.
            if (frmEsp.wbApplet.Document != null && frmEsp.wbApplet.Document.GetElementById("resultado") != null &&
                frmEsp.wbApplet.Document.GetElementById("resultado").InnerText != null && frmEsp.wbApplet.Document.GetElementById("resultado").InnerText.ToString().Trim() != "9")
            {
                // Trimmed text 2 calls finalizar and ends the capture with DialogResult.Ignore.
                if (frmEsp.wbApplet.Document.GetElementById("resultado").InnerText.ToString().Trim() == "2")
                {
                    HtmlElement head = frmEsp.wbApplet.Document.GetElementsByTagName("head")[0];
                    HtmlElement scriptEl = frmEsp.wbApplet.Document.CreateElement("script");
                    mshtml.IHTMLScriptElement element = (mshtml.IHTMLScriptElement)scriptEl.DomElement;
                    element.text = "function finalizar() {" + "" + "}";
                    head.AppendChild(scriptEl);
                    frmEsp.wbApplet.Document.InvokeScript("finalizar");
                    // The timer is stopped before Close so that no later tick reads the page while
                    // the form is closing.
                    frmEsp.timer.Enabled = false;
                    frmEsp.DialogResult = DialogResult.Ignore;
                    frmEsp.Close();
                    return;
                }
                // Matches SUCESSO: anywhere in the untrimmed text, then calls finalizar and ends
                // with OK.
                if (frmEsp.wbApplet.Document.GetElementById("resultado").InnerText.ToString().Contains("SUCESSO:"))
                {
                    HtmlElement head = frmEsp.wbApplet.Document.GetElementsByTagName("head")[0];
                    HtmlElement scriptEl = frmEsp.wbApplet.Document.CreateElement("script");
                    mshtml.IHTMLScriptElement element = (mshtml.IHTMLScriptElement)scriptEl.DomElement;
                    element.text = "function finalizar() {" + "" + "}";
                    head.AppendChild(scriptEl);
                    frmEsp.wbApplet.Document.InvokeScript("finalizar");
                    frmEsp.timer.Enabled = false;
                    frmEsp.DialogResult = DialogResult.OK;
                    frmEsp.Close();
                    return;
                }
                // Text 0 also ends with OK but skips finalizar here; the FormClosed handler still
                // calls it. Any other text leaves the timer running.
                if (frmEsp.wbApplet.Document.GetElementById("resultado").InnerText.ToString().Trim() == "0")
                {
                    frmEsp.timer.Enabled = false;
                    frmEsp.DialogResult = DialogResult.OK;
                    frmEsp.Close();
                }

            }
        }//fim

        void frmEsp_Load(object sender, EventArgs e)
        {
            if (!Validacoes.VerificaInternet())
            {
                Dialogos.DialogosCl.Show("É necessário uma conexão com a internet para executar essa ação.\r\n" +
                    "Aparentemente a sua não está funcionando, por favor verifique e tente novamente mais tarde.",
                    "Atenção", frm.BackColor, Dialogos.TpDialogo.OK_Fail, frm);
                // BeginInvoke queues the close so it runs after this Load handler returns rather
                // than inside it. The return skips all wiring and navigation.
                frm.BeginInvoke(new MethodInvoker(frm.Close));
                return;
            }
            // Because these handlers are attached here and not in the constructor, none of them
            // runs when the connection check fails.
            frmEsp.wbApplet.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbApplet_DocumentCompleted);
            frmEsp.timer.Tick += new System.EventHandler(timer_Tick);
            frmEsp.FormClosed += new FormClosedEventHandler(frmEsp_FormClosed);
            frmEsp.Controls.Add(frmEsp.wbApplet);
            // Polling starts before navigation; the tick's null checks cover the time before a
            // document exists.
            frmEsp.timer.Enabled = true;
            if (IP == "")
            {
                IP = blCnhSystem.ServicosSet.Default.UrlBiometria;
            }
            frmEsp.wbApplet.AllowWebBrowserDrop = false;
            frmEsp.wbApplet.IsWebBrowserContextMenuEnabled = false;
            frmEsp.wbApplet.WebBrowserShortcutsEnabled = false;
            frmEsp.wbApplet.ObjectForScripting = this;

            frmEsp.wbApplet.Location = new System.Drawing.Point(0, 23);
            frmEsp.wbApplet.MinimumSize = new System.Drawing.Size(20, 20);
            frmEsp.wbApplet.Name = "wbApplet";

            frmEsp.wbApplet.TabIndex = 3;

            // Ends only the Java processes this program started (the page's applet, run by its
            // browser); other Java programs on the machine keep running. One that has already
            // ended is passed over.
            foreach (Process p in Process.GetProcessesByName("java"))
            {
                try
                {
                    if (IdProcessoPai(p) == Process.GetCurrentProcess().Id)
                    {
                        p.Kill();
                        p.WaitForExit();
                    }
                }
                catch (InvalidOperationException) { }
                catch (System.IO.IOException) { }
                // Runs for every process found, whether killed or not, releasing the Process
                // object's resources.
                p.Close();
            }
            
            // Each value is escaped before it is placed into IP, so a space or & inside nome
            // cannot split the query string. A format item above {5} in IP throws FormatException.
            this.frmEsp.wbApplet.Navigate(string.Format(IP, CodificaParametro(tipo), CodificaParametro(inscricao),
                CodificaParametro(registro), CodificaParametro(nome), CodificaParametro(area), CodificaParametro(tentativas)));
        }

        /// <summary>
        /// Id of the process that started p: on Linux (Mono) the field after the state in
        /// /proc/ID/stat, on Windows the ParentProcessId given by WMI (0 if p has ended).
        /// </summary>
        private static int IdProcessoPai(Process p)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                string stat = System.IO.File.ReadAllText("/proc/" + p.Id + "/stat");
                // For stat text "812 (java) S 640 812 ...", the substring after ") " is "S 640 812
                // ...", and element 1 of the split is 640. Searching for the last ')' keeps a name
                // containing ')' or spaces from shifting the fields.
                return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            // ProcessId is unique, so the query yields at most one row, and its ParentProcessId is
            // returned.
            using (var wmi = new System.Management.ManagementObjectSearcher("SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = " + p.Id))
                foreach (System.Management.ManagementObject o in wmi.Get())
                    return Convert.ToInt32(o["ParentProcessId"]);
            // Reached when WMI finds no row. Zero never equals this program's own id, so such a
            // process is not killed.
            return 0;
        }

        private static string CodificaParametro(string valor)
        {
            // Null or empty input gives an empty string. Otherwise reserved characters are
            // percent-encoded; for example, "a b&c" becomes "a%20b%26c".
            return string.IsNullOrEmpty(valor) ? "" : Uri.EscapeDataString(valor);
        }

        void wbApplet_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        protected override void CarregaObjeto()
        {

        }

        protected override void CarregaTela()
        {

        }


        protected override void FocusPrimeiroCampoEditor()
        {
            // Focus goes to the embedded browser so keyboard input reaches the page.
            frmEsp.wbApplet.Focus();
        }
    }
}
