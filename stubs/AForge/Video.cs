// Stand-in for AForge.Video (AForge.NET video): the video source contract and its frame event.
using System;
using System.Drawing;
using System.IO;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;
        string Source { get; }
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
        void Stop();
    }

    /// <summary>
    /// Source whose frames come from an image file named by Source (every 40 ms). A source that is not an
    /// image gives no frames; with stopAtEnd it then ends at once, like a file played to its end.
    /// </summary>
    public abstract class ImageFileSource : IVideoSource
    {
        private readonly bool stopAtEnd;
        private Thread thread;
        private ManualResetEvent stopEvent;

        protected ImageFileSource(string source, bool stopAtEnd)
        {
            Source = source;
            this.stopAtEnd = stopAtEnd;
        }

        public event NewFrameEventHandler NewFrame;

        public string Source { get; }

        public bool IsRunning => thread != null && thread.IsAlive;

        public void Start()
        {
            if (IsRunning)
                return;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(Run) { IsBackground = true, Name = Source };
            thread.Start();
        }

        public void SignalToStop()
        {
            stopEvent?.Set();
        }

        public void WaitForStop()
        {
            SignalToStop();
            thread?.Join();
        }

        public void Stop()
        {
            WaitForStop();
        }

        private void Run()
        {
            Bitmap image = null;
            try
            {
                if (File.Exists(Source))
                    image = new Bitmap(Source);
            }
            catch (ArgumentException)
            {
                image = null;
            }
            if (image == null && stopAtEnd)
                return;
            using (image)
            {
                do
                {
                    if (image != null)
                    {
                        using (var frame = new Bitmap(image))
                            NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                    }
                }
                while (!stopEvent.WaitOne(40));
            }
        }
    }
}
