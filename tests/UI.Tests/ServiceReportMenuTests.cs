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
            Assert.True(ApplicationLog.Add("Смена открыта"));
            Assert.True(ApplicationLog.AddWarning("Весы не отвечают"));
            bool openAfterClick = false, ticked = false;
            Logs[] shown = null;
            using (var main = new FMain_v2())
            using (var dialogs = new Dialogs().On("FServiceReportFilter", filter =>
            {
                Dialogs.Field<DateTimePicker>(filter, "dtpDateStart").Checked = false;
                Dialogs.Field<DateTimePicker>(filter, "dtpDateEnd").Checked = false;
                var status = Dialogs.Field<KryptonDropButton>(filter, "kcbStatus");
                Mouse(status, "OnMouseDown", Point.Empty);
                Dialogs.Click(status);
                var menu = Dialogs.Field<ContextMenuStrip>(Dialogs.Field<KryptonContextMenu>(filter, "kcmStatus"), "strip");
                var warning = menu.Items.OfType<ToolStripMenuItem>().Single(i => (int)((KryptonContextMenuItem)i.Tag).Tag == (int)ELogStatus.Warning);
                foreach (string step in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    Mouse(menu, step, new Point(warning.Bounds.X + warning.Bounds.Width / 2, warning.Bounds.Y + warning.Bounds.Height / 2));
                openAfterClick = menu.Visible;
                ticked = warning.Checked;
                // A click elsewhere in the window closes the menu.
                menu.Close(ToolStripDropDownCloseReason.AppClicked);
                Dialogs.Click(Dialogs.Field<Control>(filter, "kbPreparing"));
                shown = Dialogs.Field<DataGridView>(filter, "kdgvReport").Rows.Cast<DataGridViewRow>().Select(r => (Logs)r.DataBoundItem).ToArray();
                filter.Close();
            }))
            {
                main.Show();
                ToolStripMenuItem reports = Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiReports");
                reports.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiServiceReport").PerformClick();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.True(openAfterClick);
                Assert.True(ticked);
                Assert.Contains(shown, l => l.Message == "Весы не отвечают");
                Assert.All(shown, l => Assert.Equal((int)ELogStatus.Warning, l.StatusInt));
            }
        }

        /// <summary>Hands the control a left mouse button's move, press or release at a point, as its window messages do.</summary>
        private static void Mouse(Control control, string step, Point at) =>
            typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });

        public void Dispose() => database.Dispose();
    }
}
