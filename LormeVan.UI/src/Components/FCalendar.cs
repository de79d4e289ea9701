/*
 * Shows a TeltaRexCalendar in a dialog and passes a date in and out through the public
 * selectedDate field. The caller sets it before showing the form. Load hands it to the calendar
 * and renders it, and FormClosed copies the calendar's chosen date back.
 */
using System;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public partial class FCalendar : Form
    {
        public DateTime selectedDate = DateTime.Now;

        public FCalendar(TeltaRexCalendar.ETypeCalendar type = TeltaRexCalendar.ETypeCalendar.Calendar)
        {
            InitializeComponent();
            mdcCalendar.TypeCalendar = type;
        }

        private void FTeltarexCalendar_FormClosed(object sender, FormClosedEventArgs e)
        {
            selectedDate = mdcCalendar.selectedDate;
        }

        private void FTeltarexCalendar_Load(object sender, EventArgs e)
        {
            mdcCalendar.selectedDate = selectedDate;
            mdcCalendar.DisplayDays(selectedDate, true);
            mdcCalendar.ChangeTime();
        }
    }
}
