/*
 * Opens the service window FMain with one connection string and calls its private handlers by
 * reflection, then checks the files they write next to each service. Field and Select reach
 * private controls and make a service row current. Run invokes a handler while a timer closes
 * every other open form and records its caption, so message boxes cannot block the test. Prepare
 * makes sure the folder exists and the file is absent, so any file found afterwards was written by
 * the handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NortaVio;
using NortaVio.Models;
using Xunit;

namespace NortaVio.Tests
{
    public class FMainTests
    {
        private const string ConnectionString = "Server=127.0.0.1;Database=shop;User Id=sa;Password=1";

        /// <summary>
        /// A wrong name gives a null FieldInfo and fails at GetValue.
        /// </summary>
        private static T Field<T>(FMain form, string name) =>
            (T)typeof(FMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // The program's paths use Windows separators; the files are checked where the host puts them.
        private static string Local(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        private static ServiceModel Select(FMain form, string name)
        {
            BindingSource bs = Field<BindingSource>(form, "bsServices");
            // Setting the binding position makes the named service current; FindIndex gives -1 for
            // a name that is not in the list.
            bs.Position = bs.List.Cast<ServiceModel>().ToList().FindIndex(s => s.Name == name);
            return (ServiceModel)bs.Current;
        }

        /// Runs a handler of the window, closing each message box it shows and returning their captions.
        private static List<string> Run(FMain form, string handler, object sender, EventArgs args = null)
        {
            List<string> captions = new List<string>();
            // A WinForms timer ticks on the UI thread, and it keeps ticking while a modal box runs
            // its own message loop, so it can close the box during the handler call.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    captions.Add(f.Text);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                // Invoke wraps any exception from the handler in TargetInvocationException, which
                // the page tests expect.
                typeof(FMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, args ?? EventArgs.Empty });
            }
            finally
            {
                // The timer is stopped in finally, so a throwing handler leaves no timer closing
                // forms in later tests.
                timer.Stop();
            }
            return captions;
        }

        private static void Prepare(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Local(file)));
            File.Delete(Local(file));
        }

        [Fact]
        public void CreateActionWritesAppsettingsWhenScFails()
        {
            using (FMain form = new FMain(new[] { ConnectionString }))
            {
                Assert.Equal(new[] { "TeltaRexOrdersMonitoring", "TelteViaAPI", "TeltaRexGoReportsAPI", "ZalmeTro" },
                    Field<DataGridView>(form, "dgvMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colName"].Value));

                ServiceModel service = Select(form, "ZalmeTro");
                Prepare(service.PathConfig);
                // An empty file is created at the service's exe path and deleted again after the
                // run.
                File.WriteAllText(Local(service.PathExe), "");

                List<string> captions = Run(form, "btnStart_Click", null);
                File.Delete(Local(service.PathExe));

                // The run shows one error box and the status stays "Не создана", yet the
                // appsettings file is written with the connection string, URL and log level
                // checked below.
                JObject json = JObject.Parse(File.ReadAllText(Local(service.PathConfig)));
                Assert.Equal(ConnectionString, (string)json["ConnectionStrings"]["DefaultConnection"]);
                Assert.Equal("http://*:5003", (string)json["Kestrel"]["EndPoints"]["Http"]["Url"]);
                Assert.Equal("Information", (string)json["Logging"]["LogLevel"]["Microsoft.Hosting.Lifetime"]);
                Assert.Equal(new[] { "Ой, ошибка" }, captions);
                // Row 3 is ZalmeTro, the fourth name in the list checked above.
                Assert.Equal("Не создана", Field<DataGridView>(form, "dgvMain").Rows[3].Cells["colStatus"].Value);
            }
        }

        [Fact]
        public void CreateActionRefusesLocalDb()
        {
            using (FMain form = new FMain(new[] { @"Server=(localdb)\MSSQLLocalDB;Database=shop" }))
            {
                ServiceModel service = Select(form, "TelteViaAPI");
                Prepare(service.PathConfig);

                List<string> captions = Run(form, "btnStart_Click", null);

                Assert.Equal(new[] { "Ой, ошибка" }, captions);
                // The LocalDB string is refused before anything is written, so no config file
                // exists after the run.
                Assert.False(File.Exists(Local(service.PathConfig)));
            }
        }

        [Fact]
        public void ZalmeTroPageWritesIndexFromEmbeddedPage()
        {
            using (FMain form = new FMain(new[] { ConnectionString }))
            {
                ServiceModel service = Select(form, "ZalmeTro");
                // The path is built with backslashes like the program's own paths; Local converts
                // them when the file is read.
                string index = Path.GetDirectoryName(service.PathExe) + @"\wwwroot\index.html";
                Prepare(index);

                // The page is written before the browser is started; this host has no browser to start.
                TargetInvocationException browser = Assert.Throws<TargetInvocationException>(() => Run(form, "tsmiServicePage_Click", Field<ToolStripMenuItem>(form, "tsmiServiceCheck")));
                // The inner Win32Exception shows that the failure came from starting the browser,
                // after the page had been written.
                Assert.IsType<System.ComponentModel.Win32Exception>(browser.InnerException);

                string page = File.ReadAllText(Local(index));
                Assert.Contains("href=\"/guestmenu\"", page);
                Assert.Contains("href=\"/callwaiter\"", page);
            }
        }

        [Fact]
        public void OrdersPageAnsweredNoIsTheTablePage()
        {
            using (FMain form = new FMain(new[] { ConnectionString }))
            {
                ServiceModel service = Select(form, "TeltaRexOrdersMonitoring");
                string index = Path.GetDirectoryName(service.PathExe) + @"\wwwroot\index.html";
                Prepare(index);

                // The link handler also throws on this host, but only after it has written the
                // page.
                Assert.Throws<TargetInvocationException>(() => Run(form, "llService_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null)));

                // The written page must contain "(таблица)".
                Assert.Contains("(таблица)", File.ReadAllText(Local(index)));
            }
        }
    }
}
