/*
 * Wraps one inner button, docked to fill the control, and passes text, image, alignment, dialog
 * result, default-button notice, clicks and Click/PreviewClick subscriptions through to it, so the
 * user control can act as an IButtonControl. A hover tip's caption and text are held in a
 * ScreenTip created by the constructor. Setting either of them creates a ToolTip once, and from
 * then on hovering the inner button shows caption and text on two lines.
 */
namespace NorviTro
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CRIARButton : UserControl, IButtonControl
    {
        private ToolTip TT;
        /// <summary>Construtor da Classe</summary>
        public CRIARButton()
        {
            this.InitializeComponent();

            // Hover is hooked on the inner button because it fills the whole control and so gets
            // the mouse events.
            this.btnBase.MouseHover += new EventHandler(btnBase_MouseHover);

            // Must exist before ScreenTipText or ScreenTipCaption is read or set, since both go
            // through it.
            this.ScreenTip = new Elegant.Ui.ScreenTip();

            this.OPEN = false;
        }

        void btnBase_MouseHover(object sender, EventArgs e)
        {
            // TT stays null until one of the tip setters runs, so a button whose tip was never set
            // shows nothing on hover.
            if (TT != null)
            {
                if (!string.IsNullOrEmpty(ScreenTipCaption) || !string.IsNullOrEmpty(ScreenTipText))
                {
                    TT.ShowAlways = true;
                    // Example: caption "Salvar" and text "Grava" show as two lines; with an empty
                    // caption the first line is blank.
                    TT.Show(ScreenTipCaption + Environment.NewLine + ScreenTipText, btnBase);
                }
            }

        }
        #region Propriedaddes
        /// <summary>Gets or sets the text displayed on the CRIARButton control</summary>
        public override string Text
        {
            get { return this.btnBase.Text; }
            // No text is stored here; both get and set go straight to the inner button.
            set { this.btnBase.Text = value; }
        }
        public string TextBtn
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        public string ScreenTipText
        {
            get
            {
                return ScreenTip.Text;
            }
                      
            set
            {
                ScreenTip.Text = value;
                // The ToolTip is created only on the first set; later sets of either tip property
                // reuse it.
                if (TT == null)
                {
                    TT = new ToolTip();
                }
            }
        }
        public string ScreenTipCaption
        {
            get
            {
                return ScreenTip.Caption;
            }

            set
            {
                ScreenTip.Caption = value;
                if (TT == null)
                {
                    TT = new ToolTip();
                }
            }
        }


        public Elegant.Ui.ScreenTip ScreenTip
        {
            get;
            private set;            
        }
        #endregion
        /// <summary>
        /// Ocurre when the control is clicked.
        /// </summary>
        public new event EventHandler Click
        {
            add
            {
                // Subscriptions go to the inner button, which receives the clicks; the
                // UserControl's own Click is hidden by new.
                this.btnBase.Click += value;
            }

            remove
            {
                this.btnBase.Click -= value;
            }
        }

        /// <summary>
        /// Invoked before the click event.
        /// </summary>
        public event CancelEventHandler PreviewClick
        {
            add
            {
                // Forwarded the same way as Click, so removal only works with the same delegate
                // that was added.
                this.btnBase.PreviewClick += value;
            }

            remove
            {
                this.btnBase.PreviewClick -= value;
            }
        }
        public string Id { get; set; }

        public Image Image 
        {

            get { return this.btnBase.Image; }
            set { this.btnBase.Image = value; }
        }

        public ContentAlignment ImageAlign
        {
            get { return this.btnBase.ImageAlign; }
            set { this.btnBase.ImageAlign = value; }
        }

        #region IMPLEMENTAÇÃO DO PROPRIEDADES DE IButtonControl
        /// <summary>DialogResult Property Desnecessário</summary>
        public DialogResult DialogResult
        {
            get
            {
                return this.btnBase.DialogResult;
            }

            set
            {
                this.btnBase.DialogResult = value;
            }
        }
        #endregion


        #region IMPLEMENTAÇÃO DOS MÉTODOS DE IButtonControl

        /// <summary>Notifies a IButtonControl that it is the default button so that it can adjust its appearance accordingly.</summary>
        /// <date>20/06/2012</date>
        public void NotifyDefault(bool value)
        {
            // The inner button adjusts itself; this control has no default-button look of its own.
            this.btnBase.NotifyDefault(value);
        }

        /// <summary>Generates a Click event for a IButtonControl.</summary>
        /// <date>20/06/12</date>
        public void PerformClick()
        {
            this.btnBase.PerformClick();
        }
        #endregion

        /// <summary>
        /// Plain flag that the constructor sets to false.
        /// </summary>
        public bool OPEN
        { get; set; }
    }
}
