/*
 * Checks that a user script run at start leaves its line in the log viewer. A uniquely named JSON
 * script is written to the user scripts folder, the program's NLog config is loaded, CheckScripts
 * runs, and the viewer's text is polled until the line appears. The finally block restores the
 * earlier logging configuration and deletes the script file and its namesake in the finish folder.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using NLog;
using NLog.Config;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    public sealed class StartLogTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>
        /// The lines of the user scripts the start runs, logged just after the start loads the program's log
        /// configuration and before any message, are in the log viewer.
        /// </summary>
        [Fact]
        public void StartScriptLinesAreInTheLogViewer()
        {
            // The global NLog configuration is saved so it can be put back for other tests.
            LoggingConfiguration configured = LogManager.Configuration;
            string name = "Скрипт запуска " + Guid.NewGuid().ToString("N").Substring(0, 12);
            string script = Paths.GetPathUserScripts + name + ".json";
            // The script is serialized to JSON under a unique name, so its log line cannot match a
            // line left by another run.
            File.WriteAllText(script, new UserScript { Name = name, Query = "SELECT 1" }.ToSerializeJson());
            try
            {
                LogManager.Configuration = new XmlLoggingConfiguration(Path.Combine(Paths.Program, "NLog.config"));
                UserScript.CheckScripts();

                string line = "Выполнен пользовательский скрипт: [" + name + "]";
                using (var viewer = new FLogViewer())
                {
                    viewer.Show();
                    Control log = Dialogs.Field<Control>(viewer, "rtbLog");
                    // Polls up to 50 times at 100 ms, about five seconds in all, pumping messages
                    // between checks so the viewer's pending updates run.
                    for (int i = 0; i < 50 && !log.Text.Contains(line); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.Contains(line, log.Text);
                }
            }
            finally
            {
                LogManager.Configuration = configured;
                File.Delete(script);
                File.Delete(Path.Combine(Paths.GetPathUserScriptsFinish, name + ".json"));
            }
        }

        public void Dispose() => database.Dispose();
    }
}
