/*
 * Draws a capsule-shaped button whose window region, background and hover/press feedback are all
 * handled here instead of by the base button. OnResize clips the control to the outline from
 * Capsule. OnPaint repaints the corners in the parent's color, fills the capsule with the color
 * FillColor picks, then centers the image and the text on top. The mouse overrides update the over
 * and pressed flags and call Invalidate, so the next paint picks up the new state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CyviMex
{
    /// <summary>
    /// Round "action pill" button for the touch screen.
    ///
    /// FlatStyle.Flat alone does not guarantee that no border is painted,
    /// so WS_BORDER, WS_EX_CLIENTEDGE and WS_EX_STATICEDGE are removed
    /// from CreateParams and WM_NCPAINT is swallowed.
    ///
    /// The rounded shape clips the whole control, so the background is
    /// drawn manually and simple touch feedback is supplied here too.
    /// </summary>
    public class PillButton : Button
    {
        const int WsBorder = 0x00800000, WsExClientEdge = 0x00000200,
                  WsExStaticEdge = 0x00020000, WmNcPaint = 0x0085;
        /// <summary>
        /// Only the mouse overrides write these flags, and only FillColor reads them.
        /// </summary>
        bool over, pressed;

        public PillButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            UseVisualStyleBackColor = false;
            TabStop = false;
            Cursor = Cursors.Hand;
            // With UserPaint, OnPaint draws the whole face, and ResizeRedraw repaints after every
            // size change.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override bool ShowFocusCues { get { return false; } }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parameters = base.CreateParams;
                // AND with the inverted mask clears only the border bits and keeps every other
                // style the base class set.
                parameters.Style &= ~WsBorder;
                parameters.ExStyle &= ~(WsExClientEdge | WsExStaticEdge);
                return parameters;
            }
        }

        public static GraphicsPath Capsule(Rectangle bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // The arc diameter is the shorter side, at least 1. For 120x44 it is 44: the left
            // square sits at x 0 and the right at x 76, the two half-circles face outward, and
            // CloseFigure adds the straight top and bottom edges. If the width is not greater than
            // the height, both squares overlap and the path is a circle.
            int diameter = System.Math.Max(1, System.Math.Min(bounds.Width, bounds.Height));
            Rectangle left = new Rectangle(bounds.X, bounds.Y, diameter, diameter);
            Rectangle right = new Rectangle(bounds.Right - diameter, bounds.Y,
                                            diameter, diameter);
            path.AddArc(left, 90, 180);
            path.AddArc(right, 270, 180);
            path.CloseFigure();
            return path;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The outline is rebuilt on each resize so the clipping matches the current size;
            // Max(1, …) keeps the path valid at zero size.
            using (GraphicsPath path = Capsule(new Rectangle(0, 0,
                        System.Math.Max(1, Width), System.Math.Max(1, Height))))
                Region = new Region(path);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Returning before base.WndProc means no non-client frame is ever painted.
            if (m.Msg == WmNcPaint) return;
            base.WndProc(ref m);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Filling with the parent's color makes the area outside the capsule blend into the
            // surroundings.
            using (SolidBrush fill = new SolidBrush(Parent == null ?
                                                    BackColor : Parent.BackColor))
                e.Graphics.FillRectangle(fill, ClientRectangle);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // BorderSize is set to 0 again once the handle exists.
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            using (SolidBrush fill = new SolidBrush(Parent == null ?
                                                    BackColor : Parent.BackColor))
                graphics.FillRectangle(fill, ClientRectangle);

            // These are the same bounds OnResize uses, so the fill lines up with the Region.
            Rectangle bounds = new Rectangle(0, 0, System.Math.Max(1, Width),
                                                    System.Math.Max(1, Height));
            using (GraphicsPath path = Capsule(bounds))
            using (SolidBrush fill = new SolidBrush(FillColor()))
                graphics.FillPath(fill, path);

            if (Image != null)
            {
                // The icon is square: its side is the image width capped at the shorter side minus
                // 16, with a minimum of 1. For a 44x44 button and a 32-wide image, the side is
                // min(32, 28) = 28, drawn at (8, 8).
                int diameter = System.Math.Min(Image.Width,
                                System.Math.Max(1, System.Math.Min(bounds.Width,
                                                                   bounds.Height) - 16));
                Rectangle image = new Rectangle((bounds.Width - diameter) / 2,
                                                (bounds.Height - diameter) / 2,
                                                diameter, diameter);
                graphics.InterpolationMode =
                    InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(Image, image);
            }
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter |
                                    TextFormatFlags.VerticalCenter |
                                    TextFormatFlags.EndEllipsis |
                                    TextFormatFlags.SingleLine;
            // When the button is disabled, the text is drawn gray instead of in ForeColor.
            Color color = Enabled ? ForeColor : Color.FromArgb(150, 150, 150);
            TextRenderer.DrawText(graphics, Text, Font, bounds, color, flags);
        }

        Color FillColor()
        {
            // Disabled takes precedence over pressed, and pressed over hover.
            if (!Enabled) return Color.FromArgb(60, 60, 60);
            if (pressed) return Shift(BackColor, -22);
            if (over) return Shift(BackColor, 18);
            return BackColor;
        }

        static Color Shift(Color color, int delta)
        {
            // Each channel is clamped to 0–255 and alpha is kept. With BackColor (40,40,40),
            // pressed gives (18,18,18) and hover gives (58,58,58).
            int Channel(int value)
            {
                int adjusted = value + delta;
                if (adjusted < 0) return 0;
                if (adjusted > 255) return 255;
                return adjusted;
            }
            return Color.FromArgb(color.A, Channel(color.R),
                                  Channel(color.G), Channel(color.B));
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            over = true; Invalidate(); base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Clearing pressed here stops a press that is dragged off the button from staying
            // dark.
            over = false; pressed = false; Invalidate(); base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button sets pressed, but OnMouseUp clears it for any button.
            if (e.Button == MouseButtons.Left) { pressed = true; Invalidate(); }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false; Invalidate(); base.OnMouseUp(e);
        }
    }
}
