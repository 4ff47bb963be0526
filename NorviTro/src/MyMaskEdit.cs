/*
 * Wraps the Elegant.Ui masked text box with a white background and a one-pixel border painted over
 * the base drawing, dark gray while disabled.
 */
using Elegant.Ui;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTro
{
    class MyMaskEdit : Elegant.Ui.MaskedTextBox
    {
        public MyMaskEdit()
        {
            _CorDaBora = Color.Black;
            base.UseVisualThemeForBackground = false;
            this.BackColor = Color.White;
        }

        #region "Propriedades"
        private Color _CorDaBora;
        public Color CorDaBorda
        {
            get
            {
                return _CorDaBora;
            }
            set
            {
                _CorDaBora = value;
                this.Refresh();
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Subtracting one keeps the right and bottom edges inside the client area, so a 120x22
            // control draws from 0,0 to 119,21.
            e.Graphics.DrawRectangle(new Pen(this.Enabled ? _CorDaBora : Color.DarkGray), new System.Drawing.Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1));
        }
    }
}
