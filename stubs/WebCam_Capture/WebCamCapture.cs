// Stand-in for the WebCam_Capture library (a camera device): there is no camera here, so the
// capture raises blank frames at the interval set. Written from its callers (CsLibImag
// WebCam) only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebCam_Capture
{
    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
        public ulong FrameNumber { get; set; }
    }

    public class WebCamCapture : IDisposable
    {
        public delegate void WebCamEventHandler(object source, WebcamEventArgs e);
        public event WebCamEventHandler ImageCaptured;

        private readonly Timer timer = new Timer();

        public ulong FrameNumber { get; set; }
        public int TimeToCapture_milliseconds { get; set; }

        public WebCamCapture()
        {
            timer.Tick += delegate
            {
                FrameNumber++;
                ImageCaptured?.Invoke(this, new WebcamEventArgs { WebCamImage = new Bitmap(320, 240), FrameNumber = FrameNumber });
            };
        }

        public bool Start(ulong FrameNum)
        {
            FrameNumber = FrameNum;
            timer.Interval = Math.Max(1, TimeToCapture_milliseconds);
            timer.Start();
            return true;
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
