// Stand-in for the AForge.Video, AForge.Video.DirectShow and AForge.Controls libraries (not served):
// there is no camera here, so the device list holds one simulated camera whose frames are blank.
// Written from the callers (LibImageForms dlgCapturaCamera) only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AForge.Video
{
    /// <summary>A source of video frames.</summary>
    public interface IVideoSource
    {
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
        /// <summary>The newest frame, or null while the source is stopped.</summary>
        Bitmap GetFrame();
    }
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    /// <summary>One device of the list: the name shown and the moniker string that opens it.</summary>
    public class FilterInfo
    {
        public string Name { get; private set; }
        public string MonikerString { get; private set; }

        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }
    }

    /// <summary>The devices of a category. The stand-in lists one simulated camera for video input.</summary>
    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
                Add(new FilterInfo("Câmera simulada", "@device:sim:camera0"));
        }
    }

    /// <summary>The camera opened by its moniker string; while running its frames are blank (white).</summary>
    public class VideoCaptureDevice : IVideoSource
    {
        private readonly string moniker;
        private volatile bool running;

        public int DesiredFrameRate { get; set; }

        public VideoCaptureDevice(string monikerString)
        {
            moniker = monikerString;
        }

        public bool IsRunning { get { return running; } }

        public void Start()
        {
            if (string.IsNullOrEmpty(moniker))
                throw new ArgumentException("Dispositivo de vídeo não informado.");
            running = true;
        }

        public void SignalToStop()
        {
            running = false;
        }

        public void WaitForStop()
        {
            running = false;
        }

        public Bitmap GetFrame()
        {
            if (!running)
                return null;
            Bitmap frame = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(frame))
                g.Clear(Color.White);
            return frame;
        }
    }
}

namespace AForge.Controls
{
    using AForge.Video;

    /// <summary>Shows the frames of its video source inside a border.</summary>
    public class VideoSourcePlayer : Control
    {
        public Color BorderColor { get; set; } = Color.Black;
        public IVideoSource VideoSource { get; set; }

        public bool IsRunning { get { return VideoSource != null && VideoSource.IsRunning; } }

        public void Start()
        {
            if (VideoSource != null)
                VideoSource.Start();
            Invalidate();
        }

        public void SignalToStop()
        {
            if (VideoSource != null)
                VideoSource.SignalToStop();
            Invalidate();
        }

        public void WaitForStop()
        {
            if (VideoSource != null)
                VideoSource.WaitForStop();
        }

        /// <summary>The frame the source delivers now, or null when it is stopped.</summary>
        public Bitmap GetCurrentVideoFrame()
        {
            return VideoSource == null ? null : VideoSource.GetFrame();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Bitmap frame = GetCurrentVideoFrame())
                if (frame != null)
                    e.Graphics.DrawImage(frame, 1, 1, Width - 2, Height - 2);
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }
    }
}
