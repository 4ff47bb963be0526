// Stand-in for the AForge.Imaging.Filters library (not served): the filters LibImageForms calls,
// each doing its plain pixel work on a copy of the image. Written from the callers only.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    /// <summary>A filter that builds a new image from the one it is given.</summary>
    public interface IFilter
    {
        Bitmap Apply(Bitmap image);
    }

    /// <summary>Pixels as 32-bit ARGB values, row by row.</summary>
    internal static class Pixels
    {
        public static int[] Read(Bitmap image)
        {
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] px = new int[image.Width * image.Height];
            for (int y = 0; y < image.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, px, y * image.Width, image.Width);
            image.UnlockBits(data);
            return px;
        }

        public static Bitmap Write(int[] px, int width, int height)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(px, y * width, data.Scan0 + y * data.Stride, width);
            image.UnlockBits(data);
            return image;
        }

        public static int Clamp(double v)
        {
            return v < 0 ? 0 : v > 255 ? 255 : (int)Math.Round(v);
        }

        public static int Argb(int a, double r, double g, double b)
        {
            return (a << 24) | (Clamp(r) << 16) | (Clamp(g) << 8) | Clamp(b);
        }
    }

    /// <summary>Base of the filters that change each pixel's colour on its own.</summary>
    public abstract class BasePixelFilter : IFilter
    {
        protected abstract int Pixel(int argb);

        public Bitmap Apply(Bitmap image)
        {
            int[] px = Pixels.Read(image);
            for (int i = 0; i < px.Length; i++)
                px[i] = Pixel(px[i]);
            return Pixels.Write(px, image.Width, image.Height);
        }
    }

    /// <summary>Adds AdjustValue (a fraction from -1 to 1 of the full 255) to the red, green and blue
    /// of every pixel (limited to 0..255).</summary>
    public class BrightnessCorrection : BasePixelFilter
    {
        public double AdjustValue { get; set; }

        protected override int Pixel(int c)
        {
            double soma = AdjustValue * 255;
            return Pixels.Argb((c >> 24) & 255, ((c >> 16) & 255) + soma, ((c >> 8) & 255) + soma, (c & 255) + soma);
        }
    }

    /// <summary>Spreads each channel away from mid-grey (128) by Factor: 1 leaves the image as it is,
    /// 0 makes it flat grey, 2 doubles the contrast.</summary>
    public class ContrastCorrection : BasePixelFilter
    {
        public double Factor { get; set; } = 1;

        protected override int Pixel(int c)
        {
            return Pixels.Argb((c >> 24) & 255, 128 + (((c >> 16) & 255) - 128) * Factor, 128 + (((c >> 8) & 255) - 128) * Factor, 128 + ((c & 255) - 128) * Factor);
        }
    }

    /// <summary>Moves each channel away from the pixel's grey by (1 + AdjustValue): 0 leaves the image as
    /// it is, -1 turns it grey, positive values make the colours stronger.</summary>
    public class SaturationCorrection : BasePixelFilter
    {
        public float AdjustValue { get; set; }

        protected override int Pixel(int c)
        {
            int r = (c >> 16) & 255, g = (c >> 8) & 255, b = c & 255;
            double cinza = 0.299 * r + 0.587 * g + 0.114 * b;
            double f = 1 + AdjustValue;
            return Pixels.Argb((c >> 24) & 255, cinza + (r - cinza) * f, cinza + (g - cinza) * f, cinza + (b - cinza) * f);
        }
    }

    /// <summary>Gives every pixel the hue Hue (degrees, 0..359), keeping its saturation and lightness;
    /// grey pixels stay grey.</summary>
    public class HueModifier : BasePixelFilter
    {
        public int Hue { get; set; }

        protected override int Pixel(int c)
        {
            double r = ((c >> 16) & 255) / 255.0, g = ((c >> 8) & 255) / 255.0, b = (c & 255) / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double l = (max + min) / 2, d = max - min;
            if (d == 0)
                return c;
            double s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q, h = (((Hue % 360) + 360) % 360) / 360.0;
            return Pixels.Argb((c >> 24) & 255, 255 * Canal(p, q, h + 1 / 3.0), 255 * Canal(p, q, h), 255 * Canal(p, q, h - 1 / 3.0));
        }

        private static double Canal(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1 / 6.0) return p + (q - p) * 6 * t;
            if (t < 1 / 2.0) return q;
            if (t < 2 / 3.0) return p + (q - p) * (2 / 3.0 - t) * 6;
            return p;
        }
    }

    /// <summary>Copies the part of the image inside the rectangle; throws ArgumentException when the
    /// rectangle does not meet the image.</summary>
    public class Crop : IFilter
    {
        private readonly Rectangle rect;

        public Crop(Rectangle rect)
        {
            this.rect = rect;
        }

        public Bitmap Apply(Bitmap image)
        {
            Rectangle r = Rectangle.Intersect(rect, new Rectangle(0, 0, image.Width, image.Height));
            if (r.Width <= 0 || r.Height <= 0)
                throw new ArgumentException("A área de corte está fora da imagem.");
            int[] px = Pixels.Read(image), ret = new int[r.Width * r.Height];
            for (int y = 0; y < r.Height; y++)
                Array.Copy(px, (r.Y + y) * image.Width + r.X, ret, y * r.Width, r.Width);
            return Pixels.Write(ret, r.Width, r.Height);
        }
    }

    /// <summary>Base of the rotations: the new image is large enough to hold the whole turned image, and
    /// the corners it leaves uncovered take FillColor.</summary>
    public abstract class BaseRotateFilter : IFilter
    {
        protected readonly double Angle;
        public Color FillColor { get; set; } = Color.Black;

        protected BaseRotateFilter(double angle)
        {
            Angle = angle;
        }

        public abstract Bitmap Apply(Bitmap image);
    }

    /// <summary>Turns the image Angle degrees counter-clockwise, each new pixel mixed from the four
    /// source pixels around the point it comes from.</summary>
    public class RotateBilinear : BaseRotateFilter
    {
        public RotateBilinear(double angle) : base(angle) { }

        public override Bitmap Apply(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            double rad = Angle * Math.PI / 180, cos = Math.Cos(rad), sin = Math.Sin(rad);
            int nw = (int)Math.Round(Math.Abs(w * cos) + Math.Abs(h * sin));
            int nh = (int)Math.Round(Math.Abs(w * sin) + Math.Abs(h * cos));
            int[] px = Pixels.Read(image), ret = new int[nw * nh];
            double cx = (w - 1) / 2.0, cy = (h - 1) / 2.0, ncx = (nw - 1) / 2.0, ncy = (nh - 1) / 2.0;
            int fill = FillColor.ToArgb();
            for (int y = 0; y < nh; y++)
                for (int x = 0; x < nw; x++)
                {
                    // The source point: the new pixel turned back by the angle around the centres.
                    double dx = x - ncx, dy = y - ncy;
                    double sx = cx + dx * cos - dy * sin, sy = cy + dx * sin + dy * cos;
                    if (sx < -0.001 || sy < -0.001 || sx > w - 1 + 0.001 || sy > h - 1 + 0.001)
                    {
                        ret[y * nw + x] = fill;
                        continue;
                    }
                    sx = Math.Min(Math.Max(sx, 0), w - 1);
                    sy = Math.Min(Math.Max(sy, 0), h - 1);
                    int x0 = (int)sx, y0 = (int)sy, x1 = Math.Min(x0 + 1, w - 1), y1 = Math.Min(y0 + 1, h - 1);
                    double fx = sx - x0, fy = sy - y0;
                    int c00 = px[y0 * w + x0], c10 = px[y0 * w + x1], c01 = px[y1 * w + x0], c11 = px[y1 * w + x1];
                    int argb = 0;
                    for (int sh = 0; sh < 32; sh += 8)
                    {
                        double v = ((c00 >> sh) & 255) * (1 - fx) * (1 - fy) + ((c10 >> sh) & 255) * fx * (1 - fy)
                                 + ((c01 >> sh) & 255) * (1 - fx) * fy + ((c11 >> sh) & 255) * fx * fy;
                        argb |= Pixels.Clamp(v) << sh;
                    }
                    ret[y * nw + x] = argb;
                }
            return Pixels.Write(ret, nw, nh);
        }
    }
}
