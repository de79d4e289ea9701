/*
 * Lets controls be dragged and resized with the left mouse button by attaching shared handlers.
 * MouseDown decides from the press point whether to move or resize, MouseMove applies the change,
 * and MouseUp ends it. The drag state lives in static fields shared by all attached controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Перемещение и изменение размера элемента мышью (план зала).
    /// Правый нижний уголок (5 px) тянет размер, остальная часть двигает элемент.
    /// </summary>
    public static class ControlMover
    {
        private const int delta = 5;
        private const int minSize = 20;

        private static Point startPoint;
        private static Size startSize;
        private static bool isMoving;
        private static bool isResizing;

        /// <summary>
        /// Подключить элемент к перемещению и изменению размера
        /// </summary>
        public static void Add(Control control)
        {
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += Control_MouseUp;
        }

        private static void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }
            Control control = (Control)sender;
            startPoint = e.Location;
            startSize = control.Size;
            // The bottom-right 5 by 5 pixel square starts a resize. On a 100 by 60 control that
            // means X of 95 or more and Y of 55 or more.
            isResizing = e.X >= control.Width - delta && e.Y >= control.Height - delta;
            isMoving = !isResizing;
        }

        private static void Control_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            if (isResizing)
            {
                // The size is computed from the press point and the size at press time, so it
                // never accumulates and never falls below 20 pixels.
                control.Size = new Size(System.Math.Max(minSize, startSize.Width + e.X - startPoint.X),
                                        System.Math.Max(minSize, startSize.Height + e.Y - startPoint.Y));
            }
            else if (isMoving)
            {
                // e is relative to the control, which moves with the cursor, so each move adds the
                // offset from the original press point to the current position.
                control.Location = new Point(control.Left + e.X - startPoint.X, control.Top + e.Y - startPoint.Y);
            }
        }

        private static void Control_MouseUp(object sender, MouseEventArgs e)
        {
            isMoving = false;
            isResizing = false;
        }
    }
}
