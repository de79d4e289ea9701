// Stands in for the Krypton toolkit, written from this project's calls: the workspace, which lays
// out its cells (navigators) side by side following its root sequence.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Navigator;
using Krypton.Toolkit;

namespace Krypton.Workspace
{
    [Flags]
    public enum CompactFlags { None = 0, RemoveEmptyCells = 1, RemoveEmptySequences = 2, PromoteLeafs = 4, AtLeastOneVisibleCell = 8, All = 15 }

    /// <summary>Cells and sequences of a sequence.</summary>
    public class KryptonWorkspaceCollection : Collection<Component>
    {
        private readonly KryptonWorkspaceSequence owner;

        internal KryptonWorkspaceCollection(KryptonWorkspaceSequence owner)
        {
            this.owner = owner;
        }

        public void AddRange(Component[] children)
        {
            foreach (var child in children)
                Add(child);
        }

        protected override void InsertItem(int index, Component item)
        {
            base.InsertItem(index, item);
            if (item is KryptonWorkspaceSequence sequence)
                sequence.WorkspaceControl = owner.WorkspaceControl;
            owner.WorkspaceControl?.Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            owner.WorkspaceControl?.Detach(item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items)
                owner.WorkspaceControl?.Detach(item);
        }
    }

    /// <summary>Sequence of cells laid out in one direction.</summary>
    [ToolboxItem(false)]
    public class KryptonWorkspaceSequence : Component
    {
        private KryptonWorkspace workspace;

        public KryptonWorkspaceSequence()
        {
            Children = new KryptonWorkspaceCollection(this);
        }

        public KryptonWorkspaceCollection Children { get; }
        public Orientation Orientation { get; set; }
        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N");

        /// <summary>The workspace that shows the sequence.</summary>
        public KryptonWorkspace WorkspaceControl
        {
            get => workspace;
            set
            {
                workspace = value;
                foreach (var child in Children)
                {
                    if (child is KryptonWorkspaceSequence sequence)
                        sequence.WorkspaceControl = value;
                    else
                        value?.Attach(child);
                }
            }
        }
    }

    /// <summary>Cell of a workspace: a navigator.</summary>
    public class KryptonWorkspaceCell : KryptonNavigator
    {
        internal bool Shown = true;

        public KryptonWorkspaceCell()
        {
            // The maximize/restore button every workspace cell carries, first of its button specs.
            MaximizeRestoreButton = new ButtonSpecNavigator { Type = PaletteButtonSpecStyle.WorkspaceMaximize };
            Button.ButtonSpecs.Add(MaximizeRestoreButton);
        }

        internal ButtonSpecNavigator MaximizeRestoreButton { get; }

        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N");
        public bool AllowDroppingPages { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool DisposeOnRemove { get; set; } = true;

        protected override void SetVisibleCore(bool value)
        {
            Shown = value;
            base.SetVisibleCore(value);
            (Parent as KryptonWorkspace)?.PerformLayout();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Parent is KryptonWorkspace workspace)
                workspace.ActiveCell = this;
        }
    }

    /// <summary>Texts and shortcuts of the workspace context menu.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WorkspaceContextMenus
    {
        public bool ShowContextMenu { get; set; } = true;
        public Keys ShortcutClose { get; set; }
        public Keys ShortcutCloseAllButThis { get; set; }
        public Keys ShortcutMaximizeRestore { get; set; }
        public Keys ShortcutMoveNext { get; set; }
        public Keys ShortcutMovePrevious { get; set; }
        public Keys ShortcutRebalance { get; set; }
        public Keys ShortcutSplitHorizontal { get; set; }
        public Keys ShortcutSplitVertical { get; set; }
        public string TextClose { get; set; } = "Close";
        public string TextCloseAllButThis { get; set; } = "Close all but this";
        public string TextMaximize { get; set; } = "Maximize";
        public string TextMoveNext { get; set; } = "Move Next";
        public string TextMovePrevious { get; set; } = "Move Previous";
        public string TextRebalance { get; set; } = "Rebalance";
        public string TextRestore { get; set; } = "Restore";
        public string TextSplitHorizontal { get; set; } = "Split Horizontal";
        public string TextSplitVertical { get; set; } = "Split Vertical";
    }

    /// <summary>
    /// Workspace: shows the cells of <see cref="Root"/> side by side (or one above another for a
    /// vertical sequence). A cell with a fixed width (minimum = maximum) keeps it; the others share the rest.
    /// </summary>
    public class KryptonWorkspace : Panel, ISupportInitialize
    {
        private KryptonWorkspaceCell activeCell;

        public KryptonWorkspace()
        {
            Root = new KryptonWorkspaceSequence { WorkspaceControl = this };
        }

        public KryptonWorkspaceSequence Root { get; }
        /// <summary>
        /// Stored only, since no context menu is ever shown here. The Krypton workspace offers
        /// these commands from its cells.
        /// </summary>
        public WorkspaceContextMenus ContextMenus { get; } = new WorkspaceContextMenus();
        /// <summary>
        /// Stored only, because this stub never compacts. The Krypton workspace removes empty cells
        /// and sequences and promotes leaves as these flags say.
        /// </summary>
        public CompactFlags CompactFlags { get; set; } = CompactFlags.All;
        /// <summary>
        /// Like SeparatorStyle below, this is stored and never used for painting. The Krypton
        /// workspace draws its background and separators in these styles.
        /// </summary>
        public PaletteBackStyle ContainerBackStyle { get; set; } = PaletteBackStyle.PanelClient;
        public SeparatorStyle SeparatorStyle { get; set; } = SeparatorStyle.LowProfile;
        private bool showMaximizeButton = true;

