using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CsLibImag
{
    public class ImgMngr
    {
        /// <summary>
        /// Returns the first installed encoder whose MIME type matches exactly, comparing
        /// case-sensitively, or null when none does.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    return encoders[j];
                }
            }
            return null;
        }
        public static System.Drawing.Image ParseImagePNG(String Str)
        {
            if (Str == null)
                return null;
            if (Str == "")
                return null;
            try
            {
                Image _Im = Image.FromFile(Str, false);
                byte[] img = ParseByteArrayImagePNG(_Im);

                // This stream is fixed-size over the PNG bytes from the line above and cannot
                // grow, so the second Save must fit inside it or the catch returns null.
                MemoryStream converter = new MemoryStream(img, true);
                _Im.Save(converter, System.Drawing.Imaging.ImageFormat.Png);


                Image returnImage = Image.FromStream(converter);

                return returnImage;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Any object that is not a byte[] fails the cast, and any undecodable data fails in
        /// FromStream; both return null. The format comes from the bytes themselves, not from the
        /// method name.
        /// </summary>
        public static System.Drawing.Image ParseImagePNG(Object obj)
        {
            if (obj != null)
            {
                try
                {
                    byte[] ByteArr = (byte[])obj;

                    MemoryStream MS = new MemoryStream(ByteArr, true);
                    MS.Write(ByteArr, 0, ByteArr.Length);
                    Image Im = Image.FromStream(MS, false);

                    return Im;
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;

        }
        public static System.Drawing.Image ParseImage(Object obj)
        {
            if (obj != null)
            {
                try
                {
                    byte[] ByteArr = (byte[])obj;
                    MemoryStream MS = new MemoryStream(ByteArr, true);
                    MS.Write(ByteArr, 0, ByteArr.Length);
                    Image Im = Image.FromStream(MS, false);
                    return Im;
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;

        }
        /// <summary>
        /// Only String.Empty is rejected up front; a null or unreadable path fails inside FromFile
        /// and the catch returns null. The file stays open while the returned image is alive.
        /// </summary>
        public static System.Drawing.Image ParseImage(String obj)
        {
            if (obj != String.Empty)
            {
                try
                {
                    Image Im = Image.FromFile(obj);
                    return Im;
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;

        }
        public static byte[] ParseByteArrayImagePNG(Image imageIn)
        {
            if (imageIn != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();                    
                    imageIn.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;

        }
        /// <summary>
        /// Converte um Image para uma array de bytes no formato Jpg.
        /// </summary>
        /// <param name="img">Image para ser Convertida</param>
        /// <param name="quality">Faixa de valores: do 0 ao 100</param>
        /// <returns></returns>
        public static byte[] ParseByteArrayJpg(Image img, long quality)
        {
            try
            {
                // This exception is caught below, so out-of-range quality reaches the caller as
                // null, like every other failure.
                if (quality < 0L || quality > 100L)
                {
                    throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");
                }
                // Encoder parameter for image quality 
                EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                // Jpeg image codec 
                ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");

                EncoderParameters encoderParams = new EncoderParameters(1);
                encoderParams.Param[0] = qualityParam;

                MemoryStream ms = new MemoryStream();
                img.Save(ms, jpegCodec, encoderParams);

                return ms.ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static byte[] ParseByteArrayImage(System.Drawing.Icon imageIn)
        {
            if (imageIn != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    imageIn.Save(ms);
                    return ms.ToArray();
                }
                catch
                {
                    return null;
                }
            }
            else
                return null;

        }
        /// <summary>
        /// Draws img into a size x size bitmap. With keepAspectRatio it is centred; e.g. 200x100
        /// into 32 gives ar=2, w=32, h=16, y=8. size must be positive even for a null img, because
        /// the bitmap is created first.
        /// </summary>
        public static Icon ParseIcon(Image img, int size, bool keepAspectRatio)
        {
            Bitmap square = new Bitmap(size, size); // create new bitmap
            Graphics g = Graphics.FromImage(square); // allow drawing to it

            if (img != null)
            {
                int x, y, w, h; // dimensions for new image

                if (!keepAspectRatio || img.Height == img.Width)
                {
                    // just fill the square
                    x = y = 0; // set x and y to 0
                    w = h = size; // set width and height to size
                }
                else
                {
                    // work out the aspect ratio
                    float ar = (float)img.Width / (float)img.Height;

                    // set dimensions accordingly to fit inside size^2 square
                    if (ar > 1)
                    {
                        w = size;
                        // The cast truncates toward zero, e.g. 32 / 3.0 gives 10.
                        h = (int)(((float)size) / ar);
                        x = 0;
                        y = (size - h) / 2; // crop to the middle
                    }
                    else
                    {
                        w = (int)(((float)size) * ar);
                        h = size;
                        y = 0;
                        x = (size - w) / 2; // crop to the middle
                    }
                }

                // make sure we use a high quality to resize
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // draw the image into the target bitmap
                g.DrawImage(img, x, y, w, h);
                g.Flush();

                return System.Drawing.Icon.FromHandle(square.GetHicon());
            }
            else
                return null;

        }

        /// <summary>
        /// Redimensiona a altura e a largura de uma image.
        /// </summary>
        /// <param name="Im">Imagem da qual quer que se redimensione.</param>
        /// <param name="Width">Valor da largura que deseja.</param>
        /// <param name="Height">Valor da altura que deseja.</param>
        /// <returns>Imagem redimensionada.</returns>
        public static Image RedimensionarImagem(System.Drawing.Image Im, int Width, int Height)
        {
            //REDIMENSIONAR IMAGEM
            try
            {
                // Im must really be a Bitmap, and Width and Height must be positive; otherwise the
                // catch returns null.
                System.Drawing.Bitmap Original = (System.Drawing.Bitmap)Im;
                System.Drawing.Bitmap FinalImage = null;
                System.Drawing.Graphics InterfaceObj = null;

                //Cria o bitmap
                FinalImage = new System.Drawing.Bitmap(Width, Height);

                //Instancia a interface
                InterfaceObj = System.Drawing.Graphics.FromImage(FinalImage);

                //Desenha o a imagem com as novas dimensões
                InterfaceObj.DrawImage(Original, new Rectangle(0, 0, FinalImage.Width, FinalImage.Height), 0, 0, Original.Width, Original.Height, GraphicsUnit.Pixel);

                //Descarrega a memoria da interface
                InterfaceObj.Dispose();
                // The result is encoded as PNG and read back, so the returned image has PNG as its
                // raw format whatever Im was.
                MemoryStream converter = new MemoryStream();
                FinalImage.Save(converter, System.Drawing.Imaging.ImageFormat.Png);
                return Image.FromStream(converter);
            }
            catch
            {
                //Se der bug, retornas null
                return null;
            }
        }

        public static Image RedimensionarKeepingAspect(Image im, double Width, double Height)
        {
            // Zero or negative bounds throw before the null check; a null image with valid bounds
            // returns null.
            if( Width <= 0 || Height <= 0 )
                throw new ArgumentException("A largura e altura devem ser maior que zero.");

            if (im == null)
                return im;

            double WAspectRatio = Width / im.Width;
            double HAspectRatio = Height / im.Height;

            // Growing or shrinking, the smaller factor is used so the result stays within bounds.
            // For 400x200 into 100x100: WAspectRatio=0.25, HAspectRatio=0.5, so min 0.25 gives
            // 100x50. For 50x100 into 200x200: min(4,2)=2 gives 100x200.
            double ResizeFactor = Math.Min(HAspectRatio, WAspectRatio);

            return ImgMngr.RedimensionarImagem(im, (int)Math.Round((double)im.Width * ResizeFactor, 0), (int)Math.Round((double)im.Height * ResizeFactor, 0));
        }

        public static Image DiminuirKeepingAspect(Image im, double Width, double Height)
        {
            if( Width <= 0 || Height <= 0 )
                throw new ArgumentException("A largura e altura devem ser maior que zero.");

            if( im == null )
                return im;

            // Only when both sides are strictly smaller is the same instance returned, not a copy.
            // A side equal to its bound still goes through resizing.
            if( im.Width < Width && im.Height < Height )
                return im;

            double WAspectRatio = Width / im.Width;
            double HAspectRatio = Height / im.Height;

            // The smaller factor keeps both sides within the bounds, e.g. 800x600 into 400x400:
            // min(0.667, 0.5)=0.5 gives 400x300.
            double ResizeFactor = Math.Min(HAspectRatio, WAspectRatio);

            return ImgMngr.RedimensionarImagem(im, (int)Math.Round((double)im.Width * ResizeFactor, 0), (int)Math.Round((double)im.Height * ResizeFactor, 0));
        }
        
    }
}
