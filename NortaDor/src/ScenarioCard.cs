/*
 * Draws a clickable scenario card: a border, a bold wrapped title and a grey wrapped description
 * below it. Setting Title, Description or Selected calls Invalidate, so OnPaint redraws the card
 * with the new state. Mouse enter and leave toggle the hover flag, which tints the border unless
 * the card is selected.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NortaDor
{
    /// <summary>
    /// Карточка сценария на первом шаге мастера: заголовок, описание и выделение выбранной карточки.
    /// Нажатие в любом месте карточки вызывает Click.
    /// </summary>
    public class ScenarioCard : Control
    {
        private string title = string.Empty;
        private string description = string.Empty;
        private bool selected;
        private bool hover;

        public ScenarioCard()
        {
            // Double buffering avoids flicker, and ResizeRedraw is needed because the border and
            // text layout depend on the current size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string Title
        {
            get { return title; }
            // A null value becomes an empty string, so MeasureText and DrawText always get a
            // string.
            set { title = value ?? string.Empty; Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value ?? string.Empty; Invalidate(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Selected wins over hover, and hover wins over the plain border colour.
            Color border = selected ? UiTheme.Primary : hover ? UiTheme.PrimaryHover : UiTheme.Border;
            int width = selected ? 2 : 1;
            using (Pen pen = new Pen(border, width))
                g.DrawRectangle(pen, width / 2, width / 2, Width - width, Height - width);

            // Only Padding keeps the text off the border, so the padding must leave room for it.
            Rectangle content = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            using (Font titleFont = new Font(Font.FontFamily, Font.Size + 2F, FontStyle.Bold))
            {
                // The title is measured with the same wrapping as when it is drawn, so a title
                // that wraps onto two lines pushes the description down by its full height.
                Size titleSize = TextRenderer.MeasureText(g, title, titleFont, content.Size, TextFormatFlags.WordBreak);
                TextRenderer.DrawText(g, title, titleFont, content, UiTheme.Text, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);

                // The description starts 6 px below the title; for example, a 40 px title and a
                // top padding of 10 put it at y = 56. EndEllipsis cuts off text that overflows the
                // remaining height.
                Rectangle descriptionRect = new Rectangle(content.Left, content.Top + titleSize.Height + 6,
                    content.Width, content.Height - titleSize.Height - 6);
                TextRenderer.DrawText(g, description, Font, descriptionRect, Color.FromArgb(90, 90, 96),
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
