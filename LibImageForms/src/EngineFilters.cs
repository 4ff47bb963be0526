/*
 * Shows the document image and lets the user drag out a rectangle that is cut into a separate
 * bitmap. Crop mode is switched by commands through ExecuteCustom. While it is on, a left press
 * starts a drag, MouseMove redraws a reversible dashed frame and reports the selection, and
 * MouseUp crops the area with the AForge Crop filter into ImageRecortada and raises
 * ImageCortadaChanged. Outside a drag, MouseMove and MouseLeave report the pointer position in
 * image pixels, or (-1,-1) when it is off the image. Drag state lives in the dragging flag and in
 * start and end points kept in both image and window form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AForge.Imaging.Filters;

namespace CsLibImag
{
    public class EngineFilters : EngineMaster
    {

        #region Propriedades Publicas

        /// <summary>
        /// A rea recortada em coordenadas da imagem
        /// </summary>
        public Rectangle AreaCortada { get; set; }
        /// <summary>
        /// Holds the bitmap from the last completed drag, replaced each time one finishes. It is
        /// null if the crop filter threw ArgumentException.
        /// </summary>
        public Bitmap ImageRecortada { get { return this._ImageRecortada; } }      

        #endregion

        #region Atributos

        private Bitmap _ImageRecortada;

        /// <summary>
        /// True while crop mode is on. Only then does a left press start a selection, and the flag
        /// also decides between the Cross and Default cursor after a filter runs.
        /// </summary>
        private bool cropping;

        // Variveis auxiliares que guardam os pontos onde o usurio está selecionando a rea a ser recortada
        private Boolean dragging;
	    /// <summary>
	    /// start and end are image coordinates used for the crop itself. startW and endW are the
	    /// matching points used to draw the frame. start stays the anchor of the drag and is only
	    /// reordered against end when the drag finishes.
	    /// </summary>
	    private Point start;    // Coordenadas da imagem
	    private	Point end;
	    private	Point startW;   // Coordenadas da janela (window)
	    private Point endW;

        #endregion

        #region Eventos

        /// <summary>
        /// MouseImagePosition reports the pointer over the image and SelectionChanged the rectangle
        /// being dragged, both in image pixels. ImageCortadaChanged fires after ImageRecortada is
        /// replaced.
        /// </summary>
        public event ImageDoc.SelectionEventHandler MouseImagePosition;
        public event ImageDoc.SelectionEventHandler SelectionChanged;
        public event System.EventHandler ImageCortadaChanged;

        #endregion


        private EngineFilters () { }

        public EngineFilters(ImageDoc im) : base(im)
        {
            this.DefConstruct();
        }
        
        /// <summary>
        /// Executado quando o mouse solta o bto que esta pressionado em cima da tela 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseUp(object sender, MouseEventArgs e)
        {
            // Only a drag begun in MouseDown is completed here; a release in any other state does
            // nothing.
            if (dragging)
            {
                dragging = false;
                // Releases the mouse capture taken in MouseDown.
                iDoc.Capture = false;

                // Drawing the same reversible frame a second time erases the one left by the last
                // MouseMove.
                Graphics g = iDoc.CreateGraphics();
                DrawSelectionFrame(g);
                g.Dispose();

                // Once the drag ends, the stored points are normalized in place. The +1 makes the
                // rectangle include both edge pixels, so start (5,20) and end (10,25) give a 6×6
                // area at (5,20).
                iDoc.NormalizePoints(ref start, ref end);
                this.AreaCortada = new Rectangle(start.X, start.Y, end.X - start.X + 1, end.Y - start.Y + 1);
                // Crop produces a new bitmap and leaves iDoc.Image unchanged. If it fails, the
                // result is null and ImageCortadaChanged is still raised.
                this._ImageRecortada = ApplyFilterOnNewImage(new Crop(AreaCortada));


                if (ImageCortadaChanged != null)
                    this.ImageCortadaChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Drops every handler subscribed to ImageCortadaChanged, so later crops notify nobody
        /// until something subscribes again.
        /// </summary>
        public void ResetEventImageCortadaChanged()
        {
            this.ImageCortadaChanged = null;
        }

        /// <summary>
        /// Executado quando o mouse se move em cima da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseMove(object sender, MouseEventArgs e)
        {
            // The old frame is drawn again to erase it before end moves, then the new frame is
            // drawn. Reversing the order would leave stale frames on screen.
            if (dragging)
            {
                Graphics g = iDoc.CreateGraphics();
                DrawSelectionFrame(g);
                iDoc.GetImageAndScreenPoints(new Point(e.X, e.Y), out end, out endW);
                DrawSelectionFrame(g);
                g.Dispose();

                if (SelectionChanged != null)
                {
                    // Local copies are normalized so the stored start stays the drag anchor when
                    // the pointer crosses to its other side.
                    Point start = this.start;
                    Point end = this.end;
                    this.iDoc.NormalizePoints(ref start, ref end);
                    SelectionChanged(this, new ImageDoc.SelectionEventArgs(start, new Size(end.X - start.X + 1, end.Y - start.Y + 1)));
                }
            }
            else
            {
                if (MouseImagePosition != null)
                {
                    // Uses the same placement rule as OnPaint to find where the scaled image
                    // starts in the control.
                    Rectangle client = iDoc.ClientRectangle;
                    int imgWidth = (int)(iDoc.ImageWidth * iDoc.Zoom);
                    int imgHeight = (int)(iDoc.ImageHeight * iDoc.Zoom);
                    int x, y;

                    if (client.Width < imgWidth)
                        x = iDoc.AutoScrollPosition.X;
                    else
                        x = (client.Width - imgWidth) / 2;

                    if (client.Height < imgHeight)
                        y = iDoc.AutoScrollPosition.Y;
                    else
                        y = (client.Height - imgHeight) / 2;

                    // Inside the image, the offset is divided by Zoom: with x = 200 and Zoom 2,
                    // e.X = 250 reports image column 25. Outside it, (-1,-1) signals that there is
                    // no pixel.
                    if (e.X >= x && e.Y >= y && e.X < x + imgWidth && e.Y < y + imgHeight)
                    {
                        MouseImagePosition(this, 
                            new ImageDoc.SelectionEventArgs(new Point((int)((e.X - x) / iDoc.Zoom), (int)((e.Y - y) / iDoc.Zoom))));
                    }
                    else
                    {
                        MouseImagePosition(this, new ImageDoc.SelectionEventArgs(new Point(-1, -1)));
                    }
                }
            }
        }

        /// <summary>
        /// Executado quando o mouse sai de cima da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseLeave(object sender, EventArgs e)
        {
            // During a drag the mouse is captured, so leaving reports nothing then.
            if ( (!dragging) && (MouseImagePosition != null))
            {
                MouseImagePosition(this, new ImageDoc.SelectionEventArgs(new Point(-1, -1)));
            }
        }        

        /// <summary>
        /// Executado quando o mouse aperta o botão dentro da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseDown(object sender, MouseEventArgs e)
        {
            // A right press turns crop mode off, unless a drag is in progress.
            if (e.Button == MouseButtons.Right)
            {
                if (!dragging)
                {
                    cropping = false;
                    iDoc.Cursor = Cursors.Default;
                }
            }
            else if ((e.Button == MouseButtons.Left) && (cropping != false))
            {
                // Capturing the mouse keeps MouseMove and MouseUp arriving even when the pointer
                // leaves the control, so the drag is finished in MouseUp.
                dragging = true;
                iDoc.Capture = true;
                iDoc.GetImageAndScreenPoints(new Point(e.X, e.Y), out start, out startW);
                // The selection starts empty at the press point. The first frame is drawn so that
                // the next MouseMove can erase it.
                end = start;
                endW = startW;

                Graphics g = iDoc.CreateGraphics();
                DrawSelectionFrame(g);
                g.Dispose();
            }
        }

        /// <summary>
        /// Executa um comando personalizado da engine
        /// </summary>
        /// <param name="cmd">Commando a ser executado</param>
        /// <param name="args">Argumentos para esse commando caso necessite</param>
        public override void ExecuteCustom(CmdImgDocBase cmd, object[] args)
        {
            // Each branch compares cmd against a fresh CmdImgDocFilters from GetListCmdStatic, so
            // matching relies on Equals of those command objects. AlternCrop toggles the mode,
            // while the other two force it on or off.
            if (((CmdImgDocFilters)GetListCmdStatic()).TurnOnCrop.Equals(cmd))            
                this.TurnOnCrop();

            else if (((CmdImgDocFilters)GetListCmdStatic()).TurnOffCrop.Equals(cmd))
                this.TurnOffCrop();

            else if (((CmdImgDocFilters)GetListCmdStatic()).AlternCrop.Equals(cmd))
                    this.Crop();
        }

        /// <summary>
        /// Metodo que desenha a figura na tela
        /// </summary>
        /// <param name="e"></param>
        public override void OnPaint(PaintEventArgs e)
        {
            // Uses the same layout as the drawing engine. The scaled image is centred when smaller
            // than the client and placed at the scroll position otherwise, with a black frame one
            // pixel outside it.
            if (this.iDoc.Image != null)
            {
                Graphics g = e.Graphics;
                Rectangle client = iDoc.ClientRectangle;
                
                Int32 x, y;
                
                Pen pen = new Pen(Color.FromArgb(000, 000, 000));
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
                g.DrawImage(iDoc.Image, x, y, imgWidth, imgHeight);
                pen.Dispose();
            }
        }

        public override void DefConstruct()
        {
            
        }

        /// <summary>
        /// ControlPaint.DrawReversibleFrame inverts what is under the rectangle, so drawing the
        /// same rectangle twice restores the screen. The frame is built from the window-side points
        /// startW and endW, not through g.
        /// </summary>
        private void DrawSelectionFrame(Graphics g)
        {
            Point start = this.startW;
            Point end = this.endW;

            iDoc.NormalizePoints(ref start, ref end);

            ControlPaint.DrawReversibleFrame(
                new Rectangle(start.X, start.Y, end.X - start.X + 1, end.Y - start.Y + 1),
                Color.White,
                FrameStyle.Dashed);
        }

        /// <summary>
        /// Replaces iDoc.Image with the filter output, disposing the old bitmap only after the new
        /// one exists, then calls UpdateNewImage. A filter that throws ArgumentException leaves the
        /// image as it was and shows an error box.
        /// </summary>
        private void ApplyFilter(AForge.Imaging.Filters.IFilter filter)
        {
            try
            {
                this.iDoc.Cursor = Cursors.WaitCursor;

                Bitmap tmp = filter.Apply(iDoc.Image);
                iDoc.Image.Dispose();
                iDoc.Image = tmp;

                this.iDoc.UpdateNewImage();
            }
            catch (ArgumentException)
            {
                MessageBox.Show("Selected filter can not be applied to the image",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Whatever happened, the wait cursor is replaced by the cursor of the current
                // mode.
                if (cropping)
                    this.iDoc.Cursor = Cursors.Cross;
                else
                    this.iDoc.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like ApplyFilter, but leaves the source in place and returns the new bitmap to the
        /// caller. After showing the error box it returns null.
        /// </summary>
        private Bitmap ApplyFilterOnNewImage(AForge.Imaging.Filters.IFilter filter)
        {
            try
            {
                this.iDoc.Cursor = Cursors.WaitCursor;

                Bitmap tmp = filter.Apply(iDoc.Image);

                return tmp;
            }
            catch (ArgumentException)
            {
                MessageBox.Show("Selected filter can not be applied to the image", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                if (cropping)
                    this.iDoc.Cursor = Cursors.Cross;
                else
                    this.iDoc.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Toggles crop mode and its cursor; TurnOffCrop and TurnOnCrop below set the mode
        /// unconditionally.
        /// </summary>
        private void Crop()
        {
            if (cropping == false)
            {
                cropping = true;
                this.iDoc.Cursor = Cursors.Cross;
            }
            else
            {
                cropping = false;
                this.iDoc.Cursor = Cursors.Default;
            }
        }

        private void TurnOffCrop()
        {
            cropping = false;
            this.iDoc.Cursor = Cursors.Default;
        }

        private void TurnOnCrop()
        {
            cropping = true;
            this.iDoc.Cursor = Cursors.Cross;    
        }

        /// <summary>
        /// Both methods return a new command set on every call. ExecuteCustom compares against the
        /// one from the static form.
        /// </summary>
        public override CmdImgDocBase GetListCmd()
        {
            return new CmdImgDocFilters();
        }

        public static CmdImgDocFilters GetListCmdStatic()
        {
            return new CmdImgDocFilters();
        }

        /// <summary>
        /// Implementado pois deve ser herdeiro, pois dependendo da engine o click deve ter uma ação diferente\
        /// lembre de deixar vazio caso a engine não manipule esse evento.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseClick(object sender, MouseEventArgs e) { }
    }
}
