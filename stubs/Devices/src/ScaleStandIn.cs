// Stands in for scales: reports the weight set on it and takes the goods uploaded to it.
using System.Collections.Generic;
using System.Linq;

namespace DeviceStandIns
{
    /// <summary>
    /// Scales: <see cref="Weight"/> is what is on the platform; an upload writes the PLU list to "&lt;name&gt;.txt".
    /// </summary>
    public static class ScaleStandIn
    {
        /// <summary>
        /// Weight on the platform, kg.
        /// </summary>
        public static decimal Weight { get; set; }

        public static decimal GetWeight() => Weight;

        /// <summary>
        /// Takes the PLU lines; returns how many were taken.
        /// </summary>
        public static int Upload(string scale, IEnumerable<string> plu)
        {
            var lines = plu.ToList();
            StandInOutput.Write(scale, new[] { "ЗАГРУЗКА PLU: " + lines.Count }.Concat(lines));
            return lines.Count;
        }
    }

    /// <summary>
    /// Customer display: writes the shown text to "&lt;name&gt;.txt".
    /// </summary>
    public static class CustomerDisplayStandIn
    {
        public static bool Show(string display, params string[] lines)
        {
            StandInOutput.Write(display, lines);
            return true;
        }
    }

    /// <summary>
    /// Controller: takes the command and answers success.
    /// </summary>
    public static class ControllerStandIn
    {
        public static bool Send(string controller, string command)
        {
            StandInOutput.Write(controller, new[] { command });
            return true;
        }
    }
}
