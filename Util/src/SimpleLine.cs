using System.Drawing;
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// A horizontal separator line drawn across the middle of the control in the colour cor.
    /// </summary>
    public class SimpleLine : Control
    {
        private Color _cor = Color.Silver;

        public SimpleLine()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color cor
        {
            get { return _cor; }
            set { _cor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(_cor))
                e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2);
        }
    }
}
