// Stand-in for FastColoredTextBoxNS.FastColoredTextBox (FastColoredTextBox): a RichTextBox editor; highlighting settings are kept, not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum Language
    {
        Custom,
        CSharp,
        VB,
        HTML,
        XML,
        SQL,
        PHP,
        JS,
        Lua,
        JSON
    }

    public enum BracketsHighlightStrategy
    {
        Strategy1,
        Strategy2
    }

    /// <summary>Colours of the editor's service elements (kept only).</summary>
    public class ServiceColors
    {
        public Color CollapseMarkerForeColor { get; set; }
        public Color CollapseMarkerBackColor { get; set; }
        public Color CollapseMarkerBorderColor { get; set; }
        public Color ExpandMarkerForeColor { get; set; }
        public Color ExpandMarkerBackColor { get; set; }
        public Color ExpandMarkerBorderColor { get; set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        public Range ChangedRange { get; set; }
    }

    /// <summary>Editor over RichTextBox: text, selection and change events work; colouring options are kept only.</summary>
    public class FastColoredTextBox : RichTextBox, ISupportInitialize
    {
        public FastColoredTextBox()
        {
            AcceptsTab = true;
            DetectUrls = false;
            HideSelection = false;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>A transparent colour (allowed by the editor, refused by RichTextBox) is kept as the current one.</summary>
        public override Color BackColor
        {
            get => base.BackColor;
            set { if (value.A == 255) base.BackColor = value; }
        }

        public Language Language { get; set; }
        public bool ShowLineNumbers { get; set; } = true;
        public string CommentPrefix { get; set; } = "//";
        public char LeftBracket { get; set; }
        public char RightBracket { get; set; }
        public char LeftBracket2 { get; set; }
        public char RightBracket2 { get; set; }
        public BracketsHighlightStrategy BracketsHighlightStrategy { get; set; }
        public char[] AutoCompleteBracketsList { get; set; } = new char[0];
        public string AutoIndentCharsPatterns { get; set; }
        [Browsable(false)]
        public Brush BackBrush { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public Color DisabledColor { get; set; }
        public Color IndentBackColor { get; set; }
        public bool IsReplaceMode { get; set; }
        public Padding Paddings { get; set; }
        public ServiceColors ServiceColors { get; set; } = new ServiceColors();
        public Size AutoScrollMinSize { get; set; }

        /// <summary>Colour of the selection highlight (kept; the RichTextBox draws the system selection).</summary>
        public new Color SelectionColor { get; set; }

        /// <summary>Zoom in percent.</summary>
        public int Zoom
        {
            get { return (int)Math.Round(ZoomFactor * 100); }
            set { ZoomFactor = Math.Max(1, value) / 100f; }
        }

        /// <summary>Current selection.</summary>
        public Range Selection => new Range(this, SelectionStart, SelectionStart + SelectionLength);

        /// <summary>The whole text.</summary>
        public Range Range => new Range(this, 0, TextLength);

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // ChangedRange is always the whole text in this stub; the library passes only the
            // range that changed.
            TextChanged?.Invoke(this, new TextChangedEventArgs(Range));
        }

        public void GoEnd()
        {
            Select(TextLength, 0);
            ScrollToCaret();
        }

        public void DoSelectionVisible()
        {
            ScrollToCaret();
        }
    }
}
