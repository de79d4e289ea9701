// Stand-in for WindowsFormsCalendar.MonthView (WindowsFormsCalendar): month calendar for choosing a range of days, over MonthCalendar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsCalendar
{
    /// <summary>Month calendar whose selected days raise SelectionChanged.</summary>
    public class MonthView : MonthCalendar
    {
        private DayOfWeek firstDayOfWeek = DayOfWeek.Monday;

        public MonthView()
        {
            MaxSelectionCount = 42;
            DateChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;

        public new DayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set
            {
                firstDayOfWeek = value;
                base.FirstDayOfWeek = (Day)(((int)value + 6) % 7);
            }
        }

        public Color MonthTitleColor
        {
            get { return TitleBackColor; }
            set { TitleBackColor = value; }
        }

        public Color MonthTitleTextColor
        {
            get { return TitleForeColor; }
            set { TitleForeColor = value; }
        }

        public Color DayGrayedText
        {
            get { return TrailingForeColor; }
            set { TrailingForeColor = value; }
        }

        /// <summary>
        /// These settings are only stored here, because MonthCalendar draws itself natively without
        /// them, whereas the library's MonthView paints its days, arrows and titles with them.
        /// </summary>
        public Color ArrowsColor { get; set; }
        public Color ArrowsSelectedColor { get; set; }
        public Color DayBackgroundColor { get; set; }
        public Color DaySelectedBackgroundColor { get; set; }
        public Color DaySelectedColor { get; set; }
        public Color DaySelectedTextColor { get; set; }
        public Padding ItemPadding { get; set; }
        public Color MonthTitleColorInactive { get; set; }
        public Color MonthTitleTextColorInactive { get; set; }
        public Color TodayBorderColor { get; set; }
    }
}
