// Stands in for the Krypton toolkit, written from this project's calls: groups, group boxes, header
// groups and headers, each a Panel whose content goes into its inner Panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>The inner panel of a group, group box or header group.</summary>
    [ToolboxItem(false)]
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>Bar showing an image, a heading, a description and button specs.</summary>
    [ToolboxItem(false)]
    internal class HeaderBar : Panel
    {
        private readonly Label heading = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly Label description = new Label { Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight, AutoSize = true };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, SizeMode = PictureBoxSizeMode.CenterImage, Width = 0 };

        public HeaderBar()
        {
            Dock = DockStyle.Top;
            Height = 28;
            Padding = new Padding(2);
            // Krypton paints a palette-drawn, shaded header; this stub uses one fixed light blue
            // fill instead. Only a StateCommon back colour set on the owning control replaces it.
            BackColor = Color.FromArgb(221, 232, 245);
            foreach (Control part in new Control[] { heading, description, picture })
            {
                part.Click += (s, e) => OnClick(e);
                part.DoubleClick += (s, e) => OnDoubleClick(e);
                Controls.Add(part);
            }
        }

        public void Show(HeaderValuesBase values, IEnumerable<ButtonSpec> specs)
        {
            heading.Text = values.Heading;
            description.Text = values.Description;
            picture.Image = values.Image;
            picture.Width = values.Image == null ? 0 : values.Image.Width + 4;
            ButtonSpecView.Show(this, specs, Orientation);
            Controls.SetChildIndex(heading, 0);
        }

        /// <summary>
        /// Orientation is passed only to the button specs, and the heading stays horizontal for
        /// Left and Right. Krypton turns the header text so it runs along such a bar.
        /// </summary>
        public VisualOrientation Orientation { get; set; }
        public Font HeadingFont { set { if (value != null) heading.Font = value; } }
    }

    /// <summary>Group: a bordered panel whose content goes into <see cref="Panel"/>.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            Panel = new KryptonGroupPanel();
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; }
        public PaletteState StateCommon { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            if (StateCommon.Back.Color1 != Color.Empty)
                Panel.BackColor = StateCommon.Back.Color1;
            if (StateCommon.Border.Color1 != Color.Empty)
                BackColor = StateCommon.Border.Color1;
            // Any other DrawBorders value, Top alone for example, still keeps the one-pixel frame
            // on all four sides, which is the group's BackColor showing through the padding.
            // Krypton draws only the sides that are named.
            if (StateCommon.Border.Draw == InheritBool.False || StateCommon.Border.DrawBorders == PaletteDrawBorders.None)
                Padding = Padding.Empty;
            base.OnCreateControl();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Group box: a caption (Values.Heading, also Text) above <see cref="Panel"/>.</summary>
    public class KryptonGroupBox : Panel, ISupportInitialize
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, AutoEllipsis = true, Height = 18 };

        public KryptonGroupBox()
        {
            Panel = new KryptonGroupPanel();
            Values = new CaptionValues();
            ToolTipValues = new ToolTipValues(this);
            Values.Changed += (s, e) => ShowCaption();
            caption.Click += (s, e) => OnClick(e);
            // The padding leaves only a bare margin, and no frame is drawn round the group box.
            // Krypton draws a border with the caption set into its top edge.
            Padding = new Padding(2);
            Controls.Add(Panel);
            Controls.Add(caption);
            ShowCaption();
        }

        public KryptonGroupPanel Panel { get; }
        public CaptionValues Values { get; }
        public ToolTipValues ToolTipValues { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public LabelStyle CaptionStyle { get; set; } = LabelStyle.GroupBoxCaption;
        public PaletteBackStyle GroupBackStyle { get; set; } = PaletteBackStyle.ControlGroupBox;
        public PaletteBorderStyle GroupBorderStyle { get; set; } = PaletteBorderStyle.ControlGroupBox;
        public PaletteMode PaletteMode { get; set; } = PaletteMode.Global;

        /// <summary>The caption text, the same as Values.Heading.</summary>
        [Browsable(false)]
        public override string Text
        {
            get => Values?.Heading ?? base.Text;
            set { if (Values != null) Values.Heading = value; else base.Text = value; }
        }

        private void ShowCaption()
        {
            // Krypton shows Description as a separate second text; here it is joined to Heading
            // after two spaces in one label.
            caption.Text = string.IsNullOrEmpty(Values.Description) ? Values.Heading : Values.Heading + "  " + Values.Description;
            caption.Image = Values.Image;
            caption.ImageAlign = ContentAlignment.MiddleLeft;
            caption.TextAlign = Values.Image != null ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            caption.Visible = !string.IsNullOrEmpty(Values.Heading) || Values.Image != null;
        }

        protected override void OnCreateControl()
        {
            var font = StateCommon.Content.ShortText.Font ?? StateCommon.Content.Font;
            if (font != null)
            {
                caption.Font = font;
                caption.Height = font.Height + 4;
            }
            var color = StateCommon.Content.ShortText.Color1;
            if (color != Color.Empty)
                caption.ForeColor = color;
            if (StateCommon.Back.Color1 != Color.Empty && StateCommon.Back.Color1.A == 255)
                Panel.BackColor = StateCommon.Back.Color1;
            base.OnCreateControl();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Header group: a primary header (heading, image, button specs), the content <see cref="Panel"/>
    /// and a secondary header; it can collapse to its primary header.
    /// </summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly HeaderBar primary, secondary;
        private readonly HeaderGroupButtonSpecCollection buttonSpecs = new HeaderGroupButtonSpecCollection();
        private bool collapsed, headerVisiblePrimary = true, headerVisibleSecondary = true;
        private VisualOrientation headerPositionPrimary = VisualOrientation.Top;
        private Size expandedSize;

        /// <summary>Raised after <see cref="Collapsed"/> changed.</summary>
        public event EventHandler CollapsedChanged;

        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel();
            primary = new HeaderBar();
            secondary = new HeaderBar { Dock = DockStyle.Bottom, Height = 22 };
            ValuesPrimary = new HeaderValues("Heading", string.Empty);
            ValuesSecondary = new HeaderValues("Description", string.Empty);
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
            foreach (var bar in new[] { primary, secondary })
            {
                bar.Click += (s, e) => OnClick(e);
                bar.DoubleClick += (s, e) => OnDoubleClick(e);
            }
            ValuesPrimary.Changed += (s, e) => ShowHeaders();
            ValuesSecondary.Changed += (s, e) => ShowHeaders();
            buttonSpecs.Owner = this;
            buttonSpecs.Changed += (s, e) => ShowHeaders();
            Controls.Add(Panel);
            Controls.Add(secondary);
            Controls.Add(primary);
            ShowHeaders();
        }

        public KryptonGroupPanel Panel { get; }
        public HeaderValues ValuesPrimary { get; }
        public HeaderValues ValuesSecondary { get; }
        public HeaderGroupButtonSpecCollection ButtonSpecs => buttonSpecs;
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public bool AutoCollapseArrow { get; set; } = true;
        /// <summary>
        /// Only stored here, so no button spec tool tips appear; Krypton shows them when this is
        /// true.
        /// </summary>
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AllowButtonSpecToolTipPriority { get; set; }
        /// <summary>
        /// Nothing here reads this style or PaletteMode below, so neither changes the look; in
        /// Krypton they choose the secondary header's style and the palette used.
        /// </summary>
        public HeaderStyle HeaderStyleSecondary { get; set; } = HeaderStyle.Secondary;
        public PaletteMode PaletteMode { get; set; } = PaletteMode.Global;

        public bool HeaderVisiblePrimary
        {
            get => headerVisiblePrimary;
            set { headerVisiblePrimary = value; primary.Visible = value; }
        }

        public bool HeaderVisibleSecondary
        {
            get => headerVisibleSecondary;
            set { headerVisibleSecondary = value; secondary.Visible = value; }
        }

        public VisualOrientation HeaderPositionPrimary
        {
            get => headerPositionPrimary;
            set
            {
                headerPositionPrimary = value;
                primary.Dock = ToDock(value);
                if (value == VisualOrientation.Left || value == VisualOrientation.Right)
                    primary.Width = primary.Height;
            }
        }

        /// <summary>Collapsed, only the primary header is shown.</summary>
        public bool Collapsed
        {
            get => collapsed;
            set
            {
                if (collapsed == value)
                    return;
                collapsed = value;
                Panel.Visible = !value;
                secondary.Visible = !value && headerVisibleSecondary;
                if (Dock != DockStyle.Fill)
                {
                    var vertical = headerPositionPrimary == VisualOrientation.Left || headerPositionPrimary == VisualOrientation.Right;
                    if (value)
                    {
                        expandedSize = Size;
                        var thickness = (vertical ? primary.Width : primary.Height) + Padding.Vertical;
                        if (vertical && Dock != DockStyle.Top && Dock != DockStyle.Bottom)
                            Width = thickness;
                        else if (!vertical && Dock != DockStyle.Left && Dock != DockStyle.Right)
                            Height = thickness;
                    }
                    else if (!expandedSize.IsEmpty)
                    {
                        if (vertical) Width = expandedSize.Width; else Height = expandedSize.Height;
                    }
                }
                ShowHeaders();
                CollapsedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static DockStyle ToDock(VisualOrientation orientation)
        {
            switch (orientation)
            {
                case VisualOrientation.Bottom: return DockStyle.Bottom;
                case VisualOrientation.Left: return DockStyle.Left;
                case VisualOrientation.Right: return DockStyle.Right;
                default: return DockStyle.Top;
            }
        }

        private void ShowHeaders()
        {
            if (primary == null || secondary == null || ValuesSecondary == null)
                return;
            primary.Show(ValuesPrimary, buttonSpecs.Where(b => b.HeaderLocation == HeaderLocation.PrimaryHeader).Select(WithCollapse));
            secondary.Show(ValuesSecondary, buttonSpecs.Where(b => b.HeaderLocation == HeaderLocation.SecondaryHeader));
        }

        /// <summary>With AutoCollapseArrow an arrow spec of the primary header also collapses and expands the group.</summary>
        private ButtonSpec WithCollapse(ButtonSpecHeaderGroup spec)
        {
            if (!spec.CollapseHooked && (spec.Type == PaletteButtonSpecStyle.ArrowUp || spec.Type == PaletteButtonSpecStyle.ArrowDown
                || spec.Type == PaletteButtonSpecStyle.ArrowLeft || spec.Type == PaletteButtonSpecStyle.ArrowRight))
            {
                spec.CollapseHooked = true;
                spec.Click += (s, e) => { if (AutoCollapseArrow) Collapsed = !Collapsed; };
            }
            return spec;
        }

        protected override void OnCreateControl()
        {
            primary.HeadingFont = StateCommon.HeaderPrimary.Content.ShortText.Font;
            secondary.HeadingFont = StateCommon.HeaderSecondary.Content.ShortText.Font;
            if (StateCommon.HeaderPrimary.Back.Color1 != Color.Empty)
                primary.BackColor = StateCommon.HeaderPrimary.Back.Color1;
            var back = StateCommon.Back.Color1 != Color.Empty ? StateCommon.Back.Color1 : StateCommon.HeaderGroup.Back.Color1;
            if (back != Color.Empty && back.A == 255)
                Panel.BackColor = back;
            base.OnCreateControl();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Header: a bar with heading, description, image and button specs.</summary>
    public class KryptonHeader : Panel
    {
        private readonly HeaderBar bar;
        private readonly ButtonSpecAnyCollection buttonSpecs = new ButtonSpecAnyCollection();

        public KryptonHeader()
        {
            bar = new HeaderBar { Dock = DockStyle.Fill };
            bar.Click += (s, e) => OnClick(e);
            Values = new HeaderValues();
            Values.Changed += (s, e) => bar.Show(Values, buttonSpecs);
            buttonSpecs.Owner = this;
            buttonSpecs.Changed += (s, e) => bar.Show(Values, buttonSpecs);
            Controls.Add(bar);
            Height = 30;
            bar.Show(Values, buttonSpecs);
        }

        public HeaderValues Values { get; }
        public ButtonSpecAnyCollection ButtonSpecs => buttonSpecs;
        public VisualOrientation Orientation
        {
            get => bar.Orientation;
            set { bar.Orientation = value; bar.Show(Values, buttonSpecs); }
        }
        public PaletteState StateCommon { get; } = new PaletteState();

        protected override void OnCreateControl()
        {
            bar.HeadingFont = StateCommon.Content.ShortText.Font;
            if (StateCommon.Back.Color1 != Color.Empty)
                bar.BackColor = StateCommon.Back.Color1;
            base.OnCreateControl();
        }
    }
}
