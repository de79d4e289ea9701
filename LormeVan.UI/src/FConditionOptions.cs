/*
 * Collects one loyalty price-rule condition and returns it through public fields. The constructor
 * reads the rule type, shows date pickers, number boxes with a period list, or a weekday
 * checklist, and seeds defaults. btnOK_Click then serializes the same controls, branching on the
 * same rule. After an OK result the caller reads Condition, conditionAdv or listDays, and which of
 * them is filled depends on the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Параметры условия правила лояльности: период дат, интервал времени, дни недели или оборот партнёра
    /// </summary>
    public partial class FConditionOptions : ThemeForm
    {
        /// <summary>
        /// Значение условия: "от;до"
        /// </summary>
        public string Condition;

        /// <summary>
        /// Дополнительное значение: период оборота партнёра (EPeriodType)
        /// </summary>
        public int conditionAdv;

        /// <summary>
        /// Выбранные дни недели (строки для сценария правила)
        /// </summary>
        public List<string> listDays;

        /// <summary>
        /// Fixed at construction; both the constructor and btnOK_Click branch on it, so the layout
        /// shown always matches the format written out.
        /// </summary>
        private readonly EPriceRule priceRule;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="priceRule">Calendar, TimeInterval, WeekDays или PartnerTurnover</param>
        public FConditionOptions(EPriceRule priceRule)
        {
            InitializeComponent();
            this.priceRule = priceRule;

            bool isTurnover = priceRule == EPriceRule.TurnoverSum;
            bool isWeekDays = priceRule == EPriceRule.DaysOfWeeks;
            dtpFrom.Visible = dtpTo.Visible = !isTurnover;
            nudFrom.Visible = nudTo.Visible = isTurnover;
            lblPeriod.Visible = cbPeriod.Visible = isTurnover;
            // Weekday mode hides the whole table, so the checklist, docked to fill, takes the
            // space below the buttons.
            tlpData.Visible = !isWeekDays;
            clbDays.Visible = isWeekDays;

            if (priceRule == EPriceRule.TimeRange)
            {
                Text = "Интервал времени";
                dtpFrom.Format = dtpTo.Format = DateTimePickerFormat.Custom;
                dtpFrom.CustomFormat = dtpTo.CustomFormat = "HH:mm";
                dtpFrom.ShowUpDown = dtpTo.ShowUpDown = true;
                // Only the time of day is shown and later formatted, so the date part of these
                // defaults does not matter; the range opens as 09:00 to 18:00.
                dtpFrom.Value = DateTime.Today.AddHours(9);
                dtpTo.Value = DateTime.Today.AddHours(18);
            }
            else if (isWeekDays)
            {
                Text = "Дни недели";
                Height += 120;
                var culture = new System.Globalization.CultureInfo("ru-RU");
                // Понедельник первым, значения - имена DayOfWeek
                foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().OrderBy(d => ((int)d + 6) % 7))
                {
                    // The sort key maps Monday (1) to 0 and Sunday (0) to 6. Each item keeps the
                    // DayOfWeek number as its ID and shows the ru-RU day name whatever the current
                    // culture is.
                    clbDays.Items.Add(new ItemSimple((int)day, culture.DateTimeFormat.GetDayName(day)));
                }
                clbDays.DisplayMember = "Name";
            }
            else if (isTurnover)
            {
                Text = "Оборот партнёра";
                cbPeriod.ValueMember = "ID";
                cbPeriod.DisplayMember = "Name";
                // ValueMember and DisplayMember are set before DataSource, so once the list binds,
                // SelectedValue is the EPeriodType number of the chosen entry.
                cbPeriod.DataSource = new List<ItemSimple>
                {
                    new ItemSimple((int)EPeriodType.None, "За всё время"),
                    new ItemSimple((int)EPeriodType.OnlyCurrentMonth, "Текущий месяц"),
                    new ItemSimple((int)EPeriodType.OnlyLastMonth, "Прошлый месяц"),
                    new ItemSimple((int)EPeriodType.WithLastMonth, "С начала прошлого месяца")
                };
            }
            else
            {
                Text = "Период дат";
                dtpFrom.Format = dtpTo.Format = DateTimePickerFormat.Short;
                dtpFrom.Value = DateTime.Today;
                dtpTo.Value = DateTime.Today.AddMonths(1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (priceRule == EPriceRule.DaysOfWeeks)
            {
                if (clbDays.CheckedItems.Count == 0)
                {
                    // With nothing checked the click does nothing: DialogResult stays unset and
                    // the dialog remains open.
                    return;
                }
                // Значения попадают в сценарий правила строковым массивом, поэтому в кавычках
                listDays = clbDays.CheckedItems.Cast<ItemSimple>().Select(d => "\"" + (DayOfWeek)d.ID + "\"").ToList();
            }
            else if (priceRule == EPriceRule.TurnoverSum)
            {
                // The minimum and maximum are joined with a semicolon, and each is formatted with
                // the current culture, so the decimal separator follows the machine settings.
                Condition = nudFrom.Value + ";" + nudTo.Value;
                conditionAdv = (int)cbPeriod.SelectedValue;
            }
            else if (priceRule == EPriceRule.TimeRange)
            {
                Condition = dtpFrom.Value.ToString("HH:mm") + ";" + dtpTo.Value.ToString("HH:mm");
            }
            else
            {
                // The short date format also comes from the current culture, so the stored text
                // differs between locales.
                Condition = dtpFrom.Value.ToShortDateString() + ";" + dtpTo.Value.ToShortDateString();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
