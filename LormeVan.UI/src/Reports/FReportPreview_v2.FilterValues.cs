/*
 * Builds the value-entry controls for a report's filters on the preview form and records each one
 * in bsVariables. Every Create method makes a control whose Name comes from the filter. It places
 * the control in column 1 of the given row, in tlpFiltersFavorit when the filter name is in
 * FilterFavorit and in tlpFilters otherwise. It then appends a bsVariables row holding that name
 * and the caller's Index. The year-and-quarter builder nests a grid of year list, quarter buttons
 * and start/end pickers, and its handlers rewrite those pickers. Combo boxes are filled from the
 * filter's own list, from cached business lists, or from a SQL query run through ComboBoxSource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LormeVan.UI.Components;
using LormeVan.Resources;
using LormeVan.BusinesLogic;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        #region Фильтр Value для числа
        /// <summary>
        /// Creates a free-text value box for a numeric filter; keystrokes go through
        /// tbFilterValue_KeyPress, which is shared by every box made here.
        /// </summary>
        private void CreateTextBoxNumeric(TemplateFilters filter, int row, int Index)
        {
            // tbFilterValue is a form field that is reassigned on each call, so after several
            // numeric filters it refers only to the last box created.
            tbFilterValue = new Krypton.Toolkit.KryptonTextBox();
            tbFilterValue.Dock = DockStyle.Fill;
            tbFilterValue.Name = filter.Name;
            tbFilterValue.KeyPress += tbFilterValue_KeyPress;
            // The favourites test is an exact, case-sensitive match of the filter name against
            // FilterFavorit; both target tables receive the control in column 1 of the same row.
            if(FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(tbFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(tbFilterValue, 1, row);
            }
            // The row AddNew adds is made Current (Mono's AddNew leaves Position where it was), so
            // Name and Index are written to it. EndEdit then commits the row before the next filter
            // adds its own.
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Creates a spin box for a numeric filter, limited to whole numbers from -1,000,000 to
        /// 1,000,000 and starting at 0.
        /// </summary>
        private void CreateNumeric(TemplateFilters filter, int row, int Index)
        {
            nudFilterValue = new NumericUpDown();
            nudFilterValue.Dock = DockStyle.Fill;
            // Minimum and Maximum are set before Value, so the starting value of 0 is checked
            // against the final range rather than the default 0 to 100.
            nudFilterValue.Minimum = -1000000;
            nudFilterValue.Maximum = 1000000;
            nudFilterValue.Value = 0;
            nudFilterValue.Name = filter.Name;
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(nudFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(nudFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }
        #endregion

        #region Фильтр Value для даты
        /// <summary>
        /// Creates a date picker for a date filter; ShowCheckBox lets the user leave the date
        /// unticked, which the picker reports through its Checked property.
        /// </summary>
        private void CreateDateBox(TemplateFilters filter, int row, int Index)
        {
            dtpFilterValue = new DateTimePicker();
            dtpFilterValue.Dock = DockStyle.Fill;
            dtpFilterValue.Name = filter.Name;
            dtpFilterValue.ShowCheckBox = true;
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(dtpFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(dtpFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }
        #endregion
        #region Фильтр Value для года и квартала
        /// <summary>
        /// Builds a 4x4 sub-grid for a year-and-quarter range. Row 0 holds the label and year list,
        /// row 1 the four quarter buttons, row 2 the start picker and row 3 the end picker. Two
        /// bsVariables rows are written, named StartDate_ and EndDate_ plus the filter name, both
        /// with the same Index. No row carries the bare filter name, which is used only as the
        /// panel's Name. The panel is placed at row + 1 and spans four rows of the outer table.
        /// </summary>
        private void CreateKvartalBox(TemplateFilters filter, int row, int Index)
        {
            TableLayoutPanel tlp3 = new TableLayoutPanel();
            tlp3.Name = filter.Name;
            tlp3.Dock = DockStyle.Fill;
            tlp3.Margin = new Padding(0);
            tlp3.Padding = new Padding(0);
            // Four equal columns let the four quarter buttons share one row evenly, while the date
            // pickers span columns 1 to 3 beside their labels.
            tlp3.ColumnCount = 4;
            tlp3.RowCount = 4;
            tlp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            tlp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            tlp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            tlp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            
            tlp3.RowStyles.Add(new RowStyle(SizeType.Percent, 25));
            tlp3.RowStyles.Add(new RowStyle(SizeType.Percent, 25));
            tlp3.RowStyles.Add(new RowStyle(SizeType.Percent, 25));
            tlp3.RowStyles.Add(new RowStyle(SizeType.Percent, 25));

            Label lbl = new Label();
            lbl.Text = "Год и квартал";
            tlp3.Controls.Add(lbl, 0, 0);
            tlp3.SetColumnSpan(lbl, 2);
            
            cbFilterValue = new ComboBox();
            cbFilterValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterValue.Dock = DockStyle.Fill;
            cbFilterValue.Name = filter.Name;
            cbFilterValue.DisplayMember = "Name";
            cbFilterValue.ValueMember = "Value";
            BindingSource bs = new BindingSource();
            // The year list always has three entries, newest first: if the current year is Y, the
            // items are Y, Y-1 and Y-2. They are plain ints, which the handlers below unbox
            // straight from SelectedItem.
            List<int> years = new List<int>();
            years.Add(DateTime.Now.Year);
            years.Add(DateTime.Now.Year - 1);
            years.Add(DateTime.Now.Year - 2);
            bs.DataSource = years;
            
            cbFilterValue.DataSource = bs;
            cbFilterValue.Margin = new Padding(0);
            // Closing the year list moves both pickers into the chosen year; the quarter buttons
            // read the same SelectedItem when clicked.
            cbFilterValue.DropDownClosed += CbFilterYearValue_DropDownClosed;
            tlp3.Controls.Add(cbFilterValue, 1, 0);
            tlp3.SetColumnSpan(cbFilterValue, 2);
            
            Button btn = new Button();
            btn.FlatStyle = FlatStyle.Flat;
            btn.Dock = DockStyle.Fill;
            // Tag holds the quarter number as a boxed int; Btn_Click unboxes it with a direct
            // (int) cast, so it must stay an int.
            btn.Tag = 1;
            btn.Text = "1 кв";
            btn.Margin = new Padding(0);
            btn.Padding = new Padding(0);
            btn.Click += Btn_Click;
            tlp3.Controls.Add(btn, 0, 1);

            btn = new Button();
            btn.FlatStyle = FlatStyle.Flat;
            btn.Dock = DockStyle.Fill;
            btn.Tag = 2;
            btn.Text = "2 кв";
            btn.Click += Btn_Click;
            btn.Margin = new Padding(0);
            btn.Padding = new Padding(0);
            tlp3.Controls.Add(btn, 1, 1);

            btn = new Button();
            btn.FlatStyle = FlatStyle.Flat;
            btn.Dock = DockStyle.Fill;
            btn.Tag = 3;
            btn.Text = "3 кв";
            btn.Click += Btn_Click;
            btn.Margin = new Padding(0);
            btn.Padding = new Padding(0);
            tlp3.Controls.Add(btn, 2, 1);

            btn = new Button();
            btn.FlatStyle = FlatStyle.Flat;
            btn.Dock = DockStyle.Fill;
            btn.Tag = 4;
            btn.Text = "4 кв";
            btn.Click += Btn_Click;
            btn.Margin = new Padding(0);
            btn.Padding = new Padding(0);
            tlp3.Controls.Add(btn, 3, 1);
            
            lbl = new Label();
            lbl.Text = "Дата от";
            tlp3.Controls.Add(lbl, 0, 2);
            
            // dtpFilterValue is reused for both pickers. The handlers tell them apart only by
            // whether Name contains "StartDate", so any other picker in this panel is treated as
            // the end date.
            dtpFilterValue = new DateTimePicker();
            dtpFilterValue.Dock = DockStyle.Fill;
            dtpFilterValue.Name = "StartDate_"+filter.Name;
            dtpFilterValue.Margin = new Padding(0);
            tlp3.Controls.Add(dtpFilterValue, 1, 2);
            tlp3.SetColumnSpan(dtpFilterValue, 3);

            // The start picker's bsVariables row is committed before the end picker is created, so
            // in bsVariables the start row always comes before the end row for this filter.
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = "StartDate_" + filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();

            lbl = new Label();
            lbl.Text = "Дата до";
            tlp3.Controls.Add(lbl, 0, 3);
            
            dtpFilterValue = new DateTimePicker();
            dtpFilterValue.Dock = DockStyle.Fill;
            dtpFilterValue.Name = "EndDate_" + filter.Name;
            dtpFilterValue.Margin = new Padding(0);
            tlp3.Controls.Add(dtpFilterValue, 1, 3);
            tlp3.SetColumnSpan(dtpFilterValue, 3);

            // The row styles stay SizeType.Percent, so four heights of 30 still give each row an
            // equal quarter of the panel's height.
            tlp3.RowStyles[0].Height = 30;
            tlp3.RowStyles[1].Height = 30;
            tlp3.RowStyles[2].Height = 30;
            tlp3.RowStyles[3].Height = 30;

            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = "EndDate_" + filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
            // The panel goes one row below row, spans both outer columns and covers rows row + 1
            // to row + 4, sitting under whatever the caller placed in row itself.
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(tlp3, 0, (row + 1));
                tlpFiltersFavorit.SetColumnSpan(tlp3, 2);
                tlpFiltersFavorit.SetColumn(tlp3, 0);
                tlpFiltersFavorit.SetRowSpan(tlp3,4);
            }
            else
            {
                tlpFilters.Controls.Add(tlp3, 0, (row + 1));
                tlpFilters.SetColumnSpan(tlp3, 2);
                tlpFilters.SetColumn(tlp3, 0);
                tlpFilters.SetRowSpan(tlp3, 4);
            }
        }

        /// <summary>
        /// Fills the panel's start and end pickers with the bounds of the clicked quarter, taking
        /// the year from the panel's combo box and falling back to the current year only if none is
        /// found.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            int quarter = (int)((Button)sender).Tag;
            int year = DateTime.Now.Year;
            TableLayoutPanel tlp = (TableLayoutPanel)((Button)sender).Parent;
            foreach (Control c in tlp.Controls)
            {
                if (c is ComboBox)
                {
                    year = (int)((ComboBox)c).SelectedItem;
                }
            }
            // The placeholder pickers keep Start and End non-null; if the panel lacked a picker,
            // the value would be written to a detached control and nothing visible would change.
            DateTimePicker Start = new DateTimePicker();
            DateTimePicker End = new DateTimePicker();
            foreach (Control c in tlp.Controls)
            {
                if (c is DateTimePicker)
                {
                    if (((DateTimePicker)c).Name.Contains("StartDate"))
                    {
                        Start = (DateTimePicker)c;
                        continue;
                    }
                    else
                    {
                        End = (DateTimePicker)c;
                        continue;
                    }
                }
            }
            // Quarter ends are fixed days (31, 30, 30, 31), so leap years need no special case.
            // For quarter 2 of year Y, for example, Start becomes Y-04-01 00:00:00 and End becomes
            // Y-06-30 23:59:59. A Tag outside 1 to 4 leaves both pickers untouched.
            switch (quarter)
            {
                case 1:
                    Start.Value = new DateTime(year,1,1,0,0,0);
                    End.Value = new DateTime(year, 3, 31, 23, 59, 59);
                    break;
                case 2:
                    Start.Value = new DateTime(year, 4, 1, 0, 0, 0);
                    End.Value = new DateTime(year, 6, 30, 23, 59, 59);
                    break;
                case 3:
                    Start.Value = new DateTime(year, 7, 1, 0, 0, 0);
                    End.Value = new DateTime(year, 9, 30, 23, 59, 59);
                    break;
                case 4:
                    Start.Value = new DateTime(year, 10, 1, 0, 0, 0);
                    End.Value = new DateTime(year, 12, 31, 23, 59, 59);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves every picker in the panel into the selected year and keeps its month and day; the
        /// start picker gets 00:00:00 and the end picker 23:59:59. It runs whenever the list
        /// closes, even when the selection did not change.
        /// </summary>
        private void CbFilterYearValue_DropDownClosed(object sender, EventArgs e)
        {
            TableLayoutPanel tlp = (TableLayoutPanel)((ComboBox)sender).Parent;
            object Year = ((ComboBox)sender).SelectedItem;
            foreach (Control c in tlp.Controls)
            {
                if (c is DateTimePicker)
                {
                    DateTime DT = new DateTime();
                    DateTimePicker dtp = (DateTimePicker)c;
                    // Clamping the day keeps the DateTime constructor from throwing. For example,
                    // 29 February moved into a non-leap year gives Min(29, 28) = 28, so it becomes
                    // 28 February.
                    int day = Math.Min(dtp.Value.Day, DateTime.DaysInMonth((int)Year, dtp.Value.Month));
                    if(dtp.Name.Contains("StartDate"))
                    {
                        DT = new DateTime((int)Year, dtp.Value.Month, day,0,0,0);
                    }
                    else
                    {
                        DT = new DateTime((int)Year, dtp.Value.Month, day, 23, 59, 59);
                    }
                    dtp.Value = DT;
                }
            }
        }

        /// <summary>
        /// Sets the panel's pickers to cover a whole year: the start becomes 1 January 00:00:00 and
        /// the end becomes 31 December 23:59:59 of the selected year, discarding their previous
        /// month and day.
        /// </summary>
        private void CbFilterAllYearValue_DropDownClosed(object sender, EventArgs e)
        {
            TableLayoutPanel tlp = (TableLayoutPanel)((ComboBox)sender).Parent;
            object Year = ((ComboBox)sender).SelectedItem;
            foreach (Control c in tlp.Controls)
            {
                if (c is DateTimePicker)
                {
                    DateTime DT = new DateTime();
                    DateTimePicker dtp = (DateTimePicker)c;
                    if (dtp.Name.Contains("StartDate"))
                    {
                        DT = new DateTime((int)Year, 1, 1, 0, 0, 0);
                    }
                    else
                    {
                        DT = new DateTime((int)Year, 12, 31, 23, 59, 59);
                    }
                    dtp.Value = DT;
                }
            }
        }

        #endregion

        #region Фильтр Value для времени "открытия смены"
        /// <summary>
        /// Creates a time-only picker with spin buttons and no calendar; its Value is still a full
        /// DateTime whose date part is whatever the picker already held.
        /// </summary>
        private void CreateTimeBox(TemplateFilters filter, int row, int Index)
        {
            dtpFilterValue = new DateTimePicker();
            dtpFilterValue.Dock = DockStyle.Fill;
            dtpFilterValue.Format = DateTimePickerFormat.Time;
            dtpFilterValue.ShowUpDown = true;
            dtpFilterValue.Name = filter.Name;
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(dtpFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(dtpFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }
        #endregion

        #region Фильтр Value для combobox

        /// <summary>
        /// Creates a drop-down list from the filter's own ComboFilter items, projected to anonymous
        /// objects with Name and Value.
        /// </summary>
        private void CreateComboBoxType(TemplateFilters filter, int row, int Index)
        {
            cbFilterValue = new ComboBox();
            cbFilterValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterValue.Dock = DockStyle.Fill;
            cbFilterValue.Name = filter.Name;
            cbFilterValue.DisplayMember = "Name";
            cbFilterValue.ValueMember = "Value";
            // On PostgreSQL a non-blank ValuePostgres replaces Value. An item with Value "a" and
            // ValuePostgres "b" yields "b" there, but yields "a" on any other database or when
            // ValuePostgres is empty or whitespace.
            cbFilterValue.DataSource = filter.ComboFilter.Select(f => new { Name = f.Name, Value = (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL && !String.IsNullOrWhiteSpace(f.ValuePostgres) ? f.ValuePostgres : f.Value) }).ToList();
            
            // Owner drawing is what makes DrawItem fire for each item, which
            // CbFilterValue_DrawItem uses to show the full item text as a tooltip.
            cbFilterValue.DrawMode = DrawMode.OwnerDrawFixed;
            cbFilterValue.DrawMode = DrawMode.OwnerDrawFixed;
            //Подсказка
            cbFilterValue.DrawItem += CbFilterValue_DrawItem;
            // Closing the list hides the tooltip, which DrawItem may have left showing for the
            // last highlighted item.
            cbFilterValue.DropDownClosed += CbFilterValue_DropDownClosed;
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(cbFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(cbFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Creates a picker that displays only the year ("yyyy"), while its Value is still a full
        /// date; the check box lets the year be left unset.
        /// </summary>
        private void CreateDateBoxYear(TemplateFilters filter, int row, int Index)
        {
            dtpFilterValue = new DateTimePicker()
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy",
                Dock = DockStyle.Fill,
                Name = filter.Name,
                ShowCheckBox = true
            };
            dtpFilterValue.DropDown += (sender, e) => {
                // user32 exists only on Windows; elsewhere the calendar opens in its default view.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
                // The inner SendMessage returns the handle of the picker's drop-down month
                // calendar, and the outer one sends MCM_SETCURRENTVIEW to that calendar. This
                // repeats on every open because the calendar is recreated each time the drop-down
                // appears.
                SendMessage(SendMessage(dtpFilterValue.Handle, DTM_GETMONTHCAL, IntPtr.Zero, IntPtr.Zero), MCM_SETCURRENTVIEW, IntPtr.Zero, new IntPtr(1));
            };
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(dtpFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(dtpFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Creates a drop-down bound by ID to one of three application lists, chosen by
        /// filter.Type. For any other type the binding source stays empty and the method returns
        /// early, so no control and no bsVariables row are added.
        /// </summary>
        private void CreateComboBoxTypeData(TemplateFilters filter, int row, int Index)
        {
            cbFilterValue = new ComboBox();
            cbFilterValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterValue.Dock = DockStyle.Fill;
            cbFilterValue.Name = filter.Name;
            cbFilterValue.DisplayMember = "Name";
            cbFilterValue.ValueMember = "ID";
            BindingSource bs = new BindingSource();
            switch (filter.Type)
            {
                case (int)EFilterType.ComboBoxTypePriceGroup:
                    PriceGroup.GetAll();
                    // Price groups whose Status is Removed are dropped, so only current groups can
                    // be picked.
                    bs.DataSource = TeltaRexData.PriceGroups.Where(p => p.Status != (byte)EStatus.Removed).ToList();
                    break;
                case (int)EFilterType.ComboBoxTypeOperType:
                    // These operation codes are left out of the list; every other entry of
                    // OperationType.All is offered.
                    int[] notOperTypes = new int[] { (int)ECodeOperationType.PriceChange, (int)ECodeOperationType.Inventory, (int)ECodeOperationType.EgaisTransfer, (int)ECodeOperationType.EgaisTransferIn, (int)ECodeOperationType.PKO, (int)ECodeOperationType.RKO, (int)ECodeOperationType.KUDIR };
                    List<ItemSimple> itsTypeOperCBSource = OperationType.All.Where(o => !notOperTypes.Any(n => n == o.ID)).ToList();
                    // The "all" entry has ID 0 and is inserted first, so it is the item selected
                    // when the list is bound.
                    itsTypeOperCBSource.Insert(0, new ItemSimple(0, Lang.Все));
                    bs.DataSource = itsTypeOperCBSource;
                    break;
                case (int)EFilterType.ComboBoxTypePayType:
                    PaymentsTypes.GetAll(false);
                    List<PaymentsTypes> lptCBSource = new List<PaymentsTypes>();
                    lptCBSource.AddRange(PaymentsTypes.AllTypes);
                    // Payment types get the same leading ID 0 "all" entry as operation types,
                    // added to a new list so that PaymentsTypes.AllTypes itself is left unchanged.
                    PaymentsTypes alllPT = new PaymentsTypes() { ID = 0, Name = Lang.Все };
                    lptCBSource.Insert(0, alllPT);
                    bs.DataSource = lptCBSource;
                    break;
                default:
                    break;
            }

            if (bs.DataSource == null)
                return;

            cbFilterValue.DataSource = bs;
            cbFilterValue.DrawMode = DrawMode.OwnerDrawFixed;
            cbFilterValue.DrawMode = DrawMode.OwnerDrawFixed;
            //Подсказка
            cbFilterValue.DrawItem += CbFilterValue_DrawItem;
            cbFilterValue.DropDownClosed += CbFilterValue_DropDownClosed;
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(cbFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(cbFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        private void CbFilterValue_DropDownClosed(object sender, EventArgs e)
        {
            ttComboText.Hide((ComboBox)sender);
        }

        /// <summary>
        /// Draws each item's text through GetItemText, which honours DisplayMember. While the list
        /// is open, the highlighted item's text is also shown as a tooltip at its lower-right
        /// corner, so text cut off by the width can still be read.
        /// </summary>
        private void CbFilterValue_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, for example when the list is empty, and
            // indexing Items with it would throw.
            if (e.Index == -1) return;

            var comboBox = (ComboBox)sender;

            var value = comboBox.GetItemText(comboBox.Items[e.Index]);

            e.DrawBackground();

            // A new brush in the item's foreground colour is created and disposed on each draw, so
            // selected and normal items use the colours the system supplies.
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(value, e.Font, brush, e.Bounds);

            if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && comboBox.DroppedDown)
                ttComboText.Show(value, comboBox, e.Bounds.Right, e.Bounds.Bottom);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Creates a drop-down whose items come from the SQL in filter.Query; the result needs
        /// columns named Name and Value to match the members set here. Unlike the other lists it is
        /// not owner-drawn, so it shows no tooltip.
        /// </summary>
        private void CreateComboBoxTypeQuery(TemplateFilters filter, int row, int Index)
        {
            cbFilterValue = new ComboBox();
            cbFilterValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterValue.Dock = DockStyle.Fill;
            cbFilterValue.Name = filter.Name;
            cbFilterValue.DisplayMember = "Name";
            cbFilterValue.ValueMember = "Value";
            // A filter without a query is logged as critical, and the method returns before any
            // control or bsVariables row is created.
            if (filter.Query == null)
            {
                AppLogs.MessageLog("Обнаружен недействительный фильтр. Формирование отчёта невозможно.", ELogStatus.Critical, true);
                return;
            }
            // ComboBoxSource returns null when the query fails, which leaves the list empty; the
            // control and its bsVariables row are still added.
            cbFilterValue.DataSource = ComboBoxSource(filter.Query);
            if (FilterFavorit.Any(x => x == filter.Name))
            {
                tlpFiltersFavorit.Controls.Add(cbFilterValue, 1, row);
            }
            else
            {
                tlpFilters.Controls.Add(cbFilterValue, 1, row);
            }
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Runs a text query and returns its rows as a DataTable. Both the provider and the command
        /// are disposed by the using blocks before any exception reaches the catch. A failure is
        /// logged at Information level and returns null, so callers must accept a null source.
        /// </summary>
        public static DataTable ComboBoxSource(string query)
        {
            try
            {
                using(QueryProvider qp = new QueryProvider())
                using (IDbCommand cmd = qp.CreateCommand(query, CommandType.Text, 0))
                {
                    DataTable dt;
                    cmd.Fill(out dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FReportPreview_v2.ComboBoxSource]", ELogStatus.Information, false, true);
                return null;
            }
        }
        #endregion
    }
}
