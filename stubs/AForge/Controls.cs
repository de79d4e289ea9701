// Stand-in for AForge.Controls.VideoSourcePlayer (AForge.NET controls): a PictureBox showing the frames of a video source.
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    /// <summary>Shows the last frame of its video source.</summary>
    public class VideoSourcePlayer : PictureBox
    {
        private readonly object frameLock = new object();
        private IVideoSource videoSource;
        private Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null)
                    videoSource.NewFrame -= OnNewFrame;
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += OnNewFrame;
            }
        }

        public bool IsRunning => videoSource != null && videoSource.IsRunning;

        public void Start()
        {
            videoSource?.Start();
        }

        public void SignalToStop()
        {
            videoSource?.SignalToStop();
        }

        public void WaitForStop()
        {
            videoSource?.WaitForStop();
        }

        public void Stop()
        {
            videoSource?.Stop();
        }

        /// <summary>Copy of the last frame, null before the first one.</summary>
        public Bitmap GetCurrentVideoFrame()
        {
            lock (frameLock)
                return currentFrame == null ? null : new Bitmap(currentFrame);
        }

        private void OnNewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            lock (frameLock)
            {
                currentFrame?.Dispose();
                currentFrame = new Bitmap(eventArgs.Frame);
            }
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)(() => { Image?.Dispose(); Image = GetCurrentVideoFrame(); }));
        }
    }
}
