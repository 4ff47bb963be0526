using System;
using System.Drawing;
using System.Windows.Forms;

namespace gfoidl.Imaging
{
    /// <summary>
    /// Class with extension-methodes for <see cref="System.Drawing.Image" />.
    /// </summary>
    public static class ImageExtension
    {
        /// <summary>
        /// Crops <paramref name="image" /> to the area defined by <paramref name="selection" />.
        /// </summary>
        /// <param name="image">The image to crop.</param>
        /// <param name="selection">Defines the area that should be cropped from the image.</param>
        /// <returns>The cropped image.</returns>
        /// <exception cref="System.ArgumentException"><paramref name="image" /> isn't a valid <see cref="System.Drawing.Bitmap" />.</exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="image" /> is <c>null</c>.</exception>
        /// <remarks>
        /// The current image gets disposed in this method.
        /// So the image returned from this method is a <b>new</b> image.
        /// </remarks>
        public static Image Crop(this Image image, Rectangle selection)
        {
            Bitmap bmp = image as Bitmap;

            if (bmp == null)
            {
                throw new ArgumentException("Kein gültiges Bild (Bitmap)");
            }

            // The size is clamped to one pixel less than the image whenever the selection is as
            // large or larger. For example, a 100-wide image with a selection 100 wide gives 99. X
            // and Y are not taken into account.
            if (image.Width <= selection.Width)
            {
                selection.Width = image.Width - 1;
            }

            if (image.Height <= selection.Height)
            {
                selection.Height = image.Height - 1;
            }

            Bitmap objCopiedBmp = bmp;
            try
            {
                objCopiedBmp = bmp.Clone(selection, bmp.PixelFormat);
            }
            catch (Exception)
            {
                objCopiedBmp = (Bitmap)bmp.Clone();
            }

            // The input is disposed in every case, so callers must use only the returned image.
            image.Dispose();

            return objCopiedBmp;
        }
        
        public static Image Fit2PictureBox(this Image image, PictureBox picBox)
        {
            Bitmap bmp = null;
            double ratioWidth = (double)image.Width / picBox.Width;
            double ratioHeight = (double)image.Height / picBox.Height;
            // The larger ratio is used so that both sides fit while the aspect is kept. For
            // example, 800x600 into 400x400 gives ratios 2 and 1.5, so 2, which yields 400x300. A
            // ratio below 1 enlarges the image.
            double ratio = ratioWidth < ratioHeight ? ratioHeight : ratioWidth;

            bmp = new Bitmap((int)(image.Width / ratio), (int)(image.Height / ratio));
            bmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            var g = Graphics.FromImage(bmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            g.Dispose();

            // The input image is disposed, so callers must keep only the result.
            image.Dispose();

            return bmp;
        }
    }
}
