/*
 * One day square of a calendar. Refresh paints it with the given colours, turns it orange if it is
 * today, and sets a full-date tooltip. Hovering turns it green, and leaving restores the
 * remembered colour. A click inside a TeltaRexCalendar's table hands this date to the calendar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class MiDaysLabelDay : UserControl
    {
        public MiDaysLabelDay()
        {
            InitializeComponent();
        }

        DateTime currentDate;

        Color oldColor;

        public void Refresh(Color back, int day, DateTime date, Color fore)
        {
            BackColor = back;
            oldColor = back;

            lblDay.Text = day.ToString();
            Tag = day.ToString();

            currentDate = date;
            // Both dates are compared as short-date strings, so only the day counts and the time
            // of day does not.
            if (currentDate.Date.ToShortDateString() == DateTime.Now.ToShortDateString())
            {
                BackColor = Color.DarkOrange;
            }

            lblDay.ForeColor = fore;

            // Stored after the today check so that leaving the square restores orange rather than
            // the passed colour.
            oldColor = BackColor;

            toolTip1.SetToolTip(lblDay, currentDate.ToString("dd MMMM yyyy"));
        }

        private void lblDay_Click(object sender, EventArgs e)
        {
            // Acts only inside a TableLayoutPanel within a TeltaRexCalendar; anywhere else the click
            // does nothing.
            switch (Parent)
            {
                case TableLayoutPanel _:
                    switch (Parent.Parent)
                    {
                        case TeltaRexCalendar ctrl2:
                            ctrl2.selectedDate = currentDate;
                            ctrl2.ChangeDate();

                            // Only the Calendar type calls CloseTlp with OK. Other types just take
                            // the new date and stay open.
                            if (ctrl2.TypeCalendar == TeltaRexCalendar.ETypeCalendar.Calendar)
                                ctrl2.CloseTlp(DialogResult.OK);
                            break;
                    }
                    break;
            }
        }

        private void lblDay_MouseMove(object sender, MouseEventArgs e)
        {

            BackColor = Color.ForestGreen;
        }

        private void lblDay_MouseLeave(object sender, EventArgs e)

        {

            // oldColor holds the colour from the last Refresh, so hovering before any Refresh
            // restores the default colour.
            BackColor = oldColor;

        }
    }

}
