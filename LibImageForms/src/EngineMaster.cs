/*
 * Base class for the interaction engines of an image document. It keeps the ImageDoc the engine
 * acts on and declares the mouse, paint and command hooks each engine fills in. ExecuteCommand
 * handles the commands shared by all engines (zoom steps, fit, original size, custom zoom and
 * centring) by changing iDoc.Zoom or the scroll position. UpdateZoom then clamps the zoom, resizes
 * the scroll area and repaints. DefaultOnPaint gives subclasses a ready way to draw the scaled
 * image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CsLibImag
{
    public abstract class EngineMaster
    {
        /// <summary>
        /// The document whose image, zoom and scroll state the engine reads and changes. It is set
        /// by the constructor and used by most methods.
        /// </summary>
        public ImageDoc iDoc;
        
        public abstract void MouseUp(object sender, MouseEventArgs e);
        public abstract void MouseMove(object sender, MouseEventArgs e);
        public abstract void MouseLeave(object sender, EventArgs e);        
        public abstract void MouseDown(object sender, MouseEventArgs e);
        /// <summary>
        /// Engine-specific commands arrive here together with their arguments, and each engine
        /// decides which CmdImgDocBase values it recognises.
        /// </summary>
        public abstract void ExecuteCustom(CmdImgDocBase cmd, params object[] args);        
        public abstract void MouseClick(object sender, MouseEventArgs e);
        public abstract void OnPaint(PaintEventArgs e);

        public abstract void DefConstruct();
        public abstract CmdImgDocBase GetListCmd();

        public EngineMaster() { }

        public EngineMaster(ImageDoc iDoc)
        {            
            this.iDoc = iDoc;            
        }

        public void ExecuteCommand(CommonComanImageDoc cmd, params object[] args)
        {            
            switch(cmd)
            {
                case CommonComanImageDoc.ZoomIn:
                    this.ZoomIn();
                    break;
                case CommonComanImageDoc.ZoomOut:
                    this.ZoomOut();
                    break;
                case CommonComanImageDoc.ZoomOriginal:
                    this.iDoc.Zoom = 1;
                    this.UpdateZoom();
                    break;
                case CommonComanImageDoc.FitToSize:
                    this.FitToScreen();
                    break;
                case CommonComanImageDoc.CustomZoom:
                    // Custom zoom is honoured only when the document allows zooming. args[0] is
                    // parsed with Util.ParseFloat and then clamped by UpdateZoom.
                    if (this.iDoc.CanZoom)
                    {
                        this.iDoc.Zoom = Util.Util.ParseFloat(args[0]);
                        this.UpdateZoom();
                    }
                    break;
                case CommonComanImageDoc.Center:
                    this.Center();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Metodo default que desenha a figura na tela
        /// </summary>
        /// <param name="e"></param>
        protected void DefaultOnPaint(PaintEventArgs e)
        {
            if(this.iDoc.Image != null)
            {                
                Graphics g = e.Graphics;
                Rectangle client = iDoc.ClientRectangle;

                Int32 x, y;
                
                Pen pen = new Pen(Color.FromArgb(000, 000,000));

                int imgWidth = (int)(iDoc.ImageWidth * iDoc.Zoom);
                int imgHeight = (int)(iDoc.ImageHeight * iDoc.Zoom);

                if (client.Width < imgWidth)
                    x = iDoc.AutoScrollPosition.X;
                else
                    x = (client.Width - imgWidth) / 2;

                if (client.Height < imgHeight)
                    y = iDoc.AutoScrollPosition.Y;
                else
                    y = (client.Height - imgHeight) / 2;


                g.DrawRectangle(pen, x - 1, y - 1, imgWidth + 1, imgHeight + 1);
                
                // Nearest-neighbour scaling keeps enlarged pixels as sharp blocks. The OnPaint
                // copies in the other engines keep the Graphics default instead.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.DrawImage(iDoc.Image, x, y, imgWidth, imgHeight);
                pen.Dispose();
            }
        }

        public void UpdateZoom()
        {
            // zoomMaximo is a percentage, with 0 meaning no limit; for example, zoomMaximo 400
            // caps Zoom at 4.0. A negative zoom is raised to 0.
            if ((this.iDoc.Zoom > (this.iDoc.zoomMaximo / 100f)) && (this.iDoc.zoomMaximo != 0))
                this.iDoc.Zoom = (float) (this.iDoc.zoomMaximo / 100f);
                
            if (this.iDoc.Zoom < 0)
                this.iDoc.Zoom = 0;

            // The scroll area matches the scaled image, so scrollbars appear when it is larger
            // than the client. For example, 500×400 at Zoom 1.5 needs 750×600.
            this.iDoc.AutoScrollMinSize = new Size((int)(iDoc.ImageWidth * iDoc.Zoom), (int)(iDoc.ImageHeight * iDoc.Zoom));
            this.iDoc.Invalidate();            
            this.iDoc.CallZoomChanged();
        }

        /// <summary>
        /// Steps the zoom by a factor of 1.5 and refuses any step that would pass 10. From 8, the
        /// next value 12 is rejected and the zoom stays at 8.
        /// </summary>
        private void ZoomIn()
        {            
            if (iDoc.CanZoom)
            {
                float zoom = this.iDoc.Zoom * 1.5f;
                if (zoom <= 10.0f)
                {
                    this.iDoc.Zoom = zoom;
                    this.UpdateZoom();
                }
            }
        }

        /// <summary>
        /// Divides the zoom by 1.5 and refuses results below 0.05, leaving the zoom unchanged in
        /// that case.
        /// </summary>
        private void ZoomOut()
        {            
            if (iDoc.CanZoom)
            {
                float zoom = this.iDoc.Zoom / 1.5f;
                if (zoom >= 0.05)
                {
                    iDoc.Zoom = zoom;
                    this.UpdateZoom();
                }
            }
        }

        private void FitToScreen()
        {
            Rectangle win1 = this.iDoc.ClientRectangle;
            // Takes the smaller of the two ratios so the whole image fits, and the +2 leaves room
            // for the one-pixel frame on each side. An 800×600 client and a 400×400 image give
            // min(800/402, 600/402) ≈ 1.49.
            this.iDoc.Zoom = Math.Min(((float)win1.Width / (float)(this.iDoc.ImageWidth + 2)),
                    ((float)win1.Height / ((float)this.iDoc.ImageHeight + 2)));
            this.UpdateZoom();
        }

        /// <summary>
        /// Scrolls so the middle of the scaled image is in view; for example, width 1000 in a
        /// 600-wide client scrolls to 200. An axis that already fits keeps its current position.
        /// </summary>
        private void Center()
        {
            Rectangle client = this.iDoc.ClientRectangle;
            Point autoScrollPosition = this.iDoc.AutoScrollPosition;
            int width = (int)(this.iDoc.ImageWidth * this.iDoc.Zoom);
            int height = (int)(this.iDoc.ImageHeight * this.iDoc.Zoom);

            if (client.Width < width)
                autoScrollPosition.X = (width - client.Width) / 2;
            if (client.Height < height)
                autoScrollPosition.Y = (height - client.Height) / 2;

            this.iDoc.AutoScrollPosition = autoScrollPosition;
        }

    }    
}
