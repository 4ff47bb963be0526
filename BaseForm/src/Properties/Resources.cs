// The arrow icons of the listing report are not in the repository: plain drawn arrows stand in.
using System.Drawing;

namespace BaseForm.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Each getter draws a new 32x32 bitmap on every read, so whoever takes the image owns that
        /// copy and disposes it.
        /// </summary>
        internal static Bitmap _2leftarrow_32 { get { return Seta("<<"); } }
        internal static Bitmap _1leftarrow_32 { get { return Seta("<"); } }
        internal static Bitmap _1rightarrow_32 { get { return Seta(">"); } }
        internal static Bitmap _2rightarrow_32 { get { return Seta(">>"); } }

        private static Bitmap Seta(string texto)
        {
            // A new bitmap starts fully transparent, so only the centred bold text shows over the
            // button.
            Bitmap bmp = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(texto, f, Brushes.Black, new RectangleF(0, 0, 32, 32), sf);
            // The drawing tools are disposed before returning, but the bitmap is left open for the
            // caller.
            return bmp;
        }
    }
}
