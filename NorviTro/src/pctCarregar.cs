using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTro
{
    /// <summary>
    /// Picture field (photo, logo, icon): its menu loads a picture from a file (Carregar), takes one
    /// from the camera (Capturar) or removes it (Remover). LabelSemImagem shows while it is empty.
    /// </summary>
    public class pctCarregar : UserControl
    {
        /// <summary>
        /// Raised on every set of Image, null included. So it fires after Remover and after each
        /// load or capture, even when the picture is the same.
        /// </summary>
        public event EventHandler ImageChanged;

        private readonly PictureBox pct = new PictureBox();
        private readonly Label lblSemImagem = new Label();
        private readonly ToolStripMenuItem mnuCarregar = new ToolStripMenuItem("Carregar...");
        private readonly ToolStripMenuItem mnuCapturar = new ToolStripMenuItem("Capturar...");
        private readonly ToolStripMenuItem mnuRemover = new ToolStripMenuItem("Remover");

        public pctCarregar()
        {
            pct.Dock = DockStyle.Fill;
            pct.SizeMode = PictureBoxSizeMode.Zoom;
            lblSemImagem.Dock = DockStyle.Fill;
            lblSemImagem.TextAlign = ContentAlignment.MiddleCenter;
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.AddRange(new ToolStripItem[] { mnuCarregar, mnuCapturar, mnuRemover });
            mnuCarregar.Click += mnuCarregar_Click;
            mnuCapturar.Click += mnuCapturar_Click;
            // Going through Image swaps the picture for the label and raises ImageChanged.
            mnuRemover.Click += delegate { Image = null; };
            // A click on the field opens the same menu.
            pct.MouseClick += delegate (object s, MouseEventArgs e) { ContextMenuStrip.Show(pct, e.Location); };
            lblSemImagem.MouseClick += delegate (object s, MouseEventArgs e) { ContextMenuStrip.Show(lblSemImagem, e.Location); };
            // Both children fill the control. The Image setter keeps exactly one of them visible
            // at a time.
            Controls.Add(lblSemImagem);
            Controls.Add(pct);
            // Sets the starting state: no picture, label shown. No handler can be attached yet, so
            // the event reaches no one.
            Image = null;
        }

        /// <summary>
        /// These three hide or show single menu items. The menu still opens on a click even with
        /// all three hidden.
        /// </summary>
        public bool Carregar { get { return mnuCarregar.Visible; } set { mnuCarregar.Visible = value; } }
        public bool Capturar { get { return mnuCapturar.Visible; } set { mnuCapturar.Visible = value; } }
        public bool Remover { get { return mnuRemover.Visible; } set { mnuRemover.Visible = value; } }
        public string LabelSemImagem { get { return lblSemImagem.Text; } set { lblSemImagem.Text = value; } }
        public Control ControlDisable { get; set; }

        public Image Image
        {
            get { return pct.Image; }
            set
            {
                // Rule kept here: the picture is visible only when there is an image, and the
                // label only when there is none.
                pct.Image = value;
                pct.Visible = value != null;
                lblSemImagem.Visible = value == null;
                if (ImageChanged != null)
                    ImageChanged(this, EventArgs.Empty);
            }
        }

        private void mnuCarregar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.ico";
                // With no parent form FindForm() gives null and the dialog opens without an owner.
                // Cancel leaves the current image as it was.
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    Image = new Bitmap(Image.FromFile(dlg.FileName));
            }
        }

        /// <summary>
        /// Shows the camera's frames in a window; "Capturar" keeps the frame on screen.
        /// </summary>
        private void mnuCapturar_Click(object sender, EventArgs e)
        {
            using (Form frm = new Form())
            {
                PictureBox video = new PictureBox();
                video.Dock = DockStyle.Fill;
                video.SizeMode = PictureBoxSizeMode.Zoom;
                Button btn = new Button();
                btn.Text = "Capturar";
                btn.Dock = DockStyle.Bottom;
                btn.DialogResult = DialogResult.OK;
                frm.Text = "Capturar";
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Size = new Size(400, 340);
                frm.Controls.Add(video);
                frm.Controls.Add(btn);
                // The camera draws its frames into the window's picture box, which is passed by
                // ref.
                CsLibImag.WebCam cam = new CsLibImag.WebCam();
                cam.InitializeWebCam(ref video);
                cam.Start();
                // The Capturar button carries DialogResult.OK, so clicking it closes the window
                // with OK. Closing it any other way gives Cancel and the image is kept.
                DialogResult dr = frm.ShowDialog(FindForm());
                cam.Stop();
                // The camera is stopped first so the frame copied is the last one shown. If no
                // frame ever arrived there is nothing to copy and the field is left unchanged.
                Image captura = video.Image != null ? new Bitmap(video.Image) : null;
                cam.Dispose();
                if (dr == DialogResult.OK && captura != null)
                    Image = captura;
            }
        }
    }
}
