// Stand-in for the WIA scanner library (Windows Image Acquisition, a device interface): there is
// no scanner here, so the acquire dialog "scans" a blank white page. Written from its callers
// (CsLibImag Scanner) only.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }
    public enum WiaImageIntent { UnspecifiedIntent = 0, ColorIntent = 1, GrayscaleIntent = 2, TextIntent = 4 }
    public enum WiaImageBias { MinimizeSize = 65536, MaximizeQuality = 131072 }

    public class Vector
    {
        public object BinaryData { get; set; }
    }

    public class ImageFile
    {
        public Vector FileData { get; set; }
    }

    public class CommonDialogClass
    {
        /// <summary>Returns the blank page the stand-in device delivers, as BMP bytes.</summary>
        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType, WiaImageIntent Intent, WiaImageBias Bias,
            string FormatID, bool AlwaysSelectDevice, bool UseCommonUI, bool CancelError)
        {
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                page.Save(ms, ImageFormat.Bmp);
                return new ImageFile { FileData = new Vector { BinaryData = ms.ToArray() } };
            }
        }
    }
}
