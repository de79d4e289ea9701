using System.IO;
using Xunit;

namespace NortaDor.Tests
{
    public class LogConfigurationTests
    {
        /// <summary>The converter's folder holds the log configuration NLog loads at its start, with the file AppLogs writes to.</summary>
        [Fact]
        public void ProgramFolderHoldsTheLogConfiguration()
        {
            string folder = Path.GetDirectoryName(typeof(FMain).Assembly.Location);
            var configuration = new NLog.Config.XmlLoggingConfiguration(Path.Combine(folder, "NLog.config"));
            Assert.NotNull(configuration.FindTargetByName("logfile"));
        }
    }
}
