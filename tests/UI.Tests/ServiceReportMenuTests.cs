/*
 * Opens the service report from the main window's reports menu after writing two lines to the
 * application log, one of them a warning. In the filter window it ticks the Warning entry of the
 * status drop-down with simulated mouse events and builds the report. The test checks three
 * things: the menu stays open after the tick, a queued press on the status label closes it, and
 * the grid then lists only warning rows. Mouse calls a control's protected mouse handlers
 * directly. Press posts real button messages through the WinForms platform layer, so they take
 * effect only when the form's message loop runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxvaTo;
using Krypton.Toolkit;
using LormeVan;
using LormeVan.BusinesLogic;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    public sealed class ServiceReportMenuTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>Отчёты → «Журнал событий (отчёт)»: a status ticked with the mouse in «Статус» keeps the menu open, and «Сформировать» lists only that status's log lines.</summary>
        [Fact]
        public void StatusTickedInItsMenuNarrowsTheLog()
        {
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            // Both adds must succeed. The warning line is the one the report must show, and the
            // other line is one it must leave out.
            Assert.True(ApplicationLog.Add("Смена открыта"));
            Assert.True(ApplicationLog.AddWarning("Весы не отвечают"));
            // These are set inside the filter handler and checked after the menu click returns,
            // once the filter window has closed.
            bool openAfterClick = false, ticked = false, closedByPress = false;
            Logs[] shown = null;
            using (var main = new FMain_v2())
            using (var dialogs = new Dialogs().On("FServiceReportFilter", filter =>
            {
                Dialogs.Field<DateTimePicker>(filter, "dtpDateStart").Checked = false;
                Dialogs.Field<DateTimePicker>(filter, "dtpDateEnd").Checked = false;
                var status = Dialogs.Field<KryptonDropButton>(filter, "kcbStatus");
                // The drop button gets a mouse-down at its origin and then a click, the order a
                // real press gives.
                Mouse(status, "OnMouseDown", Point.Empty);
                Dialogs.Click(status);
                // The Warning item's bounds and checked state are read from the ContextMenuStrip
                // held in the Krypton menu's private field.
                var menu = Dialogs.Field<ContextMenuStrip>(Dialogs.Field<KryptonContextMenu>(filter, "kcmStatus"), "strip");
                // Each strip item's Tag is a KryptonContextMenuItem whose own Tag holds the
                // ELogStatus value used for the match.
                var warning = menu.Items.OfType<ToolStripMenuItem>().Single(i => (int)((KryptonContextMenuItem)i.Tag).Tag == (int)ELogStatus.Warning);
                foreach (string step in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    Mouse(menu, step, new Point(warning.Bounds.X + warning.Bounds.Width / 2, warning.Bounds.Y + warning.Bounds.Height / 2));
                openAfterClick = menu.Visible;
                ticked = warning.Checked;
                // A press of the mouse on the label «Статус», queued for the window's message loop, closes the menu.
                Press(Dialogs.Field<Control>(filter, "lblStatus"));
                // BeginInvoke queues this block behind the posted press messages, so it runs once
                // the loop has handled them and menu.Visible shows their effect.
                filter.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        closedByPress = !menu.Visible;
                        Dialogs.Click(Dialogs.Field<Control>(filter, "kbPreparing"));
                        shown = Dialogs.Field<DataGridView>(filter, "kdgvReport").Rows.Cast<DataGridViewRow>().Select(r => (Logs)r.DataBoundItem).ToArray();
                    }
                    finally
                    {
                        // Closing in finally ends the filter window even when a lookup throws, so
                        // the menu click returns and the test can report the error.
                        filter.Close();
                    }
                }));
            }))
            {
                main.Show();
                ToolStripMenuItem reports = Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiReports");
                reports.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiServiceReport").PerformClick();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.True(openAfterClick);
                Assert.True(ticked);
                Assert.True(closedByPress);
                // Contains proves the warning line is listed. All proves every row's StatusInt is
                // Warning, so the other line is not.
                Assert.Contains(shown, l => l.Message == "Весы не отвечают");
                Assert.All(shown, l => Assert.Equal((int)ELogStatus.Warning, l.StatusInt));
            }
        }

        /// <summary>Hands the control a left mouse button's move, press or release at a point, as its window messages do.</summary>
        private static void Mouse(Control control, string step, Point at) =>
            typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });

        /// <summary>Queues a left mouse button's press and release on the control, as the X server queues a user's click for the window.</summary>
        private static void Press(Control control)
        {
            // Msg and XplatUI are internal types of the WinForms assembly, reached by reflection.
            // The PostMessage overload is chosen by its handle, Msg and two IntPtr parameters.
            var msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            var post = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // 0x0201 and then 0x0202 are the Win32 left-button down and up messages. The down
            // message carries 1 as its wParam and the up message carries 0.
            foreach (int message in new[] { 0x0201, 0x0202 })
                post.Invoke(null, new[] { control.Handle, Enum.ToObject(msg, message), (IntPtr)(message == 0x0201 ? 1 : 0), (IntPtr)0x00050005 });
        }

        public void Dispose() => database.Dispose();
    }
}
