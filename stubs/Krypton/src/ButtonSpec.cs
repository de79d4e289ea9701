// Stands in for the Krypton toolkit, written from this project's calls: button specs, the small
// buttons that a header, text box or group shows beside its content.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Description of a small button shown on its owner.</summary>
    [ToolboxItem(false)]
    public class ButtonSpec : Component
    {
        private string text = string.Empty;
        private string extraText = string.Empty;
        private Image image;
        private bool visible = true;
        private ButtonEnabled enabled = ButtonEnabled.Container;
        private ButtonCheckState isChecked = ButtonCheckState.NotCheckButton;
        private PaletteButtonSpecStyle type = PaletteButtonSpecStyle.Generic;
        private CheckButtonImageStates imageStates;

        /// <summary>Raised after the button was clicked.</summary>
        public event EventHandler Click;

        internal event EventHandler Changed;

        internal bool CollapseHooked;

        public string Text { get => text; set { text = value ?? string.Empty; OnChanged(); } }
        public string ExtraText { get => extraText; set { extraText = value ?? string.Empty; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }
        /// <summary>
        /// Stored only: the view never makes this colour transparent in the image, as Krypton does
        /// when it draws the spec.
        /// </summary>
        public Color ImageTransparentColor { get; set; } = Color.Empty;
        public CheckButtonImageStates ImageStates => imageStates ??= new CheckButtonImageStates();
        public PaletteButtonSpecStyle Type { get => type; set { type = value; OnChanged(); } }
        public PaletteButtonStyle Style { get; set; } = PaletteButtonStyle.Inherit;
        public PaletteRelativeEdgeAlign Edge { get; set; } = PaletteRelativeEdgeAlign.Inherit;
        public PaletteButtonOrientation Orientation { get; set; } = PaletteButtonOrientation.Inherit;
        public ButtonCheckState Checked { get => isChecked; set { isChecked = value; OnChanged(); } }
        public ButtonEnabled Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public object Tag { get; set; }
        /// <summary>The control the spec was added to.</summary>
        public object Owner { get; internal set; }
        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N");
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public string ToolTipTitle { get; set; } = string.Empty;
        public string ToolTipBody { get; set; } = string.Empty;
        public Image ToolTipImage { get; set; }
        public LabelStyle ToolTipStyle { get; set; } = LabelStyle.ToolTip;
        /// <summary>
        /// The AllowInherit flags are stored only; Krypton uses them to fall back to the palette's
        /// text, image or tooltip title for the spec's Type, which the view here never does.
        /// </summary>
        public bool AllowInheritText { get; set; } = true;
        public bool AllowInheritImage { get; set; } = true;
        public bool AllowInheritToolTipTitle { get; set; } = true;
        public Color ColorMap { get; set; } = Color.Empty;

        /// <summary>Acts as if the user clicked the button.</summary>
        public void PerformClick() => OnClick(EventArgs.Empty);

        private void OnClick(EventArgs e)
        {
            // A check button flips before the handlers run, as the user sees it.
            if (isChecked == ButtonCheckState.Checked)
                Checked = ButtonCheckState.Unchecked;
            else if (isChecked == ButtonCheckState.Unchecked)
                Checked = ButtonCheckState.Checked;
            Click?.Invoke(this, e);
        }

        internal void RaiseClick(Control button)
        {
            OnClick(EventArgs.Empty);
            ContextMenuStrip?.Show(button, new Point(0, button.Height));
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Text drawn on the small button when the spec has no text and no image.</summary>
        internal string GlyphText()
        {
            // Krypton draws these types with palette images; here a character stands in as the
            // button text, and any other type shows no glyph.
            switch (type)
            {
                case PaletteButtonSpecStyle.Close:
                case PaletteButtonSpecStyle.FormClose:
                case PaletteButtonSpecStyle.PendantClose: return "\u00D7";
                case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                case PaletteButtonSpecStyle.ArrowDown:
                case PaletteButtonSpecStyle.DropDown:
                case PaletteButtonSpecStyle.Context: return "\u25BC";
                case PaletteButtonSpecStyle.ArrowLeft:
                case PaletteButtonSpecStyle.Previous: return "\u25C0";
                case PaletteButtonSpecStyle.ArrowRight:
                case PaletteButtonSpecStyle.Next: return "\u25B6";
                case PaletteButtonSpecStyle.WorkspaceMaximize:
                case PaletteButtonSpecStyle.FormMax: return "\u25A1";
                case PaletteButtonSpecStyle.WorkspaceRestore:
                case PaletteButtonSpecStyle.FormRestore: return "\u2750";
                default: return string.Empty;
            }
        }
    }

    /// <summary>Button spec of any control.</summary>
    public class ButtonSpecAny : ButtonSpec
    {
    }

    /// <summary>Button spec of a header group; <see cref="HeaderLocation"/> picks the header.</summary>
    public class ButtonSpecHeaderGroup : ButtonSpecAny
    {
        public HeaderLocation HeaderLocation { get; set; } = HeaderLocation.PrimaryHeader;
    }

    /// <summary>Ordered button specs of an owner; the owner is told when the list changes.</summary>
    public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
    {
        internal event EventHandler Changed;

        internal object Owner { get; set; }

        /// <summary>The spec with this unique name, or null.</summary>
        public T this[string uniqueName] => this.FirstOrDefault(b => b.UniqueName == uniqueName);

        public void AddRange(T[] specs)
        {
            foreach (var spec in specs)
                Add(spec);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Owner = Owner;
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Changed -= OnItemChanged;
            base.SetItem(index, item);
            item.Owner = Owner;
            item.Changed += OnItemChanged;
            OnItemChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var spec in this)
                spec.Changed -= OnItemChanged;
            base.ClearItems();
            OnItemChanged(this, EventArgs.Empty);
        }

        private void OnItemChanged(object sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Button specs of a header group.</summary>
    public class HeaderGroupButtonSpecCollection : ButtonSpecCollection<ButtonSpecHeaderGroup>
    {
    }

    /// <summary>Button specs of an ordinary control.</summary>
    public class ButtonSpecAnyCollection : ButtonSpecCollection<ButtonSpecAny>
    {
    }

    /// <summary>Places one small WinForms button per visible spec in a host control; its text is the spec's text followed by its extra text.</summary>
    internal static class ButtonSpecView
    {
        public static void Show(Control host, IEnumerable<ButtonSpec> specs, VisualOrientation orientation = VisualOrientation.Top)
        {
            if (host.IsDisposed)
                return;
            var wanted = specs.Where(s => s.Visible).ToList();
            host.SuspendLayout();
            for (int i = host.Controls.Count - 1; i >= 0; i--)
            {
                var old = host.Controls[i];
                if (old.Tag is ButtonSpec spec && !wanted.Contains(spec))
                {
                    host.Controls.RemoveAt(i);
                    old.Dispose();
                }
            }
            foreach (var spec in wanted)
            {
                var button = host.Controls.OfType<Button>().FirstOrDefault(b => b.Tag == spec);
                if (button == null)
                {
                    // Krypton sizes spec buttons from their palette content; here each is a square
                    // of the host's height minus 4, clamped to 18 through 28, or 22 while the host
                    // has no height: a 26-pixel host gives 22, a 40-pixel one 28.
                    var size = Math.Max(18, Math.Min(host.Height > 0 ? host.Height - 4 : 22, 28));
                    button = new Button
                    {
                        Tag = spec,
                        FlatStyle = FlatStyle.Flat,
                        TabStop = false,
                        Cursor = Cursors.Default,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        MinimumSize = new Size(size, size),
                        Size = new Size(size, size),
                        TextImageRelation = TextImageRelation.ImageBeforeText,
                        BackColor = Color.Transparent,
                    };
                    button.FlatAppearance.BorderSize = 0;
                    // Tooltips are set whenever a title or body exists, without regard to the
                    // owner's AllowButtonSpecToolTips, which Krypton requires; ToolTipImage and
                    // ToolTipStyle are not used.
                    if (!string.IsNullOrEmpty(spec.ToolTipTitle) || !string.IsNullOrEmpty(spec.ToolTipBody))
                        new ToolTip().SetToolTip(button, (spec.ToolTipTitle + Environment.NewLine + spec.ToolTipBody).Trim());
                    var owner = button;
                    button.Click += (s, e) => spec.RaiseClick(owner);
                    host.Controls.Add(button);
                }
                var text = string.IsNullOrEmpty(spec.ExtraText) ? spec.Text : (spec.Text + " " + spec.ExtraText).Trim();
                button.Text = string.IsNullOrEmpty(text) && spec.Image == null ? spec.GlyphText() : text;
                button.Image = spec.Checked == ButtonCheckState.Checked && spec.ImageStates.ImageCheckedNormal != null
                    ? spec.ImageStates.ImageCheckedNormal : spec.Image;
                button.Enabled = spec.Enabled != ButtonEnabled.False;
                button.AutoSize = !string.IsNullOrEmpty(text);
                var near = spec.Edge == PaletteRelativeEdgeAlign.Near;
                // A header turned Left reads upwards (Near at the bottom), one turned Right downwards.
                button.Dock = orientation == VisualOrientation.Left ? (near ? DockStyle.Bottom : DockStyle.Top)
                    : orientation == VisualOrientation.Right ? (near ? DockStyle.Top : DockStyle.Bottom)
                    : near ? DockStyle.Left : DockStyle.Right;
            }
            host.ResumeLayout(true);
        }
    }
}
