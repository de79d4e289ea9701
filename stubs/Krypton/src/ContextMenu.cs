// Stands in for the Krypton toolkit, written from this project's calls: the Krypton context menu,
// shown through a WinForms ContextMenuStrip built from its items each time it opens.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Items of a menu or of a menu item.</summary>
    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        internal IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu) => this.SelectMany(i => i.CreateItems(menu));
    }

    /// <summary>Base of every menu entry.</summary>
    [ToolboxItem(false)]
    public abstract class KryptonContextMenuItemBase : Component
    {
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        /// <summary>The strip items that show this entry.</summary>
        internal abstract IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu);
    }

    /// <summary>Group of items (Krypton draws them as one block).</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public bool StandardStyle { get; set; } = true;

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu) =>
            Visible ? Items.CreateItems(menu) : Enumerable.Empty<ToolStripItem>();
    }

    /// <summary>Menu item; Click fires when the user picks it, and with AutoClose false the menu stays open after it.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private bool isChecked;

        public event EventHandler Click;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public KryptonContextMenuItem() : this("Menu Item") { }

        public KryptonContextMenuItem(string initialText) : this(initialText, null, null) { }

        public KryptonContextMenuItem(string initialText, EventHandler clickHandler) : this(initialText, null, clickHandler) { }

        public KryptonContextMenuItem(string initialText, Image initialImage, EventHandler clickHandler)
        {
            Text = initialText;
            Image = initialImage;
            if (clickHandler != null)
                Click += clickHandler;
        }

        public string Text { get; set; }
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool CheckOnClick { get; set; }
        public bool AutoClose { get; set; } = true;
        public bool SplitSubMenu { get; set; }
        public bool ShowShortcutKeys { get; set; } = true;
        public Keys ShortcutKeys { get; set; }
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public CheckState CheckState
        {
            get => isChecked ? CheckState.Checked : CheckState.Unchecked;
            // Indeterminate is stored as Checked and reads back as Checked, so the third state is
            // lost here; Krypton's item keeps Checked, Unchecked and Indeterminate apart.
            set => Checked = value != CheckState.Unchecked;
        }

        private void OnClick(EventArgs e)
        {
            if (CheckOnClick)
                Checked = !Checked;
            Click?.Invoke(this, e);
        }

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            // Krypton draws ExtraText as a second text of its own beside Text. Here the two are
            // joined by one space into a single string, and an empty ExtraText leaves Text as it
            // is.
            var text = string.IsNullOrEmpty(ExtraText) ? Text : Text + " " + ExtraText;
            var item = new ToolStripMenuItem(text, Image)
            {
                Enabled = Enabled,
                Checked = Checked,
                ShortcutKeys = Keys.None,
                ShortcutKeyDisplayString = ShortcutKeys != Keys.None && ShowShortcutKeys ? new KeysConverter().ConvertToString(ShortcutKeys) : null,
                Tag = this,
            };
            foreach (var sub in Items.CreateItems(menu))
                item.DropDownItems.Add(sub);
            if (item.DropDownItems.Count == 0 || SplitSubMenu)
                item.Click += (s, e) => { OnClick(EventArgs.Empty); item.Checked = Checked; };
            yield return item;
        }
    }

    /// <summary>Bold heading line of a menu.</summary>
    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading() : this("Heading") { }

        public KryptonContextMenuHeading(string initialText)
        {
            Text = initialText;
        }

        public string Text { get; set; }
        public string ExtraText { get; set; } = string.Empty;

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            var label = new ToolStripLabel(string.IsNullOrEmpty(ExtraText) ? Text : Text + " " + ExtraText);
            label.Font = new Font(label.Font, FontStyle.Bold);
            yield return label;
        }
    }

    /// <summary>Separator line of a menu.</summary>
    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (Visible)
                yield return new ToolStripSeparator();
        }
    }

    /// <summary>Check box line of a menu; a click flips Checked.</summary>
    public class KryptonContextMenuCheckBox : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCheckBox() : this("CheckBox") { }

        public KryptonContextMenuCheckBox(string initialText)
        {
            Text = initialText;
        }

        public string Text { get; set; }
        public string ExtraText { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            var item = new ToolStripMenuItem(string.IsNullOrEmpty(ExtraText) ? Text : Text + " " + ExtraText)
            {
                Enabled = Enabled,
                Checked = Checked,
                Tag = this,
            };
            item.Click += (s, e) => item.Checked = Checked = !Checked;
            yield return item;
        }
    }

    /// <summary>Check button line of a menu.</summary>
    public class KryptonContextMenuCheckButton : KryptonContextMenuCheckBox
    {
        public KryptonContextMenuCheckButton() : base("CheckButton") { }
    }

    /// <summary>Radio button line of a menu.</summary>
    public class KryptonContextMenuRadioButton : KryptonContextMenuCheckBox
    {
        /// <summary>
        /// Like the check box it derives from, a click here only flips its own Checked. A checked
        /// radio button can therefore be cleared, and the others in its group keep their state.
        /// Krypton's radio button with AutoCheck instead unchecks the rest of its group when one is
        /// picked.
        /// </summary>
        public KryptonContextMenuRadioButton() : base("RadioButton") { }
    }

    /// <summary>Event data carrying a colour.</summary>
    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>Columns of colours to pick from.</summary>
    public class KryptonContextMenuColorColumns : KryptonContextMenuItemBase
    {
        /// <summary>
        /// Krypton shows a grid of colour blocks. This stub shows these sixteen fixed named colours
        /// instead, each as a menu line with a drawn swatch. The line whose ARGB value equals
        /// SelectedColor is the one shown checked.
        /// </summary>
        private static readonly Color[] standard =
        {
            Color.White, Color.Black, Color.Gray, Color.Silver, Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Blue, Color.Navy, Color.Purple, Color.Magenta, Color.Brown, Color.Pink,
        };

        private Color selectedColor = Color.Empty;

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                if (selectedColor == value)
                    return;
                selectedColor = value;
                SelectedColorChanged?.Invoke(this, new ColorEventArgs(value));
            }
        }

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            foreach (var color in standard)
            {
                var swatch = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(swatch))
                {
                    g.Clear(color);
                    g.DrawRectangle(Pens.DimGray, 0, 0, 15, 15);
                }
                var item = new ToolStripMenuItem(color.Name, swatch) { Checked = color.ToArgb() == selectedColor.ToArgb() };
                var picked = color;
                item.Click += (s, e) => SelectedColor = picked;
                yield return item;
            }
        }
    }

    /// <summary>Month calendar inside a menu.</summary>
    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        public DateTime SelectionStart { get; set; } = DateTime.Today;
        public DateTime SelectionEnd { get; set; } = DateTime.Today;
        public DateTime TodayDate { get; set; } = DateTime.Today;

        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            var calendar = new MonthCalendar { TodayDate = TodayDate, SelectionStart = SelectionStart, SelectionEnd = SelectionEnd, MaxSelectionCount = 1 };
            calendar.DateChanged += (s, e) =>
            {
                SelectionStart = e.Start;
                SelectionEnd = e.End;
            };
            yield return new ToolStripControlHost(calendar);
        }
    }

    /// <summary>Images of an image list to pick from; this project sets no images on it, so it shows none.</summary>
    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        internal override IEnumerable<ToolStripItem> CreateItems(KryptonContextMenu menu)
        {
            yield break;
        }
    }

    /// <summary>Context menu; <see cref="Show(object, Point)"/> opens it as a ContextMenuStrip.</summary>
    [ToolboxItem(false)]
    public class KryptonContextMenu : Component
    {
        private Strip strip;

        /// <summary>Raised before the menu opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler Opening;
        public event ToolStripDropDownClosedEventHandler Closed;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteState StateCommon { get; } = new PaletteState();

        public bool Show(Point screenPt) => Show(null, screenPt);

        public bool Show(object caller, Point screenPt)
        {
            var e = new CancelEventArgs();
            Opening?.Invoke(this, e);
            if (e.Cancel)
                return false;
            strip?.Dispose();
            strip = new Strip();
            strip.Items.AddRange(Items.CreateItems(this).ToArray());
            if (strip.Items.Count == 0)
                return false;
            KryptonContextMenuItem clicked = null;
            strip.ItemClicked += (s, a) => clicked = a.ClickedItem.Tag as KryptonContextMenuItem;
            strip.Closing += (s, a) => a.Cancel = ((Strip)s).KeepOpen = a.CloseReason == ToolStripDropDownCloseReason.ItemClicked && clicked?.AutoClose == false;
            strip.Closed += (s, a) => Closed?.Invoke(this, a);
            strip.Show(screenPt);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                strip?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Strip of the menu: Mono hides it when the mouse is let go on an item, without closing it, and lets go of it as
        /// its open drop-down; a menu kept open stays shown and takes it again, so a click elsewhere or Esc closes it.
        /// </summary>
        private sealed class Strip : ContextMenuStrip
        {
            internal bool KeepOpen;

            protected override void SetVisibleCore(bool visible)
            {
                if (visible || !KeepOpen)
                    base.SetVisibleCore(visible);
                else
                    typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(this, true);
            }
        }
    }
}
