// Stand-in for WindowsFormsCalendar.Calendar (WindowsFormsCalendar): day columns with half-hour rows showing the items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsCalendar
{
    /// <summary>
    /// Days of the view range side by side, 48 half-hour rows each. Click selects an item, dragging moves it,
    /// F2 edits its text, Delete deletes it; typing over a selected time range creates an item.
    /// </summary>
    public class Calendar : ScrollableControl
    {
        private const int HeaderHeight = 24;
        private const int TimeWidth = 50;
        private const int SlotHeight = 20;
        private const int Slots = 48;

        private readonly List<CalendarItem> selectedItems = new List<CalendarItem>();
        private DateTime viewStart = DateTime.Today;
        private DateTime viewEnd = DateTime.Today;
        private DateTime? rangeStart;
        private DateTime? rangeEnd;
        private CalendarItem dragItem;
        private DateTime dragOrigin;
        private DateTime dragStart;
        private DateTime dragEnd;
        private bool dragMoved;
        private TextBox editor;

        public Calendar()
        {
            Items = new CalendarItemCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            AutoScrollMinSize = new Size(0, HeaderHeight + Slots * SlotHeight);
        }

        public CalendarItemCollection Items { get; }
        public CalendarTimeFormat CalendarTimeFormat { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public Color ItemsBackgroundColor { get; set; } = Color.RoyalBlue;
        public Font ItemsFont { get; set; }
        public Color ItemsForeColor { get; set; } = Color.Black;
        public string ItemsTimeFormat { get; set; } = "HH:mm";
        public CalendarScrollBars Scrollbars { get; set; }

        public event EventHandler<CalendarLoadEventArgs> LoadItems;
        public event EventHandler<CalendarItemCancelEventArgs> ItemCreated;
        public event EventHandler<CalendarItemCancelEventArgs> ItemDeleting;
        public event EventHandler<CalendarItemCancelEventArgs> ItemTextEdited;
        public event EventHandler<CalendarItemEventArgs> ItemDatesChanged;
        public event EventHandler<CalendarItemEventArgs> ItemClick;
        public event EventHandler<CalendarItemEventArgs> ItemDoubleClick;

        /// <summary>Shows the days from dateStart to dateEnd and asks for their items (LoadItems).</summary>
        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            viewStart = dateStart.Date;
            // Every day of the range gets its own column of half-hour rows, however long the range
            // is, whereas the library switches to a short, week-by-week view once the range
            // exceeds MaximumFullDays.
            viewEnd = dateEnd.Date < viewStart ? viewStart : dateEnd.Date;
            selectedItems.Clear();
            rangeStart = rangeEnd = null;
            Items.Clear();
            LoadItems?.Invoke(this, new CalendarLoadEventArgs(this, viewStart, viewEnd));
            Invalidate();
        }

        /// <summary>True when the item falls on a day of the view range.</summary>
        public bool ViewIntersects(CalendarItem item)
        {
            return item.StartDate < viewEnd.AddDays(1) && item.EndDate >= viewStart;
        }

        public IEnumerable<CalendarItem> GetSelectedItems()
        {
            return selectedItems.Where(Items.Contains).ToList();
        }

        private int DayCount => (viewEnd - viewStart).Days + 1;

        private float DayWidth => Math.Max(60f, (ClientSize.Width - TimeWidth) / (float)DayCount);

        private Point ContentPoint(Point point)
        {
            return new Point(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
        }

        /// <summary>Start of the half hour under a content point.</summary>
        private DateTime TimeAt(Point p)
        {
            int day = Math.Max(0, Math.Min(DayCount - 1, (int)((p.X - TimeWidth) / DayWidth)));
            int slot = Math.Max(0, Math.Min(Slots - 1, (p.Y - HeaderHeight) / SlotHeight));
            return viewStart.AddDays(day).AddMinutes(slot * 30);
        }

        /// <summary>Rectangles of the item, one per day it covers; overlapping items share the day width.</summary>
        private IEnumerable<(CalendarItem Item, RectangleF Bounds)> ItemBounds()
        {
            for (int day = 0; day < DayCount; day++)
            {
                DateTime dayStart = viewStart.AddDays(day);
                DateTime dayEnd = dayStart.AddDays(1);
                List<CalendarItem> dayItems = Items.Where(i => i.StartDate < dayEnd && (i.EndDate > dayStart || i.StartDate >= dayStart))
                    .OrderBy(i => i.StartDate).ToList();
                var laneEnds = new List<DateTime>();
                var lanes = new Dictionary<CalendarItem, int>();
                foreach (CalendarItem item in dayItems)
                {
                    int lane = laneEnds.FindIndex(end => end <= item.StartDate);
                    if (lane < 0)
                    {
                        laneEnds.Add(item.EndDate);
                        lane = laneEnds.Count - 1;
                    }
                    else
                    {
                        laneEnds[lane] = item.EndDate;
                    }
                    lanes[item] = lane;
                }
                float laneWidth = (DayWidth - 8) / Math.Max(1, laneEnds.Count);
                foreach (CalendarItem item in dayItems)
                {
                    DateTime from = item.StartDate > dayStart ? item.StartDate : dayStart;
                    DateTime to = item.EndDate < dayEnd ? item.EndDate : dayEnd;
                    float top = HeaderHeight + (float)(from - dayStart).TotalMinutes / 30f * SlotHeight;
                    float bottom = HeaderHeight + (float)(to - dayStart).TotalMinutes / 30f * SlotHeight;
                    float left = TimeWidth + day * DayWidth + 2 + lanes[item] * laneWidth;
                    yield return (item, new RectangleF(left, top, laneWidth, Math.Max(bottom - top, SlotHeight)));
                }
            }
        }

        private CalendarItem ItemAt(Point p)
        {
            return ItemBounds().LastOrDefault(b => b.Bounds.Contains(p)).Item;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            float dayWidth = DayWidth;
            using (var gridPen = new Pen(Color.Gainsboro))
            using (var textBrush = new SolidBrush(ForeColor))
            using (var rangeBrush = new SolidBrush(SystemColors.Highlight))
            {
                for (int slot = 0; slot < Slots; slot++)
                {
                    int y = HeaderHeight + slot * SlotHeight;
                    g.DrawLine(gridPen, 0, y, TimeWidth + dayWidth * DayCount, y);
                    if (slot % 2 == 0)
                        g.DrawString(DateTime.Today.AddMinutes(slot * 30).ToString("HH:mm"), Font, textBrush, 4, y + 2);
                }
                for (int day = 0; day < DayCount; day++)
                {
                    float x = TimeWidth + day * dayWidth;
                    g.DrawLine(gridPen, x, 0, x, HeaderHeight + Slots * SlotHeight);
                    g.DrawString(viewStart.AddDays(day).ToString("ddd dd.MM"), Font, textBrush, x + 4, 4);
                }
                if (rangeStart.HasValue && rangeEnd.HasValue)
                {
                    DateTime from = rangeStart.Value < rangeEnd.Value ? rangeStart.Value : rangeEnd.Value;
                    DateTime to = (rangeStart.Value < rangeEnd.Value ? rangeEnd.Value : rangeStart.Value).AddMinutes(30);
                    for (DateTime slot = from; slot < to; slot = slot.AddMinutes(30))
                    {
                        int day = (slot.Date - viewStart).Days;
                        float y = HeaderHeight + (float)slot.TimeOfDay.TotalMinutes / 30f * SlotHeight;
                        g.FillRectangle(rangeBrush, TimeWidth + day * dayWidth + 1, y + 1, dayWidth - 1, SlotHeight - 1);
                    }
                }
            }
            Font itemFont = ItemsFont ?? Font;
            foreach ((CalendarItem item, RectangleF bounds) in ItemBounds())
            {
                Color back = item.BackgroundColor.IsEmpty ? ItemsBackgroundColor : item.BackgroundColor;
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);
                if (!item.PatternColor.IsEmpty && item.PatternColor.A > 0)
                {
                    using (var hatch = new HatchBrush(item.Pattern, item.PatternColor, Color.Transparent))
                        g.FillRectangle(hatch, bounds);
                }
                bool selected = selectedItems.Contains(item);
                using (var border = new Pen(selected ? Color.Black : ControlPaint.Dark(back), selected ? 2 : 1))
                    g.DrawRectangle(border, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                using (var brush = new SolidBrush(ItemsForeColor))
                    g.DrawString(item.StartDate.ToString(ItemsTimeFormat) + " " + item.Text, itemFont, brush, bounds);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            EndEdit(false);
            Point p = ContentPoint(e.Location);
            CalendarItem item = ItemAt(p);
            if (item != null)
            {
                selectedItems.Clear();
                selectedItems.Add(item);
                rangeStart = rangeEnd = null;
                if (e.Button == MouseButtons.Left)
                {
                    // Dragging anywhere on the item only moves it whole in this stub, whereas the
                    // library also resizes an item when its top or bottom edge is dragged.
                    dragItem = item;
                    dragOrigin = TimeAt(p);
                    dragStart = item.StartDate;
                    dragEnd = item.EndDate;
                    dragMoved = false;
                }
                Invalidate();
                ItemClick?.Invoke(this, new CalendarItemEventArgs(item));
                return;
            }
            selectedItems.Clear();
            if (p.Y >= HeaderHeight && p.X >= TimeWidth)
                rangeStart = rangeEnd = TimeAt(p);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
                return;
            Point p = ContentPoint(e.Location);
            if (dragItem != null)
            {
                TimeSpan offset = TimeAt(p) - dragOrigin;
                if (offset != TimeSpan.Zero || dragMoved)
                {
                    dragItem.StartDate = dragStart + offset;
                    dragItem.EndDate = dragEnd + offset;
                    dragMoved = offset != TimeSpan.Zero;
                    Invalidate();
                }
            }
            else if (rangeStart.HasValue)
            {
                rangeEnd = TimeAt(p);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CalendarItem item = dragItem;
            dragItem = null;
            if (item != null && dragMoved)
            {
                dragMoved = false;
                ItemDatesChanged?.Invoke(this, new CalendarItemEventArgs(item));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CalendarItem item = ItemAt(ContentPoint(e.Location));
            if (item != null)
                ItemDoubleClick?.Invoke(this, new CalendarItemEventArgs(item));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            CalendarItem item = GetSelectedItems().FirstOrDefault();
            if (e.KeyCode == Keys.F2 && item != null)
            {
                BeginEdit(item, item.Text, false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                foreach (CalendarItem selected in GetSelectedItems())
                {
                    var args = new CalendarItemCancelEventArgs(selected);
                    ItemDeleting?.Invoke(this, args);
                    // Removing an item here raises no ItemDeleted afterwards, whereas the library
                    // follows ItemDeleting with ItemDeleted.
                    if (!args.Cancel)
                        Items.Remove(selected);
                }
                selectedItems.Clear();
                Invalidate();
                e.Handled = true;
            }
        }

        /// <summary>A character typed over a selected time range starts a new item with that text.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsControl(e.KeyChar) || !rangeStart.HasValue || !rangeEnd.HasValue || editor != null)
                return;
            DateTime from = rangeStart.Value < rangeEnd.Value ? rangeStart.Value : rangeEnd.Value;
            DateTime to = (rangeStart.Value < rangeEnd.Value ? rangeEnd.Value : rangeStart.Value).AddMinutes(30);
            var item = new CalendarItem(this, from, to, string.Empty);
            rangeStart = rangeEnd = null;
            Items.Add(item);
            selectedItems.Clear();
            selectedItems.Add(item);
            BeginEdit(item, e.KeyChar.ToString(), true);
            e.Handled = true;
        }

        private void BeginEdit(CalendarItem item, string text, bool isNew)
        {
            RectangleF bounds = ItemBounds().FirstOrDefault(b => b.Item == item).Bounds;
            editor = new TextBox
            {
                Text = text,
                Tag = new object[] { item, isNew },
                Bounds = new Rectangle((int)bounds.X + AutoScrollPosition.X, (int)bounds.Y + AutoScrollPosition.Y, Math.Max(80, (int)bounds.Width), 22)
            };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    EndEdit(false);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    EndEdit(true);
                }
            };
            editor.Leave += (s, e) => EndEdit(false);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = editor.TextLength;
        }

        /// <summary>Ends text editing: a new item raises ItemCreated, an existing one ItemTextEdited; a cancelled edit is undone.</summary>
        private void EndEdit(bool cancel)
        {
            TextBox box = editor;
            if (box == null)
                return;
            editor = null;
            var state = (object[])box.Tag;
            var item = (CalendarItem)state[0];
            bool isNew = (bool)state[1];
            string text = box.Text;
            Controls.Remove(box);
            box.Dispose();
            Focus();
            if (cancel)
            {
                if (isNew)
                    Items.Remove(item);
                return;
            }
            string oldText = item.Text;
            item.Text = text;
            var args = new CalendarItemCancelEventArgs(item);
            if (isNew)
            {
                ItemCreated?.Invoke(this, args);
                if (args.Cancel)
                    Items.Remove(item);
            }
            else
            {
                ItemTextEdited?.Invoke(this, args);
                if (args.Cancel)
                    item.Text = oldText;
            }
        }
    }
}
