using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Console windows on two test threads at once break Mono's WinForms: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Console.Tests
{
    public class EditorTypingTests
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>Keys typed into the query editor reach its text; Enter takes the word offered for a keyword's first letters.</summary>
        [Fact]
        public void TypedQueryReachesTheEditor()
        {
            using (var form = new fConsole_v2(new string[0]))
            using (var timer = new Timer { Interval = 500 })
            {
                FastColoredTextBoxNS.FastColoredTextBox editor = null;
                string[] typed = { "sel", "{ENTER}", " 1" };
                int tick = 0;
                timer.Tick += (s, e) =>
                {
                    if (tick < typed.Length)
                    {
                        editor = form.GetFctb(true);
                        editor.Focus();
                        // The keys of SendKeys, queued as the X server queues a user's keys for the window (no window
                        // manager here says which window is active); the form's message loop takes them.
                        typeof(SendKeys).GetMethod("Parse", Any).Invoke(null, new object[] { typed[tick++] });
                        typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", Any)
                            .Invoke(null, new object[] { editor.Handle, (Queue)typeof(SendKeys).GetField("keys", Any).GetValue(null) });
                        return;
                    }
                    timer.Stop();
                    typeof(fConsole_v2).GetField("isClose", Any).SetValue(form, true);
                    form.Close();
                };
                timer.Start();
                form.ShowDialog();

                Assert.Equal("SELECT 1", editor.Text);
            }
        }
    }
}
