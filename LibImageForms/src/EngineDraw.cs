/*
 * Lets the user paint freehand on the document image with a chosen pencil colour and width, and
 * can replay strokes drawn elsewhere. MouseMove samples left-button drags into two remembered
 * points and joins them with lines drawn on the bitmap itself. A left click sets one pixel, and
 * MouseUp clears the points so the next drag starts a new stroke. After each change, only the
 * quarter of the control holding it is invalidated where possible. LineDrawn and PointDrawn report
 * strokes in image coordinates, which DrawLineRelative and DrawPointRelative can reproduce shifted
 * by a reference rectangle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using AForge.Imaging.Filters;

namespace CsLibImag
{
    public class EngineDraw : EngineMaster
    {
        /// <summary>
        /// Both delegates carry the pencil colour, the width in pixels and the affected points in
        /// image coordinates. These match the arguments of DrawLineRelative and DrawPointRelative,
        /// apart from the reference rectangle.
        /// </summary>
        public delegate void DrawLineEventHandler(Color Cor, int qtdPx, Point PtStart, Point ptEnd);
        public delegate void DrawPointEventHandler(Color Cor, int qtdPx, Point Pt);

        public event DrawLineEventHandler LineDrawn;
        public event DrawPointEventHandler PointDrawn;

        /// <summary>
        /// These are quarters of the client area, used to limit repainting. GetAreaPonto maps
        /// SuperiorDireita to the top-left quarter, InferiorDireita to bottom-left,
        /// SuperiorEsquerda to top-right and InferiorEsquerda to bottom-right.
        /// </summary>
        enum AreaTela { SuperiorDireita, InferiorDireita, SuperiorEsquerda, InferiorEsquerda };
        
        /// <summary>
        /// Holds the last two sampled stroke points in image coordinates. Considerar says whether
        /// each slot holds a sample from the current drag.
        /// </summary>
        FlagPoint LastPoint;
        FlagPoint CurrentPoint;

        /// <summary>
        /// Pencil width in pixels; any value of 1 or less draws with a default one-pixel pen.
        /// </summary>
        public int _NPixels;
        private Color _CorLapis;

        private EngineDraw() { }

        /// <summary>
        /// DefConstruct resets the pencil to black and one pixel before the cursor is set.
        /// </summary>
        public EngineDraw(ImageDoc im) : base(im)
        {
            this.DefConstruct();
            this.iDoc.Cursor = Cursors.Default;
        }

        public int NPixel { get { return this._NPixels; } set { this._NPixels = value; } }
        public Color CorLapis { get { return this._CorLapis; } set { this._CorLapis = value; } }
        
        /// <summary>
        /// Executado quando o mouse solta o botão que esta pressionado em cima da tela 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseUp(object sender, MouseEventArgs e)
        {
            // While iDoc.ContaGotas is set, releasing the button leaves the stroke points as they
            // are.
            if (!iDoc.ContaGotas)
            {
                // Clearing both flags makes the next drag begin a fresh stroke, instead of joining
                // its first point to the end of this one.
                LastPoint.Considerar = false;
                CurrentPoint.Considerar = false;
            }
        }

        /// <summary>
        /// Executado quando o mouse se move em cima da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.iDoc.ContaGotas)
            {
                if (e.Button == MouseButtons.Left)
                {                    
                    Point imgP = iDoc.GetImagePoint(new Point(e.X, e.Y));
                    
                    // Samples at or beyond ImageWidth or ImageHeight are ignored. The stroke keeps
                    // its points, and the next accepted sample is joined to the last one that was
                    // inside.
                    if (imgP.X < this.iDoc.ImageWidth && imgP.Y < this.iDoc.ImageHeight)
                    {
                        // The first sample of a drag fills LastPoint and the second fills
                        // CurrentPoint. Nothing is drawn until a third sample arrives, which gets
                        // a line from the second. For samples A, B, C, D the lines drawn are B–C
                        // and C–D.
                        if(!LastPoint.Considerar)
                        {
                            LastPoint.Considerar = true;
                            LastPoint.pnt = imgP;
                        }
                        else if (!CurrentPoint.Considerar)
                        {
                            CurrentPoint.Considerar = true;
                            CurrentPoint.pnt = imgP;
                        }
                        else
                        {
                            // Slides the pair forward so the previous end becomes the new start.
                            // Consecutive segments therefore share endpoints and form one
                            // continuous stroke.
                            LastPoint.pnt.X = CurrentPoint.pnt.X;
                            LastPoint.pnt.Y = CurrentPoint.pnt.Y;

                            CurrentPoint.pnt = imgP;
                            
                            // Drawing goes into the bitmap itself, so the stroke becomes part of
                            // iDoc.Image and not just of the screen.
                            Graphics g = Graphics.FromImage(iDoc.Image);

                            // A width above 1 needs an explicit float pen width; otherwise a
                            // default one-pixel pen is used.
                            if (_NPixels > 1)
                            {
                                using (Pen penstroke = new Pen(_CorLapis, (float)_NPixels))
                                {
                                    g.DrawLine(penstroke, LastPoint.pnt, CurrentPoint.pnt);
                                }
                            }
                            else
                            {
                                using (Pen p = new Pen(_CorLapis))
                                {
                                    g.DrawLine(p, LastPoint.pnt, CurrentPoint.pnt);
                                }
                            }

                            g.Dispose();

                            // Repaints only the changed quarter if both ends of the segment fall
                            // in the same one; otherwise the whole control is repainted.
                            this.AtualizaAreaRelevanteTela(LastPoint.pnt, CurrentPoint.pnt);

                            // Listeners receive the segment in image coordinates, after the bitmap
                            // has already been changed.
                            if (LineDrawn != null)                            
                                this.LineDrawn.Invoke(_CorLapis, _NPixels, LastPoint.pnt, CurrentPoint.pnt);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// This engine does nothing on leave, press or custom commands. GetListCmd below returns
        /// null, since it defines no commands of its own.
        /// </summary>
        public override void MouseLeave(object sender, EventArgs e) { }
        
        public override void MouseDown(object sender, MouseEventArgs e) { }

        public override void ExecuteCustom(CmdImgDocBase cmd, object[] args) { }

        /// <summary>
        /// Metodo que desenha a figura na tela
        /// </summary>
        /// <param name="e"></param>
        public override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn when there is no image.
            if (this.iDoc.Image != null)
            {
                Graphics g = e.Graphics;
                Rectangle client = iDoc.ClientRectangle;

                Int32 x, y;

                Pen pen = new Pen(Color.FromArgb(000, 000, 000));
                

                // Gives the size of the image on screen; at Zoom 2 a 200×150 image occupies
                // 400×300 pixels.
                int imgWidth = (int)(iDoc.ImageWidth * iDoc.Zoom);
                int imgHeight = (int)(iDoc.ImageHeight * iDoc.Zoom);

                // A scaled image wider than the client follows the scroll position, while a
                // narrower one is centred. For example, client width 800 and scaled width 400 give
                // x = 200; the same rule applies vertically.
                if (client.Width < imgWidth)
                    x = iDoc.AutoScrollPosition.X;
                else
                    x = (client.Width - imgWidth) / 2;

                if (client.Height < imgHeight)
                    y = iDoc.AutoScrollPosition.Y;
                else
                    y = (client.Height - imgHeight) / 2;


                // The frame sits one pixel outside the image. DrawRectangle covers width+1 pixels,
                // so a rectangle from x-1 with width imgWidth+1 spans x-1 through x+imgWidth.
                g.DrawRectangle(pen, x - 1, y - 1, imgWidth + 1, imgHeight + 1);
                g.DrawImage(iDoc.Image, x, y, imgWidth, imgHeight);
                pen.Dispose();
            }
        }

        public override void DefConstruct()
        {
            this._CorLapis = Color.FromArgb(000, 000, 000);
            this._NPixels = 1;
        }

        public override CmdImgDocBase GetListCmd()
        {
            return null;
        }

        /// <summary>
        /// Desenha o ponto na imagem quando clica na imagem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.iDoc.ContaGotas)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point imgP = this.iDoc.GetImagePoint(new Point(e.X, e.Y));
                    // Clicks outside the image return early, because Bitmap.SetPixel throws for
                    // coordinates outside the bitmap.
                    if (imgP.X < 0 || imgP.Y < 0 || imgP.X >= this.iDoc.ImageWidth || imgP.Y >= this.iDoc.ImageHeight)
                        return;
                    // A click sets exactly one pixel whatever _NPixels is, although the width is
                    // still passed on to PointDrawn.
                    this.iDoc.Image.SetPixel(imgP.X, imgP.Y, this._CorLapis);

                    if (this.PointDrawn != null)                    
                        this.PointDrawn.Invoke(this._CorLapis, _NPixels, imgP);

                    AtualizaAreaRelevanteTela(imgP);
                }
            }
        }

        /// <summary>
        /// Metodo que desenha uma linha na imagem
        /// </summary>
        /// <param name="Cor">Cor da pincel que ira pintar</param>
        /// <param name="qtdPx">Numero de pixels do pincel</param>
        /// <param name="PtStart">Ponto inicial da linha em coordenador da janela pai</param>
        /// <param name="ptEnd">fim da linha em coordenadas da janela pai</param>
        public void DrawLineRelative(Color Cor, int qtdPx, Point PtStart, Point ptEnd, Rectangle AreaReferencia)
        {
            // Follows the same pen rule as MouseMove, but takes the colour and width from the
            // arguments instead of the engine's pencil.
            Graphics g = Graphics.FromImage(iDoc.Image);
            
            // Only the location of AreaReferencia is read, and both points are shifted by it.
            // PtStart (5,5) with AreaReferencia at (100,20) draws from (105,25).
            Point pStart = new Point(PtStart.X + AreaReferencia.X, PtStart.Y + AreaReferencia.Y);
            Point pEnd = new Point(ptEnd.X + AreaReferencia.X, ptEnd.Y + AreaReferencia.Y);

            if (qtdPx > 1)
            {
                using (Pen penstroke = new Pen(Cor, (float)qtdPx))
                {
                    g.DrawLine(penstroke, pStart, pEnd);
                }
            }
            else
            {
                using (Pen p = new Pen(Cor))
                {
                    g.DrawLine(p, pStart, pEnd);
                }
            }

            g.Dispose();

            // The repaint uses the shifted points, which are the ones actually drawn on the
            // bitmap.
            AtualizaAreaRelevanteTela(pStart, pEnd);
        }

        /// <summary>
        /// Sets one pixel at Pt shifted by the location of AreaReferencia, whatever qtdPx is, then
        /// repaints its quarter. No bounds check is made here, so the shifted point must lie inside
        /// the bitmap or SetPixel throws.
        /// </summary>
        public void DrawPointRelative(Color Cor, int qtdPx, Point Pt, Rectangle AreaReferencia)
        {
            this.iDoc.Image.SetPixel((Pt.X + AreaReferencia.X), Pt.Y + AreaReferencia.Y, Cor);
            AtualizaAreaRelevanteTela(new Point(Pt.X + AreaReferencia.X, Pt.Y + AreaReferencia.Y));
        }

        /// <summary>
        /// Classifies a client-area point against the centre of the client rectangle. A point
        /// exactly on either centre line falls through to InferiorEsquerda, as does everything in
        /// the lower-right quarter. With an 800×600 client, (100,100) gives SuperiorDireita and
        /// (400,100) gives InferiorEsquerda.
        /// </summary>
        private AreaTela GetAreaPonto(Point Pt)
        {
            Rectangle client = iDoc.ClientRectangle;
            int centroY = client.Height / 2;
            int centroX = client.Width / 2;
            
            if (Pt.X < centroX && Pt.Y < centroY)
                return AreaTela.SuperiorDireita;

            if (Pt.X < centroX && Pt.Y > centroY)
                return AreaTela.InferiorDireita;

            if (Pt.X > centroX && Pt.Y < centroY)
                return AreaTela.SuperiorEsquerda;

            return AreaTela.InferiorEsquerda;
        }
        
        /// <summary>
        /// Invalidates one quarter of the client area. With an 800×600 client each quarter is
        /// 400×300, and InferiorEsquerda starts at (400,300).
        /// </summary>
        private void InvalidaArea(AreaTela area)
        {
            Rectangle client = iDoc.ClientRectangle;
            int centroY = client.Height / 2;
            int centroX = client.Width / 2;

            if (area == AreaTela.SuperiorDireita)
            {
                iDoc.Invalidate(new Rectangle(0, 0, client.Width / 2, client.Height / 2));
                return;
            }

            if (area == AreaTela.InferiorDireita)
            {
                iDoc.Invalidate(new Rectangle(0, centroY, client.Width / 2, client.Height / 2));
                return;
            }

            if (area == AreaTela.SuperiorEsquerda)
            {
                iDoc.Invalidate(new Rectangle(centroX, 0, client.Width / 2, client.Height / 2));
                return;
            }
            iDoc.Invalidate(new Rectangle(centroX, centroY, client.Width / 2, client.Height / 2));            

        }

        public void AtualizaAreaRelevanteTela(Point Pt)
        {
            // Image coordinates are converted to client coordinates first, because the quarters
            // are measured on the control.
            Pt = this.iDoc.GetScreenPointByImagePoint(Pt);
            this.InvalidaArea(this.GetAreaPonto(Pt));                
            // Update paints the invalidated region at once instead of waiting for the message
            // loop, so the change shows while the mouse is still moving.
            this.iDoc.Update();
        }

        public void AtualizaAreaRelevanteTela(Point Pt, Point Pt2)
        {
            Pt = this.iDoc.GetScreenPointByImagePoint(Pt);
            Pt2 = this.iDoc.GetScreenPointByImagePoint(Pt2);

            AreaTela Area = GetAreaPonto(Pt);
            AreaTela Area2 = GetAreaPonto(Pt2);

            // When the ends lie in different quarters the segment can cross several of them, so
            // Refresh repaints the whole control instead.
            if (Area == Area2)
            {
                InvalidaArea(Area);
                this.iDoc.Update();
            }
            else
            {
                this.iDoc.Refresh();
            }
        }
    }
}
