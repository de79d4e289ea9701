/*
 * These classes mirror the nested sections of the settings file for Json.NET: the connection
 * string, Kestrel's HTTP endpoint URL and the logging levels.
 */
using Newtonsoft.Json;

namespace NortaVio.Models
{
    /// <summary>
    /// Содержимое файла appsettings.json службы.
    /// </summary>
    public class ServiceOptions
    {
        public ConnectionStrings ConnectionStrings { get; set; }
        public Kestrel Kestrel { get; set; }
        public Logging Logging { get; set; }
    }

    public class ConnectionStrings
    {
        public string DefaultConnection { get; set; }
    }

    public class Kestrel
    {
        public EndPoints EndPoints { get; set; }
    }

    public class EndPoints
    {
        public Http Http { get; set; }
    }

    public class Http
    {
        public string Url { get; set; }
    }

    public class Logging
    {
        public LogLevel LogLevel { get; set; }
    }

    public class LogLevel
    {
        /// <summary>
        /// The initializers keep these levels when the JSON omits them, and they are written out
        /// for a newly built object.
        /// </summary>
        public string Default { get; set; } = "Information";
        public string Microsoft { get; set; } = "Warning";

        /// <summary>
        /// The key contains dots and is not a valid C# identifier, so it is mapped explicitly.
        /// </summary>
        [JsonProperty("Microsoft.Hosting.Lifetime")]
        public string MicrosoftHostingLifetime { get; set; } = "Information";
    }
}
