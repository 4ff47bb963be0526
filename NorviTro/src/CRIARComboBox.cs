/*
 * Puts a drop-down-list ComboBox inside a user control with a thin red strip on its left marking a
 * required field, and adds change tracking and an error popup. SetaValor records a baseline item
 * and VerificaAlteracao compares the current selection against it. SetaErro turns the error state
 * on or off, stores its message and recolors the control. While that state is on, each selection
 * change on a required field recomputes the error from whether anything is selected. The message
 * appears in a black-bordered panel with a label, created in the host control on first need and
 * found again by name afterwards. It shows only while in error and while the combo has focus or
 * the mouse over it.
 */
namespace NorviTro
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CRIARComboBox : UserControl, IControl
    {
        private bool _obrigatorio;

        /// <summary>
        /// Variavel que armazena o texto para exibição de erro.
        /// </summary>
        private string _msg = string.Empty;
        /// <summary>
        /// Result of the last VerificaAlteracao; HouveAlteracao returns it without recomputing.
        /// </summary>
        private bool _houveAlteracao;
        private bool _erro;
        /// <summary>
        /// Set together with _erro by SetaErro; while false, selection changes do not recheck the
        /// error.
        /// </summary>
        private bool Validado;
        private string _property;
        /// <summary>
        /// Control that hosts the error panel; it follows Parent through ParentChanged unless
        /// SetFosterParent replaces it.
        /// </summary>
        private Control _FosterParent;
        /// <summary>
        /// Baseline item for change detection, set only by SetaValor.
        /// </summary>
        private Object _valorDefault;
        

        public string Property
        {
            get
            {
                return this._property;
            }

            set
            {
                this._property = value;
            }
        }

        public string Id { get; set; }

        public void SetFosterParent(Control ctl)
        {
            // A panel already made in the old host is not moved; GetPanel looks it up by name in
            // the new host and creates another there.
            this._FosterParent = ctl;
        }

        /// <summary>
        /// When true, OnLoad forces the height to 23.
        /// </summary>
        public bool TamanhoPadrao { get; set; }

        /// <summary>
        /// Se houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return this._houveAlteracao;
            }
        }

        /// <summary>
        /// Se é obrigatorio. Se for obrigatario mostrar o indicado(X).
        /// </summary>
        public bool Obrigatorio
        {
            get
            {
                return this._obrigatorio;
            }

            set
            {
                // Width 3 shows the red strip inside pnlObrigatorioMarg and width 0 hides it.
                this._obrigatorio = value;
                if (value)
                {
                    this.pnlObrigatorioMarg.Width = 3;
                }
                else
                {
                    this.pnlObrigatorioMarg.Width = 0;
                }
            }
        }

        [Description("Gets an object representing the collection of items contained in this ComboBox.")]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [MergableProperty(false)]
        public ComboBox.ObjectCollection Item
        {
            get
            {
                return this.myComboBox1.Items;
            }
        }

        public ComboBox Combo
        {
            get { return this.myComboBox1; }
        }
        

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public CRIARComboBox()
        {
            this.InitializeComponent();
            this._FosterParent = this.Parent;
            this._erro = false;
            // Setting Obrigatorio already sets the strip width to 3.
            this.Obrigatorio = true;
            this.pnlObrigatorioMarg.Width = 3;
            Combo.GotFocus +=new EventHandler(Combo_GotFocus);

            Combo.LostFocus += new EventHandler(Combo_LostFocus);

            this.TamanhoPadrao = true;
        }

        void Combo_LostFocus(object sender, EventArgs e)
        {
            this.AlteraVisibleLabel(false);
        }

        void Combo_GotFocus(object sender, EventArgs e)
        {
            this.AlteraVisibleLabel(true);
        }

        public void SetaValor(Object valor)
        {
            // The assignment runs right to left, so the baseline is stored before the selection
            // changes; a check raised by that change then reports no alteration.
            Combo.SelectedItem = _valorDefault = valor;
        }
        /// <summary>
        /// Metodo que verifica se houve alteração.
        /// </summary>
        public bool VerificaAlteracao()
        {
            // != on object compares references, so an equal but distinct object, such as another
            // boxed 5, counts as a change.
            return this._houveAlteracao = this._valorDefault != Combo.SelectedItem;
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.VerificaAlteracao();            
        }

        public void SetaErro(bool valor,string msg)
        {
            this.Validado = this._erro = valor;
            _msg = msg;
            // Only recolors; the popup text appears later, on focus or hover.
            this.AlteraAparencia();
        }
        public string GetProperty()
        {
            return this._property;
        }

        /// <summary>
        /// Example: after SetaErro(true, msg), picking index 2 clears the error and hides the
        /// popup, and index -1 turns it red again. Validado stays true, so every later change is
        /// rechecked.
        /// </summary>
        private void myComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Obrigatorio)
            {
                if (Validado)
                {
                    this.VerificaAlteracao();
                    this._erro = this.Combo.SelectedIndex < 0;
                    this.AlteraAparencia();
                }
            }            
        }

        private void AlteraAparencia()
        {
            if (_erro)
            {
                // With Obrigatorio false the strip has width 0, so only pnlControl's 1-pixel
                // padding shows red around the combo.
                this.pnlObrigatorioMarg.BackColor = this.pnlControl.BackColor = Color.Red;                
            }
            else
            {
                this.pnlObrigatorioMarg.BackColor = this.pnlControl.BackColor = Color.Transparent;
                this.AlteraVisibleLabel(false);
            }           
            
        }

        public void AlteraVisibleLabel(Boolean Visible)
        {

           
            // Before the control has a window there is nothing to show or hide; CreateGraphics
            // below would create that window away from its parent's, where Mono never shows it.
            if (!this.IsHandleCreated)
                return;

            // Coordinates are in the parent's space, just below the control: Top 100 and height 23
            // give top 119.
            Int32 top = this.Top + this.ClientSize.Height - 4;
            Int32 left = this.Left +5 ;
            
            Graphics g = this.CreateGraphics();
            SizeF sizeF = g.MeasureString(_msg, SystemFonts.DefaultFont);
            // Rounds the measured width, for example 87.6 to 88, which gives a panel 92 wide.
            Int32 width = Int32.Parse(Math.Round(sizeF.Width, 0).ToString());

            // The first call with a window creates the panel and label, even when it only hides them.
            Control pnl = GetPanel (_msg, top, left, 15, width +4);
            Control lbl = GetLabel(_msg, pnl);
           
            

            // Same as _erro && Visible: outside the error state both stay hidden whatever is
            // asked.
            lbl.Visible = _erro ? Visible : _erro;
            pnl.Visible = _erro ? Visible : _erro;
        }



        /// <summary>
        /// The label's name is built from this control's Name, so it is found again inside the same
        /// panel on later calls and only its size and text are updated.
        /// </summary>
        private Control GetLabel(string Men, Control Panel)
        {
            Graphics g = this.CreateGraphics();
            SizeF sizeF = g.MeasureString(_msg, SystemFonts.DefaultFont);
            Int32 width = Int32.Parse(Math.Round(sizeF.Width, 0).ToString());
            

            Control lbl;
            if (Panel.Controls["lblErro_" + this.Name] != null)
            {
                lbl = Panel.Controls["lblErro_" + this.Name];
                lbl.Height = 10;
                lbl.Width = width;
                lbl.Text = " " + Men;                
                lbl.BringToFront();
                return lbl;
            }
            else
            {
                CRIARLabel lbl1 = new CRIARLabel();
                lbl1.Name = "lblErro_" + this.Name;
                lbl1.UseVisualThemeForBackground = false;
                lbl1.BackColor  = Color.White;
                lbl1.Height = 10;
                lbl1.Width = width;
                lbl1.Top = 1;
                lbl1.Left = 1;
                lbl1.AutoSize = false;
                lbl1.Dock = DockStyle.Fill;
                lbl1.Text = " " + Men;

                lbl1.BringToFront();
                Panel.Controls.Add(lbl1);
                return lbl1;
            }
        }

        /// <summary>
        /// Panel names also come from Name, so two controls with the same Name in one host share a
        /// single panel.
        /// </summary>
        private Control GetPanel(string Men, int top, int left,int height,int width)
        {
            Control pnl;
            if (_FosterParent != null && _FosterParent.Controls["pnlErro_" + this.Name] != null)
            {
                pnl = _FosterParent.Controls["pnlErro_" + this.Name];
                pnl.Width = width;
                // Example: Left 200 gives left 205; with Width 225 the panel starts at 415. If it
                // is 92 wide and the host 450 wide, it flips to 205 - 92 = 113.
                pnl.Left = (left + this.Width) - 15;
                if (pnl.Left + pnl.Width > _FosterParent.Size.Width)
                {
                    pnl.Left = (left) - pnl.Width;
                }
                pnl.Height = height;
                pnl.BringToFront();
                
                return pnl;
            }
            else
            {
                if (_FosterParent == null)
                {
                    // The string argument of this Control constructor sets its Text, and nothing
                    // here adds the new host to a form.
                    _FosterParent = new Control("pnlErro_" + this.Name, left + 4, top - 4, width, height);
                }
                Panel panel = new Panel();
                panel.Name = "pnlErro_" + this.Name;
                panel.BackColor = Color.Black;
                
                panel.Height = height;
                panel.Width = width;
                panel.Top = top;
                // The 1-pixel padding leaves the black background visible as a border around the
                // label that fills the panel.
                panel.Padding = new Padding(1);
               _FosterParent.Controls.Add(panel);
                return panel;
                
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Sends focus to the inner combo; base.OnGotFocus is not called, so this control's own
            // GotFocus event is not raised from here.
            this.Combo.Focus();
            
        }

        private void myComboBox1_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the popup visible while the combo still has focus.
            if (!Combo.Focused)
            {
                this.AlteraVisibleLabel(false);
            }

        }

        private void myComboBox1_MouseEnter(object sender, EventArgs e)
        {
            this.AlteraVisibleLabel(true);
        }

        /// <summary>
        /// Lists tab indices from the outermost container down to this control, stopping before the
        /// Form. Example: index 3 inside a panel with index 1 gives [1, 3].
        /// </summary>
        public List<Int32> Tabindex()
        {
            Control con = this;
            List<Int32> tamanhos = new List<Int32>();
            do
            {
                tamanhos.Add(con.TabIndex);
                con = con.Parent;
            } while (con != null && !(con is Form)) ;
            tamanhos.Reverse();
            return tamanhos;

        }

        private void CRIARComboBox_ParentChanged(object sender, EventArgs e)
        {
            // Keeps the popup host in step with a re-parented control.
            this._FosterParent = this.Parent;
        }

        private void CRIARComboBox_EnabledChanged(object sender, EventArgs e)
        {
            this.myComboBox1.Enabled = this.Enabled;
            this.myComboBox1.Refresh();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.TamanhoPadrao)
            {
                // Matches the designer height, so the panel is placed below it.
                this.Height = 23;
            }
        }

        #region IControl Members

        bool IControl.Focus()
        {
            // Explicit interface member that returns the result of Control.Focus.
            return this.Focus();           
        }

        #endregion
    }
}
