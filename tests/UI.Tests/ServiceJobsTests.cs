using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using Newtonsoft.Json;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The service jobs: notes, the log viewer, the plug-in catalogue and the background jobs of the start,
    /// each on a database of its own, with the stand-in server in place of the outside services.
    /// </summary>
    public sealed class ServiceJobsTests : IClassFixture<StandInServer>, IDisposable
    {
        private const string Bot = "/telegram/bots/%3CTELEGRAM_BOT_TOKEN%3E";
        private readonly ProgramDatabase database = new ProgramDatabase();
        private readonly StandInServer server;

        public ServiceJobsTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>FNotesEdit saves the typed notes; opening it again and loading the list shows them.</summary>
        [Fact]
        public void NotesAreSavedAndShownAgain()
        {
            using (var form = new FNotesEdit())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Click(Dialogs.Field<Control>(form, "kbLoad"));
                Dialogs.Field<TextBox>(form, "tbNote").Text = "Без сдачи\r\nПозвонить перед доставкой";
                Dialogs.Click(Dialogs.Field<Control>(form, "kbSave"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            using (var form = new FNotesEdit())
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Click(Dialogs.Field<Control>(form, "kbLoad"));
                Assert.Equal(new[] { "Без сдачи", "Позвонить перед доставкой" }, Dialogs.Field<TextBox>(form, "tbNote").Lines.Where(l => l != "").ToArray());
            }
        }

        /// <summary>FNotesEdit's «Загрузить» lies inside its panel, where the user can click it.</summary>
        [Fact]
        public void NotesLoadButtonIsInSight()
        {
            using (var form = new FNotesEdit())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(Dialogs.Field<Control>(form, "pTop").ClientRectangle.Contains(Dialogs.Field<Control>(form, "kbLoad").Bounds));
            }
        }

        /// <summary>FLogViewer shows the newest log of the program, written through the program's log configuration.</summary>
        [Fact]
        public void LogViewerShowsProgramLog()
        {
            NLog.Config.LoggingConfiguration configured = NLog.LogManager.Configuration;
            NLog.LogManager.Configuration = new NLog.Config.XmlLoggingConfiguration(Path.Combine(Paths.Program, "NLog.config"));
            try
            {
                string entry = "Проверка журнала " + Guid.NewGuid().ToString("N");
                AppLogs.MessageLog(entry, ELogStatus.Warning);

                using (var form = new FLogViewer())
                {
                    form.Show();
                    var log = Dialogs.Field<Control>(form, "rtbLog");
                    for (int i = 0; i < 50 && !log.Text.Contains(entry); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.Contains(entry, log.Text);
                }
            }
            finally
            {
                NLog.LogManager.Configuration = configured;
            }
        }

        /// <summary>FPluginInstaller takes no catalogue from a host other than the product's storage: the stand-in's one is refused.</summary>
        [Fact]
        public void PluginCatalogueFromOtherHostIsRefused()
        {
            server.Put("/updates/teltarex-app-archive/UNO/Plugins/catalog.json",
                "{\"plugins\":[{\"id\":\"tips\",\"title\":\"Чаевые\",\"version\":\"1.0.0\",\"url\":\"" + server.BaseUrl + "/updates/tips.zip\"}]}");
            CurrentSettings_v2.HostUpdates = server.BaseUrl + "/updates";

            using (var form = new FPluginInstaller())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("Не удалось загрузить каталог.", Dialogs.Field<Label>(form, "lblStatus").Text);
                Assert.Equal(0, Dialogs.Field<DataGridView>(form, "dgvPlugins").Rows.Count);
                Assert.False(Dialogs.Field<Control>(form, "kbInstall").Enabled);
            }
        }

        /// <summary>
        /// The start's background jobs: a user SQL script renames a good, and the quick-report job registered with
        /// Hangfire, run as Hangfire runs it, sends the report with the renamed good to the Telegram chat.
        /// </summary>
        [Fact]
        public void UserScriptRunsAndQuickReportJobSendsToTelegram()
        {
            var good = new Good_v3 { DisplayName = "Чай чёрный" };
            Assert.True(good.Add());
            string name = Guid.NewGuid().ToString("N") + ".json";
            string script = Path.Combine(Paths.GetPathUserScripts, name);
            File.WriteAllText(script, JsonConvert.SerializeObject(new UserScript { Name = "Переименование чая", Query = $"UPDATE goods SET displayname = 'Чай зелёный' WHERE id = {good.ID}" }));
            string report = Path.Combine(Paths.GetPathQuickReports, name);
            File.WriteAllText(report, JsonConvert.SerializeObject(new QuickReport { Name = "Tea", DisplayName = "Чай дня", QueryPostgreSQL = $"SELECT displayname, '', '', '' FROM goods WHERE id = {good.ID}" }));

            server.Put(Bot, "");
            server.Post(Bot + "/updates", "{\"chat_id\":-100600,\"chat_type\":\"private\",\"text\":\"/start\"}");
            CurrentSettings_v2.HostTelegram = server.BaseUrl + "/telegram";
            CurrentSettings_v2.TelegramChatID = "-100600";
            CurrentSettings_v2.TelegramWorkAlways = (int)EMessengerReportSend.Back;
            try
            {
                // In the order of the program's start.
                GlobalCommon.PreparingHangfire();
                UserScript.CheckScripts();
                Assert.False(File.Exists(script));

                var jobs = (IDictionary)typeof(Hangfire.RecurringJob).GetField("Jobs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                object job = jobs["SendTelegramReport"];
                ((Action)job.GetType().GetField("Action").GetValue(job))();

                string chat = Regex.Unescape(server.Get(Bot + "/chats/-100600"));
                Assert.Contains("Чай дня", chat);
                Assert.Contains("Чай зелёный", chat);
            }
            finally
            {
                GlobalCommon.HangfireDispose();
                CurrentSettings_v2.TelegramChatID = null;
                File.Delete(report);
                File.Delete(script);
                File.Delete(Path.Combine(Paths.GetPathUserScriptsFinish, name));
            }
        }

        public void Dispose() => database.Dispose();
    }
}
