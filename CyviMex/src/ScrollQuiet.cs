using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CyviMex.Properties;

namespace CyviMex
{
    // Shared touch-UI helpers for the cook monitor.
    //
    // Without mouse wheels or scrollbars, DataGridView / Panel lists on
    // a touch screen need explicit page buttons, and visible scrollbars
    // are hidden (the controls stay programmatically scrollable).
    static class ScrollQuiet
    {
        const int SbBoth = 3;
        const int WmSetRedraw = 0x000B, WmVScroll = 0x0115;
        const int SbPageUp = 2, SbPageDown = 3;

        [DllImport("user32.dll")]
        static extern bool ShowScrollBar(IntPtr handle, int bar, bool show);
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr handle, int message,
                                         IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// WM_SETREDRAW stops and restarts painting. It is a no-op before the handle exists, so
        /// disable and enable calls should both run after creation.
        /// </summary>
        public static void SetRedraw(Control control, bool enable)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            SendMessage(control.Handle, WmSetRedraw,
                        enable ? (IntPtr)1 : IntPtr.Zero, IntPtr.Zero);
            // Nothing was painted while redraw was off, so children are invalidated and repainted
            // at once.
            if (enable) { control.Invalidate(true); control.Update(); }
        }

        public static void DoubleBuffer(Control control)
        {
            if (control == null) return;
            // DoubleBuffered is protected on Control, so reflection sets it on any control
            // instance.
            typeof(Control).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.SetProperty, null, control, new object[] { true });
        }

        // Page up/down for touch-only controls. DataGridView gets real
        // scrolling by displayed-row extent; anything else receives the
        // platform scroll message and uses its own scroll position.
        public static void Page(Control control, bool down)
        {
            if (control == null || control.IsDisposed) return;
            DataGridView grid = control as DataGridView;
            // A grid with no displayed row reports -1 here and falls through to the scroll
            // message.
            if (grid != null && grid.RowCount > 0 &&
                grid.FirstDisplayedScrollingRowIndex >= 0)
            {
                // One row fewer than displayed keeps the last row visible as overlap. With 10 rows
                // shown and row 20 first, paging down makes row 29 first.
                int page = System.Math.Max(1,
                    grid.DisplayedRowCount(false) - 1);
                int row = grid.FirstDisplayedScrollingRowIndex +
                          (down ? page : -page);
                if (row < 0) row = 0;
                if (row >= grid.RowCount) row = grid.RowCount - 1;
                grid.FirstDisplayedScrollingRowIndex = row;
                return;
            }
            // Controls without a handle ignore paging.
            if (control.IsHandleCreated)
                SendMessage(control.Handle, WmVScroll,
                            (IntPtr)(down ? SbPageDown : SbPageUp), IntPtr.Zero);
        }

        // Hides both scrollbars.
        public static void Hide(Control control)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
                return;
            // SbBoth covers the horizontal and vertical bars together; without a handle nothing is
            // hidden.
            ShowScrollBar(control.Handle, SbBoth, false);
        }

        // Orange arrow pill button (the shared paging affordance).
        public static Button Arrow(bool up)
        {
            return new PillButton
            {
                Size = new Size(44, 44),
                Text = string.Empty,
                Image = up ? Resources.btnUpOrange : Resources.btnDownOrange,
                BackColor = Color.FromArgb(40, 40, 40),
                TabStop = false
            };
        }
    }
}
