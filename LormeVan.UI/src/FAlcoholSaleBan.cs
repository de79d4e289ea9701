/*
 * Lets the user edit the sale-ban settings: an on/off flag, an alcohol flag, a list of goods group
 * ids and day-month periods. The constructor builds the controls, sets the date format, translates
 * the texts, and then LoadSettings fills _groupIds and _ranges and binds the grid. The group
 * button replaces _groupIds from a picker dialog, and the add and remove buttons change _ranges
 * and then refresh the binding. Saving turns each row back into a settings range, drops the
 * invalid ones, stores the result and closes the dialog with OK.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>
    /// Настройки блокировки продажи по группам и даты запрета по году.
    /// Даты по умолчанию — текущий день.
    /// </summary>
    public partial class FAlcoholSaleBan : UI.Components.ThemeForm
    {
        /// <summary>
        /// The current group selection. It is replaced whole on load and after the picker returns
        /// OK, and copied into the settings on save.
        /// </summary>
        private List<int> _groupIds = new List<int>();
        private readonly BindingSource _rangesBinding = new BindingSource();

        public FAlcoholSaleBan()
        {
            InitializeComponent();
            // Only day and month are shown; the year filled in on load is just the current one.
            colFrom.DefaultCellStyle.Format = "dd.MM";
            colTo.DefaultCellStyle.Format = "dd.MM";
            TranslateUI();
            LoadSettings();
            ApplicationLog.AddWarning(Lang.ОткрытоОкно, this.Text);
        }

        private void TranslateUI()
        {
            Text = Lang.ЗапретПродажиПоДатам;
            kbSave.Values.Text = Lang.Save;
            kbClose.Values.Text = Lang.Cancel;
            chbEnabled.Text = "Блокировать продажи в фронте";
            chbBlockAlcohol.Text = Lang.Алкоголь;
            kgbGroups.Values.Heading = Lang.Группы;
            kbSelectGroups.Values.Text = Lang.ВыберитеГруппы;
            kgbRanges.Values.Heading = Lang.ПериодыЗапрета;
            kbAddRange.Values.Text = Lang.Добавить;
            kbRemoveRange.Values.Text = Lang.Удалить;
            colFrom.HeaderText = Lang.С;
            colTo.HeaderText = "По";
        }

        /// <summary>
        /// Строка таблицы периодов: даты из календарного контрола, в настройках хранятся dd.MM.
        /// </summary>
        private class RangeRow
        {
            /// <summary>
            /// These property names must match the DataPropertyName values "From" and "To" of
            /// colFrom and colTo, or the grid binding loses its columns.
            /// </summary>
            public DateTime From { get; set; }
            public DateTime To { get; set; }
        }

        /// <summary>
        /// The list the grid edits through _rangesBinding. LoadSettings and kbRemoveRange_Click
        /// both keep at least one row in it.
        /// </summary>
        private List<RangeRow> _ranges = new List<RangeRow>();

        private void LoadSettings()
        {
            AlcoholSaleBanSettings s = AlcoholSaleBanSettings.Load(true);
            chbEnabled.Checked = s.Enabled;
            chbBlockAlcohol.Checked = s.BlockAlcohol;
            // A null list becomes empty, and ToList gives the form its own list.
            _groupIds = s.GroupIds?.ToList() ?? new List<int>();
            RefreshGroupsText();

            // Null and invalid stored ranges are skipped; each kept one is split into month and
            // day and placed in the current year.
            _ranges = (s.Ranges ?? new List<AlcoholSaleBanRange>())
                .Where(r => r != null && r.IsValid())
                .Select(r =>
                {
                    AlcoholSaleBanRange.TryParse(r.From, out int fm, out int fd);
                    AlcoholSaleBanRange.TryParse(r.To, out int tm, out int td);
                    int y = DateTime.Now.Year;
                    return new RangeRow
                    {
                        From = SafeDate(y, fm, fd),
                        To = SafeDate(y, tm, td)
                    };
                })
                .ToList();

            // An empty result still gives the grid one row dated today.
            if (_ranges.Count == 0)
                _ranges.Add(new RangeRow { From = DateTime.Today, To = DateTime.Today });

            _rangesBinding.DataSource = _ranges;
            dgvRanges.DataSource = _rangesBinding;
        }

        private static DateTime SafeDate(int year, int month, int day)
        {
            // Clamps the day to the month's end. For 2023, month 2 and day 29, the result is
            // 28.02. The month must be 1 to 12, since DaysInMonth throws otherwise.
            int lastDay = DateTime.DaysInMonth(year, month);
            if (day > lastDay) day = lastDay;
            return new DateTime(year, month, day);
        }

        private void RefreshGroupsText()
        {
            if (_groupIds.Count == 0)
            {
                lblGroups.Text = "—";
                return;
            }

            // Ids with no matching group are left out; if none match, the bare ids are shown
            // instead, e.g. "4, 9".
            List<string> names = TeltaRexData.GoodsGroups
                .Where(g => _groupIds.Contains(g.ID))
                .Select(g => g.Name)
                .ToList();
            lblGroups.Text = names.Count > 0
                ? string.Join("; ", names)
                : string.Join(", ", _groupIds);
        }

        private void kbSelectGroups_Click(object sender, EventArgs e)
        {
            // The picker gets the selection as a comma-separated string, e.g. "3,8".
            string currentCsv = string.Join(",", _groupIds);
            using (var form = new FDictionaryGroups(ECodeDataType.Goods, currentCsv, false))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                // Blank parts are removed, and non-numbers and ids of 0 or less are dropped, as
                // are duplicates: "3,,x,3,-1,8" gives [3, 8].
                _groupIds = string.IsNullOrWhiteSpace(form.GroupsID)
                    ? new List<int>()
                    : form.GroupsID.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => int.TryParse(s, out int id) ? id : 0)
                        .Where(id => id > 0)
                        .Distinct()
                        .ToList();
                RefreshGroupsText();
            }
        }

        private void kbAddRange_Click(object sender, EventArgs e)
        {
            _ranges.Add(new RangeRow { From = DateTime.Today, To = DateTime.Today });
            // A plain List raises no change events, so the binding must be reset for the grid to
            // show the new row.
            _rangesBinding.ResetBindings(false);
        }

        private void kbRemoveRange_Click(object sender, EventArgs e)
        {
            if (dgvRanges.CurrentRow == null || dgvRanges.CurrentRow.IsNewRow)
                return;

            // The last row is reset to today instead of removed, so the grid never becomes empty;
            // a current row exists here, so index 0 is valid.
            if (_ranges.Count <= 1)
            {
                _ranges[0] = new RangeRow { From = DateTime.Today, To = DateTime.Today };
                _rangesBinding.ResetBindings(false);
                return;
            }

            if (dgvRanges.CurrentRow.DataBoundItem is RangeRow row)
            {
                _ranges.Remove(row);
                _rangesBinding.ResetBindings(false);
            }
        }

        private void kbSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its date reaches _ranges before they are read.
            dgvRanges.EndEdit();
            _rangesBinding.EndEdit();

            AlcoholSaleBanSettings dataForSave = new AlcoholSaleBanSettings
            {
                Enabled = chbEnabled.Checked,
                BlockAlcohol = chbBlockAlcohol.Checked,
                GroupIds = _groupIds.ToList(),
                Ranges = _ranges
                    .Select(r => new AlcoholSaleBanRange
                    {
                        From = AlcoholSaleBanRange.FromDate(r.From),
                        To = AlcoholSaleBanRange.FromDate(r.To)
                    })
                    .Where(r => r.IsValid())
                    .ToList()
            };
            dataForSave.Save();
            ApplicationLog.Add(Lang.ЗапретПродажиПоДатам + ": " + Lang.Save);
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview lets the form see F9 and Escape first; the handlers get null arguments,
            // which they do not use.
            if (e.KeyCode == Keys.F9)
            {
                kbSave_Click(null, null);
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                kbClose_Click(null, null);
                return;
            }
        }
    }
}
