/*
 * Checks that the log viewer opened from the main window's service menu closes with its own close
 * button. The test finds tsmiService in the window's only menu strip and clicks tsmiLogViewer. The
 * FLogViewer handler records the form and clicks kbClose. The test then checks that the viewer is
 * hidden and that tcPages has no tab pages left.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LormeVan;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    public sealed class LogViewerMenuTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>The log viewer opened from FMain_v2's menu closes with its «Закрыть».</summary>
        [Fact]
        public void LogViewerFromMenuClosesWithItsButton()
        {
            Form viewer = null;
            using (var main = new FMain_v2())
            using (var dialogs = new Dialogs().On("FLogViewer", f => Dialogs.Click(Dialogs.Field<Control>(viewer = f, "kbClose"))))
            {
                main.Show();
                ToolStripMenuItem service = Dialogs.All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiService");
                service.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "tsmiLogViewer").PerformClick();
                // Ten rounds of DoEvents with 100 ms pauses, about one second, give the viewer
                // time to open and close.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                Assert.Null(dialogs.Error);
                Assert.IsType<FLogViewer>(viewer);
                Assert.False(viewer.Visible);
                // No tab page remains after the viewer closes.
                Assert.Empty(Dialogs.Field<TabControl>(main, "tcPages").TabPages);
            }
        }

        public void Dispose() => database.Dispose();
    }
}
