/*
 * Wraps a single TextBox in a user control that adds a required-field strip, a red error frame
 * with a tooltip, and change tracking against a default value. The box is docked inside
 * pnlControl, and its TextChanged, KeyDown and KeyPress are raised again from this control as
 * txtChanged, txtKeyDown and txtKeyPress, with this control as sender. SetaValor records the
 * baseline, every text change recomputes HouveAlteracao, and once SetaErro has been called with
 * true, a required field re-evaluates its own error state on each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTro
{
    /// <summary>
    /// Text field of the screens, laid out like CRIARMaskEdit: a red strip on the left when the field
    /// is required, and the text box framed in red while SetaErro marks it (the message shows as the
    /// box's tip).
    /// </summary>
    public class CRIARTextBox : UserControl, IControl
    {
        public event EventHandler txtChanged;
        public event KeyEventHandler txtKeyDown;
        public event KeyPressEventHandler txtKeyPress;

        private readonly Panel pnlControl = new Panel();
        private readonly Panel pnlObrigatorioMarg = new Panel();
        private readonly TextBox txt = new TextBox();
        private readonly ToolTip tip = new ToolTip();
        private bool _obrigatorio;
        private bool _erro;
        /// <summary>
        /// Set only through SetaErro. While it is true, a required field validates itself on every
        /// text change.
        /// </summary>
        private bool Validado;
        /// <summary>
        /// Baseline text that VerificaAlteracao compares against.
        /// </summary>
        private string _valorDefault;
        private Control _FosterParent;

        public CRIARTextBox()
        {
            txt.BorderStyle = BorderStyle.FixedSingle;
            txt.BackColor = Color.White;
            txt.Dock = DockStyle.Fill;
            txt.TextChanged += txt_TextChanged;
            // Handlers receive this control as sender, not the inner box.
            txt.KeyDown += delegate (object s, KeyEventArgs e) { if (txtKeyDown != null) txtKeyDown(this, e); };
            // Keys typed in the box reach the control's own KeyPress handlers.
            txt.KeyPress += delegate (object s, KeyPressEventArgs e) { if (txtKeyPress != null) txtKeyPress(this, e); OnKeyPress(e); };
            // Only when AllTextSelect is set, so entering the field does not wipe out a partly
            // typed value otherwise.
            txt.Enter += delegate { if (AllTextSelect) txt.SelectAll(); };
            pnlControl.Dock = DockStyle.Fill;
            // The 1px padding leaves a ring of pnlControl around the box; AlteraAparencia colours
            // that ring red or transparent to draw the error frame.
            pnlControl.Padding = new Padding(1);
            pnlControl.Controls.Add(txt);
            pnlObrigatorioMarg.Dock = DockStyle.Left;
            pnlObrigatorioMarg.BackColor = Color.Red;
            Controls.Add(pnlControl);
            Controls.Add(pnlObrigatorioMarg);
            BackColor = Color.Transparent;
            Size = new Size(150, 22);
            CorDaBorda = Color.Black;
            // Every new field starts as required and shows the strip until a designer turns it
            // off.
            Obrigatorio = true;
            TamanhoPadrao = true;
            // Starts with an empty baseline, so HouveAlteracao is false for a freshly created
            // field.
            SetaValor("");
        }

        public string Id { get; set; }
        public string Property { get; set; }
        public Color CorDaBorda { get; set; }
        public bool TamanhoPadrao { get; set; }
        /// <summary>Selects the whole text when the field is entered.</summary>
        public bool AllTextSelect { get; set; }
        public bool HouveAlteracao { get; private set; }

        public bool Obrigatorio
        {
            get { return _obrigatorio; }
            set
            {
                _obrigatorio = value;
                // The 3px red strip marks the field as required; width 0 hides it.
                pnlObrigatorioMarg.Width = value ? 3 : 0;
            }
        }

        public bool IsPassword
        {
            get { return txt.UseSystemPasswordChar; }
            set { txt.UseSystemPasswordChar = value; }
        }

        public bool isReadOnly
        {
            get { return txt.ReadOnly; }
            set { txt.ReadOnly = value; }
        }

        public bool AcceptsReturn { get { return txt.AcceptsReturn; } set { txt.AcceptsReturn = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return txt.AutoCompleteMode; } set { txt.AutoCompleteMode = value; } }
        public CharacterCasing CharacterCasing { get { return txt.CharacterCasing; } set { txt.CharacterCasing = value; } }
        public int MaxLength { get { return txt.MaxLength; } set { txt.MaxLength = value; } }
        public bool Multiline { get { return txt.Multiline; } set { txt.Multiline = value; } }
        public char PasswordChar { get { return txt.PasswordChar; } set { txt.PasswordChar = value; } }

        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = value; }
        }

        /// <summary>
        /// Takes any value through ToString, so numbers arrive as their default text; a null valor
        /// throws NullReferenceException.
        /// </summary>
        public void SetaValor(object valor)
        {
            // The default is set first, so the TextChanged this raises already counts as unchanged.
            Text = _valorDefault = valor.ToString();
        }

        public bool VerificaAlteracao()
        {
            // Example: with baseline ABC, typing ABD gives true, and typing back to ABC gives
            // false again.
            return HouveAlteracao = _valorDefault != Text;
        }

        public void SetaErro(bool valor, string Mensagem)
        {
            // Validado follows the flag, so SetaErro(false, ...) also stops the per-keystroke
            // recheck in txt_TextChanged.
            Validado = _erro = valor;
            AlteraAparencia(Mensagem);
        }

        public string GetProperty()
        {
            return Property;
        }

        public void SetFosterParent(Control ctl)
        {
            _FosterParent = ctl;
        }

        public void Clear()
        {
            txt.Clear();
        }

        public void SelectAll()
        {
            txt.SelectAll();
        }

        /// <summary>
        /// Tab indices from the outermost container below the Form down to this control.
        /// </summary>
        public List<int> Tabindex()
        {
            List<int> l = new List<int>();
            // Example: a field with TabIndex 2 in a panel with TabIndex 1 on a form collects [2,
            // 1], then reverses it to [1, 2]. The form's own index is never included.
            for (Control c = this; c != null && !(c is Form); c = c.Parent)
                l.Add(c.TabIndex);
            l.Reverse();
            return l;
        }

        bool IControl.Focus()
        {
            return txt.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Base is not called. Focus given to the control goes straight to the inner box, so
            // the caret lands in the text.
            txt.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Keeps the inner box's enabled state in step with the wrapper.
            txt.Enabled = Enabled;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // On load, a single-line field with TamanhoPadrao is forced to 22px whatever height
            // the designer gave it; multiline fields keep theirs.
            if (TamanhoPadrao && !Multiline)
                Height = 22;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            VerificaAlteracao();
            // After SetaErro(true) a required field rechecks itself as the user types.
            if (Obrigatorio && Validado)
            {
                // Example: after SetaErro(true, ...) an empty box stays framed with "Campo
                // obrigatório", and the first character typed clears the frame and the tip.
                _erro = txt.Text.Length == 0;
                AlteraAparencia("Campo obrigatório");
            }
            if (txtChanged != null)
                txtChanged(this, e);
        }

        private void AlteraAparencia(string Mensagem)
        {
            pnlControl.BackColor = _erro ? Color.Red : Color.Transparent;
            // A null tip removes the tooltip once the error clears.
            tip.SetToolTip(txt, _erro ? Mensagem : null);
        }
    }
}
