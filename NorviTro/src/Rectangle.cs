/*
 * Draws a 1.5-pixel outline in ForeColor around a control that paints no background, so whatever
 * lies beneath stays visible inside the frame.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace NorviTro
{
    internal partial class Rectangle : UserControl
    {
        public Rectangle()
        {
            // This call is required by the designer.
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            
            Graphics graphics = e.Graphics;

            using (var pen = new Pen(ForeColor, 1.5f))
            {
                // Width and height are reduced by one because DrawRectangle covers one extra pixel
                // on the right and bottom.
                graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            }

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                CP.ExStyle |= 0x20;
                return CP;
            }
        }
        /// <summary>
        /// Repaints only the part of the parent under this control, child controls included,
        /// instead of the whole parent; it does nothing while the control has no parent.
        /// </summary>
        protected void InvalidateEx()
        {
            if (Parent == null) return;

            System.Drawing.Rectangle rc = new
            System.Drawing.Rectangle(Location, Size);

            // Force the background to repaint to avoid repainting 
            // the full parent.
            Parent.Invalidate(rc, true);
        }

        /// <summary>
        /// Left empty so no background is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

        }
    }
}
