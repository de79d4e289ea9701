/*
 * A user control that combines a 42-cell month grid, an hours-and-minutes editor and apply and
 * close buttons. `currentDate` is the working value that the month arrows and time buttons change,
 * and `selectedDate` is the committed value. The Load handler first reshapes the layout for
 * `TypeCalendar` and then writes `currentDate` into the time digits and the header. Apply copies
 * the working value into `selectedDate`. Apply, close and the header button (in Calendar mode)
 * report the outcome by setting `DialogResult` on the parent form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.Resources;
using Ookii.Dialogs.WinForms;

namespace LormeVan.UI.Components
{
    public partial class TeltaRexCalendar : UserControl
    {
        /// <summary>
        /// Цвет текста дней предыдущего месяца
        /// </summary>
        [System.ComponentModel.Description("Цвет дней предыдущего месяца")]
        [System.ComponentModel.Category("MiDays")]
        public Color PreviewMonthDay_Color { get; set; } = Color.Silver;

        /// <summary>
        /// Цвет текста дней текущего месяца
        /// </summary>
        [System.ComponentModel.Description("Цвет дней текущего месяца")]
        [System.ComponentModel.Category("MiDays")]
        public Color Day_Color { get; set; } = Color.Gray;

        /// <summary>
        /// Цвет текста дней следующего месяца
        /// </summary>
        [System.ComponentModel.Description("Цвет дней следующего месяца")]
        [System.ComponentModel.Category("MiDays")]
        public Color NextMonthDay_Color { get; set; } = Color.Silver;

        /// <summary>
        /// Тип календаря.
        /// Полный, показавает день, месяц и время или только время
        /// </summary>
        [System.ComponentModel.Description("Тип календаря")]
        [System.ComponentModel.Category("MiDays")]
        public ETypeCalendar TypeCalendar { get; set; } = ETypeCalendar.Calendar;
        /// <summary>
        /// In `LoadCalendar`, `Calendar` collapses the two time rows and the apply button, `Time`
        /// collapses rows 2 to 9, and any other value (`Full`) collapses only the weekday-label
        /// row.
        /// </summary>
        public enum ETypeCalendar { Full, Calendar, Time}

        /// <summary>
        /// Текущая дата просмотра календаря
        /// </summary>
        private DateTime currentDate = DateTime.Now;

        /// <summary>
        /// Выбернная дата в календаре
        /// </summary>
        public DateTime selectedDate = DateTime.Now;

        /// <summary>
        /// Choose which unit the up and down buttons step. The constructor starts in minute mode,
        /// and the digit-button handlers keep exactly one of the two flags true.
        /// </summary>
        private bool isHour;
        private bool isMinutes;
        /// <summary>
        /// The digit button last selected. A second click on that same button steps the time
        /// instead of reselecting.
        /// </summary>
        private Control currentControl;

        /// <summary>
        /// Starts with `btnM2` highlighted in minute mode. `currentDate` is aligned to
        /// `selectedDate` because both initializers read the clock separately.
        /// </summary>
        public TeltaRexCalendar()
        {
            InitializeComponent();
            // The list holds only the layout panel, so pressing the mouse on an empty area of the
            // grid is handled here and not by a child control.
            new List<Control>()
            {
                tlpDays
            }.ForEach(x => 
            {
                x.MouseDown += (s, a) => 
                {
                    // Mouse capture is released before the message is passed to the control's own
                    // window procedure.
                    x.Capture = false;
                    this.Capture = false;
                    Message message = Message.Create(this.Handle, 0xA1, new IntPtr(0x2), IntPtr.Zero);
                    base.WndProc(ref message);
                };
            });
            currentControl = btnM2;
            btnM2.BackColor = Color.DarkOrange;
            currentDate = selectedDate;
            isMinutes = true;
        }

        /// <summary>
        /// Загрузка компонента
        /// </summary>
        private void LoadCalendar()
        {
            // Rows are hidden by taking their controls' `Visible` away and setting the row height
            // to 0. Nothing here restores them, so the switch is meant to run once, from Load.
            switch (TypeCalendar)
            {
                case ETypeCalendar.Calendar:
                    foreach (Control control in tlpDays.Controls)
                    {
                        int row = tlpDays.GetRow(control);
                        // `RowCount` is 11, so the second test never matches. Row 0 is hidden
                        // through its controls, row 1 only by zeroing its height, and `btnApply`
                        // in row 10 is hidden explicitly below.
                        if (row < 1 || row > 10)
                        {
                            control.Visible = false;
                        }                            
                    }
                    tlpDays.RowStyles[0].Height = 0;
                    tlpDays.RowStyles[1].Height = 0;
                    tlpDays.SetColumn(btnClose, 0);
                    tlpDays.SetColumnSpan(btnClose, 21);
                    btnApply.Visible = false;
                    break;

                case ETypeCalendar.Time:
                    foreach (Control control in tlpDays.Controls)
                    {                        
                        int row = tlpDays.GetRow(control);
                        // Every control in rows 2 to 9 is hidden, including the month arrows, the
                        // weekday labels and all 42 day cells.
                        if (row >= 2 && row<= 9)
                        {
                            control.Visible = false;
                            tlpDays.RowStyles[row].Height = 0;
                        }                            
                    }
                    // Time mode widens the hour and minute digits from 2 to 3 columns each. The up
                    // and down buttons stay together in columns 16 to 18, one in row 0 and one in
                    // row 1.
                    tlpDays.SetColumn(btnH1, 2); tlpDays.SetColumnSpan(btnH1, 3); 
                    tlpDays.SetColumn(btnH2, 5); tlpDays.SetColumnSpan(btnH2, 3);
                    tlpDays.SetColumn(buttonNotFocus1, 8); tlpDays.SetColumnSpan(buttonNotFocus1, 2);
                    tlpDays.SetColumn(btnM1, 10); tlpDays.SetColumnSpan(btnM1, 3);
                    tlpDays.SetColumn(btnM2, 13); tlpDays.SetColumnSpan(btnM2, 3);
                    tlpDays.SetColumn(btnTimePlus, 16); tlpDays.SetColumnSpan(btnTimePlus, 3);
                    tlpDays.SetColumn(btnTimeMinus, 16); tlpDays.SetColumnSpan(btnTimeMinus, 3);
                    tlpDays.RowStyles[10].SizeType = SizeType.Absolute;
                    tlpDays.RowStyles[10].Height = 60;
                    break;

                default:
                    lblFriday.Visible = false;
                    lblWednesday.Visible = false;
                    lblTuesday.Visible = false;
                    lblThursday.Visible = false;
                    lblSunday.Visible = false;
                    lblSaturday.Visible = false;
                    lblMonday.Visible = false;
                    tlpDays.RowStyles[3].Height = 0;
                    break;
            }
        }

        /// <summary>
        /// Each read of this property returns the base creation parameters with one extra
        /// extended-style bit set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Отображение дней для выбора
        /// </summary>
        /// <param name="date">Дата из которой формируется календарь</param>
        public void DisplayDays(DateTime date, bool isStart = false)
        {
            // Fills all 42 cells with the tail of the previous month, then the target month, then
            // the start of the next month. Cells are found by their designer names `miDaysLabel1`
            // to `miDaysLabel42`. `isStart` only decides whether the header includes the day
            // number.
            tlpDays.SuspendLayout();
            currentDate = date;
            btnCurrentMonth.Text = isStart? date.ToString("dd MMMM yyyy") : date.ToString("MMMM yyyy");

            DateTime targetDateSelected = date;
            DateTime targetDatePreview = date.AddMonths(-1);
            DateTime firstDayOfMonth = new DateTime(targetDateSelected.Year, targetDateSelected.Month, 1);
            int daysInTargetMonth = DateTime.DaysInMonth(targetDateSelected.Year, targetDateSelected.Month);
            DateTime targetDateNext = date.AddMonths(1);
            int daysInPreviewMonth = DateTime.DaysInMonth(targetDatePreview.Year, targetDatePreview.Month);
            // Maps `DayOfWeek` to a Monday-first number, 1 for Monday through 7 for Sunday. The
            // next line turns this into the count of leading cells. A month starting on Wednesday
            // (3) gets 2 leading cells, and one starting on Monday gets 7, so the first row is
            // always a full previous week.
            int startDayPreview = Convert.ToInt32(firstDayOfMonth.DayOfWeek.ToString("d")) == 0 ?
                                                           7 : Convert.ToInt32(firstDayOfMonth.DayOfWeek.ToString("d"));
            startDayPreview = startDayPreview == 1 ? 7 : startDayPreview - 1;

            //Верхний месяц --------------------------------------------
            for (int i = 0; i < startDayPreview; i++)
            {
                // For a month starting on Wednesday after a 31-day month, i = 0 gives 31 − 2 + 0 +
                // 1 = 30, so cells 1 and 2 show 30 and 31.
                int day = daysInPreviewMonth - startDayPreview + i + 1;
                (tlpDays.Controls[$"miDaysLabel" + (i + 1).ToString()] as MiDaysLabelDay).Refresh(PreviewMonthDay_Color, day, new DateTime(targetDatePreview.Year, targetDatePreview.Month, day), Color.White);
            }
            //Отображение дней текущего месяца --------------------------
            int currentLabel = 0;
            // The target month's day i + 1 goes to cell `startDayPreview` + i + 1. The largest
            // case, 7 + 31 = 38, still fits inside 42 cells.
            for (int i = 0; i < daysInTargetMonth; i++)
            {
                currentLabel = (startDayPreview + i + 1); 
                (tlpDays.Controls[$"miDaysLabel" + currentLabel.ToString()] as MiDaysLabelDay).Refresh(Day_Color, i + 1, new DateTime(date.Year, date.Month, i + 1), System.Drawing.Color.White);
            }
            
            //Отображение последних дней следующего месяца-------------
            int disapearDayNextMonth = 42 - daysInTargetMonth - startDayPreview;            
            // The rest of the grid is filled from day 1 of the next month. A 30-day month with 2
            // leading cells leaves 42 − 30 − 2 = 10 cells, numbered 33 to 42 and showing days 1 to
            // 10.
            for (int i = 1; i <= disapearDayNextMonth; i++)
            {
                int currentDay = daysInTargetMonth + startDayPreview + i;
                (tlpDays.Controls[$"miDaysLabel" + currentDay.ToString()] as MiDaysLabelDay).Refresh(NextMonthDay_Color, i, new DateTime(targetDateNext.Year, targetDateNext.Month, i), System.Drawing.Color.White);
                var tmp = tlpDays.Controls[$"miDaysLabel" + currentDay.ToString()].Name;
            }
            tlpDays.ResumeLayout();
        }

        /// <summary>
        /// `AddMonths` also keeps the time of day in `currentDate`. The day is clamped when the
        /// target month is shorter, so 31 March becomes 28 or 29 February.
        /// </summary>
        private void btnMonthMinus_Click(object sender, EventArgs e)
        {
            currentDate = currentDate.AddMonths(-1);
            DisplayDays(date: currentDate);
        }

        private void btnMonthPlus_Click(object sender, EventArgs e)
        {
            currentDate = currentDate.AddMonths(1);
            DisplayDays(date: currentDate);
        }

        /// <summary>
        /// Does nothing when the control is not placed directly on a `Form`. Otherwise setting the
        /// form's `DialogResult` closes a form shown with `ShowDialog`.
        /// </summary>
        public void CloseTlp(DialogResult dialogResult = DialogResult.OK)
        {            
            var parent = this.Parent;
            if (parent != null && parent is Form)
            {                
                ((Form)parent).DialogResult = dialogResult;                
            }
        }

        /// <summary>
        /// Rebuilds `currentDate` from `selectedDate`'s year, month and day plus `currentDate`'s
        /// hour and minute, with seconds set to 0. Any day reached by month browsing is therefore
        /// replaced here.
        /// </summary>
        public void ChangeDate()
        {
            currentDate = new DateTime(selectedDate.Year, selectedDate.Month,selectedDate.Day, currentDate.Hour, currentDate.Minute,0);
            btnCurrentMonth.Text = currentDate.ToString("dd MMMM yyyy HH:mm");
        }

        private void lblToDay_Click(object sender, EventArgs e)
        {
            // `selectedDate` gets the full current time, seconds included. Only Calendar mode
            // closes the dialog, with OK.
            selectedDate = DateTime.Now;
            ChangeDate();
            if(TypeCalendar == ETypeCalendar.Calendar)
                CloseTlp(DialogResult.OK);
        }

        private void MiDaysCalendar_Load(object sender, EventArgs e)
        {
            // The layout must be reshaped before the digits and header are written. `ChangeTime`
            // already calls `ChangeDate`, so the last call repeats that step.
            LoadCalendar();
            ChangeTime();
            ChangeDate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseTlp(DialogResult.Cancel);
        }

        public void ChangeTime()
        {
            // "HH" and "mm" always give two digits, so both substrings are valid. 07:45 gives 0,
            // 7, 4 and 5.
            btnH1.Text = currentDate.ToString("HH").Substring(0,1);
            btnH2.Text = currentDate.ToString("HH").Substring(1,1);
            btnM1.Text = currentDate.ToString("mm").Substring(0,1);
            btnM2.Text = currentDate.ToString("mm").Substring(1,1);
            ChangeDate();
        }

        /// <summary>
        /// Shared by `btnH1` and `btnH2`, so both step one hour once selected. The first click on
        /// either only switches to hour mode and highlights it.
        /// </summary>
        private void btnHour_Click(object sender, EventArgs e)
        {
            if (isHour == true && currentControl == (Control)sender)
            {
                currentDate = currentDate.AddHours(1);
                ChangeTime();
            }                
            else
            {
                isHour = true;
                isMinutes = false;
                btnH1.BackColor = Color.FromArgb(64, 64, 64);
                btnH2.BackColor = Color.FromArgb(64, 64, 64);
                btnM1.BackColor = Color.FromArgb(64, 64, 64);
                btnM2.BackColor = Color.FromArgb(64, 64, 64);
                currentControl = (Control)sender;
                ((Button)sender).BackColor = Color.DarkOrange;
            }
        }
        
        /// <summary>
        /// Wired to `btnM2`. Once it is selected, each further click adds one minute.
        /// </summary>
        private void btnMinutes_Click(object sender, EventArgs e)
        {
            if (isMinutes == true && currentControl == (Control)sender)
            {
                currentDate = currentDate.AddMinutes(1);
                ChangeTime();
            }
            else
            {
                isMinutes = true;
                isHour = false;
                btnH1.BackColor = Color.FromArgb(64, 64, 64);
                btnH2.BackColor = Color.FromArgb(64, 64, 64);
                btnM1.BackColor = Color.FromArgb(64, 64, 64);
                btnM2.BackColor = Color.FromArgb(64, 64, 64);
                currentControl = (Control)sender;
                ((Button)sender).BackColor = Color.DarkOrange;
            }
        }

        /// <summary>
        /// Because `ChangeTime` runs `ChangeDate`, a step past midnight keeps the selected day.
        /// 23:30 plus one hour shows 00:30 on the same date.
        /// </summary>
        private void btnTimePlus_Click(object sender, EventArgs e)
        {
            if (isHour)
            {
                currentDate = currentDate.AddHours(1);                
            } 
            else if(isMinutes)
            {
                currentDate = currentDate.AddMinutes(1);                
            }
            ChangeTime();
        }

        private void btnTimeMinus_Click(object sender, EventArgs e)
        {
            if (isHour)
            {
                currentDate = currentDate.AddHours(-1);
            }
            else if (isMinutes)
            {
                currentDate = currentDate.AddMinutes(-1);
            }
            ChangeTime();
        }

        /// <summary>
        /// Wired to `btnM1`. Repeated clicks add 10 minutes, but selecting it sets minute mode, so
        /// the up and down buttons then step by one minute, not ten.
        /// </summary>
        private void btn10Minutes_Click(object sender, EventArgs e)
        {
            if (isMinutes == true && currentControl == (Control)sender)
            {
                currentDate = currentDate.AddMinutes(10);
                ChangeTime();
            }
            else
            {
                isMinutes = true;
                isHour = false;
                btnH1.BackColor = Color.FromArgb(64, 64, 64);
                btnH2.BackColor = Color.FromArgb(64, 64, 64);
                btnM1.BackColor = Color.FromArgb(64, 64, 64);
                btnM2.BackColor = Color.FromArgb(64, 64, 64);
                currentControl = (Control)sender;
                ((Button)sender).BackColor = Color.DarkOrange;
            }
        }

        private void buttonNotFocus1_Click(object sender, EventArgs e)
        {
            // Takes the present clock time, and `ChangeDate` then puts it back onto
            // `selectedDate`'s day.
            currentDate = DateTime.Now;
            ChangeTime();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // `ChangeDate` runs first, so the committed value is the selected day with the edited
            // hour and minute and zero seconds.
            ChangeDate();
            selectedDate = currentDate;
            CloseTlp(DialogResult.OK);
        }
    }
}
