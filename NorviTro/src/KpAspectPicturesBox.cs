using System.Drawing;
using System.Windows.Forms;

namespace NorviTro
{
    /// <summary>
    /// Picture that keeps its aspect ratio inside the control's border; pctBorder is the border of
    /// the picture itself.
    /// </summary>
    public class KpAspectPicturesBox : UserControl
    {
        private readonly PictureBox pct = new PictureBox();

        public KpAspectPicturesBox()
        {
            pct.Dock = DockStyle.Fill;
            pct.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pct);
        }

        public Image Image { get { return pct.Image; } set { pct.Image = value; } }
        public Image ErrorImage { get { return pct.ErrorImage; } set { pct.ErrorImage = value; } }
        public BorderStyle pctBorder { get { return pct.BorderStyle; } set { pct.BorderStyle = value; } }
    }
}
