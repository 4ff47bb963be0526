using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// Base of the program's screens. The menu (MenuBase.ButtonN) that opens one sets the operator's
    /// ids and rights on it (_Incluir, _Alterar, _Excluir, _Imprimir, special permissions) and shows
    /// it with the placement saved for it; the screen uses them to enable its actions.
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>Ribbon button that opened the screen; told when it closes.</summary>
        public Util.Button btnCall;
        /// <summary>Parameter of the menu item that opened the screen.</summary>
        public string parametro;
        public int _id_oper_logado;
        public int _id_usuario;
        public int id_programa;
        /// <summary>Key of the record on screen (0: none or a new one).</summary>
        public int _id_atual;
        // A screen opened outside the menu (the wizard, a lookup's "+" button) has every right.
        public bool _Incluir = true;
        public bool _Alterar = true;
        public bool _Excluir = true;
        public bool _Imprimir = true;
        public bool _TelaInicial;
        /// <summary>A read-only screen offers none of the writing actions.</summary>
        public bool _isReadOnly;
        public List<KeyValuePair<string, bool>> PermissoesEspeciais;
        public Elegant.Ui.Button btnAjuda;

        public frmBase()
        {
            btnAjuda = new Elegant.Ui.Button();
            btnAjuda.Name = "btnAjuda";
            btnAjuda.Text = "?";
            btnAjuda.Size = new Size(23, 23);
            btnAjuda.TabStop = false;
            // Top right; the screens place it in their designers.
            btnAjuda.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAjuda.Location = new Point(ClientSize.Width - btnAjuda.Width - 2, 1);
            Controls.Add(btnAjuda);
            Load += new EventHandler(frmBase_Load);
            FormClosed += delegate { if (btnCall != null) btnCall.OPEN = false; };
        }

        protected virtual void frmBase_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The lookup fields of the screen (cleared with it).
        /// </summary>
        public List<BaseForm.ILoaderElementar> LoadersContainer
        {
            get
            {
                List<ILoaderElementar> loaders = new List<ILoaderElementar>();
                ProcuraLoaders(this, loaders);
                return loaders;
            }
        }

        private static void ProcuraLoaders(Control pai, List<ILoaderElementar> loaders)
        {
            foreach (Control c in pai.Controls)
            {
                if (c is ILoaderElementar)
                    loaders.Add((ILoaderElementar)c);
                else
                    ProcuraLoaders(c, loaders);
            }
        }

        /// <summary>
        /// Shows the screen in the given state, at the saved position (unless it is to be centred),
        /// in the colour of the main window.
        /// </summary>
        public void Show(FormWindowState state, int top, int left, Color backColor)
        {
            Posiciona(state, top, left, backColor);
            Show();
        }

        public DialogResult ShowDialog(FormWindowState state, int top, int left, Color backColor)
        {
            Posiciona(state, top, left, backColor);
            return ShowDialog();
        }

        /// <summary>
        /// A screen that closes itself while loading (frmTemplateParametros without a template) is
        /// already disposed when Mono's MDI manager handles its first move, which would throw then.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            if (!IsDisposed)
                base.OnLocationChanged(e);
        }

        private void Posiciona(FormWindowState state, int top, int left, Color backColor)
        {
            if (StartPosition != FormStartPosition.CenterScreen)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(left, top);
            }
            WindowState = state;
            BackColor = backColor;
        }
    }
}
