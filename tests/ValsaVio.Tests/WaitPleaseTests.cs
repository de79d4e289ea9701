using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LormeVan;
using Xunit;

namespace ValsaVio.Tests
{
    public class WaitPleaseTests
    {
        private static FProcessView OpenForm() =>
            (FProcessView)typeof(WaitPlease).GetField("loadingForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void WaitWindowShowsProgressTextAndCloses()
        {
            WaitPlease.ShowWithDataAsync("Подготовка");
            Assert.True(WaitFor(() => OpenForm() != null && OpenForm().IsHandleCreated && OpenForm().Visible), "open");

            var form = OpenForm();
            var label = (Label)typeof(FProcessView).GetField("lblMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Func<string> text = () => (string)form.Invoke(new Func<string>(() => label.Text));
            Assert.True(WaitFor(() => text() == "Подготовка"), "first text");

            // The form subscribes in Load just after it shows its first text, so the progress is sent until it lands.
            Assert.True(WaitFor(() => { GlobalEvent.UpdateProgress("Шаг 2 из 3"); return text() == "Шаг 2 из 3"; }), "progress " + text());

            WaitPlease.Close();
            Assert.True(WaitFor(() => OpenForm() == null), "close");
            Assert.True(WaitFor(() => form.IsDisposed || !form.Visible), "gone");
        }

        /// <summary>As a goods or partner card opens: the wait window comes up, the card shows as a dialog of the
        /// main window and closes the wait window once shown; the wait window goes and the main window takes clicks.</summary>
        [Fact]
        public void WaitWindowClosesUnderModalCard()
        {
            using (var main = new Form())
            using (var card = new Form())
            {
                main.Show();
                WaitPlease.ShowWithDataAsync("Загрузка данных");
                Assert.True(WaitFor(() => OpenForm() != null && OpenForm().IsHandleCreated && OpenForm().Visible), "open");
                card.Shown += (s, e) =>
                {
                    WaitPlease.Close();
                    for (int i = 0; i < 40 && OpenForm() != null; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    card.Close();
                };
                card.ShowDialog(main);
                Assert.True(WaitFor(() => { Application.DoEvents(); return OpenForm() == null; }), "the wait window is still open");
                Assert.True(main.Enabled);
            }
        }
    }
}
