/*
 * Edits the list of "MAX" benefit rules in a modal dialog. On open it loads the stored settings,
 * turns each rule into a BenefitGridRow and keeps them in a BindingList that the grid is bound to.
 * Add and edit open FMaxBenefitRow on a single row, and remove drops the current row; none of
 * these persist anything. Save converts every row back with ToSettings, checks the result with
 * GetSaveError and writes it only when there is no error. BenefitGridRow raises change notices for
 * its computed text properties, so the grid columns bound to them refresh whenever a raw field
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FMaxBenefit : ThemeForm
    {
        /// <summary>
        /// The grid's data source. Every add, remove, clear or item change raises ListChanged,
        /// which repaints the grid so the empty-list hint appears or disappears.
        /// </summary>
        private readonly BindingList<BenefitGridRow> _rows = new BindingList<BenefitGridRow>();

        public FMaxBenefit()
        {
            // Order matters: the grid is bound before the ListChanged handler is attached and
            // before LoadSettings fills the list. TranslateUI then replaces designer texts, for
            // example the status column header "Статус" becomes "Кому".
            InitializeComponent();
            PrepareGrid();
            TranslateUI();

            // Without this repaint the "no rules" text drawn in dgvRows_Paint could stay on screen
            // after the first row is added, or fail to appear after the last one is removed.
            _rows.ListChanged += (_, __) => dgvRows.Invalidate();
            LoadSettings();
            ApplicationLog.AddWarning(Lang.ОткрытоОкно, Text);
        }

        private void PrepareGrid()
        {
            // AutoGenerateColumns is off so only the four designer columns show, each bound
            // through DataPropertyName to a *Text property of BenefitGridRow.
            dgvRows.AutoGenerateColumns = false;
            dgvRows.DataSource = _rows;

            dgvRows.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 236, 220);
            dgvRows.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvRows.DefaultCellStyle.Padding = new Padding(4, 0, 4, 0);

            dgvRows.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(248, 248, 248);
            dgvRows.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(60, 60, 60);
            dgvRows.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9f);
            dgvRows.ColumnHeadersDefaultCellStyle.Padding = new Padding(4, 0, 4, 0);
            dgvRows.EnableHeadersVisualStyles = false;
            dgvRows.RowTemplate.Height = 32;
            dgvRows.Paint += dgvRows_Paint;
        }

        private void TranslateUI()
        {
            Text = "Льгота MAX";

            kbSave.Values.Text = Lang.Save;
            kbClose.Values.Text = Lang.Cancel;
            kbHelp.ToolTipValues.Heading = "Справка";
            kbHelp.ToolTipValues.Description = "Часы и запрет цены";

            kgbRows.Values.Heading = "Правила";

            kbAddRow.Values.Text = Lang.Добавить;
            kbEditRow.Values.Text = "Изменить";
            kbRemoveRow.Values.Text = Lang.Удалить;

            colStatus.HeaderText = "Кому";
            colPercent.HeaderText = "Скидка";
            colWhen.HeaderText = "Когда";
            colGoods.HeaderText = "Товары";

            lblHint.Text = "Если подошло несколько правил, берётся больший процент. " +
                           "Со скидкой по лояльности тоже берётся больший, они не складываются.";
        }

        private void LoadSettings()
        {
            // Clear runs first, so calling this again reloads the list instead of appending to it.
            // A null Rows collection and null entries are skipped, leaving an empty grid.
            var settings = MaxBenefitSettings.Load(true);
            _rows.Clear();

            foreach (var row in settings.Rows ?? new List<MaxBenefitRow>())
            {
                if (row == null) continue;
                _rows.Add(BenefitGridRow.FromSettings(row));
            }

            // Selects the first row so edit and remove have a target right after opening.
            if (dgvRows.Rows.Count > 0)
                dgvRows.Rows[0].Selected = true;
        }

        private void dgvRows_Paint(object sender, PaintEventArgs e)
        {
            // Draws only when the list is empty, into the client area below the column headers. If
            // the grid is too short to show anything under the headers, nothing is drawn.
            if (_rows.Count > 0) return;

            var r = dgvRows.ClientRectangle;
            r.Y += dgvRows.ColumnHeadersHeight;
            r.Height -= dgvRows.ColumnHeadersHeight;
            if (r.Height <= 0) return;

            TextRenderer.DrawText(e.Graphics,
                "Правил нет, на кассе льготы не будет.",
                dgvRows.Font, r, Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private void kbAddRow_Click(object sender, EventArgs e)
        {
            // The defaults match the BenefitGridRow field initialisers: status 1, 10%, 08:00 to
            // 10:00 today.
            var row = new BenefitGridRow
            {
                Status = 1,
                Percent = 10,
                FromTime = DateTime.Today.AddHours(8),
                ToTime = DateTime.Today.AddHours(10)
            };

            using (var dialog = new FMaxBenefitRow(row, true))
            {
                // The row joins _rows only when the dialog returns OK, so cancelling adds nothing.
                // The new row is last, so index Count - 1 is selected and made current.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                _rows.Add(row);
                var i = _rows.Count - 1;
                dgvRows.ClearSelection();
                dgvRows.Rows[i].Selected = true;
                dgvRows.CurrentCell = dgvRows.Rows[i].Cells[0];
            }
        }

        private void kbEditRow_Click(object sender, EventArgs e)
        {
            EditCurrentRow();
        }

        private void dgvRows_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which must not open the editor.
            if (e.RowIndex < 0) return;
            EditCurrentRow();
        }

        private void EditCurrentRow()
        {
            var row = CurrentRow();
            if (row == null)
            {
                MessageExtra.Show(this, "Льгота MAX", "Сначала выберите правило.", string.Empty, string.Empty);
                return;
            }

            // The dialog result is not checked. Any change made through the row's setters reaches
            // the grid through its PropertyChanged notices.
            using (var dialog = new FMaxBenefitRow(row, false))
                dialog.ShowDialog(this);
        }

        private void kbRemoveRow_Click(object sender, EventArgs e)
        {
            var row = CurrentRow();
            if (row == null) return;
            // There is no confirmation, and nothing is written to storage until Save.
            _rows.Remove(row);
        }

        private BenefitGridRow CurrentRow()
        {
            // Returns null when the grid has no current row or the bound item is not a
            // BenefitGridRow.
            return dgvRows.CurrentRow?.DataBoundItem as BenefitGridRow;
        }

        private void kbHelp_Click(object sender, EventArgs e)
        {
            MessageExtra.Show(this,
                "Льгота MAX",
                "Часы только внутри одних суток.",
                "С 19:00 до 20:00 можно, с 22:00 до 02:00 нельзя.\n\n" +
                "Если в группе запрещено менять продажную цену, скидка на кассе на эти товары не встанет.",
                string.Empty);
        }

        private void kbSave_Click(object sender, EventArgs e)
        {
            // Every row is converted, including ones never opened in the editor. GetSaveError
            // judges the whole set.
            var settings = new MaxBenefitSettings
            {
                RulesVersion = 1,
                Rows = _rows.Select(r => r.ToSettings()).ToList()
            };

            var error = settings.GetSaveError();
            // On an error the form stays open with all edits kept, and nothing is saved.
            if (!string.IsNullOrEmpty(error))
            {
                MessageExtra.ShowWarning(this, "Льгота MAX", "Правила не сохранены", error, string.Empty);
                return;
            }

            settings.Save();
            ApplicationLog.Add("Льгота MAX: " + Lang.Save);
            // Setting DialogResult closes the modal form with OK only after Save has run.
            DialogResult = DialogResult.OK;
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on in the designer, so F9 and Escape reach the form even when a child
        /// control has focus. Both call the button handlers with null arguments, which those
        /// handlers do not use.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F9)
                kbSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                kbClose_Click(null, null);
        }

        /// <summary>
        /// A grid-facing copy of one MaxBenefitRow. It holds days as seven flags and times as
        /// DateTime values on today's date, and converts back with ToSettings.
        /// </summary>
        public class BenefitGridRow : INotifyPropertyChanged
        {
            private int _status = 1;
            private decimal _percent = 10m;
            private int _goodsMode = (int)EMaxBenefitGoodsMode.AllGoods;
            private List<int> _groupIds = new List<int>();
            private bool _mon;
            private bool _tue;
            private bool _wed;
            private bool _thu;
            private bool _fri;
            private bool _sat;
            private bool _sun;
            private DateTime _fromTime = DateTime.Today.AddHours(8);
            private DateTime _toTime = DateTime.Today.AddHours(10);

            public event PropertyChangedEventHandler PropertyChanged;

            public int Status
            {
                get => _status;
                set { _status = value; Touch(); }
            }

            public decimal Percent
            {
                get => _percent;
                set { _percent = value; Touch(); }
            }

            public int GoodsMode
            {
                get => _goodsMode;
                set { _goodsMode = value; Touch(); }
            }

            public List<int> GroupIds
            {
                get => _groupIds;
                // A null list becomes an empty one, so GroupIds is never null for ToList and
                // FormatGoods.
                set { _groupIds = value ?? new List<int>(); Touch(); }
            }

            public bool Mon { get => _mon; set { _mon = value; Touch(); } }
            public bool Tue { get => _tue; set { _tue = value; Touch(); } }
            public bool Wed { get => _wed; set { _wed = value; Touch(); } }
            public bool Thu { get => _thu; set { _thu = value; Touch(); } }
            public bool Fri { get => _fri; set { _fri = value; Touch(); } }
            public bool Sat { get => _sat; set { _sat = value; Touch(); } }
            public bool Sun { get => _sun; set { _sun = value; Touch(); } }

            public DateTime FromTime
            {
                get => _fromTime;
                set { _fromTime = value; Touch(); }
            }

            public DateTime ToTime
            {
                get => _toTime;
                set { _toTime = value; Touch(); }
            }

            /// <summary>
            /// Example: Percent 12.5 gives "12.5%", with the current culture's decimal separator.
            /// Percent 10 gives "10%".
            /// </summary>
            public string StatusText => MaxBenefitSettings.StatusName(Status);

            public string PercentText => Percent.ToString("0.##") + "%";

            public string FromText => FromTime.ToString("HH:mm");

            public string ToText => ToTime.ToString("HH:mm");

            /// <summary>
            /// Example: Mon, Tue, Wed and Fri set, 08:00 to 10:00, gives "пн-ср, пт, 08:00-10:00".
            /// With no day set the text reads as every day.
            /// </summary>
            public string WhenText => (HasAnyDay() ? CompactDays() : "Каждый день") + ", " + FromText + "-" + ToText;

            public string GoodsText => FormatGoods(GoodsMode, GroupIds);

            public bool HasAnyDay()
            {
                return Mon || Tue || Wed || Thu || Fri || Sat || Sun;
            }

            public static BenefitGridRow FromSettings(MaxBenefitRow row)
            {
                // Stored days use 1 for Monday through 7 for Sunday, and a null Days sets no flag.
                // A Percent of zero or less becomes 10. Unparsable From and To fall back to 08:00
                // and 10:00. GroupIds is copied so later edits do not change the settings object.
                return new BenefitGridRow
                {
                    Status = row.Status,
                    Percent = row.Percent <= 0m ? 10m : row.Percent,
                    Mon = row.Days != null && row.Days.Contains(1),
                    Tue = row.Days != null && row.Days.Contains(2),
                    Wed = row.Days != null && row.Days.Contains(3),
                    Thu = row.Days != null && row.Days.Contains(4),
                    Fri = row.Days != null && row.Days.Contains(5),
                    Sat = row.Days != null && row.Days.Contains(6),
                    Sun = row.Days != null && row.Days.Contains(7),
                    FromTime = ParseTime(row.From, 8, 0),
                    ToTime = ParseTime(row.To, 10, 0),
                    GoodsMode = (int)row.GoodsMode,
                    GroupIds = row.GroupIds != null ? row.GroupIds.ToList() : new List<int>()
                };
            }

            public static string FormatGoods(int mode, IReadOnlyList<int> ids)
            {
                // Any mode other than AllGoods or OnlyGroups is shown as an exclusion list. An
                // exclusion with no resolvable groups reads as all goods.
                if (mode == (int)EMaxBenefitGoodsMode.AllGoods) return "Все товары";

                var names = JoinGroupNames(ids);

                if (mode == (int)EMaxBenefitGoodsMode.OnlyGroups)
                    return string.IsNullOrEmpty(names) ? "Только группы" : "Только: " + names;

                return string.IsNullOrEmpty(names) ? "Все товары" : "Кроме: " + names;
            }

            public static string JoinGroupNames(IEnumerable<int> ids)
            {
                // Ids of zero or less are dropped and duplicates removed. Example: [3, 3, 0, 5]
                // becomes [3, 5].
                var list = (ids ?? Enumerable.Empty<int>()).Where(id => id > 0).Distinct().ToList();
                if (list.Count == 0) return string.Empty;

                var names = TeltaRexData.GoodsGroups
                    .Where(g => list.Contains(g.ID))
                    .Select(g => g.Name)
                    .Where(n => !string.IsNullOrWhiteSpace(n))
                    .ToList();

                // When no listed group is found in TeltaRexData.GoodsGroups, the raw ids are
                // joined, for example "3, 5". When only some are found, just their names appear.
                return names.Count > 0 ? string.Join(", ", names) : string.Join(", ", list);
            }

            public static string LockedGroupNames(IEnumerable<int> ids)
            {
                var list = (ids ?? Enumerable.Empty<int>()).Where(id => id > 0).Distinct().ToList();
                // Keeps only the listed groups flagged IsNotAllowedChangePrice. The result is an
                // empty string when there are none.
                var names = TeltaRexData.GoodsGroups
                    .Where(g => list.Contains(g.ID) && g.IsNotAllowedChangePrice)
                    .Select(g => g.Name)
                    .Where(n => !string.IsNullOrWhiteSpace(n))
                    .ToList();

                return string.Join(", ", names);
            }

            public MaxBenefitRow ToSettings()
            {
                // Days are written in ascending order from 1 (Monday) to 7 (Sunday), the same
                // numbering FromSettings reads.
                var days = new List<int>();
                if (Mon) days.Add(1);
                if (Tue) days.Add(2);
                if (Wed) days.Add(3);
                if (Thu) days.Add(4);
                if (Fri) days.Add(5);
                if (Sat) days.Add(6);
                if (Sun) days.Add(7);

                return new MaxBenefitRow
                {
                    Status = Status,
                    Percent = Percent,
                    Days = days,
                    From = FromTime.ToString("HH:mm"),
                    To = ToTime.ToString("HH:mm"),
                    GoodsMode = (EMaxBenefitGoodsMode)GoodsMode,
                    GroupIds = GoodsMode == (int)EMaxBenefitGoodsMode.AllGoods ? new List<int>() : GroupIds.ToList()
                };
            }

            /// <summary>
            /// Callers must ensure at least one day is set, since days[0] is read unguarded.
            /// WhenText only calls this after HasAnyDay.
            /// </summary>
            private string CompactDays()
            {
                var days = new List<int>();
                if (Mon) days.Add(1);
                if (Tue) days.Add(2);
                if (Wed) days.Add(3);
                if (Thu) days.Add(4);
                if (Fri) days.Add(5);
                if (Sat) days.Add(6);
                if (Sun) days.Add(7);

                // Index 0 is empty so that day numbers 1 to 7 index the names directly.
                var names = new[] { "", "пн", "вт", "ср", "чт", "пт", "сб", "вс" };
                var parts = new List<string>();
                int start = days[0], end = days[0];

                // The loop runs one step past the end, which flushes the last range. Trace for
                // [1,2,3,5]: i=1 and i=2 extend the range to 1-3, i=3 breaks the run and adds
                // "пн-ср" then starts 5, and i=4 adds "пт".
                for (int i = 1; i <= days.Count; i++)
                {
                    if (i < days.Count && days[i] == end + 1)
                    {
                        end = days[i];
                        continue;
                    }

                    parts.Add(start == end ? names[start] : names[start] + "-" + names[end]);
                    if (i < days.Count) { start = days[i]; end = days[i]; }
                }

                return string.Join(", ", parts);
            }

            private static DateTime ParseTime(string value, int hour, int minute)
            {
                // Only the time of day matters, because ToSettings keeps just HH:mm.
                if (MaxBenefitRow.TryParseTime(value, out var time))
                    return DateTime.Today.Add(time);

                return DateTime.Today.Add(new TimeSpan(hour, minute, 0));
            }

            /// <summary>
            /// Each setter raises change notices for the four bound text properties rather than for
            /// itself, because the grid columns bind only to those.
            /// </summary>
            private void Touch()
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusText)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PercentText)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WhenText)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GoodsText)));
            }
        }
    }
}
