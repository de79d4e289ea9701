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
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A start without a settings file, then «Выполнить» before connecting: the failed connection is
        /// reported on the «Сообщение» page, no exception box comes up.</summary>
        [Fact]
        public void QueryBeforeConnectingReportsOnMessagePage()
        {
            ConsoleOptions.AppName = "app_" + Guid.NewGuid().ToString("N") + ".json";
            ConsoleOptions.ConnectionString = null;
            string box = null;
            var form = new fConsole_v2(new string[0]);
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
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                form.Show();
                Pump(() => false, 500);
                timer.Start();

                form.GetFctb(true).Text = "SELECT 1";
                typeof(fConsole_v2).GetMethod("krgbStart_Click", Any).Invoke(form, new object[] { form, EventArgs.Empty });
                Pump(() => !(bool)typeof(fConsole_v2).GetField("_isQueryRunning", Any).GetValue(form), 90000);

                var tab = (fQuery)form.Controls.OfType<KryptonWorkspace>().First().ActivePage.Controls[0];
                var cell = (KryptonWorkspaceCell)tab.Controls["kryptonWorkspace1"].Controls["kryptonWorkspaceCell2"];
                Assert.Null(box);
                Assert.NotEmpty(cell.Pages["kpMessage"].Controls["krtbMessage"].Text);
            }
            finally
            {
                timer.Dispose();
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
