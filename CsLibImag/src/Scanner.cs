/*
 * Acquires one grayscale image through the Windows Image Acquisition dialog and turns its file
 * bytes into a System.Drawing image. Every failure returns null, and the two failure paths each
 * show their own message box first.
 */
using WIA;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace CsLibImag
{
    public class Scanner
    {

      

        public Image GetImage()
        {
            try
            {
                CommonDialogClass dlg = new WIA.CommonDialogClass();

                ImageFile img = null;
                // The inner catch separates a failing acquisition dialog from failures caught by
                // the outer handler, such as the dialog object not being created.
                try
                {
                    img = dlg.ShowAcquireImage(WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent.GrayscaleIntent, WiaImageBias.MaximizeQuality, "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}", true, true, false);
                }
                catch
                {
                    MessageBox.Show("Não foi possível carregar a lista de scanners. \r\nTalvez não exista um instalado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return null;
                }

                // With no image returned, the method gives null without any message.
                if (img != null)
                {
                    Vector vector = img.FileData;

                    return Image.FromStream(new MemoryStream((byte[])vector.BinaryData));
                }

                return null;
            }
            catch
            {
                MessageBox.Show("Não foi possível carregar as ferramentas para obtenção de imagem diretamente do scanner.");
                return null;
            }
        }
    }
}
