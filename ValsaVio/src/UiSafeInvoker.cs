/*
 * Runs an action for a control on its UI thread, posting it with BeginInvoke from other threads
 * and calling it directly otherwise; disposed or handle-less controls are skipped.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace LormeVan
{
    public static class UiSafeInvoker
    {
        public static void SafeInvoke(Control control, System.Action action)
        {
            if (control == null || control.IsDisposed) return;

            // Waits at most 10 × 50 ms = 500 ms for the handle to appear.
            for (int i = 0; i < 10 && !control.IsHandleCreated; i++)
                Thread.Sleep(50);

            if (control.IsDisposed || !control.IsHandleCreated) return;

            try
            {
                if (control.InvokeRequired)
                    control.BeginInvoke((Delegate)action);
                else
                    action();
            }
            catch (ObjectDisposedException) { }
        }
    }
}
