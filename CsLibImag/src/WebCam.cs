/*
 * Shows webcam frames in a PictureBox supplied by the caller. InitializeWebCam must run first,
 * because it creates the capture object and binds the frame handler that Start, Stop, Continue and
 * Dispose rely on. Each captured frame reaches the handler, which drops the first four frames and
 * displays the rest.
 */
using System;
using WebCam_Capture;
using System.Drawing;
using System.Windows.Forms;

namespace CsLibImag
{
    public class WebCam : IDisposable
    {
        private WebCamCapture webcam;
        private PictureBox _FrameImage;
        private int Capturas;
        public void InitializeWebCam(ref PictureBox ImageControl)
        {
            //Setup webcamcapture
            webcam = new WebCam_Capture.WebCamCapture();
            webcam.FrameNumber = ((ulong)(0ul));
            webcam.TimeToCapture_milliseconds = FrameNumber;
            webcam.ImageCaptured += new WebCamCapture.WebCamEventHandler(webcam_ImageCaptured);
            _FrameImage = ImageControl;
        }

        int FrameNumber = 30;
        public WebCam()
        {
           
        }

        private void webcam_ImageCaptured(object source, WebcamEventArgs e)
        {
            // Capturas is never reset, so only the first four frames in this instance's lifetime
            // are dropped, not those after a Stop and Continue.
            if (Capturas < 4)
            {
                Capturas++;
                return;
            }
            //Set the image
            _FrameImage.Image = e.WebCamImage;
        }

        public WebCamCapture _WebCam
        {
            get
            {
                return this.webcam;
            }
        }
        public bool Start()
        {
            webcam.TimeToCapture_milliseconds = FrameNumber;
            return webcam.Start(0);
        }
        public void Stop()
        {
            webcam.Stop();
        }
        public void Continue()
        {
            webcam.TimeToCapture_milliseconds = FrameNumber;
            webcam.Start(webcam.FrameNumber);
        }
        /// <summary>
        /// This also disposes the PictureBox that was passed to InitializeWebCam.
        /// </summary>
        public void Dispose()
        {
            webcam.Dispose();
            _FrameImage.Dispose();
        } 

    }
}
