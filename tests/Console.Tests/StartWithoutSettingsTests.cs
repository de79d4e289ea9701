/*
 * Runs the console with no saved settings to check two cases. First, a query started before
 * connecting must report its failed connection on the message page instead of in a dialog. Second,
 * the button that imports the main program's settings must fill the connection page from its JSON
 * file. Each test points ConsoleOptions.AppName at a fresh file name and puts back "App.json" and
 * the closed form in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConsoleQueryEditor.Controls;
using Krypton.Workspace;
using Xunit;

namespace Console.Tests
{
    public class StartWithoutSettingsTests
    {
        /// <summary>
        /// Every member reached here is a private instance field or handler of fConsole_v2.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A start without a settings file, then «Выполнить» before connecting: the failed connection is
        /// reported on the «Сообщение» page, no exception box comes up.</summary>
        [Fact]
        public void QueryBeforeConnectingReportsOnMessagePage()
        {
            // A new random file name ensures no settings file exists for this run.
            ConsoleOptions.AppName = "app_" + Guid.NewGuid().ToString("N") + ".json";
            ConsoleOptions.ConnectionString = null;
            string box = null;
            var form = new fConsole_v2(new string[0]);
            // Any window other than the console that opens is recorded and closed, so an exception
            // box fails the test instead of blocking it.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form && f.TopLevel).ToList())
                {
                    box = other.GetType().Name;
                    other.Close();
                }
            };
            try
            {
                // Installed before Show, so async work started by the click resumes on this thread
                // while Pump runs.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                form.Show();
                Pump(() => false, 500);
                timer.Start();

                form.GetFctb(true).Text = "SELECT 1";
                typeof(fConsole_v2).GetMethod("krgbStart_Click", Any).Invoke(form, new object[] { form, EventArgs.Empty });
                // The wait ends when the console clears _isQueryRunning. The long timeout leaves
                // room for the connection attempt to fail on its own.
                Pump(() => !(bool)typeof(fConsole_v2).GetField("_isQueryRunning", Any).GetValue(form), 90000);

                var tab = (fQuery)form.Controls.OfType<KryptonWorkspace>().First().ActivePage.Controls[0];
                var cell = (KryptonWorkspaceCell)tab.Controls["kryptonWorkspace1"].Controls["kryptonWorkspaceCell2"];
                Assert.Null(box);
                Assert.NotEmpty(cell.Pages["kpMessage"].Controls["krtbMessage"].Text);
            }
            finally
            {
                timer.Dispose();
                // Static settings are restored, so later tests use the normal file name.
                ConsoleOptions.AppName = "App.json";
                typeof(fConsole_v2).GetField("isClose", Any).SetValue(form, true);
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>«Настройки из конфига TeltaRex» fills the «Подключение» page from the main program's settings file.</summary>
        [Fact]
        public void MainProgramSettingsFillTheConnectionPage()
        {
            ConsoleOptions.AppName = "app_" + Guid.NewGuid().ToString("N") + ".json";
            var form = new fConsole_v2(new string[0]);
            // This is the path the import reads: the common application data folder followed by
            // the unique AppName, so no real settings file is touched.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\" + ConsoleOptions.AppName;
            try
            {
                form.Show();
                Pump(() => false, 500);
                // The settings are a JSON list of Name/Value pairs. Only the server and the
                // database name are checked after the import.
                System.IO.File.WriteAllText(file, "[{\"Name\":\"ServerName\",\"Value\":\"127.0.0.1\"},{\"Name\":\"DatabaseName\",\"Value\":\"shop\"},"
                    + "{\"Name\":\"DataBaseLogin\",\"Value\":\"postgres\"},{\"Name\":\"DataBasePassword\",\"Value\":\"p\"},{\"Name\":\"DatabaseType\",\"Value\":\"1\"},{\"Name\":\"IsAuthWindowUser\",\"Value\":\"0\"}]");
                typeof(fConsole_v2).GetMethod("btnSettApp_Click", Any).Invoke(form, new object[] { form, EventArgs.Empty });
                Assert.Equal("127.0.0.1", ((Control)typeof(fConsole_v2).GetField("tbSrv", Any).GetValue(form)).Text);
                Assert.Equal("shop", ((Control)typeof(fConsole_v2).GetField("cbDatabaseName", Any).GetValue(form)).Text);
            }
            finally
            {
                System.IO.File.Delete(file);
                ConsoleOptions.AppName = "App.json";
                typeof(fConsole_v2).GetField("isClose", Any).SetValue(form, true);
                form.Close();
                form.Dispose();
            }
        }

        private static void Pump(Func<bool> done, int timeoutMs)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
