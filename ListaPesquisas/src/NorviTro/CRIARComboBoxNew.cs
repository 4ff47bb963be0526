/*
 * Drop-down list control that marks a required field with a red strip. It can turn red, show an
 * error caption, track whether its selection has changed, and open a form that adds items.
 * SetaErro stores the error state and message. Changing the selection clears the error again, but
 * only after a SetaErro(true, ...) call on a required field. The error caption is a black-bordered
 * panel named after this control, which is created once in the foster parent (normally the
 * control's Parent) and reused afterwards. The "+" button creates a form by type name and then
 * raises AtualizaDataSource so the owner can reload the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.ComponentModel;
using System.Windows.Forms;
using MenuBase;
namespace NorviTro
{
    public partial class CRIARComboBoxNew : UserControl, IControl
    {
        /// <summary>
        /// Whether the field is required. The setter also sets the width of the red strip: 3 when
        /// required, 0 when not.
        /// </summary>
        bool _obrigatorio;      

        bool _houveAlteracao;

        /// <summary>
        /// Text shown in the error caption. It is also measured to size the caption.
        /// </summary>
        string _msg = string.Empty;

        string _property;

        bool _erro;

        /// <summary>
        /// Container that receives the error caption panel. It follows Parent through
        /// ParentChanged, unless SetFosterParent has set it.
        /// </summary>
        System.Windows.Forms.Control _FosterParent;

        /// <summary>
        /// Value last set through SetaValor. It is the reference point for VerificaAlteracao.
        /// </summary>
        object _valorDefault;

        public event System.EventHandler AtualizaDataSource;
        string _frmAdicionar = "";

        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

        public void SetFosterParent(Control ctl)
        {
            _FosterParent = ctl;
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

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
                {
                    pnlObrigatorioMarg.Width = 0;
                }
            }
        }

        public ComboBox Combo
        {
            get
            {
                return myComboBox1;
            }
        }

        [Description("Gets an object representing the collection of items contained in this ComboBox.")]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [MergableProperty(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Data")]
        public ComboBox.ObjectCollection Item
        {
            get
            {
                return myComboBox1.Items;
            }
        }

        bool Validado;
        public CRIARComboBoxNew()
        {
            InitializeComponent();
            // A newly constructed control has no Parent yet, so this is null until the
            // ParentChanged handler runs.
            _FosterParent = this.Parent;

            _erro = false;

            Obrigatorio = true;

            pnlObrigatorioMarg.Width = 3;
            this.Combo.GotFocus += new System.EventHandler(this.Combo_GotFocus);
            this.Combo.LostFocus += new System.EventHandler(this.Combo_LostFocus);
            TamanhoPadrao = true;
        }

        private void Combo_LostFocus(object sender, EventArgs e)
        {
            AlteraVisibleLabel(false);
        }

        private void Combo_GotFocus(object sender, EventArgs e)
        {
            AlteraVisibleLabel(true);
        }

        public void SetaValor(object valor)
        {
            // Selects the value and also records it as the baseline for change detection.
            Combo.SelectedItem = _valorDefault = valor;
        }

        public void SetaDataSource(object ds)
        {
            Combo.DataSource = ds;
        }

        public bool VerificaAlteracao()
        {
            // Uses object inequality against the value stored by SetaValor, caches the result in
            // HouveAlteracao and returns it.
            return _houveAlteracao = _valorDefault != Combo.SelectedItem;
        }

        public void SetaErro(bool valor, string msg)
        {
            // A true value puts the control into error and also arms the re-check in
            // SelectedIndexChanged. A false value clears the error and disarms that re-check.
            Validado = _erro = valor;
            _msg = msg;
            AlteraAparencia();
        }

        public string GetProperty()
        {
            return _property;
        }

        private void myComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Obrigatorio && Validado)
            {
                VerificaAlteracao();
                // A negative SelectedIndex means nothing is selected, so the error stays on. Any
                // real selection clears it.
                _erro = Combo.SelectedIndex < 0;

                AlteraAparencia();
            }
        }

        public bool TamanhoPadrao { get; set; }
        /// <summary>
        /// Metodo que altera a aparencia do campo (_erro verdadeiro pinta de vermelho o campo senao transparente)
        /// </summary>
        private void AlteraAparencia()
        {
            if (_erro)
            {
                pnlObrigatorioMarg.BackColor = pnlControl.BackColor = Color.Red;
            }
            else
            {
                pnlObrigatorioMarg.BackColor = pnlControl.BackColor = Color.Transparent;
                AlteraVisibleLabel(false);
            }
        }

        public void AlteraVisibleLabel(bool Visible)
        {
            // The caption sits 4 pixels above this control's bottom edge and 5 pixels right of its
            // left edge. For example, Top 50 with a client height of 23 gives 69.
            int Top = this.Top + this.ClientSize.Height - 4;
            int Left = this.Left + 5;
            int largura;

            SizeF size;
            using (Graphics g = this.CreateGraphics()) size = g.MeasureString(_msg, SystemFonts.DefaultFont);

            double x = Math.Round(size.Width, 0);

            // The caption width is the rounded text width plus 4, leaving room for the 1-pixel
            // padding on each side of the black panel.
            largura = int.Parse(x.ToString()) + 4;

            Control c = GetPanel(_msg, Top, Left, 15, largura);
            Control Lbl = GetLabel(_msg, c);
            // The caption is shown only while in error and only when Visible is true. Without an
            // error it is always hidden.
            Lbl.Visible = _erro == true ? Visible : _erro;

            c.Visible = _erro == true ? Visible : _erro;
        }

        private Control GetLabel(string Men, Control Panel)
        {
            SizeF size;
            using (Graphics g = this.CreateGraphics()) size = g.MeasureString(_msg, SystemFonts.DefaultFont);
            int width;
            double x = Math.Round(size.Width, 0);

            width = int.Parse(x.ToString());

            // The label is looked up by name "lblErro_" plus this control's Name, so a second call
            // updates the existing label instead of adding another one.
            if (Panel.Controls["lblErro_" + this.Name] != null)
            {
                Control a = Panel.Controls["lblErro_" + this.Name];

                a.Height = 10;
                a.Width = width;
                a.Text = " " + Men;
                a.BringToFront();

                return a;
            }

            CRIARLabel MyLabel = new CRIARLabel();
            MyLabel.Name = "lblErro_" + this.Name;
            MyLabel.UseVisualThemeForBackground = false;
            MyLabel.AutoSize = false;
            MyLabel.BackColor = Color.White;
            MyLabel.Height = 10;
            MyLabel.Width = width;
            MyLabel.Top = 1;
            MyLabel.Left = 1;
            MyLabel.Dock = DockStyle.Fill;
            MyLabel.Text = " " + Men;
            MyLabel.BringToFront();
            Panel.Controls.Add(MyLabel);

            return MyLabel;
        }

        private Control GetPanel(string Men, int top, int left, int height, int width)
        {
            // The panel is reused when the foster parent already holds one named "pnlErro_" plus
            // this control's Name.
            if (_FosterParent != null && _FosterParent.Controls["pnlErro_" + this.Name] != null)
            {

                Control a = _FosterParent.Controls["pnlErro_" + this.Name];

                a.Width = width;
                // Places the reused panel 15 pixels before this control's right edge, and moves it
                // to the left side when it would pass the foster parent's width. For example, with
                // left 105, Width 231 and a panel 80 wide, Left becomes 321. If the parent is 380
                // wide, 321 + 80 = 401 overflows, so Left becomes 105 − 80 = 25.
                a.Left = (left + this.Width) - 15;

                if ((a.Left + a.Width) > _FosterParent.Size.Width)
                {
                    a.Left = left - a.Width;
                }
                a.Height = height;
                a.BringToFront();
                return a;

            }
            else if (_FosterParent == null)
            {
                // With no foster parent, a new Control with the caption's name and bounds is
                // created to host the panel.
                _FosterParent = new Control("pnlErro_" + this.Name, left + 4, top - 4, width, height);

            }

            Panel Pnl = new Panel();
            Pnl.Name = "pnlErro_" + this.Name;
            Pnl.BackColor = Color.Black;
            Pnl.Height = height;
            Pnl.Width = width;
            // A newly created panel gets only its Top here. Its horizontal position is set on
            // later calls, once it is found and reused.
            Pnl.Top = top;
            Pnl.Padding = new Padding(1);

            _FosterParent.Controls.Add(Pnl);

            return Pnl;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus received by the user control is handed on to the inner combo box.
            Combo.Focus();
        }

        private void myComboBox1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving with the mouse hides the caption only when the combo is not focused, because
            // focus keeps it visible.
            if (!Combo.Focused)
            {
                AlteraVisibleLabel(false);
            }
        }

        private void myComboBox1_MouseEnter(object sender, EventArgs e)
        {
            AlteraVisibleLabel(true);
        }

        public List<int> Tabindex()
        {
            // Collects TabIndex from this control up through its parents, stopping before the
            // Form, then reverses the list so the outermost value comes first. For example, a
            // panel with TabIndex 2 holding this control at TabIndex 5 gives [2, 5].
            Control control = this;
            List<int> lista = new List<int>();
            do
            {
                lista.Add(control.TabIndex);
                control = control.Parent;
            } while (control != null && !(control is Form));
            lista.Reverse();
            return lista;
        }

        private void CRIARComboBox_ParentChanged(object sender, EventArgs e)
        {
            _FosterParent = this.Parent;
        }

        private void CRIARComboBox_EnabledChanged(object sender, EventArgs e)
        {
            Combo.Enabled = this.Enabled;
            Combo.Refresh();
        }
        public string frmAdicionar
        {
            get
            {
                return _frmAdicionar;
            }
            set
            {
                _frmAdicionar = value;
            }
        }

        public void item_AtualizaDataSource()
        {
            if (this.AtualizaDataSource != null)
            {
                this.AtualizaDataSource(this, EventArgs.Empty);
            }
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            // Type.GetType resolves a name that is not assembly-qualified only in the calling
            // assembly or the core library.
            Type myType = Type.GetType(_frmAdicionar);
            if (myType != null)
            {
                // The type must have a parameterless constructor and must derive from frmBase,
                // because the next lines cast to it in order to pass on the session's user,
                // operator and system ids.
                Form frmAdd = (Form)Activator.CreateInstance(myType);
                frmAdd.BackColor = this.BackColor;
                frmAdd.StartPosition = FormStartPosition.CenterScreen;
                ((BaseForm.frmBase)frmAdd)._id_usuario = MenuBase.VariaveisSistema.IdUsuarios;
                ((BaseForm.frmBase)frmAdd)._id_oper_logado = MenuBase.VariaveisSistema.idOperador;
                ((BaseForm.frmBase)frmAdd).id_programa = MenuBase.VariaveisSistema.IdSistemas;
                frmAdd.ShowDialog();
                // Raised after the modal form closes, so subscribers can reload the items
                // including any added record.
                item_AtualizaDataSource();
            }
            else
            {
                MessageBox.Show("Classe não encontrada");
            }
        }

        private void CRIARComboBoxNew_Load(object sender, EventArgs e)
        {
            // The "+" button becomes visible only if frmAdicionar is already set when the control
            // loads.
            if (_frmAdicionar.Length > 0)
            {
                btnAdicionar.Visible = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so the handler above runs before the height is forced to
            // 23. TamanhoPadrao is true by default from the constructor.
            base.OnLoad(e);
            if (TamanhoPadrao)
            {
                this.Height = 23;
            }
        }

        bool IControl.Focus()
        {
            return this.Focus();
        }
    }
}
