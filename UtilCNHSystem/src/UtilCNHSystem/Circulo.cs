using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UtilCNHSystem
{
    /// <summary>
    /// Marca redonda da situação (StatusCertificado): um círculo preenchido com CorFundo e
    /// contornado com CorBorda, do tamanho do menor lado do controle.
    /// </summary>
    public class Circulo : Control
    {
        private Color _CorBorda = Color.Black;
        private Color _CorFundo = Color.White;

        public Circulo()
        {
            // Transparent BackColor (set by StatusCertificado) needs SupportsTransparentBackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color CorBorda
        {
            get { return _CorBorda; }
            set { _CorBorda = value; Invalidate(); }
        }

        public Color CorFundo
        {
            get { return _CorFundo; }
            set { _CorFundo = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lado = Math.Min(Width, Height) - 4;
            if (lado <= 0)
                return;
            Rectangle r = new Rectangle((Width - lado) / 2, (Height - lado) / 2, lado, lado);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(_CorFundo))
                e.Graphics.FillEllipse(b, r);
            using (Pen p = new Pen(_CorBorda, 2))
                e.Graphics.DrawEllipse(p, r);
        }
    }
}