        /// <summary>Whether the cells show their maximize/restore button.</summary>
        public bool ShowMaximizeButton
        {
            get => showMaximizeButton;
            set
            {
                showMaximizeButton = value;
                foreach (var cell in Cells())
                    cell.MaximizeRestoreButton.Visible = value;
            }
        }
        public int SplitterWidth { get; set; } = 5;

        /// <summary>The cell last used (the first visible cell when none was).</summary>
        public KryptonWorkspaceCell ActiveCell
        {
            get => activeCell ?? Cells().FirstOrDefault(c => c.Shown);
            set
            {
                // Raises no change event. The Krypton workspace raises ActiveCellChanged when the
                // active cell changes.
                activeCell = value;
            }
        }

        /// <summary>The selected page of the active cell.</summary>
        public KryptonPage ActivePage
        {
            get => ActiveCell?.SelectedPage;
            set
            {
                var cell = CellForPage(value);
                if (cell == null)
                    return;
                ActiveCell = cell;
                cell.SelectedPage = value;
            }
        }

        /// <summary>Number of pages in all cells.</summary>
        public int PageCount => Cells().Sum(c => c.Pages.Count);

        /// <summary>The cell holding the page, or null.</summary>
        public KryptonWorkspaceCell CellForPage(KryptonPage page) => page == null ? null : Cells().FirstOrDefault(c => c.Pages.Contains(page));

        /// <summary>Every cell of the workspace, in layout order.</summary>
        private IEnumerable<KryptonWorkspaceCell> Cells() => Cells(Root);

        private static IEnumerable<KryptonWorkspaceCell> Cells(KryptonWorkspaceSequence sequence)
        {
            foreach (var child in sequence.Children)
            {
                if (child is KryptonWorkspaceCell cell)
                    yield return cell;
                else if (child is KryptonWorkspaceSequence inner)
                    foreach (var c in Cells(inner))
                        yield return c;
            }
        }

        internal void Attach(Component child)
        {
            if (child is KryptonWorkspaceCell cell && cell.Parent != this)
            {
                Controls.Add(cell);
                cell.MaximizeRestoreButton.Visible = showMaximizeButton;
            }
            PerformLayout();
        }

        internal void Detach(Component child)
        {
            if (child is KryptonWorkspaceCell cell && cell.Parent == this)
            {
                Controls.Remove(cell);
                if (activeCell == cell)
                    activeCell = null;
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange(Root, DisplayRectangle);
        }

        private bool IsShown(Component child) =>
            child is KryptonWorkspaceCell cell ? cell.Shown
            : child is KryptonWorkspaceSequence sequence && sequence.Children.Any(IsShown);

        /// <summary>
        /// Cells without a fixed size share what is left equally, and the splitter gaps stay empty.
        /// For example, a 400-wide area with two free cells and a 5-wide splitter gives each cell
        /// 197. The Krypton workspace sizes each child by its StarSize and puts separators that the
        /// user can drag in those gaps.
        /// </summary>
        private void Arrange(KryptonWorkspaceSequence sequence, Rectangle area)
        {
            var shown = sequence.Children.Where(IsShown).ToList();
            if (shown.Count == 0)
                return;
            var horizontal = sequence.Orientation == Orientation.Horizontal;
            var total = (horizontal ? area.Width : area.Height) - SplitterWidth * (shown.Count - 1);
            var sizes = new int[shown.Count];
            var free = new List<int>();
            for (int i = 0; i < shown.Count; i++)
            {
                var fixedSize = shown[i] is KryptonWorkspaceCell cell ? FixedSize(cell, horizontal) : 0;
                if (fixedSize > 0)
                {
                    sizes[i] = fixedSize;
                    total -= fixedSize;
                }
                else
                    free.Add(i);
            }
            foreach (var i in free)
                sizes[i] = Math.Max(0, total / free.Count);
            var offset = horizontal ? area.Left : area.Top;
            for (int i = 0; i < shown.Count; i++)
            {
                var rect = horizontal
                    ? new Rectangle(offset, area.Top, sizes[i], area.Height)
                    : new Rectangle(area.Left, offset, area.Width, sizes[i]);
                if (shown[i] is KryptonWorkspaceCell cell)
                    cell.Bounds = rect;
                else
                    Arrange((KryptonWorkspaceSequence)shown[i], rect);
                offset += sizes[i] + SplitterWidth;
            }
        }

        private static int FixedSize(KryptonWorkspaceCell cell, bool horizontal)
        {
            var min = horizontal ? cell.MinimumSize.Width : cell.MinimumSize.Height;
            var max = horizontal ? cell.MaximumSize.Width : cell.MaximumSize.Height;
            return min > 0 && min == max ? min : 0;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => PerformLayout();
    }
}
