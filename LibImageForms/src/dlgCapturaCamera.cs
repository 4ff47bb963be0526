/*
 * A Windows Forms dialog that lists DirectShow video input devices, shows live video from the
 * chosen one in an AForge VideoSourcePlayer, and lets the user freeze a frame and confirm it.
 * Picking a device in the combo restarts capture through InitCam, and a background thread checks a
 * second later whether the player is running, then either reports failure through ShowMessage or
 * enables the capture button. OK copies the frozen frame into ImgCapturada, stops the camera,
 * raises TelaFinalizada and closes. Closing by any route stops the camera, raises TelaFinalizada
 * if OK has not already done so, and saves the selected device's moniker to settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AForge.Imaging.Filters;
using AForge.Imaging;
using AForge.Controls;
using AForge.Video.DirectShow;
using AForge.Video;
using System.Threading;
using System.IO;
using LibImageForms.Properties;
using Properties = LibImageForms.Properties;
using System.Media;
using NorviTro;

namespace CsLibImag
{
    public class dlgCapturaCamera : Form
    {
        /// <summary>
        /// These delegates wrap the lambdas passed to Invoke, so the checking thread reads and
        /// changes controls on the UI thread.
        /// </summary>
        private delegate bool delBool();
        private delegate void delSetEnable();

        private delegate Stream delGetFrame();
        public delegate void delShowMessage(string Mensagem);

        private FilterInfoCollection videoDevices;

        private System.ComponentModel.IContainer components = null;
        private PictureBox imgCapture;
        private CRIARButton btnCaptureImg;
        private CRIARButton btnCancelar;
        private CRIARButton btnOK;
        private VideoSourcePlayer vdsSource;
        private CRIARComboBox cmbCameras;
        private CRIARLabel lblCamera;
      
        /// <summary>
        /// Stays null unless OK was pressed while the picture box held an image; Cancel sets it
        /// back to null.
        /// </summary>
        private System.Drawing.Bitmap _ImgCapturada;
        public Bitmap ImgCapturada
        {
            get { return _ImgCapturada; }
        }

        /// <summary>
        /// Receives every user-facing error text from this form; Load requires it to be set.
        /// </summary>
        public delShowMessage ShowMessage { get; set; }
        
        public delegate void TelaFinalizadaHandler(object sender, EventArgs e);
        public event TelaFinalizadaHandler TelaFinalizada;
        /// <summary>
        /// Set by OK so that FormClosed does not raise TelaFinalizada a second time.
        /// </summary>
        private bool _TelaFinalizadaDisparada = false;

        public dlgCapturaCamera()
        {
            InitializeComponent();

            // Starts as Abort; InitCam sets Abort again when the device fails to start.
            DialogResult = DialogResult.Abort;
            // The DataSource check in the handler skips selection changes that happen while no
            // device list is bound.
            cmbCameras.Combo.SelectedValueChanged += cmbCameras_SelectedValueChanged;
        }
        
        private void dlgCapturaCamera_Load(object sender, EventArgs e )
        {
            // Without ShowMessage the dialog returns here, before enumerating devices, so no
            // camera starts and TelaFinalizada is never checked.
            if (ShowMessage == null)
            {
                MessageBox.Show("É necessário definir o método ShowMessage");
                return;
            }

            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            cmbCameras.Visible = lblCamera.Visible = videoDevices.Count > 0;
            cmbCameras.Visible = true;
            lblCamera.Visible = true;
            {
                // With MonikerString as the value member, SelectedValue is the device moniker that
                // InitCam opens and FormClosed saves.
                cmbCameras.Combo.ValueMember = "MonikerString";
                cmbCameras.Combo.DisplayMember = "Name";
                cmbCameras.Combo.DataSource = videoDevices;

                bool Achou = false;
                // Only a non-empty saved moniker that matches a present device is reselected. For
                // example, if the saved camera is unplugged, Achou stays false and the binding's
                // default selection is kept.
                for (int i = 0; i < videoDevices.Count; i++)
                {
                    Achou = videoDevices[i].MonikerString == Properties.Settings.Default.CurrentCamera;
                    if (Achou) break;
                }
                if (Properties.Settings.Default.CurrentCamera != string.Empty & Achou)
                {
                    cmbCameras.Combo.SelectedValue = Settings.Default["CurrentCamera"];
                }
            }

            // The check runs on its own thread so that Load can return and the form can show while
            // the device starts.
            Thread tVerifCam = new Thread(VerificaCamera);
            tVerifCam.Start();

            if (TelaFinalizada == null)
                throw new Exception("É necessário definir o evento TelaFinalizada para o componente dlgCapturaCamera");
        }

        /// <summary>
        /// Stops any current source and polls every 300 ms until the player reports it has stopped,
        /// then opens the device at 10 frames per second. The capture button is enabled here only
        /// if the player is already running; otherwise VerificaCamera enables it later.
        /// </summary>
        private void InitCam(string MonikerString)
        {
            try
            {
                StopCameras();

                while (vdsSource.IsRunning)
                    Thread.Sleep(300);
                
                VideoCaptureDevice Device = new VideoCaptureDevice(MonikerString);
                Device.DesiredFrameRate = 10;
                vdsSource.VideoSource = Device;
                vdsSource.Start();

                btnCaptureImg.Enabled = vdsSource.IsRunning;
            }
            catch (System.Exception)
            {
                DialogResult = DialogResult.Abort;

                ShowMessage("Não foi possível inicializar a câmera.");
            }
        }

        private void VerificaCamera()
        {
            try
            {
                // The one-second wait gives the device time to start. Disposal is tested first
                // because Invoke needs a live form, and any exception from the calls is swallowed.
                Thread.Sleep(1000);
                if (!this.Disposing && !this.IsDisposed)
                {
                    if (!(bool)this.Invoke(new delBool(() => { return vdsSource.IsRunning; })))
                    {
                        this.Invoke(ShowMessage, "Não foi possível inicializar a câmera.");
                    }
                    else
                    {
                        this.Invoke(new delSetEnable(delegate
                        {
                            btnCaptureImg.Enabled = true;
                        }));
                    }
                }
            }catch (Exception errVerificaCamera)
            {
            }
        }

        private void StopCameras()
        {
            try
            {
                    // Exceptions are ignored, so this can be called from InitCam, OK and
                    // FormClosed in any order.
                    vdsSource.SignalToStop();
                    vdsSource.WaitForStop();
            }
            catch { }
        }

        private void btnCaptureImg_Click(object sender, EventArgs e)
        {
            try
            {
                // The cloned bitmap is owned by the picture box, apart from the player's frames.
                // When no frame is available the Clone call throws, and the catch shows the
                // message instead.
                imgCapture.Image = (Bitmap)vdsSource.GetCurrentVideoFrame().Clone();
                btnOK.Enabled = imgCapture.Image != null;
            }
            catch
            {
               ShowMessage("Não possível capturar uma imagem.\r\nVerifique o funcionamento da câmera.");
            }
        }

        private void btnSalvarImg_Click(object sender, EventArgs e)
        {
            Helper.SaveImageCapture(imgCapture.Image);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (imgCapture.Image != null)
            {
                // This second clone keeps ImgCapturada independent of the picture box's image.
                _ImgCapturada = (Bitmap)imgCapture.Image.Clone();
            }
            else
            {
                _ImgCapturada = null;
            }

            StopCameras();
            _TelaFinalizadaDisparada = true;
            // Raised before Close, so handlers can read ImgCapturada while the form is still open.
            TelaFinalizada(this, new EventArgs());
            this.Close();
        }
        
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _ImgCapturada = null;
            // Close leads to FormClosed, which raises TelaFinalizada with ImgCapturada null.
            this.Close();
        }

        private void dlgCapturaCamera_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopCameras();

            if (!_TelaFinalizadaDisparada)
                TelaFinalizada(this, new EventArgs());

            // Saves only when the bound list holds at least one device, so closing with no camera
            // keeps the previous saved moniker.
            if (cmbCameras.Combo.DataSource != null && ((FilterInfoCollection)(cmbCameras.Combo.DataSource)).Count > 0)
            {
                Properties.Settings.Default.CurrentCamera = (string)cmbCameras.Combo.SelectedValue;
                Properties.Settings.Default.Save();
            }
        }
                
        /// <summary>
        /// KeyPreview is on, so the form sees these keys before its controls do; Return captures a
        /// frame just as the Capturar button does.
        /// </summary>
        private void dlgCapturaCameraPrim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Cancel)
            {
                btnCancelar_Click(sender, e);
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                btnCaptureImg_Click(sender, e);
            }
        }

        private void cmbCameras_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbCameras.Combo.DataSource != null)
                InitCam((string)cmbCameras.Combo.SelectedValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.imgCapture = new System.Windows.Forms.PictureBox();
            this.btnCaptureImg = new NorviTro.CRIARButton();
            this.btnOK = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.vdsSource = new AForge.Controls.VideoSourcePlayer();
            this.cmbCameras = new NorviTro.CRIARComboBox();
            this.lblCamera = new NorviTro.CRIARLabel();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).BeginInit();
            this.SuspendLayout();
            // 
            // imgCapture
            // 
            this.imgCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgCapture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgCapture.Location = new System.Drawing.Point(326, 46);
            this.imgCapture.Name = "imgCapture";
            this.imgCapture.Size = new System.Drawing.Size(250, 243);
            this.imgCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture.TabIndex = 3;
            this.imgCapture.TabStop = false;
            // 
            // btnCaptureImg
            // 
            this.btnCaptureImg.BackColor = System.Drawing.Color.Transparent;
            this.btnCaptureImg.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCaptureImg.Enabled = false;
            this.btnCaptureImg.Id = "153151d4-e9de-4e3e-9d36-129a2fe5a68e";
            this.btnCaptureImg.Image = null;
            this.btnCaptureImg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCaptureImg.Location = new System.Drawing.Point(257, 297);
            this.btnCaptureImg.Name = "btnCaptureImg";
            this.btnCaptureImg.OPEN = false;
            this.btnCaptureImg.ScreenTipCaption = "";
            this.btnCaptureImg.ScreenTipText = "";
            this.btnCaptureImg.Size = new System.Drawing.Size(77, 38);
            this.btnCaptureImg.TabIndex = 6;
            this.btnCaptureImg.TextBtn = "Capturar";
            this.btnCaptureImg.Click += new System.EventHandler(this.btnCaptureImg_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Enabled = false;
            this.btnOK.Id = "2e5e9c31-40b6-443e-b727-4e0904224f46";
            this.btnOK.Image = null;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(10, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.OPEN = false;
            this.btnOK.ScreenTipCaption = "";
            this.btnOK.ScreenTipText = "";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.TextBtn = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelar.Id = "4124d3a5-b3a6-4844-be5a-9be0188d9282";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(501, 297);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // vdsSource
            // 
            this.vdsSource.BorderColor = System.Drawing.Color.DimGray;
            this.vdsSource.Location = new System.Drawing.Point(10, 46);
            this.vdsSource.Name = "vdsSource";
            this.vdsSource.Size = new System.Drawing.Size(252, 243);
            this.vdsSource.TabIndex = 9;
            this.vdsSource.Text = "videoSourcePlayer1";
            this.vdsSource.VideoSource = null;
            // 
            // cmbCameras
            // 
            this.cmbCameras.BackColor = System.Drawing.Color.White;
            this.cmbCameras.Id = "a7b1e878-6ebb-458f-9000-02c14b34d352";
            this.cmbCameras.Location = new System.Drawing.Point(10, 22);
            this.cmbCameras.Name = "cmbCameras";
            this.cmbCameras.Obrigatorio = true;
            this.cmbCameras.Property = null;
            this.cmbCameras.Size = new System.Drawing.Size(181, 23);
            this.cmbCameras.TabIndex = 10;
            this.cmbCameras.TamanhoPadrao = true;
            this.cmbCameras.Visible = false;
            // 
            // lblCamera
            // 
            this.lblCamera.Id = null;
            this.lblCamera.Location = new System.Drawing.Point(12, 9);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(119, 13);
            this.lblCamera.TabIndex = 11;
            this.lblCamera.Text = "Câmera";
            this.lblCamera.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCamera.UseVisualThemeForBackground = false;
            this.lblCamera.Visible = false;
            // 
            // dlgCapturaCamera
            // 
            this.ClientSize = new System.Drawing.Size(605, 348);
            this.Controls.Add(this.lblCamera);
            this.Controls.Add(this.cmbCameras);
            this.Controls.Add(this.vdsSource);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCaptureImg);
            this.Controls.Add(this.imgCapture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCapturaCamera";
            this.ShowIcon = false;
            this.Text = "Capturando Imagem";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.dlgCapturaCamera_FormClosed);
            this.Load += new System.EventHandler(this.dlgCapturaCamera_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgCapturaCameraPrim_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
