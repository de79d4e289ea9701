// Stand-in for FastColoredTextBoxNS.Range and styles (FastColoredTextBox): a span of the editor text; styles are kept, not drawn.
using System;
using System.Drawing;

namespace FastColoredTextBoxNS
{
    public abstract class Style : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    /// <summary>Text style (brushes and font style kept only).</summary>
    public class TextStyle : Style
    {
        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }

        public Brush ForeBrush { get; set; }
        public Brush BackgroundBrush { get; set; }
        public FontStyle FontStyle { get; set; }
    }

    /// <summary>Span [Start, End) of the editor text.</summary>
    public class Range
    {
        private readonly FastColoredTextBox tb;

        internal Range(FastColoredTextBox tb, int start, int end)
        {
            this.tb = tb;
            Start = Math.Min(start, end);
            End = Math.Max(start, end);
        }

        internal int Start { get; }
        internal int End { get; }

        public string Text => tb.Text.Substring(Start, Math.Min(End, tb.TextLength) - Start);

        public void SetStyle(Style style)
        {
        }

        public void SetStyle(Style style, string regexPattern, System.Text.RegularExpressions.RegexOptions options)
        {
        }

        public void ClearStyle(params Style[] styles)
        {
        }
    }
}
