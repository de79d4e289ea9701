using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LormeVan;
using LormeVan.BusinesLogic;
using Xunit;

namespace TeltaRexShop.Tests
{
    [Collection(nameof(FirstStart))]
    public class TabMenuTests
    {
        public TabMenuTests(FirstStart start)
        {
        }

        /// <summary>A right-click on a report row opens the row's menu alone; one on the tab's header opens «Закрыть вкладку», whose click closes the tab.</summary>
        [Fact]
        public void TabMenuOpensOnTabHeaderOnly()
        {
            var user = new User_v3 { DisplayName = "Меню вкладок", RoleID = 1, Status = 1, PasswordDecrypt = "6153" };
            Assert.True(user.Add());
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            ReportFilterTests.Sell(ReportFilterTests.NewGood("Чай " + tag), ReportFilterTests.NewPartner("Покупатель " + tag), DateTime.Now);
            string listed = ReportFilterTests.ListSalesReport();
            bool[] overRow = null, overHeader = null;
            bool closed = false;
            using (var dialogs = new Dialogs()
                .On("FAuthorization", f =>
                {
                    Dialogs.Find<TextBox>(f, "tbPassword").Text = "6153";
                    Dialogs.Find<Button>(f, "btnOK").PerformClick();
                })
                .On("FMain_v2", main =>
                {
                    Form preview = ReportFilterTests.OpenSalesReport(main);
                    Dialogs.Click(Dialogs.Field<Control>(preview, "kbApply"));
                    var grid = Dialogs.Field<DataGridView>(preview, "dgvReport");
                    var pages = Dialogs.Field<TabControl>(main, "tcPages");
                    var rowMenu = Dialogs.Field<ContextMenuStrip>(preview, "cmsMain");
                    var tabMenu = Dialogs.Field<ContextMenuStrip>(main, "cmsPages");
                    TabPage page = pages.SelectedTab;

                    Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["date"].Index, 0, false);
                    RightClick(grid, new Point(cell.X + 5, cell.Y + cell.Height / 2));
                    overRow = new[] { rowMenu.Visible, tabMenu.Visible };
                    rowMenu.Close();
                    tabMenu.Close();

                    Rectangle header = pages.GetTabRect(pages.SelectedIndex);
                    RightClick(pages, new Point(header.X + header.Width / 2, header.Y + header.Height / 2));
                    overHeader = new[] { rowMenu.Visible, tabMenu.Visible };
                    Dialogs.Field<ToolStripMenuItem>(main, "tsmiClosePage").PerformClick();
                    Application.DoEvents();
                    closed = !pages.TabPages.Contains(page);
                    main.Close();
                }))
            {
                Program.Run();

                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
            }

            File.Delete(listed);
            Assert.Equal(new[] { true, false }, overRow);
            Assert.Equal(new[] { false, true }, overHeader);
            Assert.True(closed);
        }

        /// <summary>
        /// A right-click as Mono's X11 driver delivers it: the pointer moves to the point, then WM_RBUTTONDOWN (the right
        /// button held) and WM_RBUTTONUP go through the control's window procedure, whose button-up handling sends
        /// WM_CONTEXTMENU on.
        /// </summary>
        private static void RightClick(Control control, Point point)
        {
            Cursor.Position = control.PointToScreen(point);
            var lParam = (IntPtr)((point.Y << 16) | point.X);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x204, (IntPtr)2, lParam) });
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x205, IntPtr.Zero, lParam) });
            Application.DoEvents();
        }
    }
}
