/*
 * The hue is an angle about the centre of the largest square that fits, so the painted ring and
 * the mouse share one geometry through Circulo. Setting Min by code only normalizes and repaints;
 * ValuesChanged is raised only after a click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPLab
{
    /// <summary>
    /// A ring of hues (0 to 359 degrees, 0 = red at the right, going counter-clockwise). A click on
    /// the ring makes the hue there the chosen one (Min) and raises ValuesChanged; a line marks it.
    /// </summary>
    public class HuePicker : Control
    {
        private int min;

        public event EventHandler ValuesChanged;

        public HuePicker()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>The chosen hue in degrees.</summary>
        public int Min
        {
            get { return min; }
            // Wraps any integer into 0 to 359: -90 gives (-90 % 360 + 360) % 360 = 270, and 450
            // gives 90.
            set { min = ((value % 360) + 360) % 360; Invalidate(); }
        }

        private Rectangle Circulo()
        {
            // Two pixels smaller than the short side, centred; in a 100x60 control d = 58 and the
            // square is (21, 1, 58, 58).
            int d = Math.Min(Width, Height) - 2;
            return new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = Circulo();
            if (r.Width > 0)
            {
                // Each 2-degree step is painted 3 degrees wide so neighbouring wedges overlap and
                // leave no gaps; the angles are negated because GDI+ sweeps clockwise.
                for (int h = 0; h < 360; h += 2)
                    using (Brush b = new SolidBrush(CorDoMatiz(h)))
                        e.Graphics.FillPie(b, r, -h - 2, 3);
                // Shrinks by a quarter on each side, so the hole is half the width and the pie
                // becomes a ring.
                Rectangle centro = Rectangle.Inflate(r, -r.Width / 4, -r.Height / 4);
                using (Brush b = new SolidBrush(BackColor))
                    e.Graphics.FillEllipse(b, centro);
                double rad = min * Math.PI / 180;
                PointF c = new PointF(r.X + r.Width / 2f, r.Y + r.Height / 2f);
                // Screen Y grows downward, hence the minus on the sine.
                e.Graphics.DrawLine(Pens.Black, c, new PointF(c.X + (float)Math.Cos(rad) * r.Width / 2, c.Y - (float)Math.Sin(rad) * r.Height / 2));
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle r = Circulo();
            // Atan2 gives -180 to 180 with Y flipped; a click straight below the centre gives -90,
            // stored as 270.
            double ang = Math.Atan2((r.Y + r.Height / 2.0) - e.Y, e.X - (r.X + r.Width / 2.0)) * 180 / Math.PI;
            Min = (int)Math.Round(ang);
            if (ValuesChanged != null)
                ValuesChanged(this, EventArgs.Empty);
        }

        private static Color CorDoMatiz(int h)
        {
            // Full saturation and brightness: h = 30 gives x = 0.5 and the colour (255, 127, 0).
            double x = 1 - Math.Abs((h / 60.0) % 2 - 1);
            double[] rgb = h < 60 ? new[] { 1, x, 0 } : h < 120 ? new[] { x, 1, 0 } : h < 180 ? new[] { 0, 1, x }
                : h < 240 ? new[] { 0, x, 1 } : h < 300 ? new[] { x, 0, 1 } : new[] { 1, 0, x };
            return Color.FromArgb((int)(rgb[0] * 255), (int)(rgb[1] * 255), (int)(rgb[2] * 255));
        }
    }
}
