// Stand-in for FastReport.EnvironmentSettings and FastReport.Utils.Config (FastReport global settings).
using System.ComponentModel;

namespace FastReport
{
    /// <summary>Preview window options shared by all reports.</summary>
    public class PreviewSettings
    {
        public bool ShowInTaskbar { get; set; }
    }

    /// <summary>Global settings component; its preview settings are those of <see cref="Utils.Config"/>.</summary>
    public class EnvironmentSettings : Component
    {
        public PreviewSettings PreviewSettings => Utils.Config.PreviewSettings;
        public bool UseRibbonUI { get; set; }
        public Export.Email.EmailSettings EmailSettings { get; } = new Export.Email.EmailSettings();
    }
}

namespace FastReport.Export.Email
{
    /// <summary>SMTP account used to send reports by e-mail.</summary>
    public class EmailSettings
    {
        public bool AllowUI { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool EnableSSL { get; set; }
        public string Address { get; set; }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        VisualStudio2012Light
    }

    /// <summary>Global configuration.</summary>
    public static class Config
    {
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }
}
