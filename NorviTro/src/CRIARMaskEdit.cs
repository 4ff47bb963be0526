/*
 * Wraps a MaskedTextBox in a user control that adds a required-field marker, a red error state
 * with a floating message panel, optional digit-only and no-space key filtering, password display
 * and a calendar button that fills in a date. Text is read trimmed and without prompt or literal
 * characters, and every edit is compared with a baseline stored by SetaValor to track changes.
 * SetaErro, or a required-field edit once that check is armed, sets the error flag and message;
 * AlteraAparencia then recolors the panels, and AlteraVisibleLable builds or reuses a bordered
 * label panel inside the foster parent, placed below or above the control. Key, text and
 * validation events of the inner box are raised again to subscribers.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

using BLBase;
#endregion

namespace NorviTro
{
    public partial class CRIARMaskEdit : System.Windows.Forms.UserControl, IControl
    {
      
        #region Eventos

        public event EventHandler txtChanged;
        public event EventHandler txtValidated;
        /// <summary>
        /// Declared as EventHandler but raised with the inner box's KeyPressEventArgs (and
        /// txtKeyDown with KeyEventArgs), so subscribers cast e to read or inspect the key.
        /// </summary>
        public event EventHandler txtKeyPress;
        public event EventHandler txtKeyDown;

        #endregion

        #region Variáveis

        private bool _obrigatorio;
        private bool _sonumerico;
        private bool _calendario;
        private bool _isPassword;
        /// <summary>
        /// Drives the red appearance and decides whether the message panel may be shown at all.
        /// </summary>
        private bool _Erro;
        private bool _permiteespacos = true;
        /// <summary>
        /// Message shown in the error panel; SetaErro and the required-field check write it, and
        /// its measured width sizes the panel.
        /// </summary>
        private string men = string.Empty;
        /// <summary>
        /// Baseline text set by SetaValor; VerificaAlteracao compares the current trimmed Text
        /// against it.
        /// </summary>
        private string _valorDefault;
        private bool _houveAlteracao;
        private string _property;
        /// <summary>
        /// Becomes true only through SetaErro(true, ...); from then on each edit re-checks a
        /// required field for emptiness, and SetaErro(false, ...) turns that re-check off.
        /// </summary>
        private bool Validado;
        /// <summary>
        /// Container that hosts the error panel; it follows Parent on each ParentChanged and can be
        /// replaced with SetFosterParent.
        /// </summary>
        private Control _FosterParent;

        #endregion


        #region CONSTRUTOR

        /// <summary>
        /// Order matters: the mask formats make Text exclude prompts and literals before SetaValor
        /// records the empty baseline, so HouveAlteracao starts false.
        /// </summary>
        public CRIARMaskEdit()
        {
            InitializeComponent();
            myMaskEdit1.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            myMaskEdit1.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            CorDaBorda = Color.Black;
            Obrigatorio = true;
            pnlObrigatorioMarg.Width = 3;
            _Erro = false;
            IsPassword = false;
            Calendario = false;
            SetaValor("");

            // OnLoad then forces the height to 22 pixels.
            TamanhoPadrao = true;
        }
        /// <summary>
        /// valor must be non-null, since ToString is called on it. The chained assignment stores
        /// the baseline before Text, so the TextChanged raised by this write already compares
        /// against the new value.
        /// </summary>
        public void SetaValor(object valor)
        {
            Text = _valorDefault = valor.ToString();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Verifica se houve alteração no texto
        /// </summary>
        /// <returns>Houve alteração?</returns>
        public bool VerificaAlteracao()
        {
            // Stores and returns the comparison so HouveAlteracao reflects the last check. With no
            // mask, baseline "abc" and a box holding "abc " compare equal because Text trims.
            return _houveAlteracao = _valorDefault != Text;
        }

        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            VerificaAlteracao();

            // Active only after SetaErro(true, ...): an emptied required box turns red with the
            // fixed message, and typing clears the error, which hides the panel through
            // AlteraAparencia.
            if(Obrigatorio && Validado)
            {
                // Uses the inner box's untrimmed text, which with the constructor's
                // ExcludePromptAndLiterals holds only the characters entered into the mask.
                _Erro = myMaskEdit1.Text.Length == 0;
                men = "Campo obrigatório";
                AlteraAparencia();
                AlteraVisibleLable(true);
            }

            if (txtChanged != null)
                txtChanged(this, e);
        }

        public void SetaErro(bool valor, string msg)
        {
            // Validado follows the flag, so setting an error arms the per-edit required check and
            // clearing it disarms it. The panel is not shown here; it appears on enter or hover.
            Validado = _Erro = valor;
            men = msg;
            AlteraAparencia();
        }

        public string GetProperty()
        {
            return _property;
        }

        private void AlteraAparencia()
        {
            // The margin strip and pnlControl turn red; pnlControl's 1-pixel padding lets the red
            // show as a border around the box.
            if (_Erro)
            {
                pnlObrigatorioMarg.BackColor = pnlControl.BackColor = Color.Red;

                return;
            }
            else
            {
                pnlObrigatorioMarg.BackColor = pnlControl.BackColor = Color.Transparent;
                AlteraVisibleLable(false);
            }
        }
        public void AlteraVisibleLable(bool Visible)
        {
            // Starting point in the parent's coordinates, 4 pixels above the bottom edge and 5 in
            // from the left; GetPanel recomputes the final position.
            int t = this.Top + this.ClientSize.Height - 4;
            int l = this.Left + 5;
            Graphics g = this.CreateGraphics();
            SizeF s = g.MeasureString(men, SystemFonts.DefaultFont);
            // The measured message width, rounded to whole pixels, sets the label width; the panel
            // gets 4 extra pixels and a fixed 15-pixel height.
            int recWidth = int.Parse(Math.Round(s.Width, 0).ToString());
            Control p = GetPanel(men, t, l, 15, recWidth + 4);
            Control tx = GetLabel(men, t, l, p);
            // Both are shown only when an error exists and Visible is true; in every other case
            // they are hidden.
            tx.Visible = _Erro ? Visible : _Erro;
            p.Visible = _Erro ? Visible : _Erro;
        }
        private Control GetLabel(string Men, int top, int left, Control Panel)
        {
            Graphics g = this.CreateGraphics();
            SizeF s = g.MeasureString(men, SystemFonts.DefaultFont);
            int recWidth = int.Parse(Math.Round(s.Width, 0).ToString());
            Control tx;

            // The label is found by a name built from this control's Name, so it is created once
            // and later calls only update its text and size.
            if (Panel.Controls["lblErro_" + this.Name] != null)
            {
                tx = Panel.Controls["lblErro_" + this.Name];
                tx.Height = 10;
                tx.Width = recWidth;
                tx.Text = " " + Men;
                tx.BringToFront();
                return tx;
            }

            CRIARLabel lbl = new CRIARLabel();
            lbl.Name = "lblErro_" + this.Name;
            lbl.UseVisualThemeForBackground = false;
            lbl.BackColor = Color.White;
            lbl.Height = 10;
            lbl.Width = recWidth;
            lbl.Top = 1;
            lbl.Left = 1;
            lbl.AutoSize = false;
            // Fills the panel, whose black background and 1-pixel padding leave a thin black frame
            // around the white label.
            lbl.Dock = DockStyle.Fill;
            // A leading space keeps the text off the left border.
            lbl.Text = " " + Men;
            lbl.BringToFront();
            Panel.Controls.Add(lbl);
            return lbl;
        }
        private Control GetPanel(string Men, int top, int left, int height, int width)
        {
            Control p;

            // An existing panel is resized and moved rather than recreated.
            if (_FosterParent != null && _FosterParent.Controls["pnlErro_" + this.Name] != null)
            {
                p = _FosterParent.Controls["pnlErro_" + this.Name];

                p.Width = width;
                p.Height = height;

                // One pixel below the control's bottom edge; if that passes the foster parent's
                // height it flips to just above. Example: Top 100, client height 22, panel 15
                // high, host 130 high gives 123, and 138 exceeds 130, so Top becomes 84.
                p.Top = this.Top + this.ClientSize.Height + 1;
                p.Left = this.Left + 1;

                p.Top = p.Top + p.Height > _FosterParent.Height ? this.Top - 1 - p.Height : p.Top;

                p.BringToFront();
                return p;
            }
            if (_FosterParent == null)
            {
                _FosterParent = new Control("pnlErro_" + this.Name, left + 4, top - 4, width, height);

            }
            Panel pnl = new Panel();

            pnl.Name = "pnlErro_" + this.Name;

            pnl.BackColor = Color.Black;
            pnl.Height = height;
            pnl.Width = width;
            pnl.Top = top - 4;
            pnl.Left = left + 4;

            pnl.Padding = new Padding(1);
            // Moving the mouse off the panel hides it unless the inner box has focus, the same
            // rule as leaving the box.
            pnl.MouseLeave += new System.EventHandler(myMaskEdit1_MouseLeave);

            // These coordinates replace the ones set just above, and the flip rule matches the
            // reuse branch.
            pnl.Top = this.Top + this.ClientSize.Height + 1;
            pnl.Left = this.Left + 1;

            pnl.Top = pnl.Top + pnl.Height > _FosterParent.Height ? this.Top - 1 - pnl.Height : pnl.Top;

            _FosterParent.Controls.Add(pnl);
            return pnl;
        }

        /// <summary>
        /// Focus and hover both request the panel; it only appears while an error is set.
        /// </summary>
        private void myMaskEdit1_Enter(object sender, EventArgs e)
        {
            AlteraVisibleLable(true);
        }

        private void myMaskEdit1_Leave(object sender, EventArgs e)
        {
            AlteraVisibleLable(false);
        }

        /// <summary>
        /// Focus given to the user control goes to the inner box so typing lands there.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            myMaskEdit1.Focus();
        }

        private void myMaskEdit1_MouseEnter(object sender, EventArgs e)
        {
            AlteraVisibleLable(true);
        }

        /// <summary>
        /// Keeps the panel up while the box is focused; Leave hides it once focus moves away.
        /// </summary>
        private void myMaskEdit1_MouseLeave(object sender, EventArgs e)
        {
            if (!myMaskEdit1.Focused)
                AlteraVisibleLable(false);
        }

        /// <summary>
        /// Collects TabIndex values from the outermost container below the Form down to this
        /// control. Example: TabIndex 2 inside a panel with TabIndex 5 on a form gives [5, 2],
        /// which compares in tab order.
        /// </summary>
        public List<int> Tabindex()
        {
            Control p = this;
            List<int> l = new List<int>();

            do
            {
                l.Add(p.TabIndex);

                p = p.Parent;
            } while (p != null && !(p is Form));

            l.Reverse();

            return l;
        }

        #endregion

        #region Propriedades

        public string Id
        {
            get;
            set;
        }
        public char PromptChar
        {
            get
            {
                return myMaskEdit1.PromptChar;
            }
            set
            {
                myMaskEdit1.PromptChar = value;
            }
        }
        public bool AllowPromptAsInput
        {
            get
            {
                return myMaskEdit1.AllowPromptAsInput;
            }
            set
            {
                myMaskEdit1.AllowPromptAsInput = value;
            }
        }
         

        /// <summary>
        /// Cor que será aplicada na borda do CRIARMaskEdit
        /// </summary>
        public Color CorDaBorda
        {
            get;
            set;
        }

        public bool TamanhoPadrao
        {
            get;
            set;
        }

        /// <summary>
        /// Overrides the host for the error panel until the next ParentChanged resets it to Parent;
        /// panel positions still use this control's own Top and Left.
        /// </summary>
        public void SetFosterParent(Control ctl)
        {
            _FosterParent = ctl;
        }

        public bool HidePromptOnLeave
        {
            get
            {
                return myMaskEdit1.HidePromptOnLeave;
            }
            set
            {
                myMaskEdit1.HidePromptOnLeave = value;
            }
        }

        public string Property
        {
            get
            {
                return _property;
            }
            set
            {
                _property = value;
            }
        }

        /// <summary>
        /// Value from the last VerificaAlteracao, which runs on each text change.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        public bool SoNumeros
        {
            get
            {
                return _sonumerico;
            }
            set
            {
                _sonumerico = value;
            }
        }
        public bool PermiteEspacos
        {
            get
            {
                return _permiteespacos;
            }
            set
            {
                _permiteespacos = value;
            }
        }
        /// <summary>
        /// Shows or hides the calendar button; the constructor hides it.
        /// </summary>
        public bool Calendario
        {
            get
            {
                return _calendario;
            }
            set
            {
                _calendario = value;
                if (value)
                {
                    btnCalendar.Visible = true;
                }
                else
                    btnCalendar.Visible = false;
            }
        }
        /// <summary>
        /// True masks input with '*' and the system password character, blanks the prompt and
        /// left-aligns; false removes PasswordChar, restores '_' prompts and right-aligns.
        /// </summary>
        public bool IsPassword
        {

            get
            {
                return _isPassword;
            }
            set
            {
                _isPassword = value;
                if (value)
                {
                    myMaskEdit1.PasswordChar = '*';
                    myMaskEdit1.PromptChar = ' ';
                    myMaskEdit1.TextAlign = HorizontalAlignment.Left;
                    myMaskEdit1.UseSystemPasswordChar = true;
                }
                else
                {
                    myMaskEdit1.PasswordChar = '\0';
                    myMaskEdit1.PromptChar = '_';
                    myMaskEdit1.TextAlign = HorizontalAlignment.Right;
                }
            }
        }
        /// <summary>
        /// Shows the 3-pixel red strip for required fields or collapses it to zero width; it also
        /// gates the per-edit empty check.
        /// </summary>
        public bool Obrigatorio
        {
            get
            {
                return _obrigatorio;
            }
            set
            {
                _obrigatorio = value;
                if (value)
                {
                    pnlObrigatorioMarg.Width = 3;
                }
                else
                    pnlObrigatorioMarg.Width = 0;
            }
        }
        public CultureInfo Culture
        {
            get
            {
                return myMaskEdit1.Culture;
            }
            set
            {
                myMaskEdit1.Culture = value;
            }
        }
        public string Mascara
        {
            get
            {
                return myMaskEdit1.Mask;
            }
            set
            {
                myMaskEdit1.Mask = value;
            }
        }
        public System.Windows.Forms.MaskFormat mCutCopyMaskFormat
        {
            get
            {
                return myMaskEdit1.CutCopyMaskFormat;
            }
            set
            {
                myMaskEdit1.CutCopyMaskFormat = value;
            }
        }
        public System.Windows.Forms.MaskFormat mTextMaskFormat
        {
            get
            {
                return myMaskEdit1.TextMaskFormat;
            }
            set
            {
                myMaskEdit1.TextMaskFormat = value;
            }
        }
        /// <summary>
        /// Returns the inner text trimmed; with ExcludePromptAndLiterals, mask 00/00/0000 with
        /// 01022020 typed gives "01022020".
        /// </summary>
        public override string Text
        {
            get
            {
                return myMaskEdit1.Text.Trim();
            }
            set
            {
                myMaskEdit1.Text = value;
            }
        }
        /// <summary>
        /// Sets only the system password flag, while IsPassword also changes the prompt, alignment
        /// and PasswordChar.
        /// </summary>
        public bool UsePassowrd
        {
            get
            {
                return myMaskEdit1.UseSystemPasswordChar;
            }
            set
            {
                myMaskEdit1.UseSystemPasswordChar = value;
            }
        }
        #endregion

        /// <summary>
        /// Each reparenting makes the new Parent the host of the error panel and drops any
        /// SetFosterParent value.
        /// </summary>
        private void CRIARMaskEdit_ParentChanged(object sender, EventArgs e)
        {
            _FosterParent = this.Parent;
        }

        private void myMaskEdit1_Validated(object sender, EventArgs e)
        {
            if (txtValidated != null)
                txtValidated(this, e);
        }

        /// <summary>
        /// Mirrors Enabled onto the inner box and repaints it.
        /// </summary>
        private void CRIARMaskEdit_EnabledChanged(object sender, EventArgs e)
        {
            myMaskEdit1.Enabled = this.Enabled;
            myMaskEdit1.Refresh();
        }

        #region IControl

        /// <summary>
        /// Explicit IControl member returning whether Control.Focus took focus.
        /// </summary>
        bool IControl.Focus()
        {
            return this.Focus();
        }

        #endregion

        /// <summary>
        /// Limpar componente
        /// </summary>
        public void Clear()
        {
            myMaskEdit1.Clear();
        }

        /// <summary>
        /// The same numeric filter for key presses reaching the user control itself: digits,
        /// backspace (8) and '.' pass, and char.IsNumber also admits other Unicode numeric
        /// characters.
        /// </summary>
        private void CRIARMaskEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_sonumerico && !char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// The numeric and space filters run in order, and a rejected key is marked handled with
        /// its character zeroed. txtKeyPress is raised even for rejected keys, so subscribers can
        /// check Handled.
        /// </summary>
        private void myMaskEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_sonumerico && !char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
                e.KeyChar = '\0';
            }

            if (!_permiteespacos && char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
                e.KeyChar = '\0';
            }


            if (txtKeyPress != null)
                txtKeyPress(this, e);
        }

        /// <summary>
        /// Opens the calendar dialog modally at the button's screen position; a returned date is
        /// written as day/month/year, with '/' replaced by the current culture's date separator.
        /// </summary>
        private void btnCalendar_Click(object sender, EventArgs e)
        {
            Point p = btnCalendar.PointToScreen(new Point(0, 0));

            dlgCalendario dialog = new dlgCalendario();
            dialog.Top = p.Y;
            dialog.Left = p.X;
            dialog.ShowDialog();


            DateTime? dt = dialog.Data;

            if (dt != null)
            {
                myMaskEdit1.Text = dialog.Data.Value.ToString("dd/MM/yyyy");
            }

        }

        private void myMaskEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtKeyDown != null)
                txtKeyDown(this, e);
        }

        /// <summary>
        /// When TamanhoPadrao is true, any designed height is replaced by 22 pixels on load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (TamanhoPadrao)
                this.Height = 22;
        }
    }


}
