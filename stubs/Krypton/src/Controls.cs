// Stands in for the Krypton toolkit, written from this project's calls: the simple controls, each
// one the plain WinForms control it replaces plus the Krypton values the code sets on it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Push button; Values.Text and Values.Image are the button's Text and Image, Values.ExtraText is drawn as its long text.</summary>
    public class KryptonButton : Button
    {
        private ButtonValues values;

        public KryptonButton()
        {
            ToolTipValues = new ToolTipValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ButtonValues Values => values ??= new ButtonValues(this, image => Image = image);
        public ToolTipValues ToolTipValues { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StatePressed { get; } = new PaletteState();
        public PaletteState StateTracking { get; } = new PaletteState();
        public PaletteState OverrideDefault { get; } = new PaletteState();
        public PaletteState OverrideFocus { get; } = new PaletteState();
        public ButtonStyle ButtonStyle { get; set; } = ButtonStyle.Standalone;

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }

        /// <summary>Draws the extra text over the button in the long text's font and colour, where its alignment puts it (below the text by default).</summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (string.IsNullOrEmpty(Values.ExtraText))
                return;
            var longText = StateCommon.Content.LongText;
            var flags = TextFormatFlags.EndEllipsis
                | (longText.TextH == PaletteRelativeAlign.Near ? TextFormatFlags.Left : longText.TextH == PaletteRelativeAlign.Far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter)
                | (longText.TextV == PaletteRelativeAlign.Near ? TextFormatFlags.Top : longText.TextV == PaletteRelativeAlign.Center ? TextFormatFlags.VerticalCenter : TextFormatFlags.Bottom);
            TextRenderer.DrawText(pevent.Graphics, Values.ExtraText, longText.Font ?? Font, Rectangle.Inflate(ClientRectangle, -4, -4),
                longText.Color1 != Color.Empty ? longText.Color1 : ForeColor, flags);
        }
    }

    /// <summary>Button that opens its KryptonContextMenu (or ContextMenuStrip) below itself when pressed.</summary>
    public class KryptonDropButton : KryptonButton, ISupportInitialize
    {
        /// <summary>The menu shown by the button.</summary>
        public KryptonContextMenu KryptonContextMenu { get; set; }
        /// <summary>With a splitter only the arrow part opens the menu; here the right 20 pixels.</summary>
        public bool Splitter { get; set; } = true;
        public VisualOrientation DropDownOrientation { get; set; } = VisualOrientation.Bottom;

        private bool onArrow;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            onArrow = !Splitter || e.X >= Width - 20;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (onArrow && (KryptonContextMenu != null || ContextMenuStrip != null))
            {
                onArrow = false;
                if (KryptonContextMenu != null)
                    KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)));
                else
                    ContextMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            onArrow = false;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (KryptonContextMenu == null && ContextMenuStrip == null)
                return;
            var x = Width - 14;
            var y = Height / 2 - 2;
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Button that stays pressed: a CheckBox shown as a button.</summary>
    public class KryptonCheckButton : CheckBox
    {
        private ButtonValues values;

        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public ButtonValues Values => values ??= new ButtonValues(this, image => Image = image);
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateTracking { get; } = new PaletteState();
        public PaletteState StateCheckedNormal { get; } = new PaletteState();
        public PaletteState OverrideDefault { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }
    }

    /// <summary>Text box with button specs placed inside its edges, beside its text, and a cue hint.</summary>
    public class KryptonTextBox : TextBox
    {
        private readonly ButtonSpecAnyCollection buttonSpecs = new ButtonSpecAnyCollection();

        public KryptonTextBox()
        {
            ToolTipValues = new ToolTipValues(this);
            buttonSpecs.Owner = this;
            buttonSpecs.Changed += (s, e) =>
            {
                ButtonSpecView.Show(this, buttonSpecs);
                KeepTextBesideButtons();
            };
            CueHint = new PaletteCueHintText();
        }

        /// <summary>
        /// Keeps the text in the room the button specs leave. Mono's text box has no EM_SETMARGINS; its
        /// document holds the text's margins, which are widened by the buttons on each side.
        /// </summary>
        private void KeepTextBesideButtons()
        {
            const BindingFlags inner = BindingFlags.Instance | BindingFlags.NonPublic;
            var document = typeof(TextBoxBase).GetField("document", inner)?.GetValue(this);
            if (document == null)
                return;
            document.GetType().GetMethod("UpdateMargins", inner).Invoke(document, null);
            foreach (var button in Controls.OfType<Button>())
            {
                var margin = document.GetType().GetField(button.Dock == DockStyle.Left ? "left_margin" : "right_margin", inner);
                margin.SetValue(document, (int)margin.GetValue(document) + button.Width);
            }
            typeof(TextBoxBase).GetMethod("CalculateDocument", inner).Invoke(this, null);
        }

        public ButtonSpecAnyCollection ButtonSpecs => buttonSpecs;
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AllowButtonSpecToolTipPriority { get; set; }
        public PaletteCueHintText CueHint { get; }
        public ToolTipValues ToolTipValues { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateActive { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();

        /// <summary>The box's text, as the search handlers compare it with what was typed.</summary>
        public override string ToString() => Text;

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: the hint is drawn over an empty, unfocused box.
            if (m.Msg == 0x000F && TextLength == 0 && !Focused && !string.IsNullOrEmpty(CueHint.CueHintText))
            {
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, CueHint.CueHintText, CueHint.Font ?? Font, new Point(1, 1),
                        CueHint.Color1 != Color.Empty ? CueHint.Color1 : SystemColors.GrayText);
            }
        }
    }

    /// <summary>The greyed text shown in an empty text box.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteCueHintText : PaletteInputControlContentStates
    {
        public string CueHintText { get; set; } = string.Empty;
    }

    /// <summary>Masked text box.</summary>
    public class KryptonMaskedTextBox : MaskedTextBox
    {
    }

    /// <summary>Numeric up-down.</summary>
    public class KryptonNumericUpDown : NumericUpDown
    {
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>Combo box.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            ToolTipValues = new ToolTipValues(this);
        }

        public ToolTipValues ToolTipValues { get; }
        public PaletteState StateCommon { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            var font = StateCommon.ComboBox.Content.Font;
            if (font != null)
                Font = font;
            base.OnCreateControl();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Check box; Values.Text is its Text.</summary>
    public class KryptonCheckBox : CheckBox
    {
        private ButtonValues values;

        public ButtonValues Values => values ??= new ButtonValues(this, image => Image = image);
        public CheckBoxImages Images { get; } = new CheckBoxImages();
    }

    /// <summary>Label; Values.Text and Values.Image are the label's Text and Image, Values.ExtraText is drawn after the text as its long text.</summary>
    public class KryptonLabel : Label
    {
        private ButtonValues values;

        public KryptonLabel()
        {
            AutoSize = true;
        }

        public ButtonValues Values => values ??= new ButtonValues(this, image => Image = image, OnExtraTextChanged);
        public PaletteState StateCommon { get; } = new PaletteState();
        public LabelStyle LabelStyle { get; set; } = LabelStyle.NormalControl;

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }

        /// <summary>The size of the text followed by the extra text.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            if (string.IsNullOrEmpty(Values.ExtraText))
                return size;
            var extra = TextRenderer.MeasureText(Values.ExtraText, StateCommon.LongText.Font ?? Font);
            return new Size(size.Width + extra.Width, Math.Max(size.Height, extra.Height + Padding.Vertical));
        }

        /// <summary>Draws the extra text after the text on its line, in the long text's font and colour.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Values.ExtraText))
                return;
            var longText = StateCommon.LongText;
            TextRenderer.DrawText(e.Graphics, Values.ExtraText, longText.Font ?? Font, new Point(base.GetPreferredSize(Size.Empty).Width - Padding.Right, Padding.Top),
                longText.Color1 != Color.Empty ? longText.Color1 : ForeColor);
        }

        /// <summary>Sizes and lays the label out anew for its new extra text, as for a new text, and repaints it.</summary>
        private void OnExtraTextChanged()
        {
            if (AutoSize)
                Size = PreferredSize;
            Parent?.PerformLayout(this, "Text");
            Invalidate();
        }
    }

    /// <summary>Link label; Values.Text is its Text.</summary>
    public class KryptonLinkLabel : LinkLabel
    {
        private ButtonValues values;

        public ButtonValues Values => values ??= new ButtonValues(this, image => Image = image);
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState OverrideNotVisited { get; } = new PaletteState();
        public LabelStyle LabelStyle { get; set; } = LabelStyle.NormalControl;

        protected override void OnCreateControl()
        {
            StateCommon.ApplyTo(this);
            base.OnCreateControl();
        }
    }

    /// <summary>List box.</summary>
    public class KryptonListBox : ListBox
    {
    }

    /// <summary>Tree view.</summary>
    public class KryptonTreeView : TreeView
    {
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>Panel.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Date and time picker with the calendar's "today" values.</summary>
    public class KryptonDateTimePicker : DateTimePicker
    {
        public DateTime CalendarTodayDate { get; set; } = DateTime.Today;
        public string CalendarTodayText { get; set; } = "Today:";
        public bool CalendarCloseOnTodayClick { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
    }

    /// <summary>Split container; Panel1 and Panel2 are Krypton panels filling the two halves.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonSplitterPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
    }

    /// <summary>One half of a split container.</summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
    }

    /// <summary>Form.</summary>
    public class KryptonForm : Form
    {
    }

    /// <summary>Global settings holder: keeps the palette mode and strings set on it.</summary>
    public class KryptonManager : Component
    {
        private static PaletteMode globalPaletteMode = PaletteMode.Office2010Blue;
        private static readonly KryptonToolkitStrings strings = new KryptonToolkitStrings();

        public KryptonManager(IContainer container)
        {
            container?.Add(this);
        }

        public PaletteMode GlobalPaletteMode { get => globalPaletteMode; set => globalPaletteMode = value; }
        public KryptonToolkitStrings ToolkitStrings => strings;
    }

    /// <summary>Texts of the toolkit.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KryptonToolkitStrings
    {
        public KryptonMessageBoxStrings MessageBoxStrings { get; } = new KryptonMessageBoxStrings();
    }

    /// <summary>Texts of the message box.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class KryptonMessageBoxStrings
    {
        public string LessDetails { get; set; } = "L&ess Details...";
        public string MoreDetails { get; set; } = "&More Details...";
    }
}
