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
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}
