/*
 * Drives the program's first start against a local PostgreSQL server, then uses the database it
 * created to check logging in, the scheduler, device settings and the saved menu. FirstStart is an
 * xUnit collection fixture. Its constructor points the settings at a new config file, answers the
 * database wizard through CreateDatabase, and records whether the start went through, plus its
 * messages and any error. Its Dispose deletes the config and serialization files and drops the
 * database. Each test adds its own user and data, registers handlers on a Dialogs object by form
 * name, runs Program.Run, and asserts on what the handlers captured and what was saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using Npgsql;
using Xunit;

// The start works on the program's static settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeltaRexShop.Tests
{
    /// <summary>
    /// The first start of the program on a PostgreSQL server without its database: the wizard opened by
    /// the start creates a fresh database, the start loads it and stops at the licence check.
    /// </summary>
    public sealed class FirstStart : IDisposable
    {
        /// <summary>
        /// The connection goes to the server's postgres database rather than the test database,
        /// because PostgreSQL cannot drop a database over a connection to that same database.
        /// </summary>
        private const string ConnectionServer = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=postgres";

        /// <summary>
        /// Twelve hex digits of a new GUID make the name unique, so a database left by an earlier
        /// run does not get in the way; Dispose puts this name into a quoted identifier.
        /// </summary>
        public string DatabaseName { get; } = "teltarex_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public string ConfigFile { get; } = "App_test_" + Guid.NewGuid().ToString("N").Substring(0, 12) + ".json";

        /// <summary>
        /// Set to false when the start stops before the main window, which is what the first test
        /// expects at the licence check.
        /// </summary>
        public bool Started { get; }

        public List<string> Messages { get; }

        public Exception Error { get; }

        public FirstStart()
        {
            // A settings file of its own, so the start finds no earlier settings.
            AppSettings.configFile_v2 = ConfigFile;

            // The handler runs when the FMasterDatabase wizard appears during the start. The
            // Dialogs object is disposed only after its messages and error have been copied into
            // the fixture.
            using (var dialogs = new Dialogs().On("FMasterDatabase", CreateDatabase))
            {
                Started = Program.Start(new string[0]);
                Messages = dialogs.Messages;
                Error = dialogs.Error;
            }
        }

        /// <summary>
        /// The user's steps in the wizard: new database, PostgreSQL on 127.0.0.1, a name, create, save.
        /// </summary>
        private void CreateDatabase(Form wizard)
        {
            // The kb controls are read as plain Control, so they are pressed through Dialogs.Click
            // rather than PerformClick.
            Dialogs.Click(Dialogs.Field<Control>(wizard, "kbCreateDatabase"));

            var databaseType = Dialogs.Field<ComboBox>(wizard, "kcbDatabaseType");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, because
            // WinForms raises that event only for user choices. The protected
            // OnSelectionChangeCommitted is therefore called by reflection, so the wizard's
            // handler runs for the new type.
            databaseType.SelectedIndex = 2;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(databaseType, new object[] { EventArgs.Empty });

            Dialogs.Field<TextBox>(wizard, "ktbServer").Text = "127.0.0.1";
            Dialogs.Field<TextBox>(wizard, "ktbPassword").Text = "postgres";
            Dialogs.Field<TextBox>(wizard, "ktbDatabaseName").Text = DatabaseName;

            // Create runs before Save, so the saved settings point at a database that already
            // exists when the start goes on to load it.
            Dialogs.Click(Dialogs.Field<Control>(wizard, "kbCreate"));
            Dialogs.Click(Dialogs.Field<Control>(wizard, "kbSave"));
        }

        public static string Scalar(string connectionString, string sql, params (string, object)[] parameters)
        {
            using (var con = new NpgsqlConnection(connectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con))
                {
                    foreach (var (name, value) in parameters)
                        cmd.Parameters.AddWithValue(name, value);
                    return cmd.ExecuteScalar()?.ToString();
                }
            }
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is missing, so cleanup still works after a
            // start that failed before saving.
            File.Delete(Paths.PathDataApp + ConfigFile);
            // The existence check is needed because Directory.Delete throws when the folder is
            // missing.
            if (Directory.Exists(Paths.PathDataApp + "Serialization\\" + DatabaseName))
                Directory.Delete(Paths.PathDataApp + "Serialization\\" + DatabaseName, true);
            // Pooled connections still open on the test database would block the drop, so every
            // pool is cleared first.
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(ConnectionServer))
            {
                con.Open();
                // WITH (FORCE) ends any other sessions still attached to the database. IF EXISTS
                // lets the drop pass if the wizard never created it. The name is quoted because it
                // is an identifier and cannot be passed as a parameter.
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{DatabaseName}\" WITH (FORCE)", con))
                    cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The start holds the program's mutex for the rest of the process, so all the tests share one first start.
    /// </summary>
    [CollectionDefinition(nameof(FirstStart))]
    public sealed class FirstStartCollection : ICollectionFixture<FirstStart>
    {
    }

    /// <summary>
    /// Belongs to the FirstStart collection, so every test here sees the database and settings from
    /// the one first start, along with the users and tasks that earlier tests added.
    /// </summary>
    [Collection(nameof(FirstStart))]
    public class StartTests
    {
        private readonly FirstStart start;

        public StartTests(FirstStart start)
        {
            this.start = start;
        }

        [Fact]
        public void FirstStartCreatesDatabaseThroughWizardAndStopsAtLicence()
        {
            // The error is passed as the assert message, so a failure in the wizard or the start
            // shows its stack trace in the test output.
            Assert.True(start.Error == null, start.Error?.ToString());
            Assert.False(start.Started);
            // The missing licence is matched on a fragment of the message text, not on the whole
            // message.
            Assert.Contains(start.Messages, m => m.Contains("лицензия не найдена"));

            // The wizard saved its choice, and the start loaded the new database's seed.
            Assert.Equal(start.DatabaseName, CurrentSettings_v2.DatabaseName);
            Assert.Contains(start.DatabaseName, File.ReadAllText(Paths.PathDataApp + start.ConfigFile));
            // The count runs on the program's own connection string; the expected value is the
            // string "1" because Scalar returns text.
            Assert.Equal("1", FirstStart.Scalar(CurrentSettings_v2.ConnectionString, "SELECT COUNT(*) FROM pg_database WHERE datname = @name", ("name", start.DatabaseName)));
            Assert.Contains(TeltaRexData.Users, u => u.ID == 1);
        }

        [Fact]
        public void UserLogsInAndSchedulerTaskIsShownAfterReopening()
        {
            // Each test adds a user with its own password, so the FAuthorization handler logs in
            // as that user and the test does not depend on earlier logins.
            var user = new User_v3 { DisplayName = "Проверка входа", RoleID = 1, Status = 1, PasswordDecrypt = "5831" };
            Assert.True(user.Add());

            string taskName = "Задача " + Guid.NewGuid().ToString("N").Substring(0, 6);
            List<string> shownAfterReopening = null;

            // FAuthorization logs in, FTask fills in the task that the scheduler's create button
            // opens, and FMain_v2 scripts the session and then closes the main window so that
            // Program.Run returns.
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "5831";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FTask", f =>
                {
                    Dialogs.Field<TextBox>(f, "ktbTaskName").Text = taskName;
                    Dialogs.Click(Dialogs.Field<Control>(f, "kbCreateAndClose"));
                })
                .On("FMain_v2", main =>
                {
                    Form scheduler = Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    Dialogs.Click(Dialogs.Field<Control>(scheduler, "kbCreateTask"));
                    // The scheduler is closed and opened again, so the second reading comes from a
                    // newly built form. This shows the task was stored, not just added to the open
                    // calendar.
                    scheduler.Close();

                    Form reopened = Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    shownAfterReopening = Dialogs.Field<WindowsFormsCalendar.Calendar>(reopened, "cScheduler").Items.Select(i => i.Text).ToList();
                    main.Close();
                }))
            {
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            Assert.Equal(user.ID, CurrentSettings_v2.ActiveUser.ID);
            Assert.Contains(CurrentSettings_v2.MenuGUI, m => m.Name == "tsmiService" && m.Items.Any(i => i.Name == "tsmiScheduler"));
            Assert.Contains(taskName, shownAfterReopening);
        }

        [Fact]
        public void SchedulerShowsThePartnerOfTheClickedBooking()
        {
            var user = new User_v3 { DisplayName = "Проверка брони", RoleID = 1, Status = 1, PasswordDecrypt = "4417" };
            Assert.True(user.Add());
            var first = new Partner_v3 { DisplayName = "Гость Петров", TypeID = 1, Status = 1 };
            var second = new Partner_v3 { DisplayName = "Гость Сидоров", TypeID = 1, Status = 1 };
            Assert.True(first.Add() && second.Add());
            // Two bookings today, 00:00–01:00 and 03:00–04:00, with different partners. Clicking
            // the second one must show Сидоров, so a handler that picked the first booking or its
            // partner would fail.
            foreach (var (name, partner, hour) in new[] { ("Бронь утро", first, 0), ("Бронь день", second, 3) })
                Assert.True(new Scheduler(ETypeTask.Other) { Name = name, StartDate = DateTime.Today.AddHours(hour), EndDate = DateTime.Today.AddHours(hour + 1), Partner = partner, Employee = user, Table = new Table() }.AddTask());

            string shown = null;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "4417";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FMain_v2", main =>
                {
                    Form scheduler = Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    var calendar = Dialogs.Field<WindowsFormsCalendar.Calendar>(scheduler, "cScheduler");
                    var item = calendar.Items.Single(i => i.Text == "Бронь день");
                    // The ItemClick handler is called by reflection with the calendar as sender
                    // and the chosen item, just as the calendar would call it on a click.
                    Dialogs.Invoke(scheduler, "cScheduler_ItemClick", calendar, new WindowsFormsCalendar.CalendarItemEventArgs(item));
                    shown = Dialogs.Field<Label>(scheduler, "lblTaskPartner").Text;
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Equal("Гость Сидоров", shown);
        }

        [Fact]
        public void SchedulerTaskMovedOnTheCalendarKeepsItsNewTimeWhenThenEdited()
        {
            var user = new User_v3 { DisplayName = "Проверка переноса", RoleID = 1, Status = 1, PasswordDecrypt = "6290" };
            Assert.True(user.Add());
            // A half-hour task from 11:00 to 11:30 today, with an empty partner object.
            var task = new Scheduler(ETypeTask.Task) { Name = "Перенос " + Guid.NewGuid().ToString("N").Substring(0, 6), StartDate = DateTime.Today.AddHours(11), EndDate = DateTime.Today.AddHours(11.5), Partner = new Partner_v3(), Employee = user, Table = new Table() };
            Assert.True(task.AddTask());

            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6290";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FTask", f => Dialogs.Click(Dialogs.Field<Control>(f, "kbCreateAndClose")))
                .On("FMain_v2", main =>
                {
                    Form scheduler = Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    var calendar = Dialogs.Field<WindowsFormsCalendar.Calendar>(scheduler, "cScheduler");
                    var item = calendar.Items.Single(i => i.Text == task.Name);
                    // Dragged two hours down: the item takes its new dates and the calendar reports the move, then the task is double-clicked.
                    item.StartDate = item.StartDate.AddHours(2);
                    item.EndDate = item.EndDate.AddHours(2);
                    // The event's backing fields are read by reflection and invoked directly,
                    // which runs the form's subscribed handlers as the calendar itself would.
                    Dialogs.Field<EventHandler<WindowsFormsCalendar.CalendarItemEventArgs>>(calendar, "ItemDatesChanged").Invoke(calendar, new WindowsFormsCalendar.CalendarItemEventArgs(item));
                    // The double click opens FTask, whose handler saves it unchanged with
                    // kbCreateAndClose; that save must keep the moved time rather than the
                    // original 11:00.
                    Dialogs.Field<EventHandler<WindowsFormsCalendar.CalendarItemEventArgs>>(calendar, "ItemDoubleClick").Invoke(calendar, new WindowsFormsCalendar.CalendarItemEventArgs(item));
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Empty(dialogs.Messages);
            }

            // The task is read back through GetTasks for today and found by ID, so the check is on
            // the stored row, not on the calendar item.
            Scheduler saved = Scheduler.GetTasks(DateTime.Today, DateTime.Today).Single(t => t.ID == task.ID);
            // Moved by two hours: 11:00 becomes 13:00 and 11:30 becomes 13:30.
            Assert.Equal(DateTime.Today.AddHours(13), saved.StartDate);
            Assert.Equal(DateTime.Today.AddHours(13.5), saved.EndDate);
        }

        [Fact]
        public void SchedulerShowsTheTasksOfADayPickedAfterAnEmptyDay()
        {
            var user = new User_v3 { DisplayName = "Проверка дня", RoleID = 1, Status = 1, PasswordDecrypt = "3158" };
            Assert.True(user.Add());
            string name = "День " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(new Scheduler(ETypeTask.Task) { Name = name, StartDate = DateTime.Today.AddHours(9), EndDate = DateTime.Today.AddHours(10), Partner = new Partner_v3(), Employee = user, Table = new Table() }.AddTask());

            DateTime viewStart = default, viewEnd = default;
            List<string> shown = null;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "3158";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FMain_v2", main =>
                {
                    Form scheduler = Dialogs.OpenFromMenu(main, "tsmiService", "tsmiScheduler");
                    var month = Dialogs.Field<MonthCalendar>(scheduler, "mvCalendar");
                    var calendar = Dialogs.Field<WindowsFormsCalendar.Calendar>(scheduler, "cScheduler");
                    // A day of the same month without tasks is clicked, then the task's day.
                    foreach (DateTime day in new[] { DateTime.Today.AddDays(DateTime.Today.Day > 15 ? -10 : 10), DateTime.Today })
                    {
                        // The empty day is ten days back after the 15th and ten days ahead
                        // otherwise, so it stays in the same month (the 20th gives the 10th, the
                        // 3rd gives the 13th). Each pixel is tried row by row: index i gives x = i
                        // % Width and y = i / Width, so with a width of 200, index 405 is point
                        // (5, 2). The first point whose hit test is a date cell for that day is
                        // used.
                        var at = Enumerable.Range(0, month.Width * month.Height).Select(i => new System.Drawing.Point(i % month.Width, i / month.Width))
                            .First(p => month.HitTest(p).HitArea == MonthCalendar.HitArea.Date && month.HitTest(p).Time.Date == day);
                        // A real click is imitated by calling the protected OnMouseDown and then
                        // OnMouseUp at the point found, so the control and the form react as they
                        // would to a user's click.
                        foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
                            typeof(Control).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Invoke(month, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                    }
                    Assert.Equal(DateTime.Today, month.SelectionStart.Date);
                    // viewStart and viewEnd are private calendar fields. Both must equal today,
                    // showing that the calendar moved to the picked day instead of staying on the
                    // empty one.
                    viewStart = Dialogs.Field<DateTime>(calendar, "viewStart");
                    viewEnd = Dialogs.Field<DateTime>(calendar, "viewEnd");
                    shown = calendar.Items.Select(i => i.Text).ToList();
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            Assert.Equal(DateTime.Today, viewStart);
            Assert.Equal(DateTime.Today, viewEnd);
            Assert.Contains(name, shown);
        }

        [Fact]
        public void DeviceSettingsFromMenuAreSavedInTheDevicesFile()
        {
            var user = new User_v3 { DisplayName = "Проверка оборудования", RoleID = 1, Status = 1, PasswordDecrypt = "7402" };
            Assert.True(user.Add());

            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "7402";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FScalesEdit_v2", f =>
                {
                    // The model is chosen by its enum value cast to int, the same form the
                    // registry's Driver is compared against below.
                    Dialogs.Field<ComboBox>(f, "cbTypeDevice").SelectedValue = (int)EModelScale.Virtual;
                    Dialogs.Field<TextBox>(f, "tbDisplayName").Text = "Весы склада";
                    Dialogs.Click(Dialogs.Field<Control>(f, "kbSave"));
                })
                .On("FDevicesEdit_v3", f =>
                {
                    // A new register opens with a model chosen, so its settings can be laid out.
                    Dialogs.Field<ComboBox>(f, "kcbTypeDevice").SelectedValue = (int)EModelDevice.FakeDevice;
                    Dialogs.Field<ComboBox>(f, "cbTaxSystem").SelectedValue = (int)ETaxSystem.SimplifiedTaxation;
                    Dialogs.Field<TextBox>(f, "ktbDisplayName").Text = "Касса зала";
                    Dialogs.Click(Dialogs.Field<Control>(f, "kbSave"));
                    // If saving did not end the form with OK, the handler closes the form itself,
                    // so the main handler can go on to the next menu item either way.
                    if (f.DialogResult != DialogResult.OK) f.Close();
                })
                .On("FMain_v2", main =>
                {
                    // The menu is found through the form's control tree and its items by Name;
                    // Single throws if an item is missing or renamed.
                    MenuStrip menuStrip = Dialogs.All(main).OfType<MenuStrip>().Single();
                    ToolStripMenuItem menu = menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevices");
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDeviceScales").PerformClick();
                    menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiDevicePrinter").PerformClick();
                    main.Close();
                }))
            {
                Program.Run();
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            // The registry is reloaded from its file, so the asserts check what was written to
            // disk, not objects still held in memory.
            LormeVan.DeviceManager.Models.Devices_v3.DevicesRegistry.Load();
            var scale = LormeVan.DeviceManager.Models.Devices_v3.DevicesRegistry.OfType<LormeVan.DeviceManager.Models.Devices_v3.ScaleDevice>().Single();
            Assert.Equal("Весы склада", scale.Name);
            Assert.Equal((int)EModelScale.Virtual, scale.Driver);
            var printer = LormeVan.DeviceManager.Models.Devices_v3.DevicesRegistry.OfType<LormeVan.DeviceManager.Models.Devices_v3.PrinterDevice>().Single();
            Assert.Equal("Касса зала", printer.Name);
            Assert.Equal((int)EModelDevice.FakeDevice, printer.Driver);
            // The devices file is removed so that later tests start with no devices registered.
            File.Delete(LormeVan.DeviceManager.Models.Devices_v3.DevicesRegistry.FilePath);
        }
    }
}
