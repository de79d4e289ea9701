// Stand-in for AForge.Video.DirectShow (AForge.NET DirectShow): no capture devices are found; file and device sources read image files.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid(0x860BB310, 0x5D01, 0x11D0, 0xBD, 0x3B, 0x00, 0xA0, 0xC9, 0x11, 0xCE, 0x86);
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString, string name)
        {
            MonikerString = monikerString;
            Name = name;
        }

        public string Name { get; }
        public string MonikerString { get; }
    }

    /// <summary>Devices of a category: DirectShow is not available, so the list is empty.</summary>
    public class FilterInfoCollection : ReadOnlyCollection<FilterInfo>
    {
        public FilterInfoCollection(Guid category) : base(Enumerable.Empty<FilterInfo>().ToList())
        {
        }
    }

    /// <summary>Capture device by moniker; runs until stopped.</summary>
    public class VideoCaptureDevice : ImageFileSource
    {
        public VideoCaptureDevice(string deviceMoniker) : base(deviceMoniker, false)
        {
        }
    }

    /// <summary>Video file; only image files give frames.</summary>
    public class FileVideoSource : ImageFileSource
    {
        public FileVideoSource(string fileName) : base(fileName, true)
        {
        }
    }
}
