// Stands in for the Krypton toolkit, written from this project's calls: the tree grid, a
// DataGridView whose rows are nodes; the rows of a collapsed node are taken out of the grid.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Krypton.Toolkit.Suite.Extended.TreeGridView
{
    /// <summary>Child nodes of a node (or the root nodes of the grid).</summary>
    public class TreeGridNodeCollection : IEnumerable<KryptonTreeGridNodeRow>
    {
        private readonly List<KryptonTreeGridNodeRow> nodes = new List<KryptonTreeGridNodeRow>();
        private readonly KryptonTreeGridNodeRow owner;

        internal TreeGridNodeCollection(KryptonTreeGridNodeRow owner)
        {
            this.owner = owner;
        }

        public int Count => nodes.Count;

        /// <summary>Adds a node whose cells take these values, in column order.</summary>
        public KryptonTreeGridNodeRow Add(params object[] values)
        {
            var node = new KryptonTreeGridNodeRow();
            var grid = owner.Grid;
            if (grid != null)
                node.CreateCells(grid, values);
            else
                node.PendingValues = values;
            return Add(node);
        }

        public KryptonTreeGridNodeRow Add(KryptonTreeGridNodeRow node)
        {
            node.ParentNode = owner;
            nodes.Add(node);
            owner.Grid?.RefreshRows();
            return node;
        }

        public void Clear()
        {
            foreach (var node in nodes)
                node.ParentNode = null;
            nodes.Clear();
            owner.Grid?.RefreshRows();
        }

        public IEnumerator<KryptonTreeGridNodeRow> GetEnumerator() => nodes.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A node: a grid row with child nodes.</summary>
    public class KryptonTreeGridNodeRow : DataGridViewRow
    {
        private KryptonTreeGridView rootGrid;

        public KryptonTreeGridNodeRow()
        {
            Nodes = new TreeGridNodeCollection(this);
        }

        internal KryptonTreeGridNodeRow(KryptonTreeGridView grid) : this()
        {
            rootGrid = grid;
            IsExpanded = true;
        }

        internal object[] PendingValues { get; set; }
        internal KryptonTreeGridNodeRow ParentNode { get; set; }

        /// <summary>The grid the node belongs to.</summary>
        internal KryptonTreeGridView Grid => rootGrid ?? ParentNode?.Grid;

        public TreeGridNodeCollection Nodes { get; }
        public object UniqueValue { get; set; }
        public bool IsExpanded { get; private set; }
        public bool HasChildren => Nodes.Count > 0;

        /// <summary>Depth of the node, 1 for a root node.</summary>
        public int Level => ParentNode == null || ParentNode.rootGrid != null ? 1 : ParentNode.Level + 1;

        /// <summary>
        /// Raises no expanding event and always returns true. The Krypton node row raises an
        /// expanding event first and returns false when a handler cancels it.
        /// </summary>
        public bool Expand()
        {
            IsExpanded = true;
            Grid?.RefreshRows();
            return true;
        }

        /// <summary>
        /// Raises no collapsing event and always returns true. The Krypton node row can have the
        /// collapse cancelled by a handler and then returns false.
        /// </summary>
        public bool Collapse()
        {
            IsExpanded = false;
            Grid?.RefreshRows();
            return true;
        }
    }

    /// <summary>The column showing the tree: indented text with an expand/collapse box.</summary>
    public class KryptonTreeGridColumn : DataGridViewTextBoxColumn
    {
        public KryptonTreeGridColumn()
        {
            CellTemplate = new KryptonTreeGridCell();
        }

        public Image DefaultNodeImage { get; set; }

        public override object Clone()
        {
            var column = (KryptonTreeGridColumn)base.Clone();
            column.DefaultNodeImage = DefaultNodeImage;
            return column;
        }
    }

    /// <summary>Cell of the tree column.</summary>
    public class KryptonTreeGridCell : DataGridViewTextBoxCell
    {
        private const int Indent = 16;

        private KryptonTreeGridNodeRow Node => OwningRow as KryptonTreeGridNodeRow;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var node = Node;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            var image = (OwningColumn as KryptonTreeGridColumn)?.DefaultNodeImage;
            var left = node.Level * Indent + (image != null ? image.Width + 2 : 0);
            cellStyle.Padding = new Padding(left, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            var glyph = new Rectangle(cellBounds.Left + (node.Level - 1) * Indent + 4, cellBounds.Top + cellBounds.Height / 2 - 4, 8, 8);
            var grid = DataGridView as KryptonTreeGridView;
            if (grid != null && grid.ShowLines && node.Level > 1)
            {
                using (var pen = new Pen(SystemColors.ControlDark) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                    graphics.DrawLine(pen, glyph.Left - Indent + 4, cellBounds.Top + cellBounds.Height / 2, glyph.Left, cellBounds.Top + cellBounds.Height / 2);
            }
            if (node.HasChildren)
            {
                graphics.FillRectangle(Brushes.White, glyph);
                graphics.DrawRectangle(Pens.Gray, glyph);
                graphics.DrawLine(Pens.Black, glyph.Left + 2, glyph.Top + 4, glyph.Right - 2, glyph.Top + 4);
                if (!node.IsExpanded)
                    graphics.DrawLine(Pens.Black, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
            }
            if (image != null)
                graphics.DrawImage(image, cellBounds.Left + node.Level * Indent, cellBounds.Top + (cellBounds.Height - image.Height) / 2);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            var node = Node;
            if (node != null && node.HasChildren && e.X < node.Level * Indent && e.X >= (node.Level - 1) * Indent)
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
                return;
            }
            base.OnMouseDown(e);
        }
    }

    /// <summary>Tree grid: a DataGridView showing <see cref="GridNodes"/> and the children of expanded nodes.</summary>
    public class KryptonTreeGridView : DataGridView
    {
        private readonly KryptonTreeGridNodeRow root;
        private int updating;

        public KryptonTreeGridView()
        {
            root = new KryptonTreeGridNodeRow(this);
            AllowUserToAddRows = false;
        }

        public TreeGridNodeCollection GridNodes => root.Nodes;
        public bool ShowLines { get; set; } = true;

        /// <summary>The node shown in this row, or null.</summary>
        public KryptonTreeGridNodeRow GetNodeForRow(int index) =>
            index >= 0 && index < Rows.Count ? Rows[index] as KryptonTreeGridNodeRow : null;

        public void BeginUpdate() => updating++;

        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0)
                RefreshRows();
        }

        public void ExpandAll() => SetExpanded(GridNodes, true);

        public void CollapseAll() => SetExpanded(GridNodes, false);

        private void SetExpanded(TreeGridNodeCollection nodes, bool expanded)
        {
            BeginUpdate();
            try
            {
                foreach (var node in nodes)
                {
                    if (expanded) node.Expand(); else node.Collapse();
                    SetExpanded(node.Nodes, expanded);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Puts the rows of every shown node into the grid, parents before children.</summary>
        internal void RefreshRows()
        {
            if (updating > 0 || Columns.Count == 0)
                return;
            // Every change rebuilds the whole row list, so any row selection other than the
            // current cell is dropped. The Krypton grid inserts and removes only the rows under
            // the node that changed.
            var shown = new List<DataGridViewRow>();
            Collect(GridNodes, shown);
            var current = CurrentCell;
            var currentRow = current?.OwningRow;
            var currentColumn = current?.ColumnIndex ?? -1;
            Rows.Clear();
            foreach (KryptonTreeGridNodeRow node in shown)
            {
                if (node.PendingValues != null)
                {
                    node.CreateCells(this, node.PendingValues);
                    node.PendingValues = null;
                }
            }
            Rows.AddRange(shown.ToArray());
            if (currentRow != null && currentRow.DataGridView == this && currentColumn >= 0)
                CurrentCell = currentRow.Cells[currentColumn];
        }

        private static void Collect(TreeGridNodeCollection nodes, List<DataGridViewRow> shown)
        {
            foreach (var node in nodes)
            {
                shown.Add(node);
                if (node.IsExpanded)
                    Collect(node.Nodes, shown);
            }
        }
    }
}
