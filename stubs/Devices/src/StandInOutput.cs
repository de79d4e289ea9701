// Stands in for the paper of the physical devices: what a device would print or show is appended to a text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeviceStandIns
{
    /// <summary>
    /// Writes the output of a stand-in device to "&lt;folder&gt;/&lt;device&gt;.txt".
    /// </summary>
    public static class StandInOutput
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Folder for the output files (the program's data folder); the current folder when not set.
        /// </summary>
        public static string Folder { get; set; }

        public static string FileFor(string device)
        {
            string folder = string.IsNullOrWhiteSpace(Folder) ? Environment.CurrentDirectory : Folder;
            Directory.CreateDirectory(folder);
            foreach (char c in Path.GetInvalidFileNameChars()) device = device.Replace(c, '_');
            return Path.Combine(folder, device + ".txt");
        }

        public static void Write(string device, IEnumerable<string> lines)
        {
            var sb = new StringBuilder();
            foreach (string line in lines) sb.AppendLine(line);
            sb.AppendLine();
            lock (sync)
            {
                File.AppendAllText(FileFor(device), sb.ToString(), Encoding.UTF8);
            }
        }
    }
}
