using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI;

namespace CsLibImag
{
    /// <summary>Commands every engine understands (EngineMaster.ExecuteCommand).</summary>
    public enum CommonComanImageDoc
    {
        ZoomIn,
        ZoomOut,
        ZoomOriginal,
        FitToSize,
        CustomZoom,
        Center
    }

    /// <summary>The engines an ImageDoc can work with (ImageDoc.ChangeEngineType).</summary>
    public enum EngineType
    {
        Filters,
        Draw,
        Stamp
    }

    /// <summary>A point of the pen's stroke and whether it is filled (EngineDraw).</summary>
    public struct FlagPoint
    {
        public bool Considerar;
        public Point pnt;
    }

    /// <summary>
    /// A document showing one image at a zoom, centred when it is smaller than the view. Mouse and
    /// painting go to its engine (crop, pen or stamp); with ContaGotas set a click picks the colour
    /// under the mouse instead.
    /// </summary>
    public class ImageDoc : DockContent
    {
        public delegate void ContaGotasEventHandler(Color cor);
        public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

        public class SelectionEventArgs : EventArgs
        {
            public Point Location { get; private set; }
            public Size Size { get; private set; }

            public SelectionEventArgs(Point location) : this(location, Size.Empty) { }

            public SelectionEventArgs(Point location, Size size)
            {
                Location = location;
                Size = size;
            }
        }

        public event EventHandler ZoomChanged;
        public event ContaGotasEventHandler ContaGotasClick;

        /// <summary>Largest zoom in percent (0 = no limit); the panel's zoom bars end at 800.</summary>
        public int zoomMaximo = 800;

        public Bitmap Image { get; set; }
        public float Zoom { get; set; }
        public bool CanZoom { get; set; }
        public bool CanClear { get; set; }
        public bool CanEdit { get; set; }
        public bool ContaGotas { get; set; }
        public EngineMaster Engine { get; private set; }

        public int ImageWidth { get { return Image == null ? 0 : Image.Width; } }
        public int ImageHeight { get { return Image == null ? 0 : Image.Height; } }

        public ImageDoc(Bitmap image)
        {
            Image = image;
            Zoom = 1;
            CanZoom = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.AppWorkspace;
            ChangeEngineType(EngineType.Filters);
        }

        /// <summary>Gives the document a new engine of the type asked; the old engine's state is lost.</summary>
        public void ChangeEngineType(EngineType tipo)
        {
            if (tipo == EngineType.Draw)
                Engine = new EngineDraw(this);
            else if (tipo == EngineType.Stamp)
                Engine = new EngineStamp(this);
            else
                Engine = new EngineFilters(this);
        }

        public void CallZoomChanged()
        {
            if (ZoomChanged != null)
                ZoomChanged(this, EventArgs.Empty);
        }

        /// <summary>After the image was replaced: scroll area and screen follow its size.</summary>
        public void UpdateNewImage()
        {
            Engine.UpdateZoom();
        }

        /// <summary>Puts the smaller coordinates in a and the larger in b.</summary>
        public void NormalizePoints(ref Point a, ref Point b)
        {
            Point min = new Point(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            b = new Point(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            a = min;
        }

        /// <summary>Top-left of the image on the view, as the engines paint it.</summary>
        private Point Origem()
        {
            Rectangle client = ClientRectangle;
            int imgWidth = (int)(ImageWidth * Zoom);
            int imgHeight = (int)(ImageHeight * Zoom);
            return new Point(client.Width < imgWidth ? AutoScrollPosition.X : (client.Width - imgWidth) / 2,
                client.Height < imgHeight ? AutoScrollPosition.Y : (client.Height - imgHeight) / 2);
        }

        /// <summary>The image pixel under a point of the view, held inside the image.</summary>
        public Point GetImagePoint(Point ptTela)
        {
            Point o = Origem();
            int x = (int)Math.Floor((ptTela.X - o.X) / Zoom);
            int y = (int)Math.Floor((ptTela.Y - o.Y) / Zoom);
            return new Point(Math.Max(0, Math.Min(ImageWidth - 1, x)), Math.Max(0, Math.Min(ImageHeight - 1, y)));
        }

        /// <summary>The point of the view where an image pixel is shown.</summary>
        public Point GetScreenPointByImagePoint(Point ptImagem)
        {
            Point o = Origem();
            return new Point(o.X + (int)(ptImagem.X * Zoom), o.Y + (int)(ptImagem.Y * Zoom));
        }

        /// <summary>The image pixel under a point of the view, and where that pixel lies on the screen.</summary>
        public void GetImageAndScreenPoints(Point ptTela, out Point ptImagem, out Point ptJanela)
        {
            ptImagem = GetImagePoint(ptTela);
            ptJanela = PointToScreen(GetScreenPointByImagePoint(ptImagem));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Engine.OnPaint(e);
            base.OnPaint(e);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Engine.MouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Engine.MouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Engine.MouseUp(this, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Engine.MouseLeave(this, e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ContaGotas)
            {
                if (ContaGotasClick != null && Image != null)
                    ContaGotasClick(Image.GetPixel(GetImagePoint(e.Location).X, GetImagePoint(e.Location).Y));
            }
            else
                Engine.MouseClick(this, e);
        }
    }
}
