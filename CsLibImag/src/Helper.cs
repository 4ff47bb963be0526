/*
 * Lets the user save an image as a JPEG file. A save dialog suggests the name Image with a jpg
 * filter. Only when the user confirms is the image encoded into a newly created, or overwritten,
 * file.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace CsLibImag
{
    public class Helper
    {
        public static void SaveImageCapture(Image image)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.FileName = "Image";
            saveFileDialog1.DefaultExt = ".Jpg";
            saveFileDialog1.Filter = "Image (.jpg)|*.jpg";

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;
                FileStream fs = new FileStream(fileName, FileMode.Create);
                image.Save(fs, ImageFormat.Jpeg);
                fs.Close();
            }

        }
        
    }
}
