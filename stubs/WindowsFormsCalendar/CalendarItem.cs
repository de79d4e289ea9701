// Stand-in for WindowsFormsCalendar.CalendarItem and its event args (WindowsFormsCalendar): an appointment shown on the calendar.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsFormsCalendar
{
    public enum CalendarTimeFormat
    {
        FullTime
    }

    public enum CalendarScrollBars
    {
        Vertical
    }

    /// <summary>An appointment from StartDate to EndDate with a text, a colour and an optional hatch.</summary>
    public class CalendarItem
    {
        private string text;

        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
        {
            Calendar = calendar;
            StartDate = startDate;
            EndDate = endDate;
            this.text = text;
        }

        public Calendar Calendar { get; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public object Tag { get; set; }
        public HatchStyle Pattern { get; set; }
        public Color PatternColor { get; set; } = Color.Empty;

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Calendar?.Invalidate();
            }
        }

        internal Color BackgroundColor { get; private set; } = Color.Empty;

        /// <summary>Colours the item's background.</summary>
        public void ApplyColor(Color color)
        {
            // Only the background takes the colour in this stub, whereas the library's ApplyColor
            // also derives the item's border and text colours from it.
            BackgroundColor = color;
            Calendar?.Invalidate();
        }
    }

    /// <summary>Items shown by a calendar.</summary>
    public class CalendarItemCollection : Collection<CalendarItem>
    {
        private readonly Calendar calendar;

        internal CalendarItemCollection(Calendar calendar)
        {
            this.calendar = calendar;
        }

        protected override void InsertItem(int index, CalendarItem item)
        {
            base.InsertItem(index, item);
            calendar.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            calendar.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            calendar.Invalidate();
        }
    }

    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItemEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; }
    }

    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        public CalendarItemCancelEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; }
    }

    public class CalendarLoadEventArgs : EventArgs
    {
        public CalendarLoadEventArgs(Calendar calendar, DateTime dateStart, DateTime dateEnd)
        {
            Calendar = calendar;
            DateStart = dateStart;
            DateEnd = dateEnd;
        }

        public Calendar Calendar { get; }
        public DateTime DateStart { get; }
        public DateTime DateEnd { get; }
    }
}
