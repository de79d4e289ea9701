// Stands in for the Krypton toolkit, written from this project's calls: the ribbon, shown as a
// menu strip (the application menu) above tabs whose groups are tool strips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace Krypton.Ribbon
{
    /// <summary>
    /// Each ribbon item gives the ribbon its WinForms strip items, and the ribbon lays out every
    /// tab again from RibbonTabs and refills the application menu each time it opens. Unlike
    /// Krypton, a group is drawn only as a separator after its items, with no title or dialog
    /// launcher. Button shortcut keys, ribbon shortcuts, the common palette state and the
    /// application button's tool tip style are stored but have no effect here.
    /// </summary>
    public enum GroupButtonType { Push, Check, DropDown, Split }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class RibbonCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Base of everything placed in a ribbon group.</summary>
    [ToolboxItem(false)]
    public abstract class KryptonRibbonGroupContainer : Component
    {
        internal abstract IEnumerable<ToolStripItem> StripItems();
    }

    /// <summary>Base of a ribbon item (button, combo box, check box).</summary>
    [ToolboxItem(false)]
    public abstract class KryptonRibbonGroupItem : KryptonRibbonGroupContainer
    {
    }

    /// <summary>Up to three items of a group, one under another in Krypton.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public RibbonCollection<KryptonRibbonGroupItem> Items { get; } = new RibbonCollection<KryptonRibbonGroupItem>();

        internal override IEnumerable<ToolStripItem> StripItems() => Items.SelectMany(i => i.StripItems());
    }

    /// <summary>Items of a group in lines.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupTriple
    {
    }

    /// <summary>Separator between the containers of a group.</summary>
    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        internal override IEnumerable<ToolStripItem> StripItems()
        {
            yield return new ToolStripSeparator();
        }
    }

    /// <summary>Ribbon button; a DropDown button opens its KryptonContextMenu, the others raise Click.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem, INotifyPropertyChanged
    {
        private ToolStripButton item;
        private string textLine1 = "Button", textLine2 = string.Empty;
        private Image imageLarge;
        private bool isChecked;

        public event EventHandler Click;
        public event PropertyChangedEventHandler PropertyChanged;

        public GroupButtonType ButtonType { get; set; } = GroupButtonType.Push;
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public Keys ShortcutKeys { get; set; }

        public string TextLine1 { get => textLine1; set { textLine1 = value; Update(nameof(TextLine1)); } }
        public string TextLine2 { get => textLine2; set { textLine2 = value; Update(nameof(TextLine2)); } }
        public Image ImageLarge { get => imageLarge; set { imageLarge = value; Update(nameof(ImageLarge)); } }
        public bool Checked { get => isChecked; set { if (isChecked != value) { isChecked = value; Update(nameof(Checked)); } } }

        private void OnClick()
        {
            if (ButtonType == GroupButtonType.Check)
                Checked = !Checked;
            if (ButtonType == GroupButtonType.DropDown)
            {
                var at = item?.Owner != null ? item.Owner.PointToScreen(new Point(item.Bounds.Left, item.Bounds.Bottom)) : Control.MousePosition;
                KryptonContextMenu?.Show(this, at);
                return;
            }
            // A Split button only raises Click here and never opens its KryptonContextMenu,
            // whereas in Krypton the arrow part of a split button shows that menu.
            Click?.Invoke(this, EventArgs.Empty);
        }

        private void Update(string property)
        {
            if (item != null)
            {
                item.Text = string.IsNullOrEmpty(textLine2) ? textLine1 : textLine1 + "\n" + textLine2;
                item.Image = imageLarge;
                item.Checked = isChecked;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        internal override IEnumerable<ToolStripItem> StripItems()
        {
            if (item == null)
            {
                item = new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText, ImageScaling = ToolStripItemImageScaling.None };
                item.Click += (s, e) => OnClick();
            }
            Update(string.Empty);
            yield return item;
        }
    }

    /// <summary>Ribbon check box: a button showing a check mark that a click flips.</summary>
    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        private ToolStripButton item;

        public string TextLine1 { get; set; } = "CheckBox";
        public string TextLine2 { get; set; } = string.Empty;
        /// <summary>
        /// Setting Checked from code changes the shown caption only when the ribbon rebuilds,
        /// unlike Krypton, which repaints the check box at once. This stub also has no
        /// CheckedChanged event.
        /// </summary>
        public bool Checked { get; set; }

        private string Caption() => (Checked ? "\u2611 " : "\u2610 ") + TextLine1 + (string.IsNullOrEmpty(TextLine2) ? string.Empty : "\n" + TextLine2);

        internal override IEnumerable<ToolStripItem> StripItems()
        {
            if (item == null)
            {
                item = new ToolStripButton();
                item.Click += (s, e) => { Checked = !Checked; item.Text = Caption(); };
            }
            item.Text = Caption();
            yield return item;
        }
    }

    /// <summary>Ribbon combo box: a ToolStripComboBox.</summary>
    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        private readonly ToolStripComboBox item = new ToolStripComboBox();

        public string Text { get => item.Text; set => item.Text = value; }
        public int DropDownWidth { get => item.DropDownWidth; set => item.DropDownWidth = value; }
        public bool FormattingEnabled { get => item.ComboBox.FormattingEnabled; set => item.ComboBox.FormattingEnabled = value; }
        public int ItemHeight { get => item.ComboBox.ItemHeight; set => item.ComboBox.ItemHeight = value; }

        internal override IEnumerable<ToolStripItem> StripItems()
        {
            yield return item;
        }
    }

    /// <summary>Group of a ribbon tab.</summary>
    [ToolboxItem(false)]
    public class KryptonRibbonGroup : Component
    {
        public RibbonCollection<KryptonRibbonGroupContainer> Items { get; } = new RibbonCollection<KryptonRibbonGroupContainer>();
        public string TextLine1 { get; set; } = "Group";
        public string TextLine2 { get; set; } = string.Empty;
        public bool AllowCollapsed { get; set; } = true;
        public bool DialogBoxLauncher { get; set; } = true;
    }

    /// <summary>Tab of a ribbon.</summary>
    [ToolboxItem(false)]
    public class KryptonRibbonTab : Component
    {
        /// <summary>
        /// Only changes to RibbonTabs make the ribbon rebuild. Groups or items added to a tab that
        /// is already shown stay hidden until the next rebuild, whereas Krypton updates the ribbon
        /// when these collections change.
        /// </summary>
        public RibbonCollection<KryptonRibbonGroup> Groups { get; } = new RibbonCollection<KryptonRibbonGroup>();
        public string Text { get; set; } = "Tab";
    }

    /// <summary>Button spec of the application menu.</summary>
    public class ButtonSpecAppMenu : ButtonSpec
    {
    }

    /// <summary>Recent document of the application menu; Click fires with the document as sender.</summary>
    [ToolboxItem(false)]
    public class KryptonRibbonRecentDoc : Component
    {
        public event EventHandler Click;

        public string Text { get; set; } = "Recent Document";
        public object Tag { get; set; }

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Values of the application button.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RibbonFileAppButton
    {
        public Image AppButtonImage { get; set; }
        public KryptonContextMenuCollection AppButtonMenuItems { get; } = new KryptonContextMenuCollection();
        public RibbonCollection<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new RibbonCollection<KryptonRibbonRecentDoc>();
        public RibbonCollection<ButtonSpecAppMenu> AppButtonSpecs { get; } = new RibbonCollection<ButtonSpecAppMenu>();
        public LabelStyle AppButtonToolTipStyle { get; set; } = LabelStyle.SuperTip;
        public bool FormCloseBoxVisible { get; set; }
        public bool IgnoreDoubleClickClose { get; set; }
    }

    /// <summary>Values of the application tab.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RibbonFileAppTab
    {
        public string FileAppTabText { get; set; } = "File";
    }

    /// <summary>Ribbon keyboard shortcuts.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RibbonShortcuts
    {
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
        public Keys ToggleMinimizeMode { get; set; }
    }

    /// <summary>
    /// Ribbon: a MenuStrip holding the application menu above a TabControl with one tab per ribbon
    /// tab, each showing its groups as a ToolStrip.
    /// </summary>
    public class KryptonRibbon : Panel, ISupportInitialize
    {
        private readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Top };
        private readonly ToolStripMenuItem appMenu = new ToolStripMenuItem();
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private bool initializing, building;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Height = 120;
            menu.Items.Add(appMenu);
            appMenu.DropDownItems.Add(new ToolStripSeparator());
            appMenu.DropDownOpening += (s, e) => FillAppMenu();
            Controls.Add(tabs);
            Controls.Add(menu);
            RibbonTabs.Changed += (s, e) => BuildTabs();
        }

        public RibbonCollection<KryptonRibbonTab> RibbonTabs { get; } = new RibbonCollection<KryptonRibbonTab>();
        public RibbonFileAppButton RibbonFileAppButton { get; } = new RibbonFileAppButton();
        public RibbonFileAppTab RibbonFileAppTab { get; } = new RibbonFileAppTab();
        public RibbonShortcuts RibbonShortcuts { get; } = new RibbonShortcuts();
        public PaletteState StateCommon { get; } = new PaletteState();

        /// <summary>The tab shown.</summary>
        public KryptonRibbonTab SelectedTab
        {
            get => tabs.SelectedTab?.Tag as KryptonRibbonTab;
            set
            {
                foreach (TabPage page in tabs.TabPages)
                {
                    if (page.Tag == value)
                        tabs.SelectedTab = page;
                }
            }
        }

        /// <summary>Rebuilds the tab pages from the ribbon tabs, groups and items.</summary>
        private void BuildTabs()
        {
            if (initializing)
                return;
            building = true;
            try
            {
                var selected = SelectedTab;
                tabs.TabPages.Clear();
                foreach (var tab in RibbonTabs)
                {
                    var page = new TabPage(tab.Text) { Tag = tab };
                    var strip = new ToolStrip
                    {
                        Dock = DockStyle.Fill,
                        GripStyle = ToolStripGripStyle.Hidden,
                        ImageScalingSize = new Size(32, 32),
                        AutoSize = false,
                    };
                    foreach (var group in tab.Groups)
                    {
                        foreach (var container in group.Items)
                        {
                            foreach (var item in container.StripItems())
                            {
                                item.Owner?.Items.Remove(item);
                                strip.Items.Add(item);
                            }
                        }
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    page.Controls.Add(strip);
                    tabs.TabPages.Add(page);
                }
                if (selected != null)
                    SelectedTab = selected;
            }
            finally
            {
                building = false;
            }
            SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Height);
        }

        private void FillAppMenu()
        {
            appMenu.DropDownItems.Clear();
            appMenu.DropDownItems.AddRange(RibbonFileAppButton.AppButtonMenuItems.SelectMany(i => i.CreateItems(null)).ToArray());
            if (RibbonFileAppButton.AppButtonRecentDocs.Count > 0)
            {
                appMenu.DropDownItems.Add(new ToolStripSeparator());
                foreach (var doc in RibbonFileAppButton.AppButtonRecentDocs)
                {
                    var recent = doc;
                    appMenu.DropDownItems.Add(new ToolStripMenuItem(doc.Text, null, (s, e) => recent.PerformClick()));
                }
            }
            var specs = RibbonFileAppButton.AppButtonSpecs.Where(b => b.Visible).ToList();
            if (specs.Count > 0)
            {
                appMenu.DropDownItems.Add(new ToolStripSeparator());
                foreach (var spec in specs)
                {
                    var button = spec;
                    appMenu.DropDownItems.Add(new ToolStripMenuItem(spec.Text, spec.Image, (s, e) => button.PerformClick()));
                }
            }
        }

        /// <summary>The height the menu, the tab row and the tallest group strip need.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var itemHeight = RibbonTabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).SelectMany(c => c.StripItems())
                .Select(i => i.GetPreferredSize(Size.Empty).Height).DefaultIfEmpty(0).Max();
            return new Size(proposedSize.Width, menu.GetPreferredSize(Size.Empty).Height + tabs.ItemSize.Height + Math.Max(70, itemHeight + 12) + 8);
        }

        /// <summary>As in the toolkit, the ribbon's height follows its content, whatever height is asked for.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, GetPreferredSize(new Size(width, 0)).Height, specified);
        }

        protected override void OnCreateControl()
        {
            appMenu.Text = RibbonFileAppTab.FileAppTabText;
            appMenu.Image = RibbonFileAppButton.AppButtonImage;
            BuildTabs();
            base.OnCreateControl();
        }

        void ISupportInitialize.BeginInit() => initializing = true;

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            BuildTabs();
        }
    }
}
