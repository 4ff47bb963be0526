/*
 * Stamps a bitmap onto the document image where the user left-clicks. Every mouse hook just
 * forwards to an optional handler field. TurnOnStampImage in ExecuteCustom stores the stamp,
 * disables zoom and installs StampImageMouseClick as the click handler, and TurnOffStampImage
 * undoes all three. A stamped click draws into iDoc.Image, repaints the control and raises
 * StampClicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace CsLibImag
{
    public class EngineStamp : EngineMaster
    {
        private Bitmap ImgStamp = null;
        public event EventHandler StampClicked;

        /// <summary>
        /// These are the handlers the overrides forward to, and a null field makes that event do
        /// nothing. Of these fields, ExecuteCustom assigns only M_MouseClick.
        /// </summary>
        private MouseEventHandler M_MouseUp = null;
        private MouseEventHandler M_MouseMove = null;
        private EventHandler M_MouseLeave = null;        
        private MouseEventHandler M_MouseDown = null;        
        private MouseEventHandler M_MouseClick = null;

        private EngineStamp() { }

        public EngineStamp(ImageDoc im) : base(im)
        {
            this.DefConstruct();
        }

        public override void MouseUp(object sender, MouseEventArgs e)
        {
            if (M_MouseUp != null)
                M_MouseUp(sender, e);
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            if (M_MouseMove != null) 
                M_MouseMove(sender, e);            
        }

        public override void MouseLeave(object sender, EventArgs e)
        {
            if (M_MouseLeave != null)            
                M_MouseLeave(sender, e);            
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            if (M_MouseDown != null)            
                M_MouseDown(sender, e);
        }
        
        public override void MouseClick(object sender, MouseEventArgs e)
        {
            if (M_MouseClick != null)            
                M_MouseClick(sender, e);            
        }

        private void StampImageMouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks inside the framed image area stamp. The bounds are inclusive and
            // take in the one-pixel frame from GetRectImage.
            if (e.Button == MouseButtons.Left)
            {
                Rectangle imageRect = GetRectImage();
                if ((imageRect.X <= e.X) && (imageRect.Width + imageRect.X >= e.X) && (imageRect.Y <= e.Y) && (imageRect.Height + imageRect.Y >= e.Y))
                {
                    // The stamp's top-left corner is placed at the clicked image pixel and drawn
                    // at the stamp's own size. Any part past the right or bottom edge is clipped
                    // by the bitmap.
                    Point p = iDoc.GetImagePoint(new Point(e.X, e.Y));
                    Graphics g = Graphics.FromImage(iDoc.Image);
                    g.DrawImage(this.ImgStamp, p);
                    iDoc.Refresh();

                    if(StampClicked != null)
                        this.StampClicked(this, new EventArgs());                   
                }
            }
        }

        public override void OnPaint(PaintEventArgs e)
        {
            this.DefaultOnPaint(e);
        }

        public override void DefConstruct()
        {
        }

        /// <summary>
        /// Returns the frame rectangle that DefaultOnPaint draws around the scaled image, or an
        /// all-zero rectangle when there is no image.
        /// </summary>
        private Rectangle GetRectImage()
        {
            if (this.iDoc.Image != null)
            {
                Rectangle client = iDoc.ClientRectangle;

                int imgWidth = (int)(iDoc.ImageWidth * iDoc.Zoom);
                int imgHeight = (int)(iDoc.ImageHeight * iDoc.Zoom);
                Int32 x;
                Int32 y;

                if (client.Width < imgWidth)
                    x = iDoc.AutoScrollPosition.X;
                else
                    x = (client.Width - imgWidth) / 2;

                if (client.Height < imgHeight)
                    y = iDoc.AutoScrollPosition.Y;
                else
                    y = (client.Height - imgHeight) / 2;

                return new Rectangle(x -1, y -1, imgWidth +1, imgHeight +1);
            }
            return new Rectangle(0, 0, 0, 0);
        }
        
        public override void ExecuteCustom(CmdImgDocBase cmd, object[] args)
        {
            if (((CmdEngineStamp)GetListCmdStatic()).TurnOnStampImage.Equals(cmd))
            {                
                // args[0] must be the Bitmap to stamp, and zooming is turned off while stamping is
                // active.
                this.ImgStamp = (Bitmap)args[0];
                iDoc.CanZoom = false;
                this.M_MouseClick = new MouseEventHandler(StampImageMouseClick);
            }
            else if (((CmdEngineStamp)GetListCmdStatic()).TurnOffStampImage.Equals(cmd))
            {
                // Turning stamping off restores zooming and detaches the click handler, so clicks
                // do nothing again.
                this.ImgStamp = null;
                this.iDoc.CanZoom = true;
                this.M_MouseClick = null;
            }
        }

        public override CmdImgDocBase GetListCmd()
        {
            return new CmdEngineStamp();
        }

        /// <summary>
        /// Returns a new command set; ExecuteCustom compares cmd against its members with Equals.
        /// </summary>
        public static CmdEngineStamp GetListCmdStatic()
        {
            return new CmdEngineStamp();
        }
    }
}
