using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CsLibImag
{
    /// <summary>
    /// The start of the panel as its own program: LibImageForms [origem [destino]]. origem is an
    /// image file, "camera" (dlgCapturaCamera) or "scanner"; without it a file is asked for. The
    /// image accepted with Ok is written to destino (format from its extension: .jpg, .bmp, else
    /// PNG); without it a file name is asked for.
    /// </summary>
    public partial class frmPainelEdicao
    {
        private static Bitmap AbreImagem(string[] args)
        {
            string origem = args.Length > 0 ? args[0] : null;
            Image img;
            if (origem == "camera")
            {
                dlgCapturaCamera dlg = new dlgCapturaCamera();
                dlg.ShowMessage = delegate (string msg) { MessageBox.Show(msg); };
                dlg.TelaFinalizada += delegate { };
                dlg.ShowDialog();
                img = dlg.ImgCapturada;
            }
            else if (origem == "scanner")
            {
                img = new Scanner().GetImage();
            }
            else
            {
                if (origem == null)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|Todos|*.*";
                    if (ofd.ShowDialog() != DialogResult.OK)
                        return null;
                    origem = ofd.FileName;
                }
                img = File.Exists(origem) ? ImgMngr.ParseImage(File.ReadAllBytes(origem)) : null;
                if (img == null)
                    MessageBox.Show("Não foi possível abrir a imagem " + origem, "Atenção");
            }
            // A plain 32-bit copy, so the pen and the stamp can draw on any kind of image.
            return img == null ? null : new Bitmap(img);
        }

        private static void SalvaImagem(Bitmap img, string[] args)
        {
            if (img == null)
                return;
            if (args.Length < 2)
            {
                Helper.SaveImageCapture(img);
                return;
            }
            string ext = Path.GetExtension(args[1]).ToLowerInvariant();
            img.Save(args[1], ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png);
        }
    }
}
