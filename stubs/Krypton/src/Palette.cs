// Stands in for the Krypton toolkit, written from this project's calls: holders of the palette
// values that designer code sets. They keep what is set; the controls read a few of them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Background values (also used for page and panel backgrounds).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteBack
    {
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteColorStyle ColorStyle { get; set; }
        public float ColorAngle { get; set; } = -1;
        public Image Image { get; set; }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public InheritBool Draw { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
    }

    /// <summary>Border values.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteBorder : PaletteBack
    {
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Inherit;
        public float Rounding { get; set; } = -1;
        public int Width { get; set; } = -1;
    }

    /// <summary>Text values (short text, long text, node text…).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteContentText : PaletteBack
    {
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public PaletteTextTrim Trim { get; set; }
        public PaletteTextHint Hint { get; set; }
    }

    /// <summary>Image values of a content.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteContentImage
    {
        public PaletteImageEffect Effect { get; set; }
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    /// <summary>Content values: texts, image and the input-control text values.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteContent
    {
        private PaletteContentText shortText, longText;
        private PaletteContentImage image;

        public PaletteContentText ShortText => shortText ??= new PaletteContentText();
        public PaletteContentText LongText => longText ??= new PaletteContentText();
        public PaletteContentImage Image => image ??= new PaletteContentImage();
        public Padding Padding { get; set; } = new Padding(-1);
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteTextHint Hint { get; set; }
    }

    /// <summary>Ribbon tab drawing colours.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteRibbonDraw
    {
        public Color BackColor1 { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BackColor3 { get; set; } = Color.Empty;
        public Color BackColor4 { get; set; } = Color.Empty;
        public Color BackColor5 { get; set; } = Color.Empty;
        public Color TextColor { get; set; } = Color.Empty;
    }

    /// <summary>
    /// One state of a control (StateCommon, StateNormal, StateTracking, OverrideDefault…). A single holder
    /// serves every control: the parts a control has no use for are simply kept.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PaletteState
    {
        private PaletteBack back, page, panel;
        private PaletteBorder border;
        private PaletteContent content;
        private PaletteContentText shortText, longText;
        private PaletteState comboBox, headerGroup, headerPrimary, headerSecondary, tab, checkButton, item,
            itemImageColumn, controlInner, controlOuter, node, itemShortcutText, ribbonTab, ribbonGeneral;
        private PaletteRibbonDraw tabDraw;

        public PaletteBack Back => back ??= new PaletteBack();
        public PaletteBorder Border => border ??= new PaletteBorder();
        public PaletteContent Content => content ??= new PaletteContent();
        public PaletteContentText ShortText => shortText ??= new PaletteContentText();
        public PaletteContentText LongText => longText ??= new PaletteContentText();
        public PaletteBack Page => page ??= new PaletteBack();
        public PaletteBack Panel => panel ??= new PaletteBack();
        public PaletteState ComboBox => comboBox ??= new PaletteState();
        public PaletteState HeaderGroup => headerGroup ??= new PaletteState();
        public PaletteState HeaderPrimary => headerPrimary ??= new PaletteState();
        public PaletteState HeaderSecondary => headerSecondary ??= new PaletteState();
        public PaletteState Tab => tab ??= new PaletteState();
        public PaletteState CheckButton => checkButton ??= new PaletteState();
        public PaletteState Item => item ??= new PaletteState();
        public PaletteState ItemImageColumn => itemImageColumn ??= new PaletteState();
        public PaletteState ItemShortcutText => itemShortcutText ??= new PaletteState();
        public PaletteState ControlInner => controlInner ??= new PaletteState();
        public PaletteState ControlOuter => controlOuter ??= new PaletteState();
        public PaletteState Node => node ??= new PaletteState();
        public PaletteState RibbonTab => ribbonTab ??= new PaletteState();
        public PaletteState RibbonGeneral => ribbonGeneral ??= new PaletteState();
        public PaletteRibbonDraw TabDraw => tabDraw ??= new PaletteRibbonDraw();
        public InheritBool OverlayHeaders { get; set; }
        public Padding ButtonPadding { get; set; } = new Padding(-1);
        public Color TabRowBackgroundGradientFirstColor { get; set; } = Color.Empty;

        /// <summary>Applies the back colour and the text font and colour kept here to a plain control.</summary>
        internal void ApplyTo(Control control)
        {
            if (back != null && back.Color1 != Color.Empty && back.Color1.A == 255)
                control.BackColor = back.Color1;
            var text = content?.ShortText;
            var font = text?.Font ?? content?.Font ?? shortText?.Font;
            if (font != null)
                control.Font = font;
            var fore = text != null && text.Color1 != Color.Empty ? text.Color1
                : content != null && content.Color1 != Color.Empty ? content.Color1
                : shortText != null ? shortText.Color1 : Color.Empty;
            if (fore != Color.Empty)
                control.ForeColor = fore;
        }
    }

    /// <summary>Input-control content states (FBeerTapControl keeps one aside).</summary>
    public class PaletteInputControlContentStates : PaletteContent
    {
    }
}
