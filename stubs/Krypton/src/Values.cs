// Stands in for the Krypton toolkit, written from this project's calls: the value holders
// (Values, ValuesPrimary, ToolTipValues, ImageStates) that drive the text and image of their owner.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Heading, description and image; <see cref="Changed"/> tells the owner to show them.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HeaderValuesBase
    {
        private string heading, description;
        private Image image;

        public HeaderValuesBase(string heading, string description)
        {
            this.heading = heading;
            this.description = description;
        }

        internal event EventHandler Changed;

        public string Heading { get => heading; set { heading = value; OnChanged(); } }
        public string Description { get => description; set { description = value; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Values of a header (KryptonHeader, header group headers, group box caption).</summary>
    public class HeaderValues : HeaderValuesBase
    {
        public HeaderValues() : base("Heading", "Description") { }
        public HeaderValues(string heading, string description) : base(heading, description) { }
    }

    /// <summary>Caption of a group box.</summary>
    public class CaptionValues : HeaderValuesBase
    {
        public CaptionValues() : base("Heading", string.Empty) { }
    }

    /// <summary>Tool tip values; shown through a WinForms ToolTip when <see cref="EnableToolTips"/> is set.</summary>
    public class ToolTipValues : HeaderValuesBase
    {
        private static readonly ToolTip toolTip = new ToolTip();
        private readonly Control owner;
        private bool enableToolTips;

        internal ToolTipValues(Control owner) : base(string.Empty, string.Empty)
        {
            this.owner = owner;
            Changed += (s, e) => Apply();
        }

        public bool EnableToolTips { get => enableToolTips; set { enableToolTips = value; Apply(); } }
        public LabelStyle ToolTipStyle { get; set; } = LabelStyle.SuperTip;
        public int ShowIntervalDelay { get; set; } = 500;

        private void Apply()
        {
            if (owner == null)
                return;
            var text = string.IsNullOrEmpty(Description) ? Heading
                : string.IsNullOrEmpty(Heading) ? Description : Heading + Environment.NewLine + Description;
            toolTip.SetToolTip(owner, enableToolTips ? text : null);
        }
    }

    /// <summary>Images of a check button or button spec in its states.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CheckButtonImageStates
    {
        public Image ImageNormal { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageTracking { get; set; }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Text, extra text and image of a button or label; Text and Image go to the owner control, a new extra text repaints it (and lays a label out anew).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ButtonValues
    {
        private readonly Control owner;
        private readonly Action<Image> setImage;
        private Image image;
        private readonly Action extraTextChanged;
        private string extraText = string.Empty;

        internal ButtonValues(Control owner, Action<Image> setImage, Action extraTextChanged = null)
        {
            this.owner = owner;
            this.setImage = setImage;
            this.extraTextChanged = extraTextChanged ?? owner.Invalidate;
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        public string ExtraText { get => extraText; set { extraText = value ?? string.Empty; extraTextChanged(); } }
        public Image Image { get => image; set { image = value; setImage?.Invoke(value); } }
        public Color? DropDownArrowColor { get; set; }
    }

    /// <summary>Images of a check box in its states.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CheckBoxImages
    {
        public Image CheckedNormal { get; set; }
        public Image CheckedPressed { get; set; }
        public Image CheckedTracking { get; set; }
        public Image UncheckedNormal { get; set; }
        public Image UncheckedPressed { get; set; }
        public Image UncheckedTracking { get; set; }
    }
}
