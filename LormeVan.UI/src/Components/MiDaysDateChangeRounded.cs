/*
 * A fixed 310 by 64 date strip: the side buttons step the held date by one day, and the centre
 * button shows the date and jumps back to today. Every change is published through the control's
 * Tag. When isOpenCalendar is set, clicking the centre button while today is already shown opens a
 * modal calendar instead.
 */
using LormeVan.UI;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class MiDaysDateChangeRounded : UserControl
    {
        private bool isOpenCalendar;
        private string headerText = string.Empty;
        private DateTime currentDay = DateTime.Now;

        public MiDaysDateChangeRounded()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until one of the Init overloads runs, the centre button keeps its designer text and Tag
        /// is unset.
        /// </summary>
        public void Init()
        {
            this.ChangeDate();
        }

        public void Init(string headerText, bool isOpenCalendar = false)
        {
            this.headerText = headerText;
            this.isOpenCalendar = isOpenCalendar;
            this.ChangeDate();
        }

        private void btnNextDay_Click(object sender, EventArgs e)
        {
            this.currentDay = this.currentDay.AddDays(1);
            this.ChangeDate();
        }

        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            this.currentDay = this.currentDay.AddDays(-1);
            this.ChangeDate();
        }

        private void ChangeDate()
        {
            // The centre button is green only when the held date is today. With a header, the text
            // has two lines, the header and then the date, such as "21 декабря 1987" under the
            // current culture. Tag is set to the DateTime so callers can read the chosen date.
            this.btnToday.BackColor = this.currentDay.Date == DateTime.Now.Date ? Color.YellowGreen : Color.DimGray;
            this.btnToday.Text = string.IsNullOrWhiteSpace(this.headerText) ? this.currentDay.ToString("dd MMMM yyyy") : $"{this.headerText}\n{this.currentDay:dd MMMM yyyy}";
            base.Tag = this.currentDay;
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            if (this.isOpenCalendar)
            {
                if (this.currentDay.Date == DateTime.Now.Date)
                {
                    this.OpenCalendar();
                    return;
                }
            }

            this.currentDay = DateTime.Now;
            this.ChangeDate();
        }

        public void OpenCalendar()
        {
            using (var form = new FCalendar(TeltaRexCalendar.ETypeCalendar.Calendar))
            {
                form.ShowDialog(this);
                // selectedDate is read after the dialog closes, whatever way it was closed.
                this.currentDay = form.selectedDate;
                this.ChangeDate();
            }
        }
    }
}
