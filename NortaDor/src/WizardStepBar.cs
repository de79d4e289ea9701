/*
 * Draws the wizard's three steps in equal slots: each slot has a filled circle, a label and a line
 * to the next slot. Steps before CurrentStep count as done, with a primary circle, a check mark
 * and a primary line. The current step has a primary circle and a bold label, and later steps are
 * grey. CurrentStep clamps its value and repaints only when it changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NortaDor
{
    /// <summary>
    /// Полоса шагов мастера: «Сценарий», «Подключение», «Параметры»; текущий шаг выделен.
    /// </summary>
    public class WizardStepBar : Control
    {
        /// <summary>
        /// The order of this array sets the step numbers, and its length sets the slot width and
        /// the upper clamp bound.
        /// </summary>
        private static readonly string[] Steps = { "Сценарий", "Подключение", "Параметры" };
        private int currentStep = 1;

        public WizardStepBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Номер текущего шага, от 1 до 3.
        /// </summary>
        public int CurrentStep
        {
            get { return currentStep; }
            set
            {
                // The value is clamped to the range 1 to 3: 0 becomes 1 and 5 becomes 3.
                int step = Math.Max(1, Math.Min(Steps.Length, value));
                // Setting the current step again skips the repaint.
                if (step == currentStep)
                    return;
                currentStep = step;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The slot width uses integer division: a width of 600 gives 200 px per step, and a
            // width of 601 leaves 1 px unused at the right.
            int slot = Width / Steps.Length;
            int diameter = 24;
            int top = (Height - diameter) / 2;
            using (Font numberFont = new Font(Font.FontFamily, 9F, FontStyle.Bold))
            using (Font textFont = new Font(Font.FontFamily, 9.5F, FontStyle.Regular))
            using (Font currentFont = new Font(Font.FontFamily, 9.5F, FontStyle.Bold))
            {
                for (int i = 0; i < Steps.Length; i++)
                {
                    int step = i + 1;
                    bool done = step < currentStep;
                    bool current = step == currentStep;
                    Color circle = current || done ? UiTheme.Primary : UiTheme.Border;
                    // Each circle starts 16 px into its slot; with a 200 px slot, step 2's circle
                    // spans x 216 to 240.
                    Rectangle circleRect = new Rectangle(i * slot + 16, top, diameter, diameter);

                    using (Brush brush = new SolidBrush(circle))
                        g.FillEllipse(brush, circleRect);
                    TextRenderer.DrawText(g, done ? "✓" : step.ToString(), numberFont, circleRect, Color.White,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                    Font font = current ? currentFont : textFont;
                    // The label starts 6 px after the circle and is slot - 52 px wide. With a 200
                    // px slot, it ends 6 px before the next slot.
                    Rectangle textRect = new Rectangle(circleRect.Right + 6, 0, slot - diameter - 28, Height);
                    TextRenderer.DrawText(g, Steps[i], font, textRect, current ? UiTheme.Text : Color.Gray,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

                    // Линия от названия шага к следующему шагу
                    if (i < Steps.Length - 1)
                    {
                        // The line starts 6 px after the label's measured width and ends 10 px
                        // into the next slot, 6 px before the next circle. If a long label reaches
                        // past that point, no line is drawn.
                        int lineStart = textRect.Left + TextRenderer.MeasureText(g, Steps[i], font).Width + 6;
                        int lineEnd = (i + 1) * slot + 10;
                        if (lineEnd > lineStart)
                            using (Pen pen = new Pen(done ? UiTheme.Primary : UiTheme.Border, 2))
                                g.DrawLine(pen, lineStart, Height / 2, lineEnd, Height / 2);
                    }
                }
            }
        }
    }
}
