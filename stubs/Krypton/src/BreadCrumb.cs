// Stands in for the Krypton toolkit, written from this project's calls: the bread crumb, a row of
// buttons from the root item to the selected item; each arrow lists the children of its item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Child items of a bread crumb item.</summary>
    public class KryptonBreadCrumbItems : Collection<KryptonBreadCrumbItem>
    {
        private readonly KryptonBreadCrumbItem owner;

        internal KryptonBreadCrumbItems(KryptonBreadCrumbItem owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, KryptonBreadCrumbItem item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, KryptonBreadCrumbItem item)
        {
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>One item of a bread crumb.</summary>
    [ToolboxItem(false)]
    public class KryptonBreadCrumbItem : Component
    {
        public KryptonBreadCrumbItem() : this(string.Empty) { }

        public KryptonBreadCrumbItem(string shortText)
        {
            ShortText = shortText;
            Items = new KryptonBreadCrumbItems(this);
        }

        public string ShortText { get; set; }
        public object Tag { get; set; }
        public KryptonBreadCrumbItems Items { get; }
        internal KryptonBreadCrumbItem Parent { get; set; }

        public override string ToString() => ShortText;
    }

    /// <summary>Bread crumb: the path from <see cref="RootItem"/> to <see cref="SelectedItem"/> as buttons.</summary>
    public class KryptonBreadCrumb : FlowLayoutPanel, ISupportInitialize
    {
        private KryptonBreadCrumbItem selectedItem;

        /// <summary>Raised after the selected item changed.</summary>
        public event EventHandler SelectedItemChanged;

        public KryptonBreadCrumb()
        {
            RootItem = new KryptonBreadCrumbItem("Root");
            WrapContents = false;
            AutoScroll = false;
            Padding = new Padding(1);
        }

        public KryptonBreadCrumbItem RootItem { get; }

        public KryptonBreadCrumbItem SelectedItem
        {
            get => selectedItem;
            set
            {
                if (selectedItem == value)
                    return;
                selectedItem = value;
                ShowPath();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowPath()
        {
            SuspendLayout();
            while (Controls.Count > 0)
            {
                var old = Controls[0];
                Controls.RemoveAt(0);
                old.Dispose();
            }
            var path = new List<KryptonBreadCrumbItem>();
            for (var item = selectedItem; item != null; item = item.Parent)
                path.Insert(0, item);
            var height = Math.Max(20, ClientSize.Height - Padding.Vertical - 2);
            foreach (var item in path)
            {
                var crumb = item;
                // Each crumb is a flat WinForms Button added as a child control, and the whole row
                // is rebuilt on each selection change; Krypton draws its crumbs itself rather than
                // hosting child buttons.
                var button = new Button
                {
                    Text = item.ShortText,
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowAndShrink,
                    FlatStyle = FlatStyle.Flat,
                    Height = height,
                    Margin = Padding.Empty,
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (s, e) => SelectedItem = crumb;
                Controls.Add(button);
                if (item.Items.Count > 0)
                {
                    var arrow = new Button { Text = "\u203A", Width = 16, Height = height, FlatStyle = FlatStyle.Flat, Margin = Padding.Empty };
                    arrow.FlatAppearance.BorderSize = 0;
                    arrow.Click += (s, e) =>
                    {
                        var menu = new ContextMenuStrip();
                        foreach (var child in crumb.Items)
                        {
                            var picked = child;
                            menu.Items.Add(new ToolStripMenuItem(child.ShortText, null, (o, a) => SelectedItem = picked));
                        }
                        menu.Show(arrow, new Point(0, arrow.Height));
                    };
                    Controls.Add(arrow);
                }
            }
            ResumeLayout(true);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
