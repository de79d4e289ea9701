// Stand-in for DataGridViewAutoFilter.DataGridViewAutoFilterColumnHeaderCell (DataGridViewAutoFilter): a header cell with a value filter drop-down.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DataGridViewAutoFilter
{
    /// <summary>
    /// Column header cell with a drop-down button: choosing a value filters the BindingSource the grid is
    /// bound to (the column's part is added to BindingSource.Filter with AND, other parts are kept).
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>Filter of one column.</summary>
        public class ValueFilter
        {
            /// <summary>Column (data property) name.</summary>
            public string header;
            /// <summary>Comparison shown to the user.</summary>
            public string expression;
            /// <summary>Chosen value as shown.</summary>
            public string value;
            /// <summary>Filter expression of the column for BindingSource.Filter.</summary>
            public string strFilter;
        }

        private const string All = "(Все)";
        private const string Blanks = "(Пустые)";
        private const string NonBlanks = "(Не пустые)";
        private const int ButtonWidth = 16;

        private ValueFilter filter;
        private bool automaticSortingEnabled = true;

        public DataGridViewAutoFilterColumnHeaderCell()
        {
        }

        /// <summary>Takes over the value, style, tool tip, menu and tag of the cell it replaces.</summary>
        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            Value = oldHeaderCell.Value;
            Style = oldHeaderCell.Style;
            ToolTipText = oldHeaderCell.ToolTipText;
            ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            Tag = oldHeaderCell.Tag;
        }

        public bool AutomaticSortingEnabled
        {
            get { return automaticSortingEnabled; }
            set
            {
                automaticSortingEnabled = value;
                if (OwningColumn != null)
                    OwningColumn.SortMode = value ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        public override object Clone()
        {
            var clone = (DataGridViewAutoFilterColumnHeaderCell)base.Clone();
            clone.automaticSortingEnabled = automaticSortingEnabled;
            return clone;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (OwningColumn != null)
                AutomaticSortingEnabled = automaticSortingEnabled;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            Rectangle button = ButtonBounds(cellBounds);
            ControlPaint.DrawComboButton(graphics, button, filter == null ? ButtonState.Normal : ButtonState.Checked);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            Rectangle cell = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
            Rectangle button = ButtonBounds(new Rectangle(0, 0, cell.Width, cell.Height));
            if (e.Button == MouseButtons.Left && button.Contains(e.Location))
            {
                ShowDropDown(cell);
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            Rectangle cell = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
            Rectangle button = ButtonBounds(new Rectangle(0, 0, cell.Width, cell.Height));
            if (e.Button == MouseButtons.Left && !button.Contains(e.Location) && automaticSortingEnabled && Source(DataGridView) != null)
            {
                ListSortDirection direction = OwningColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending
                    ? ListSortDirection.Descending : ListSortDirection.Ascending;
                DataGridView.Sort(OwningColumn, direction);
            }
            base.OnMouseUp(e);
        }

        private static Rectangle ButtonBounds(Rectangle cellBounds)
        {
            int height = Math.Min(cellBounds.Height - 4, 18);
            return new Rectangle(cellBounds.Right - ButtonWidth - 3, cellBounds.Top + (cellBounds.Height - height) / 2, ButtonWidth, height);
        }

        private string PropertyName => string.IsNullOrEmpty(OwningColumn.DataPropertyName) ? OwningColumn.Name : OwningColumn.DataPropertyName;

        private static BindingSource Source(DataGridView dataGridView)
        {
            return dataGridView?.DataSource as BindingSource;
        }

        /// <summary>Values of the column in the rows now shown, with the special entries on top.</summary>
        private void ShowDropDown(Rectangle cell)
        {
            BindingSource source = Source(DataGridView);
            // Without a BindingSource the drop-down button does nothing here, whereas the MSDN
            // DataGridViewAutoFilter sample throws NotSupportedException as soon as the cell joins
            // a grid whose DataSource is set but is not a BindingSource.
            if (source == null)
                return;
            var values = new SortedDictionary<string, object>(StringComparer.CurrentCulture);
            bool hasBlanks = false;
            // Values are read from source.List as it is now filtered, so once this column is
            // filtered only its chosen value is offered again besides the special entries. The
            // MSDN sample instead takes this column's own part out of the filter while it fills
            // the list, so it offers every value the other columns' filters leave.
            foreach (object row in source.List)
            {
                object value = RowValue(row, PropertyName);
                if (value == null || value == DBNull.Value || Convert.ToString(value, CultureInfo.CurrentCulture).Length == 0)
                    hasBlanks = true;
                else
                    values[Convert.ToString(value, CultureInfo.CurrentCulture)] = value;
            }

            var list = new ListBox { IntegralHeight = false, Width = Math.Max(cell.Width, 160), Height = 200, BorderStyle = BorderStyle.None };
            list.Items.Add(All);
            if (hasBlanks)
            {
                list.Items.Add(Blanks);
                list.Items.Add(NonBlanks);
            }
            foreach (string text in values.Keys)
                list.Items.Add(text);
            var dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = list.Size });
            list.Click += (s, e) =>
            {
                string chosen = list.SelectedItem as string;
                dropDown.Close();
                if (chosen == null)
                    return;
                object raw;
                values.TryGetValue(chosen, out raw);
                ApplyFilter(source, chosen, raw);
            };
            dropDown.Closed += (s, e) => dropDown.Dispose();
            dropDown.Show(DataGridView, new Point(cell.Left, cell.Bottom));
            list.Focus();
        }

        private static object RowValue(object row, string name)
        {
            if (row is DataRowView rowView)
                return rowView.Row.Table.Columns.Contains(name) ? rowView[name] : null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[name];
            return property?.GetValue(row);
        }

        private void ApplyFilter(BindingSource source, string chosen, object raw)
        {
            string column = "[" + PropertyName.Replace("]", "\\]") + "]";
            ValueFilter newFilter = null;
            if (chosen == Blanks)
                newFilter = new ValueFilter { expression = "=", value = Blanks, strFilter = "(" + column + " IS NULL OR CONVERT(" + column + ", 'System.String') = '')" };
            else if (chosen == NonBlanks)
                newFilter = new ValueFilter { expression = "<>", value = Blanks, strFilter = "(" + column + " IS NOT NULL AND CONVERT(" + column + ", 'System.String') <> '')" };
            else if (chosen != All)
                newFilter = new ValueFilter { expression = "=", value = chosen, strFilter = column + " = " + Literal(raw) };
            if (newFilter != null)
                newFilter.header = PropertyName;

            string rest = Without(source.Filter, filter?.strFilter);
            filter = newFilter;
            if (newFilter != null)
                rest = string.IsNullOrEmpty(rest) ? newFilter.strFilter : rest + " AND " + newFilter.strFilter;
            source.Filter = rest;
            DataGridView?.InvalidateCell(this);
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case DateTime date:
                    return "#" + date.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                case bool flag:
                    return flag ? "true" : "false";
                case string text:
                    return "'" + text.Replace("'", "''") + "'";
                case IFormattable number when !(value is Enum):
                    return number.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            }
        }

        /// <summary>The filter text with one column part (joined by AND) taken out.</summary>
        private static string Without(string filterText, string part)
        {
            if (string.IsNullOrEmpty(filterText) || string.IsNullOrEmpty(part))
                return filterText;
            if (filterText == part)
                return string.Empty;
            if (filterText.Contains(" AND " + part))
                return filterText.Replace(" AND " + part, string.Empty);
            if (filterText.StartsWith(part + " AND "))
                return filterText.Substring(part.Length + 5);
            return filterText;
        }

        private static IEnumerable<DataGridViewAutoFilterColumnHeaderCell> Cells(DataGridView dataGridView)
        {
            return dataGridView.Columns.Cast<DataGridViewColumn>()
                .Select(c => c.HeaderCell).OfType<DataGridViewAutoFilterColumnHeaderCell>();
        }

        /// <summary>Filters of the columns that have one.</summary>
        public static void GetFilter(DataGridView dataGridView, out List<ValueFilter> filters)
        {
            filters = Cells(dataGridView).Where(c => c.filter != null).Select(c => c.filter).ToList();
        }

        /// <summary>"Shown N of M" when the grid's BindingSource is filtered, otherwise an empty string.</summary>
        public static string GetFilterStatus(DataGridView dataGridView)
        {
            BindingSource source = Source(dataGridView);
            if (source == null || string.IsNullOrEmpty(source.Filter) || !Cells(dataGridView).Any(c => c.filter != null))
                return string.Empty;
            if (source.List is DataView view)
                return string.Format("Показано {0} из {1}", source.Count, view.Table.Rows.Count);
            return string.Format("Показано {0}", source.Count);
        }

        /// <summary>Drops the filters of all columns and the filter of the BindingSource.</summary>
        internal static void RemoveFilter(DataGridView dataGridView)
        {
            foreach (DataGridViewAutoFilterColumnHeaderCell cell in Cells(dataGridView))
                cell.filter = null;
            Source(dataGridView)?.RemoveFilter();
            dataGridView.Invalidate();
        }
    }

    /// <summary>Text box column of the auto-filter grid.</summary>
    public class DataGridViewAutoFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        /// <summary>Removes every auto-filter of the grid.</summary>
        public static void RemoveFilter(DataGridView dataGridView)
        {
            DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(dataGridView);
        }
    }
}
