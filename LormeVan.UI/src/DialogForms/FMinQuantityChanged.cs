/*
 * Shows the minimum stock quantities of goods for one object or for all objects, lets the user
 * edit them in a grid, and saves the edited rows back through MinQuantity. "Show" loads the full
 * list into quantities. ApplyFilters then derives filteredQuantities from it with local filters
 * and the chosen sort, and binds that list to the grid. Edits write into the shared row objects,
 * and the counter and the save path read the full list, so rows hidden by filters still count and
 * still get saved. The three bulk actions (set a value, copy to another object, create supplier
 * orders) share one sequence: settle pending edits, check there are rows, ask the row scope,
 * collect the rows. Column layout is saved on close and restored during Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;

namespace LormeVan.UI.DialogForms
{
    /// <summary>
    /// Групповые операции с минимальными количеставми
    /// </summary>
    public class FMinQuantityChanged : ThemeForm
    {
        #region Приватные поля

        /// <summary>
        /// The one binding source behind the grid. ApplyFilters swaps its DataSource, and
        /// dgvMain_CellFormatting indexes into it by row index to find the row object.
        /// </summary>
        private readonly BindingSource bsQuantities = new BindingSource();
        /// <summary>
        /// Built from the grid columns by PrepareColumnVisibilityMenu and opened by a right click
        /// on any column header.
        /// </summary>
        private readonly ContextMenuStrip cmsVisibleColumnDataGridView = new ContextMenuStrip();
        /// <summary>
        /// Full list for the last load. The change counter, the save path and the "all on object"
        /// scope read this list, never the filtered one. Each "Show" replaces it through the out
        /// parameter of GetAllMinQuantities.
        /// </summary>
        private List<BusinesLogic.MinQuantity> quantities = new List<BusinesLogic.MinQuantity>();
        /// <summary>
        /// The list currently bound to the grid. ApplyFilters rebuilds it, and the "rows on screen"
        /// scope copies it.
        /// </summary>
        private List<BusinesLogic.MinQuantity> filteredQuantities = new List<BusinesLogic.MinQuantity>();
        /// <summary>
        /// Comma-separated group IDs from the group dialog. Empty or whitespace means no group
        /// filter.
        /// </summary>
        private string groupsID = string.Empty;
        /// <summary>
        /// Object ID captured at the last load, not the combo's current value, so changing the
        /// combo without pressing "Show" does not change the source used by copy or the "all on
        /// object" scope. It stays 0 until a load happens, and it is 0 after loading "all objects".
        /// </summary>
        private int loadedObjectId;

        /// <summary>
        /// Set by the two legend boxes and read by ApplyFilters and HighlightLegend.
        /// </summary>
        private StockHighlightFilter stockFilter = StockHighlightFilter.All;
        /// <summary>
        /// DataPropertyName of the last sorted column. It is null until a header is clicked, and
        /// the rows keep the order they were loaded in.
        /// </summary>
        private string sortProperty;
        /// <summary>
        /// Applies only together with sortProperty, and is reset to Ascending whenever a different
        /// column is clicked.
        /// </summary>
        private ListSortDirection sortDirection = ListSortDirection.Ascending;

        #endregion //Приватные поля

        #region Конструкторы

        /// <summary>
        /// Only builds the controls. All data setup waits for FMinQuantityChanged_Load, which
        /// InitializeComponent attaches to the Load event.
        /// </summary>
        public FMinQuantityChanged()
        {
            InitializeComponent();
        }

        /// <summary>Загрузка формы</summary>
        private void FMinQuantityChanged_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running data access and dictionary lookups.
            if (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return;
            }
            // Captions must be translated before PrepareColumnVisibilityMenu, because the menu
            // items copy the column HeaderText at that moment.
            TranslateUI();
            // Images are assigned from the project resources when the form runs.
            ApplyRuntimeImages();
            // Must run before UpdateObjectColumnVisibility below, because SelectedObjectId reads
            // this combo's selection.
            PrepareObjectsCombo();
            PrepareColumnVisibilityMenu();

            // Binding a new list selects its first item, so ID 0 ("only available") is the
            // starting choice and goods with Status 0 are hidden by default.
            cbGoodsVisibility.ValueMember = "ID";
            cbGoodsVisibility.DisplayMember = "Name";
            cbGoodsVisibility.DataSource = new List<ItemSimple>
            {
                new ItemSimple(0, "Только доступные"),
                new ItemSimple(1, Lang.ВсеТовары)
            };

            // The IDs 0, 1 and 2 are the values matched by the switch in ApplyFilters.
            cbMinQuantityFilter.ValueMember = "ID";
            cbMinQuantityFilter.DisplayMember = "Name";
            cbMinQuantityFilter.DataSource = new List<ItemSimple>
            {
                new ItemSimple(0, Lang.Все),
                new ItemSimple(1, "Ноль"),
                new ItemSimple(2, "Больше нуля")
            };

            foreach (DataGridViewColumn item in dgvMain.Columns)
            {
                // Programmatic mode stops the grid sorting by itself. A header click only raises
                // ColumnHeaderMouseClick, which sorts the list and rebinds it.
                item.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // Without this, binding would add a column for every public MinQuantity property that
            // has no matching column.
            dgvMain.AutoGenerateColumns = false;
            dgvMain.AllowUserToOrderColumns = true;
            dgvMain.AllowUserToResizeRows = false;
            dgvMain.RowTemplate.Resizable = DataGridViewTriState.False;
            // Full-row selection with multi-select is what GetSelectedItems reads through
            // SelectedRows for the "selected rows" scope.
            dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMain.MultiSelect = true;
            // Typing starts an edit. Only colMinQuantity can actually change, because every other
            // column is ReadOnly in the designer.
            dgvMain.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // Edited cells are parsed as decimal. Values that fail to convert raise DataError, and
            // dgvMain_DataError suppresses the exception.
            colMinQuantity.ValueType = typeof(decimal);

            // The grid is bound to a typed (still empty) list, so under Mono its columns map to
            // the MinQuantity properties before "Show" loads the rows.
            bsQuantities.DataSource = quantities;
            dgvMain.DataSource = bsQuantities;

            // With object 1 or another concrete object preselected, this hides the object column
            // at start.
            UpdateObjectColumnVisibility();
            // Restores column order, width and visibility after the columns and menu exist. The
            // object column is always left to UpdateObjectColumnVisibility.
            Deserializing();
            // Nothing is loaded yet, so this clears the table heading.
            UpdateRowCount();
            // stockFilter starts as All, so both legend borders start Gainsboro.
            HighlightLegend();
        }

        /// <summary>
        /// Runs on every close, whatever the DialogResult. Edits that were not saved are not asked
        /// about here.
        /// </summary>
        private void FMinQuantityChanged_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the column layout is stored, not the data.
            Serializing();
        }

        /// <summary>
        /// Assigns toolbar and menu images from the UI project resources.
        /// </summary>
        private void ApplyRuntimeImages()
        {
            kbSave.Values.Image = UI.Properties.Resources.btnSaveOK;
            kdbOptions.Values.Image = UI.Properties.Resources.Options;
            kcmiMassSet.Image = UI.Properties.Resources.GoodsQuantity;
            kcmiCopy.Image = UI.Properties.Resources.Copy;
            kcmiAutoRequest.Image = UI.Properties.Resources.Options;
        }

        /// <summary>Заполняет выпадающий список объектов данными</summary>
        private void PrepareObjectsCombo()
        {
            // Only objects with Status above 0 are offered. ID 0 is reserved for the "all objects"
            // entry inserted at the top.
            List<BusinesLogic.Object_v3> objects = TeltaRexData.Objects.Where(o => o.Status > 0).OrderBy(o => o.ID).ToList();
            objects.Insert(0, new BusinesLogic.Object_v3 { ID = 0, DisplayName = Lang.Все });
            // ValueMember "ID" is the value that SelectedValue, and so SelectedObjectId, returns.
            cbObjects.ValueMember = "ID";
            cbObjects.DisplayMember = nameof(BusinesLogic.Object_v3.DisplayName);
            cbObjects.DataSource = objects;

            // The initial selection is object 1 if present, otherwise the lowest active ID,
            // otherwise "all".
            if (objects.Any(o => o.ID == 1))
            {
                // Assigning SelectedValue finds the entry by its ID.
                cbObjects.SelectedValue = 1;
            }
            else if (objects.Any(o => o.ID > 0))
            {
                // The list is ordered by ID, so the first positive entry is the lowest active ID.
                cbObjects.SelectedValue = objects.First(o => o.ID > 0).ID;
            }
            else
            {
                // Only the inserted "all" entry is in the list when no object has Status above 0.
                cbObjects.SelectedValue = 0;
            }
        }

        /// <summary>Перевод элементов формы на текущий язык интерфейса</summary>
        private void TranslateUI()
        {
            // These assignments replace the designer captions. A few captions are set as fixed
            // Russian text, not through Lang.
            Text = Lang.ИзменениеМинимальныхКоличеств;
            kbSave.Values.Text = Lang.СохранитьИЗакрыть;
            kbClose.Values.Text = Lang.Закрыть;
            kbShow.Values.Text = Lang.Показать;

            kcmiMassSet.Text = "Установить…";
            kcmiCopy.Text = Lang.Копировать;
            kcmiAutoRequest.Text = "Автозаказ";

            lblObject.Text = Lang.Объект;
            lblGoodsVisibility.Text = "Отображать товары";
            lblMinQuantityFilter.Text = "Мин. количество";
            lblGoodsGroups.Text = Lang.ГруппыТоваров;
            lblSearch.Text = Lang.Поиск;
            // label1 fills the above-minimum legend box and label2 fills the below-minimum one, so
            // their texts name those two toggles.
            label1.Text = Lang.НаОбъектеБольшеМинимального;
            label2.Text = Lang.НаОбъектеМеньшеМинимального;

            colObject.HeaderText = Lang.Объект;
            colArticle.HeaderText = Lang.Артикул;
            colBarcode.HeaderText = Lang.Barcode;
            GroupName.HeaderText = Lang.Группа;
            Code.HeaderText = Lang.Code;
            DisplayName.HeaderText = Lang.Товар;
            MeasureMain.HeaderText = Lang.ЕдИзм;
            colPriceIn.HeaderText = Lang.ПриходнаяЦена;
            colPriceOut.HeaderText = Lang.ПродажнаяЦена;
            colMinQuantity.HeaderText = Lang.МинимальноеКоличество;
            Quantity.HeaderText = "Кол-во на объекте";
        }

        /// <summary>
        /// 0 means the "all objects" entry. A null selection is treated the same way.
        /// </summary>
        private int SelectedObjectId => Convert.ToInt32(cbObjects.SelectedValue ?? 0);

        /// <summary>
        /// Reads the combo, not loadedObjectId, so it follows the current selection even before
        /// "Show" is pressed.
        /// </summary>
        private void UpdateObjectColumnVisibility()
        {
            // The object column is needed only when rows from several objects are mixed together.
            colObject.Visible = SelectedObjectId <= 0;
        }

        /// <summary>Загружает данные по выбранному объекту</summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // With nothing selected, nothing is loaded.
            if (cbObjects.SelectedValue == null)
            {
                return;
            }
            // A reload replaces the loaded list, so edits still in memory would be lost. The user
            // chooses to save them or to abort here.
            if (!EnsureNoUnsavedChanges())
            {
                return;
            }

            // Loading replaces the whole in-memory list for the chosen object, or for all objects
            // when 0 is selected.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The column state is decided by the selection being loaded, so it matches the
                // rows that arrive.
                UpdateObjectColumnVisibility();
                // The old list and any edits in it are dropped. Only the out value is used from
                // here on.
                MinQuantity.GetAllMinQuantities(out quantities, SelectedObjectId);
                // Set only after the load returns. If the load throws, loadedObjectId keeps its
                // previous value.
                loadedObjectId = SelectedObjectId;
                // The current filters and the last sort column are applied to the new list,
                // because sortProperty is kept across loads.
                ApplyFilters();
            }
            finally
            {
                // Runs even when the load throws, so the wait cursor does not stay on.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>Применяет фильтры (локально, без запроса к БД)</summary>
        private void ApplyFilters()
        {
            // A null list is treated as empty, which leaves the grid with no rows.
            IEnumerable<MinQuantity> query = quantities ?? Enumerable.Empty<MinQuantity>();

            // A null selection counts as 0, so goods with Status 0 are hidden.
            int goodsVisibility = Convert.ToInt32(cbGoodsVisibility.SelectedValue ?? 0);
            if (goodsVisibility == 0)
            {
                // Entry 0 ("only available") hides goods whose Status is 0.
                query = query.Where(q => q.Status != 0);
            }

            // This filter tests Quantity, which is the minimum, not the stock. 1 keeps a minimum
            // of zero, 2 keeps a minimum above zero, and 0 keeps everything.
            int minQtyFilter = Convert.ToInt32(cbMinQuantityFilter.SelectedValue ?? 0);
            switch (minQtyFilter)
            {
                case 1:
                    query = query.Where(q => q.Quantity == 0);
                    break;
                case 2:
                    query = query.Where(q => q.Quantity > 0);
                    break;
            }

            if (!string.IsNullOrWhiteSpace(groupsID))
            {
                // groupsID is a comma-separated list of group IDs, for example "3,7,,12", which
                // gives {3, 7, 12}. Empty entries are dropped, and every remaining entry must
                // parse as an integer.
                HashSet<int> selectedGroups = new HashSet<int>(groupsID
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(int.Parse));
                // With the set {3, 7, 12}, a row with GroupID 7 stays and a row with GroupID 5 is
                // removed.
                query = query.Where(q => selectedGroups.Contains(q.GroupID));
            }

            // Case-insensitive ordinal substring match over six text fields. Null or empty fields
            // never match.
            string search = (tbSearch.Text ?? string.Empty).Trim();
            if (search.Length > 0)
            {
                query = query.Where(q =>
                    (!string.IsNullOrEmpty(q.DisplayName) && q.DisplayName.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(q.Code) && q.Code.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(q.Article) && q.Article.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(q.Barcode) && q.Barcode.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(q.GroupName) && q.GroupName.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    (!string.IsNullOrEmpty(q.ObjectName) && q.ObjectName.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0));
            }

            // The below and above conditions must match dgvMain_CellFormatting. Then a toggle
            // shows exactly the rows painted in its colour. Above also requires positive stock, so
            // a row with zero stock and a negative minimum is never treated as above.
            switch (stockFilter)
            {
                case StockHighlightFilter.BelowMin:
                    query = query.Where(q => q.CurrentQuantity < q.Quantity);
                    break;
                case StockHighlightFilter.AboveMin:
                    query = query.Where(q => q.CurrentQuantity > q.Quantity && q.CurrentQuantity > 0);
                    break;
            }

            // When no filter narrows the sequence, query is still the loaded list itself. In that
            // case filteredQuantities and quantities are the same object, and ApplySort below
            // reorders the loaded list too. Once any Where is applied, a separate list is built.
            filteredQuantities = query as List<BusinesLogic.MinQuantity> ?? query.ToList();
            // The sort runs on the filtered list, so it orders only the rows that will be shown,
            // apart from the case where both lists are the same object.
            ApplySort(filteredQuantities);

            // Layout is resumed right after the rebinding.
            dgvMain.SuspendLayout();
            // Layout is suspended only around rebinding, so the grid lays out once for the new
            // list.
            bsQuantities.DataSource = filteredQuantities;
            // false means the list contents changed but the set of properties did not, so the grid
            // keeps its columns.
            bsQuantities.ResetBindings(false);
            dgvMain.ResumeLayout();

            // Recomputed after every filter pass, because the number of rows shown has changed.
            UpdateRowCount();
            HighlightLegend();
        }

        /// <summary>
        /// Sorts the given list in place. Nothing is returned, and the caller binds the same list
        /// afterwards.
        /// </summary>
        private void ApplySort(List<BusinesLogic.MinQuantity> list)
        {
            // No sort is chosen, or there is nothing to reorder. A property without a case below
            // is also left unsorted.
            if (string.IsNullOrEmpty(sortProperty) || list.Count <= 1)
            {
                return;
            }

            // Each case maps one DataPropertyName from the grid columns to a comparison on that
            // property.
            Comparison<BusinesLogic.MinQuantity> comparison;
            switch (sortProperty)
            {
                case nameof(BusinesLogic.MinQuantity.ObjectName):
                    // Text keys compare in the current culture, ignoring case. string.Compare puts
                    // a null value before any non-null one.
                    comparison = (a, b) => string.Compare(a.ObjectName, b.ObjectName, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.GroupName):
                    comparison = (a, b) => string.Compare(a.GroupName, b.GroupName, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.Code):
                    comparison = (a, b) => string.Compare(a.Code, b.Code, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.Article):
                    comparison = (a, b) => string.Compare(a.Article, b.Article, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.Barcode):
                    comparison = (a, b) => string.Compare(a.Barcode, b.Barcode, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.DisplayName):
                    comparison = (a, b) => string.Compare(a.DisplayName, b.DisplayName, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.MeasureMain):
                    comparison = (a, b) => string.Compare(a.MeasureMain, b.MeasureMain, StringComparison.CurrentCultureIgnoreCase);
                    break;
                case nameof(BusinesLogic.MinQuantity.PriceIn):
                    // Numeric keys use their own CompareTo.
                    comparison = (a, b) => a.PriceIn.CompareTo(b.PriceIn);
                    break;
                case nameof(BusinesLogic.MinQuantity.PriceOut):
                    comparison = (a, b) => a.PriceOut.CompareTo(b.PriceOut);
                    break;
                case nameof(BusinesLogic.MinQuantity.Quantity):
                    // Quantity is the minimum (colMinQuantity). CurrentQuantity below is the stock
                    // (the column named Quantity).
                    comparison = (a, b) => a.Quantity.CompareTo(b.Quantity);
                    break;
                case nameof(BusinesLogic.MinQuantity.CurrentQuantity):
                    comparison = (a, b) => a.CurrentQuantity.CompareTo(b.CurrentQuantity);
                    break;
                case nameof(BusinesLogic.MinQuantity.GoodID):
                    // GoodID is the DataPropertyName of the hidden ID column.
                    comparison = (a, b) => a.GoodID.CompareTo(b.GoodID);
                    break;
                default:
                    // A property with no case leaves the list in its current order.
                    return;
            }

            // Descending is the ascending comparison with its arguments swapped.
            if (sortDirection == ListSortDirection.Descending)
            {
                Comparison<BusinesLogic.MinQuantity> asc = comparison;
                // For keys 1, 2 and 3, ascending gives 1, 2, 3, and swapping the arguments gives
                // 3, 2, 1.
                comparison = (a, b) => asc(b, a);
            }

            // List.Sort is not stable, so rows with equal keys may change their relative order
            // between sorts.
            list.Sort(comparison);
        }

        /// <summary>Обновляет счётчик строк и изменений</summary>
        private void UpdateRowCount()
        {
            // shown comes from the filtered list. total and changed come from the full list, so
            // edited rows hidden by filters still count.
            int shown = filteredQuantities?.Count ?? 0;
            int total = quantities?.Count ?? 0;
            int changed = quantities?.Count(q => q.IsChanged) ?? 0;

            if (total == 0)
            {
                // An empty heading means nothing has been loaded, or the load returned no rows.
                kgbTable.Values.Heading = string.Empty;
            }
            else
            {
                // Example: 40 of 120 rows shown with 3 edited gives "Товаров: 40 из 120 ·
                // изменено: 3".
                kgbTable.Values.Heading = changed > 0
                    ? $"Товаров: {shown} из {total} · изменено: {changed}"
                    : $"Товаров: {shown} из {total}";
            }
        }

        /// <summary>
        /// Shared by both filter combos, the search box, the group buttons and the legend toggles.
        /// </summary>
        private void FilterChanged(object sender, EventArgs e)
        {
            // Filters are local and apply only after "Show" has loaded data. Before that, changes
            // only take effect on the next load.
            if (quantities == null || quantities.Count == 0)
            {
                return;
            }
            // Runs the whole pipeline again: filter, sort, rebind, counter and legend.
            ApplyFilters();
        }

        /// <summary>
        /// The list is filtered again on every keystroke.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            // When text is typed before the first load, it is still applied once "Show" runs
            // ApplyFilters.
            FilterChanged(sender, e);
        }

        private void btnOpenGoodsGroups_Click(object sender, EventArgs e)
        {
            // The current groupsID is passed in. The using block disposes the dialog after its
            // values are read.
            using (FDictionaryGroups f = new FDictionaryGroups(ECodeDataType.Goods, groupsID))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Only an OK result replaces the group filter. Cancelling keeps the previous
                // groups.
                groupsID = f.GroupsID;
                // The text box shows the group names, while groupsID holds the IDs. The two are
                // always replaced together.
                ktbGoodsGroups.Text = f.GroupsName;
                FilterChanged(sender, e);
            }
        }

        /// <summary>
        /// Attached to the "×" button inside the group text box.
        /// </summary>
        private void btnClearGoodsGroups_Click(object sender, EventArgs e)
        {
            // With no groups selected there is nothing to reset, so no question is asked.
            if (string.IsNullOrWhiteSpace(groupsID))
            {
                return;
            }
            // Only Yes clears the groups. Any other answer leaves them as they are.
            if (MessageExtra.ShowQuestion(this, Lang.СбросВыбранныхГрупп, Lang.QuestionDoYouReallyWantToResetTheSelectedGroups, Lang.Да, string.Empty, Lang.Нет, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) != DialogResult.Yes)
            {
                return;
            }
            // The display text and the IDs are cleared together, then the list is filtered again
            // without the group condition.
            ktbGoodsGroups.Clear();
            groupsID = string.Empty;
            FilterChanged(sender, e);
        }

        /// <summary>
        /// Attached both to the legend box and to label1 inside it, so a click anywhere on the
        /// legend toggles the filter.
        /// </summary>
        private void kgbMaxQuantity_Click(object sender, EventArgs e)
        {
            // Clicking the same legend again goes back to All. The two highlight filters exclude
            // each other.
            stockFilter = stockFilter == StockHighlightFilter.AboveMin ? StockHighlightFilter.All : StockHighlightFilter.AboveMin;
            // Before any load, stockFilter still changes, but FilterChanged returns early. The
            // border colour is then updated only at the next ApplyFilters.
            FilterChanged(sender, e);
        }

        private void kgbMinQuantity_Click(object sender, EventArgs e)
        {
            // Same toggle as the above-minimum legend, for the below-minimum condition. Choosing
            // one replaces the other.
            stockFilter = stockFilter == StockHighlightFilter.BelowMin ? StockHighlightFilter.All : StockHighlightFilter.BelowMin;
            FilterChanged(sender, e);
        }

        /// <summary>
        /// Each legend keeps its fill colour. Only the border marks the active toggle.
        /// </summary>
        private void HighlightLegend()
        {
            // The border colour shows which legend filter is active, and Gainsboro means it is
            // off.
            kgbMaxQuantity.StateCommon.Border.Color1 = stockFilter == StockHighlightFilter.AboveMin
                ? System.Drawing.Color.DarkOrange
                : System.Drawing.Color.Gainsboro;
            // Both ends of the border gradient get the same colour, so the border is drawn in a
            // single colour.
            kgbMaxQuantity.StateCommon.Border.Color2 = kgbMaxQuantity.StateCommon.Border.Color1;
            kgbMinQuantity.StateCommon.Border.Color1 = stockFilter == StockHighlightFilter.BelowMin
                ? System.Drawing.Color.Firebrick
                : System.Drawing.Color.Gainsboro;
            kgbMinQuantity.StateCommon.Border.Color2 = kgbMinQuantity.StateCommon.Border.Color1;
        }

        private void dgvMain_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative column index is the top-left header cell, which has no column.
            if (e.ColumnIndex < 0)
            {
                return;
            }

            // A right click on any header opens the column visibility menu instead of sorting.
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the mouse pointer, and its checks are refreshed in its Opening
                // handler.
                cmsVisibleColumnDataGridView.Show(Cursor.Position);
                return;
            }

            // The sort key is the column's DataPropertyName, which is the name matched in
            // ApplySort.
            string property = dgvMain.Columns[e.ColumnIndex].DataPropertyName;
            if (string.IsNullOrEmpty(property))
            {
                // A column without a bound property is not sortable.
                return;
            }

            // Clicking the sorted column again reverses the direction. A different column always
            // starts ascending.
            if (sortProperty == property)
            {
                sortDirection = sortDirection == ListSortDirection.Ascending
                    ? ListSortDirection.Descending
                    : ListSortDirection.Ascending;
            }
            else
            {
                sortProperty = property;
                sortDirection = ListSortDirection.Ascending;
            }

            // Sorting runs through the full filter pass, so the bound list is rebuilt in the new
            // order.
            ApplyFilters();
        }

        #endregion //Конструкторы

        #region Приватные методы

        /// <summary>
        /// Clearing the items and removing the handler before adding it means a repeated call still
        /// leaves one set of items and one Opening handler.
        /// </summary>
        private void PrepareColumnVisibilityMenu()
        {
            cmsVisibleColumnDataGridView.Items.Clear();
            cmsVisibleColumnDataGridView.Opening -= cmsVisibleColumnDataGridView_Opening;
            cmsVisibleColumnDataGridView.Opening += cmsVisibleColumnDataGridView_Opening;

            foreach (DataGridViewColumn column in dgvMain.Columns)
            {
                if (column.Name == nameof(ID))
                {
                    continue;
                }
                // Add(string) on a ContextMenuStrip creates a ToolStripMenuItem, which is why the
                // cast holds.
                ToolStripMenuItem menuItem = (ToolStripMenuItem)cmsVisibleColumnDataGridView.Items.Add(column.HeaderText);
                // The item Name equals the column Name. The click handler finds its column by this
                // name.
                menuItem.Name = column.Name;
                menuItem.Checked = column.Visible;
                // With CheckOnClick, Checked flips before Click is raised, so the click handler
                // reads the new state.
                menuItem.CheckOnClick = true;
                menuItem.Click += cmsVisibleColumnDataGridView_Click;
            }
        }

        /// <summary>
        /// Runs each time the menu opens.
        /// </summary>
        private void cmsVisibleColumnDataGridView_Opening(object sender, CancelEventArgs e)
        {
            // Checks are refreshed on every open, since visibility can change without the menu
            // being involved (restore, object switch).
            foreach (object item in cmsVisibleColumnDataGridView.Items)
            {
                // The item's Name is the key back to its column. Items without a matching column
                // are left as they are.
                if (item is ToolStripMenuItem menuItem && dgvMain.Columns.Contains(menuItem.Name))
                {
                    menuItem.Checked = dgvMain.Columns[menuItem.Name].Visible;
                }
            }
        }

        private void cmsVisibleColumnDataGridView_Click(object sender, EventArgs e)
        {
            // Only menu items carry the Name and Checked values this handler needs.
            if (!(sender is ToolStripMenuItem click))
            {
                return;
            }
            if (!dgvMain.Columns.Contains(click.Name))
            {
                return;
            }

            // Shows or hides the column to match the new check state.
            dgvMain.Columns[click.Name].Visible = click.Checked;
            // Under a specific object, checking the object column is undone at once, because that
            // column stays hidden while a single object is shown.
            if (click.Name == nameof(colObject) && SelectedObjectId > 0 && click.Checked)
            {
                // Hiding it here does not uncheck the menu item. The check is corrected at the
                // next Opening.
                UpdateObjectColumnVisibility();
            }
        }

        #region Сериализация

        /// <summary>
        /// Stores name, visibility, display order and width for each column except ID.
        /// </summary>
        private void Serializing()
        {
            try
            {
                List<DictMenu> gridHeaderMenu = new List<DictMenu>();
                foreach (DataGridViewColumn c in dgvMain.Columns)
                {
                    // The hidden ID column is never saved and never appears in the column menu, so
                    // the user cannot show it.
                    if (c.Name == nameof(ID))
                    {
                        continue;
                    }
                    // DisplayIndex records the position the user dragged the column to, which
                    // AllowUserToOrderColumns permits.
                    gridHeaderMenu.Add(new DictMenu
                    {
                        Name = c.Name,
                        Checked = c.Visible,
                        DisplayIndex = c.DisplayIndex,
                        Width = c.Width
                    });
                }

                SerializationData serializationData = new SerializationData
                {
                    FormMinQuantityChanged = new FormMinQuantityChanged { GridHeaderMenu = gridHeaderMenu }
                };
                // The key is the form's Name, the same key Deserializing reads.
                Serializing_v2.Save(Name, serializationData);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the form still closes.
                AppLogs.MessageLog(ex, $"{nameof(FMinQuantityChanged)}.{nameof(Serializing)}", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// Applies saved column settings by column name on top of the designer layout.
        /// </summary>
        private void Deserializing()
        {
            try
            {
                SerializationData data;
                // Settings are stored under the form's Name. If they are missing or hold no column
                // list, the designer layout is kept.
                if (!Serializing_v2.Load(Name, out data) || data.FormMinQuantityChanged?.GridHeaderMenu == null)
                {
                    return;
                }

                // Entries whose column is not in the grid any more are skipped.
                foreach (DictMenu item in data.FormMinQuantityChanged.GridHeaderMenu)
                {
                    if (!dgvMain.Columns.Contains(item.Name))
                    {
                        continue;
                    }
                    DataGridViewColumn c = dgvMain.Columns[item.Name];
                    // Visibility of the object column depends on the selected object, not on saved
                    // settings.
                    if (item.Name != nameof(colObject))
                    {
                        c.Visible = item.Checked;
                    }
                    // Saved indexes outside the current column count are ignored, as are widths
                    // that are not positive.
                    if (item.DisplayIndex >= 0 && item.DisplayIndex < dgvMain.Columns.Count)
                    {
                        // Setting DisplayIndex on a DataGridView column also moves other columns,
                        // so the final order depends on the order in which the entries are
                        // applied.
                        c.DisplayIndex = item.DisplayIndex;
                    }
                    if (item.Width.HasValue && item.Width.Value > 0)
                    {
                        c.Width = item.Width.Value;
                    }
                }

                // The object column is set from the current selection once the saved settings are
                // applied.
                UpdateObjectColumnVisibility();
            }
            catch (Exception ex)
            {
                // An exception part-way through leaves the columns handled so far with their
                // restored settings. It is logged and not rethrown.
                AppLogs.MessageLog(ex, $"{nameof(FMinQuantityChanged)}.{nameof(Deserializing)}", ELogStatus.Critical);
            }
        }

        #endregion //Сериализация

        #region Обработка ввода в таблице

        /// <summary>
        /// Attached to the grid's DataError event.
        /// </summary>
        private void dgvMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // This hides the grid's default error dialog for a value in colMinQuantity that cannot
            // be converted to decimal.
            e.ThrowException = false;
        }

        /// <summary>
        /// Raised when the grid shows an editor, which it may reuse between cells.
        /// </summary>
        private void dgvMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is attached only when the minimum-quantity column is being edited.
            int columnIndex = dgvMain.CurrentCell.ColumnIndex;
            // Only the editable column gets the key filter. Other columns are read-only and never
            // open an editor.
            if (dgvMain.Columns[columnIndex].Name == nameof(colMinQuantity))
            {
                // Unsubscribing first keeps a single handler, because the grid reuses the same
                // editing control for every edit.
                e.Control.KeyPress -= CheckKey;
                e.Control.KeyPress += CheckKey;
            }
        }

        /// <summary>
        /// Key filter for the minimum-quantity editor. Setting Handled to true drops the key.
        /// </summary>
        private void CheckKey(object sender, KeyPressEventArgs e)
        {
            if (sender is DataGridViewTextBoxEditingControl txt)
            {
                // Both '.' and ',' are turned into the first character of the configured decimal
                // separator. A second separator in the same cell is rejected.
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    // Typing "12" then '.' produces "12" followed by the separator. A second '.'
                    // or ',' after that is dropped.
                    e.KeyChar = CurrentSettings_v2.Separator[0];
                    e.Handled = txt.Text.Contains(e.KeyChar);
                    return;
                }
            }
            // Otherwise only digits and control keys such as Backspace pass, so a minus sign
            // cannot be typed.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        private void dgvMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting may run for an index the binding source no longer holds while it is
            // rebinding.
            if (e.RowIndex < 0 || e.RowIndex >= bsQuantities.Count)
            {
                return;
            }
            // Rows not bound to a MinQuantity keep the default style.
            if (!(bsQuantities[e.RowIndex] is BusinesLogic.MinQuantity minQ))
            {
                return;
            }

            // The above-minimum check runs first and needs positive stock. A row meeting neither
            // condition keeps the default background. A row where stock equals the minimum is
            // never highlighted.
            if (minQ.CurrentQuantity > minQ.Quantity && minQ.CurrentQuantity > 0)
            {
                // PapayaWhip is the fill of the above-minimum legend box.
                e.CellStyle.BackColor = System.Drawing.Color.PapayaWhip;
            }
            else if (minQ.CurrentQuantity < minQ.Quantity)
            {
                // LightPink is the fill of the below-minimum legend box.
                e.CellStyle.BackColor = System.Drawing.Color.LightPink;
            }
        }

        /// <summary>
        /// By this point the binding has written the edit into the row's Quantity, so the counter
        /// can include it.
        /// </summary>
        private void dgvMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the "changed" part of the table heading after each committed edit.
            UpdateRowCount();
        }

        #endregion //Обработка ввода в таблице

        /// <summary>Проверяет несохранённые изменения перед сменой выборки на экране</summary>
        /// <returns><see langword="true"/> — можно продолжать; <see langword="false"/> — отмена</returns>
        private bool EnsureNoUnsavedChanges()
        {
            // Commits the cell being edited first. Otherwise a value typed but not yet confirmed
            // would not show up as IsChanged.
            dgvMain.EndEdit();
            // With nothing loaded, or no row changed, the caller may go ahead without asking.
            if (quantities == null || !quantities.Any(q => q.IsChanged))
            {
                return true;
            }

            // The first button returns Yes and continues with a save. The Cancel button, or
            // closing the question, aborts the caller's operation.
            if (MessageExtra.ShowQuestion(
                    this,
                    Lang.Внимание,
                    "Есть несохранённые изменения минимальных количеств",
                    "Сохранить",
                    "Сохранить изменения и продолжить",
                    string.Empty,
                    string.Empty,
                    Lang.Cancel,
                    "Отменить операцию",
                    string.Empty,
                    string.Empty) != DialogResult.Yes)
            {
                return false;
            }

            // Saves without a second confirmation and without the success message, because the
            // user has just agreed in the question above.
            return SaveChangedRows(false, false, false);
        }

        /// <summary>Сохраняет изменённые минимальные количества в БД</summary>
        /// <param name="closeAfterSuccess">Закрыть форму с <see cref="DialogResult.OK"/> после успешного сохранения</param>
        /// <param name="askConfirm">Запрашивать подтверждение</param>
        private bool SaveChangedRows(bool closeAfterSuccess, bool askConfirm, bool showSuccessMessage = true)
        {
            // Commits a cell that is still being edited, so its value is counted among the
            // changes.
            dgvMain.EndEdit();

            // Returns false when nothing is loaded but true when data is loaded and nothing is
            // changed. Callers treat true as "safe to continue".
            if (quantities == null || quantities.Count == 0)
            {
                return false;
            }

            // Changed rows come from the full list, so rows hidden by the current filters are
            // saved as well.
            List<BusinesLogic.MinQuantity> changed = quantities.Where(q => q.IsChanged).ToList();
            if (changed.Count == 0)
            {
                // The "nothing to save" message is shown only for the explicit Save button,
                // because that is the only call that passes askConfirm.
                if (askConfirm)
                {
                    MessageExtra.Show(this, Lang.Внимание, "Нет изменений для сохранения.", string.Empty, string.Empty);
                }
                return true;
            }

            // The confirmation shows how many records will be saved, for example "Будет сохранено
            // записей: 3".
            if (askConfirm && MessageExtra.ShowQuestion(
                    this,
                    Lang.Внимание,
                    Lang.ВыДействительноХотитеИзменитьМинимальныеКоличестваДляТоваров,
                    Lang.Да,
                    $"Будет сохранено записей: {changed.Count}",
                    Lang.Нет,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty) != DialogResult.Yes)
            {
                return false;
            }

            // Under "all objects" the inserted entry's DisplayName is itself the "all" caption.
            string objectName = ((BusinesLogic.Object_v3)cbObjects.SelectedItem)?.DisplayName ?? Lang.Все;
            // The application log records the confirmation before any row is written.
            ApplicationLog.AddRecord(string.Format(Lang.ПользовательПодтвердилМассовоеИзменениеМинимальныхКоличествДляОбъекта, objectName));

            WaitPlease.ShowWithDataAsync(Lang.Сохранение, false);
            try
            {
                int total = changed.Count;
                // Rows are written in the order they appear in the full list.
                for (int i = 0; i < total; i++)
                {
                    // The counter is 1-based, for example "Сохранение 1 из 3".
                    GlobalEvent.UpdateProgress($"{Lang.Сохранение} {i + 1} из {total}");
                    BusinesLogic.MinQuantity item = changed[i];
                    // Rows are saved one by one, and the first failure stops the loop. Rows saved
                    // before it have OriginalQuantity reset. The failing row and those after it
                    // keep their edited values and stay counted as changed.
                    if (!item.AddUpdate())
                    {
                        WaitPlease.Close();
                        MessageExtra.ShowWarning(this, Lang.Внимание, string.Format(Lang.ВозниклаОшибкаПриИзмененииМинимальныхКоличествДляОбъекта, objectName));
                        // Refreshes the heading so it shows how many rows are still unsaved.
                        UpdateRowCount();
                        return false;
                    }
                    // Resetting the baseline after a successful save stops the row from counting
                    // as changed again.
                    item.OriginalQuantity = item.Quantity;
                }
            }
            finally
            {
                // Closes the wait window on every path out of the loop, including exceptions.
                WaitPlease.Close();
            }

            // Recorded only when every changed row was saved.
            ApplicationLog.AddRecord(string.Format(Lang.ВыполненоМассовоеИзменениеМинимальныхКоличествДляОбъекта, objectName));
            UpdateRowCount();

            if (showSuccessMessage)
            {
                MessageExtra.Show(this, Lang.Внимание, string.Format(Lang.ВыполненоМассовоеИзменениеМинимальныхКоличествДляОбъекта, objectName));
            }

            if (closeAfterSuccess)
            {
                // Setting DialogResult on a modally shown form closes it, and FormClosing then
                // saves the layout.
                DialogResult = DialogResult.OK;
            }

            return true;
        }

        /// <summary>Проверяет, есть ли строки для выбранной области действия</summary>
        private bool EnsureHasRowsForScopeQuestion(bool allowAllOnObject)
        {
            // Copying may use every row of the object even when the current filter leaves none on
            // screen.
            bool hasOnScreen = (filteredQuantities?.Count ?? 0) > 0;
            bool hasFullLoad = (quantities?.Count ?? 0) > 0;
            if (hasOnScreen || (allowAllOnObject && hasFullLoad))
            {
                return true;
            }

            // The second text tells the user to load data or loosen the filters.
            MessageExtra.Show(this, Lang.Внимание, "Нет строк в таблице", "Сначала нажмите «Показать» или измените фильтры.");
            return false;
        }

        /// <summary>Вопрос об области действия массовой операции</summary>
        private bool TryAskRowScope(string title, string instruction, bool allowAllOnObject, out RowScope scope)
        {
            // Assigned up front so the out parameter has a value on every return path.
            scope = RowScope.Selected;

            DialogResult answer;
            if (allowAllOnObject)
            {
                // Three choices: selected rows, rows on screen, and all rows of the loaded object.
                answer = MessageExtra.ShowQuestion_AllButtons(
                    this,
                    title,
                    instruction,
                    "Выделенные строки",
                    "Только для выделенных строк таблицы",
                    string.Empty,
                    string.Empty,
                    "Все строки на экране",
                    "Для всех строк, видимых сейчас на экране",
                    "Все с текущего объекта",
                    "Все минимальные количества загруженного объекта",
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    "Отменить операцию",
                    Lang.Cancel,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty);
            }
            else
            {
                // Same question without the "all on object" button. It is used by mass set and
                // auto-order.
                answer = MessageExtra.ShowQuestion_AllButtons(
                    this,
                    title,
                    instruction,
                    "Выделенные строки",
                    "Только для выделенных строк таблицы",
                    string.Empty,
                    string.Empty,
                    "Все строки на экране",
                    "Для всех строк, видимых сейчас на экране",
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    "Отменить операцию",
                    Lang.Cancel,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty);
            }

            // DialogResult.Cancel here stands for "all rows on screen" and DialogResult.Ignore for
            // "all on the object". These results must stay matched to the button order passed to
            // ShowQuestion_AllButtons above. Any other result aborts the operation.
            switch (answer)
            {
                case DialogResult.Yes:
                    scope = RowScope.Selected;
                    return true;
                case DialogResult.Cancel:
                    scope = RowScope.OnScreen;
                    return true;
                // Ignore counts only when the third button was offered. Otherwise it falls to
                // default and the operation is cancelled.
                case DialogResult.Ignore when allowAllOnObject:
                    scope = RowScope.AllOnObject;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Собирает строки по выбранной области действия</summary>
        private bool TryGetScopedRows(RowScope scope, out List<BusinesLogic.MinQuantity> items)
        {
            items = null;

            switch (scope)
            {
                case RowScope.Selected:
                    // Takes the grid's selected rows, so rows hidden by filters can never be part
                    // of this scope.
                    items = GetSelectedItems();
                    if (items.Count == 0)
                    {
                        MessageExtra.Show(this, Lang.Внимание, "Нет выделенных строк", "Выделите одну или несколько строк в таблице.");
                        return false;
                    }
                    return true;

                case RowScope.OnScreen:
                    // Lists are copied, so later reloads or refilters do not change the set being
                    // processed. The row objects themselves are shared.
                    items = filteredQuantities?.ToList() ?? new List<BusinesLogic.MinQuantity>();
                    if (items.Count == 0)
                    {
                        MessageExtra.Show(this, Lang.Внимание, "Нет строк на экране", "Сначала нажмите «Показать» или измените фильтры.");
                        return false;
                    }
                    return true;

                case RowScope.AllOnObject:
                    // "All on object" requires a specific object. Under "all objects" the loaded
                    // list would mix several objects.
                    if (loadedObjectId <= 0)
                    {
                        MessageExtra.ShowWarning(this, Lang.Внимание, "Выберите объект", "Вариант «Все с текущего объекта» доступен только при выбранном конкретном объекте.");
                        return false;
                    }
                    // Every row of the loaded object, including rows the current filters hide.
                    items = quantities?.ToList() ?? new List<BusinesLogic.MinQuantity>();
                    if (items.Count == 0)
                    {
                        MessageExtra.Show(this, Lang.Внимание, "Нет данных по объекту", "Сначала нажмите «Показать» для загрузки минимальных количеств.");
                        return false;
                    }
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Opens the partner dictionary and takes the first selected item as the order supplier.
        /// </summary>
        private bool TrySelectPartner(out BusinesLogic.Partner_v3 partner)
        {
            partner = null;
            BusinesLogic.Partner_v3.GetAll();
            using (FDictionary frm = new FDictionary(string.Empty, string.Empty, false))
            {
                // The dictionary is opened for partners, in multiple-selection mode, for a
                // supplier request. Only the first selected item is used.
                frm.TypeData = (int)ECodeDataType.Partners;
                frm.TypeChange = (int)TypesChanges.multiply;
                frm.TypeOperation = (int)ECodeOperationType.RequestSupplier;
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                if (frm.selectedItems == null || frm.selectedItems.Count == 0)
                {
                    return false;
                }
                // The as-cast gives null when the selected item is not a Partner_v3.
                partner = frm.selectedItems[0] as BusinesLogic.Partner_v3;
                // A selection that is not a partner, or has no valid ID, is refused with a
                // warning.
                if (partner == null || partner.ID <= 0)
                {
                    MessageExtra.ShowWarning(this, Lang.Внимание, Lang.WarningNoPartnerHasBeenSelectedForTheOrder);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Opens the object dictionary and takes the first selected item as the copy destination.
        /// Unlike the partner picker, a bad choice returns false without a warning.
        /// </summary>
        private bool TrySelectObject(out BusinesLogic.Object_v3 obj)
        {
            obj = null;
            using (FDictionary frm = new FDictionary(string.Empty, string.Empty, false))
            {
                frm.TypeData = (int)ECodeDataType.Objects;
                frm.TypeChange = (int)TypesChanges.multiply;
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                if (frm.selectedItems == null || frm.selectedItems.Count == 0)
                {
                    return false;
                }
                // The as-cast gives null when the selected item is not an Object_v3.
                obj = frm.selectedItems[0] as BusinesLogic.Object_v3;
                // The dialog being closed, an empty selection or a non-positive ID all count as no
                // choice.
                return obj != null && obj.ID > 0;
            }
        }

        /// <summary>Массовое указание минимального количества</summary>
        private void btnMassSet_Click(object sender, EventArgs e)
        {
            // Pending edits are saved or the action is cancelled first. After that, the only
            // unsaved changes are the ones this action makes.
            if (!EnsureNoUnsavedChanges())
            {
                return;
            }
            if (!EnsureHasRowsForScopeQuestion(false))
            {
                return;
            }
            // false leaves out the "all on object" choice, so only selected rows or rows on screen
            // can be set.
            if (!TryAskRowScope("Установить минимальное количество", "Для каких строк установить значение?", false, out RowScope scope))
            {
                return;
            }
            if (!TryGetScopedRows(scope, out List<BusinesLogic.MinQuantity> items))
            {
                return;
            }

            // Assigns in memory only. The new values reach the database through "Save and close"
            // or a later save prompt.
            if (!TryAskDecimal("Массовое назначение", "Минимальное количество:", 0, out decimal quantity))
            {
                return;
            }

            // The scoped lists hold the same row objects as quantities, so the full list and the
            // grid both see the new value.
            foreach (BusinesLogic.MinQuantity item in items)
            {
                item.Quantity = quantity;
            }
            // Redraws the rows so the new minimums and their highlighting show up.
            dgvMain.Refresh();
            // The heading then includes the rows changed by this assignment.
            UpdateRowCount();
        }

        /// <summary>Копирует минимальные количества на другой объект</summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (!EnsureNoUnsavedChanges())
            {
                return;
            }
            // The source must be one object. Copying from the "all" view is refused.
            if (loadedObjectId <= 0)
            {
                MessageExtra.ShowWarning(this, Lang.Внимание, "Выберите объект", "Копирование выполняется с текущего выбранного объекта. Выберите объект и нажмите «Показать».");
                return;
            }
            // true allows the "all on object" choice even when the filters show no rows.
            if (!EnsureHasRowsForScopeQuestion(true))
            {
                return;
            }
            // The source name is looked up by loadedObjectId. When no object matches,
            // concatenating null leaves the name empty inside the quotes.
            if (!TryAskRowScope("Копировать минимальные количества", "С объекта «" + TeltaRexData.Objects.FirstOrDefault(o => o.ID == loadedObjectId)?.DisplayName + "». Какие строки копировать?", true, out RowScope scope))
            {
                return;
            }
            if (!TryGetScopedRows(scope, out List<BusinesLogic.MinQuantity> items))
            {
                return;
            }

            // Cancelling the destination choice ends the operation silently.
            if (!TrySelectObject(out BusinesLogic.Object_v3 destObject))
            {
                return;
            }
            // An object cannot be copied onto itself.
            if (destObject.ID == loadedObjectId)
            {
                MessageExtra.ShowWarning(this, Lang.Внимание, "Объекты совпадают", "Выберите другой объект-приёмник.");
                return;
            }

            // The question gives the number of rows and the destination name before anything is
            // written.
            if (MessageExtra.ShowQuestion(this,
                    Lang.Копировать,
                    $"Скопировать минимальные количества ({items.Count}) на «{destObject.DisplayName}»?",
                    Lang.Да,
                    "Данные на объекте-приёмнике будут перезаписаны для выбранных товаров",
                    Lang.Нет,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty) != DialogResult.Yes)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // Only the database is written. The rows in memory are not changed by the copy.
                if (!BusinesLogic.MinQuantity.CopyMinQuantities(destObject, items))
                {
                    MessageExtra.ShowWarning(this, Lang.Внимание, "Не удалось скопировать минимальные количества.");
                    // The finally block still restores the cursor after this early return.
                    return;
                }

                // The detail line repeats the number of records and the destination.
                MessageExtra.Show(this, Lang.Копировать,
                    "Минимальные количества скопированы.",
                    $"Записей: {items.Count}. Объект: {destObject.DisplayName}");

                if (MessageExtra.ShowQuestion(this,
                        Lang.Объект,
                        $"Выбрать объект «{destObject.DisplayName}» на экране?",
                        Lang.Да,
                        "Будут загружены минимальные количества выбранного объекта",
                        Lang.Нет,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty) == DialogResult.Yes)
                {
                    // Selecting the destination and calling the Show handler reloads the grid with
                    // the copied values.
                    cbObjects.SelectedValue = destObject.ID;
                    // btnApply_Click repeats its own unsaved-changes check before reloading.
                    btnApply_Click(sender, e);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>Автоматический заказ поставщику по минимальным количествам</summary>
        private void btnAutoRequest_Click(object sender, EventArgs e)
        {
            if (!EnsureNoUnsavedChanges())
            {
                return;
            }
            if (!EnsureHasRowsForScopeQuestion(false))
            {
                return;
            }
            if (!TryAskRowScope("Автозаказ", "Создать заказ поставщику. Для каких строк?", false, out RowScope scope))
            {
                return;
            }
            if (!TryGetScopedRows(scope, out List<BusinesLogic.MinQuantity> items))
            {
                return;
            }

            // Cancelling or a bad partner choice ends the operation before any document is built.
            if (!TrySelectPartner(out BusinesLogic.Partner_v3 partner))
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // All document building, saving and error reporting happens inside this call.
                CreateAutoRequestFromItems(items, partner);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds and saves one supplier request per object from the given rows. It reports the
        /// result, and any exception, to the user.
        /// </summary>
        private void CreateAutoRequestFromItems(IList<BusinesLogic.MinQuantity> items, BusinesLogic.Partner_v3 partner)
        {
            try
            {
                // In MinQuantity, Quantity is the minimum and CurrentQuantity is the stock. Only
                // rows below their minimum that belong to a real object are kept. Grouping by
                // object gives each object its own supplier order.
                List<IGrouping<int, BusinesLogic.MinQuantity>> objectGroups = items
                    .Where(i => i != null && i.Object != null && i.Object.ID > 0 && i.CurrentQuantity < i.Quantity)
                    .GroupBy(i => i.Object.ID)
                    .ToList();

                // No row in scope is below its minimum on a real object, so no order is needed.
                if (objectGroups.Count == 0)
                {
                    MessageExtra.Show(this, "Автозаказ", Lang.WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired);
                    return;
                }

                // Collects one line per saved document, used for the final message.
                List<string> createdDocs = new List<string>();
                foreach (IGrouping<int, BusinesLogic.MinQuantity> objGroup in objectGroups)
                {
                    // Every row in a group shares the same object ID, so the first row supplies
                    // the destination object.
                    BusinesLogic.Object_v3 destinationObject = objGroup.First().Object;
                    // Every order uses the same partner and the current time. Only the destination
                    // object differs per group.
                    OperationData op = new OperationData
                    {
                        TypeOperation = (int)ECodeOperationType.RequestSupplier,
                        Partner = partner,
                        Object = destinationObject,
                        CurrentDocDate = DateTime.Now
                    };

                    // The helper is set up for a supplier request around this group's operation
                    // data. Rows are added to it and it saves the document.
                    OperationHelper opH = new OperationHelper().Init(ECodeOperationType.RequestSupplier, op);
                    foreach (BusinesLogic.MinQuantity item in objGroup)
                    {
                        // Goods that cannot be loaded, or whose TypeID is not 1, are left out of
                        // the order.
                        if (!BusinesLogic.Good_v3.Get(item.GoodID, out BusinesLogic.Good_v3 good) || good.TypeID != (int)EGoodType.GoodBase)
                        {
                            continue;
                        }
                        // By this point the filter above guarantees CurrentQuantity < Quantity, so
                        // the absolute value is simply the shortfall. With a minimum of 10 and 3
                        // in stock, 7 are ordered. With a minimum of 5 and -2 in stock, 7 are
                        // ordered.
                        decimal qty = Math.Abs(item.CurrentQuantity - item.Quantity);
                        if (qty <= 0)
                        {
                            continue;
                        }

                        // Prices come from the loaded good card, not from the MinQuantity row.
                        Operation operation = new Operation
                        {
                            Good = good,
                            Quantity = qty,
                            PriceIn = good.PriceIn,
                            PriceInNotEdit = good.PriceIn,
                            PriceOut = good.PriceOut,
                            PriceOutNotEdit = good.PriceOut,
                            CurrencyID = 1,
                            CurrencyValue = 1
                        };
                        // VAT for each price is computed with the good's VAT rate.
                        operation.VatIn = MethodsOperations.CalcVat(operation.PriceIn, good.VAT.VatValue);
                        operation.VatOut = MethodsOperations.CalcVat(operation.PriceOut, good.VAT.VatValue);
                        // The row total is based on the sale price and the quantity, with a margin
                        // of 0.
                        operation.GoodTotal = GlobalCommon.GetTotalWithMargin(operation.PriceOut, 0, operation.Quantity);
                        opH.AddRow(operation, op.Note);
                    }

                    // An object whose rows were all skipped produces no document.
                    if (opH.dtCurrent.Rows.Count == 0)
                    {
                        continue;
                    }

                    // A failed save stops the whole run. Orders already saved for earlier objects
                    // stay created, and the final summary message is not shown for them.
                    if (!opH.Save())
                    {
                        MessageExtra.ShowWarning(this, "Автозаказ", Lang.ErrorFailedCreateOrderDocument);
                        return;
                    }

                    // DocNumber is read after Save, so the line shows the number of the saved
                    // document.
                    string docRef = $"Создан автоматический заказ поставщику №{opH.DocNumber} (до минимальных количеств) · {destinationObject.DisplayName}";
                    createdDocs.Add(docRef);
                    // Each created order is also written to the application log.
                    ApplicationLog.Add(docRef);
                }

                // Reached when every group was skipped, so no document was saved.
                if (createdDocs.Count == 0)
                {
                    MessageExtra.Show(this, "Автозаказ", Lang.WarningAccordingToTheseConditionsCreationOfAnOrderIsNotRequired);
                    return;
                }

                // With one document, its line is the message. With several, the heading gives the
                // count and the details list each line on its own row.
                MessageExtra.Show(
                    this,
                    "Автозаказ",
                    createdDocs.Count == 1 ? createdDocs[0] : $"Создано заказов: {createdDocs.Count}",
                    createdDocs.Count > 1 ? string.Join("\r\n", createdDocs) : string.Empty);
            }
            catch (Exception ex)
            {
                // Documents saved before the exception stay saved. The user sees the exception
                // message as the detail.
                AppLogs.MessageLog(ex, Lang.ErrorFailedCreateOrderDocument, ELogStatus.Critical);
                MessageExtra.ShowWarning(this, "Автозаказ", Lang.ErrorFailedCreateOrderDocument, ex.Message);
            }
        }

        /// <summary>
        /// Returns the objects bound to the selected grid rows. Rows not bound to a MinQuantity are
        /// skipped.
        /// </summary>
        private List<BusinesLogic.MinQuantity> GetSelectedItems()
        {
            return dgvMain.SelectedRows.Cast<DataGridViewRow>()
                .Where(r => r.DataBoundItem is BusinesLogic.MinQuantity)
                .Select(r => (BusinesLogic.MinQuantity)r.DataBoundItem)
                .ToList();
        }

        /// <summary>
        /// Shows the quantity input dialog. It returns false, with value left at the default,
        /// unless the dialog closes with OK.
        /// </summary>
        private bool TryAskDecimal(string title, string prompt, decimal defaultValue, out decimal value)
        {
            // The default is kept when the dialog is cancelled.
            value = defaultValue;
            using (FEnterQuantity dlg = new FEnterQuantity(title, prompt, defaultValue))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // dlg.Value is read before the using block disposes the dialog.
                value = dlg.Value;
                return true;
            }
        }

        /// <summary>
        /// Attached to "Save and close". It is the only caller that passes askConfirm as true.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Asks for confirmation. On success, DialogResult is set to OK, which closes the form.
            SaveChangedRows(true, true);
        }

        #endregion //Приватные методы

        #region Вложенные типы

        /// <summary>
        /// Which rows a mass operation applies to. Values start at 1.
        /// </summary>
        private enum RowScope
        {
            Selected = 1,
            OnScreen = 2,
            AllOnObject = 3
        }

        /// <summary>
        /// The legend toggle currently applied on top of the other filters.
        /// </summary>
        private enum StockHighlightFilter
        {
            /// <summary>
            /// All adds no condition, because the switch in ApplyFilters has no case for it.
            /// </summary>
            All = 0,
            BelowMin = 1,
            AboveMin = 2
        }

        #endregion //Вложенные типы

        #region Элементы формы

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose only passes the call on to the
        /// base class.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The only grid, bound to bsQuantities. Its event handlers are attached in
        /// InitializeComponent.
        /// </summary>
        private TeltaRexDataGridView dgvMain;
        private TableLayoutPanel tlpMain;
        private ComboBox cbObjects;
        private Label label1;
        private Label label2;
        private Label lblObject;
        /// <summary>
        /// Hidden column bound to GoodID. It is left out of the column menu and the saved layout.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        /// <summary>
        /// Bound to ObjectName. It is shown only while "all objects" is selected.
        /// </summary>
        private DataGridViewTextBoxColumn colObject;
        private DataGridViewTextBoxColumn GroupName;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn colArticle;
        private DataGridViewTextBoxColumn colBarcode;
        private DataGridViewTextBoxColumn DisplayName;
        private DataGridViewTextBoxColumn MeasureMain;
        private DataGridViewTextBoxColumn colPriceIn;
        private DataGridViewTextBoxColumn colPriceOut;
        /// <summary>
        /// The only editable column. It is bound to Quantity, which in MinQuantity is the minimum.
        /// </summary>
        private DataGridViewTextBoxColumn colMinQuantity;
        /// <summary>
        /// Bound to CurrentQuantity, the stock on the object, even though the field is named
        /// Quantity.
        /// </summary>
        private DataGridViewTextBoxColumn Quantity;
        private Panel pnlTop;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        /// <summary>
        /// Opens kcmOptions, whose three items start mass set, copy and auto-order.
        /// </summary>
        private KryptonDropButton kdbOptions;
        private KryptonContextMenu kcmOptions;
        private KryptonContextMenuItems kryptonContextMenuItemsOptions;
        private KryptonContextMenuItem kcmiMassSet;
        private KryptonContextMenuItem kcmiCopy;
        private KryptonContextMenuItem kcmiAutoRequest;
        private KryptonButton kbClose;
        private KryptonGroupBox kgbFilters;
        private TableLayoutPanel tlpFilters;
        private KryptonButton kbShow;
        /// <summary>
        /// Above-minimum legend filled PapayaWhip. Clicking it toggles the above-minimum filter.
        /// </summary>
        private KryptonGroupBox kgbMaxQuantity;
        /// <summary>
        /// Below-minimum legend filled LightPink. Clicking it toggles the below-minimum filter.
        /// </summary>
        private KryptonGroupBox kgbMinQuantity;
        /// <summary>
        /// Its heading is where UpdateRowCount writes the row counter.
        /// </summary>
        private KryptonGroupBox kgbTable;
        private Label lblGoodsVisibility;
        private ComboBox cbGoodsVisibility;
        private Label lblMinQuantityFilter;
        private ComboBox cbMinQuantityFilter;
        private Label lblGoodsGroups;
        /// <summary>
        /// Read-only text box whose two button specs clear the groups or open the group dialog.
        /// </summary>
        private KryptonTextBox ktbGoodsGroups;
        private ButtonSpecAny bsaClear;
        private ButtonSpecAny bsaOpenGroups;
        private Label lblSearch;
        /// <summary>
        /// Each text change filters the list again.
        /// </summary>
        private TextBox tbSearch;

        /// <summary>
        /// Frees the designer container when there is one, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches the event handlers. The filter combos use
        /// SelectionChangeCommitted, which fires only on user changes. cbObjects has no handler, so
        /// a new object loads only through "Show". kbClose closes the form through its DialogResult
        /// without saving edits.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FMinQuantityChanged));
            DataGridViewCellStyle priceInCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle priceOutCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle minQuantityCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle quantityCellStyle = new DataGridViewCellStyle();
            PaletteDrawBorders allBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            tlpMain = new TableLayoutPanel();
            pnlTop = new Panel();
            flpTop = new FlowLayoutPanel();
            kbSave = new KryptonButton();
            kbClose = new KryptonButton();
            kdbOptions = new KryptonDropButton();
            kcmOptions = new KryptonContextMenu();
            kryptonContextMenuItemsOptions = new KryptonContextMenuItems();
            kcmiMassSet = new KryptonContextMenuItem();
            kcmiCopy = new KryptonContextMenuItem();
            kcmiAutoRequest = new KryptonContextMenuItem();
            kgbFilters = new KryptonGroupBox();
            tlpFilters = new TableLayoutPanel();
            lblObject = new Label();
            cbObjects = new ComboBox();
            lblGoodsVisibility = new Label();
            cbGoodsVisibility = new ComboBox();
            lblMinQuantityFilter = new Label();
            cbMinQuantityFilter = new ComboBox();
            lblGoodsGroups = new Label();
            ktbGoodsGroups = new KryptonTextBox();
            bsaClear = new ButtonSpecAny();
            bsaOpenGroups = new ButtonSpecAny();
            lblSearch = new Label();
            tbSearch = new TextBox();
            kbShow = new KryptonButton();
            kgbMaxQuantity = new KryptonGroupBox();
            label1 = new Label();
            kgbMinQuantity = new KryptonGroupBox();
            label2 = new Label();
            kgbTable = new KryptonGroupBox();
            dgvMain = new TeltaRexDataGridView();
            ID = new DataGridViewTextBoxColumn();
            colObject = new DataGridViewTextBoxColumn();
            GroupName = new DataGridViewTextBoxColumn();
            Code = new DataGridViewTextBoxColumn();
            colArticle = new DataGridViewTextBoxColumn();
            colBarcode = new DataGridViewTextBoxColumn();
            DisplayName = new DataGridViewTextBoxColumn();
            MeasureMain = new DataGridViewTextBoxColumn();
            colPriceIn = new DataGridViewTextBoxColumn();
            colPriceOut = new DataGridViewTextBoxColumn();
            colMinQuantity = new DataGridViewTextBoxColumn();
            Quantity = new DataGridViewTextBoxColumn();
            tlpMain.SuspendLayout();
            pnlTop.SuspendLayout();
            flpTop.SuspendLayout();
            ((ISupportInitialize)kgbFilters).BeginInit();
            ((ISupportInitialize)kgbFilters.Panel).BeginInit();
            kgbFilters.Panel.SuspendLayout();
            kgbFilters.SuspendLayout();
            tlpFilters.SuspendLayout();
            ((ISupportInitialize)kgbMaxQuantity).BeginInit();
            ((ISupportInitialize)kgbMaxQuantity.Panel).BeginInit();
            kgbMaxQuantity.Panel.SuspendLayout();
            kgbMaxQuantity.SuspendLayout();
            ((ISupportInitialize)kgbMinQuantity).BeginInit();
            ((ISupportInitialize)kgbMinQuantity.Panel).BeginInit();
            kgbMinQuantity.Panel.SuspendLayout();
            kgbMinQuantity.SuspendLayout();
            ((ISupportInitialize)kgbTable).BeginInit();
            ((ISupportInitialize)kgbTable.Panel).BeginInit();
            kgbTable.Panel.SuspendLayout();
            kgbTable.SuspendLayout();
            ((ISupportInitialize)dgvMain).BeginInit();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(pnlTop, 0, 0);
            tlpMain.Controls.Add(kgbFilters, 0, 1);
            tlpMain.Controls.Add(kgbTable, 1, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(3, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new Size(978, 497);
            tlpMain.TabIndex = 15;
            // 
            // pnlTop
            // 
            pnlTop.BackColor = Color.Transparent;
            tlpMain.SetColumnSpan(pnlTop, 2);
            pnlTop.Controls.Add(flpTop);
            pnlTop.Controls.Add(kdbOptions);
            pnlTop.Dock = DockStyle.Fill;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Margin = new Padding(0);
            pnlTop.Name = "pnlTop";
            pnlTop.Padding = new Padding(0, 0, 72, 0);
            pnlTop.Size = new Size(978, 50);
            pnlTop.TabIndex = 57;
            // 
            // flpTop
            // 
            flpTop.BackColor = Color.Transparent;
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new Size(906, 50);
            flpTop.TabIndex = 0;
            // 
            // kbSave
            // 
            kbSave.Cursor = Cursors.Hand;
            kbSave.Location = new Point(3, 3);
            kbSave.Name = "kbSave";
            kbSave.OverrideDefault.Back.Color1 = Color.White;
            kbSave.OverrideDefault.Back.Color2 = Color.White;
            kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbSave.OverrideDefault.Border.DrawBorders = allBorders;
            kbSave.Size = new Size(200, 44);
            kbSave.StateCommon.Back.Color1 = Color.White;
            kbSave.StateCommon.Back.Color2 = Color.White;
            kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            kbSave.StateCommon.Border.DrawBorders = allBorders;
            kbSave.StateCommon.Border.Rounding = 20F;
            kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbSave.StateTracking.Back.Color1 = Color.Transparent;
            kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            kbSave.StateTracking.Border.DrawBorders = allBorders;
            kbSave.StateTracking.Border.Rounding = 20F;
            kbSave.TabIndex = 21;
            kbSave.Values.DropDownArrowColor = Color.Empty;
            kbSave.Values.Image = UI.Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += btnOK_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.DialogResult = DialogResult.Cancel;
            kbClose.Location = new Point(209, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = allBorders;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new Size(94, 44);
            kbClose.StateCommon.Back.Color1 = Color.Transparent;
            kbClose.StateCommon.Back.Color2 = Color.Transparent;
            kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = allBorders;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbClose.StateTracking.Back.Color1 = Color.Transparent;
            kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = allBorders;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.Values.DropDownArrowColor = Color.Empty;
            kbClose.Values.Text = "Закрыть";
            // 
            // kdbOptions
            // 
            kdbOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            kdbOptions.Cursor = Cursors.Hand;
            kdbOptions.KryptonContextMenu = kcmOptions;
            kdbOptions.Location = new Point(909, 3);
            kdbOptions.Name = "kdbOptions";
            kdbOptions.OverrideDefault.Back.Color1 = Color.White;
            kdbOptions.OverrideDefault.Back.Color2 = Color.White;
            kdbOptions.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kdbOptions.OverrideDefault.Border.DrawBorders = allBorders;
            kdbOptions.Size = new Size(66, 44);
            kdbOptions.Splitter = false;
            kdbOptions.StateCommon.Back.Color1 = Color.White;
            kdbOptions.StateCommon.Back.Color2 = Color.White;
            kdbOptions.StateCommon.Border.Color1 = Color.Gainsboro;
            kdbOptions.StateCommon.Border.DrawBorders = allBorders;
            kdbOptions.StateCommon.Border.Rounding = 20F;
            kdbOptions.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kdbOptions.StateTracking.Back.Color1 = Color.Transparent;
            kdbOptions.StateTracking.Border.Color1 = Color.DarkOrange;
            kdbOptions.StateTracking.Border.DrawBorders = allBorders;
            kdbOptions.StateTracking.Border.Rounding = 20F;
            kdbOptions.TabIndex = 23;
            kdbOptions.Values.DropDownArrowColor = Color.Empty;
            kdbOptions.Values.Image = (Image)resources.GetObject("kdbOptions.Values.Image");
            kdbOptions.Values.Text = "";
            // 
            // kcmOptions
            // 
            kcmOptions.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuItemsOptions });
            kcmOptions.StateCommon.ControlInner.Back.Color1 = Color.White;
            kcmOptions.StateCommon.ControlInner.Back.Color2 = Color.White;
            kcmOptions.StateCommon.ControlOuter.Border.Rounding = 4F;
            // 
            // kryptonContextMenuItemsOptions
            // 
            kryptonContextMenuItemsOptions.Items.AddRange(new KryptonContextMenuItemBase[] { kcmiMassSet, kcmiCopy, kcmiAutoRequest });
            // 
            // kcmiMassSet
            // 
            kcmiMassSet.Text = "Установить значение";
            kcmiMassSet.Click += btnMassSet_Click;
            // 
            // kcmiCopy
            // 
            kcmiCopy.Text = "Копировать на другой объект";
            kcmiCopy.Click += btnCopy_Click;
            // 
            // kcmiAutoRequest
            // 
            kcmiAutoRequest.Text = "Автозаказ";
            kcmiAutoRequest.Click += btnAutoRequest_Click;
            // 
            // kgbFilters
            // 
            kgbFilters.Dock = DockStyle.Fill;
            kgbFilters.Location = new Point(3, 53);
            kgbFilters.Panel.Controls.Add(tlpFilters);
            kgbFilters.Panel.Padding = new Padding(3);
            kgbFilters.Size = new Size(224, 441);
            kgbFilters.TabIndex = 58;
            kgbFilters.Values.Heading = "";
            // 
            // tlpFilters
            // 
            tlpFilters.BackColor = Color.Transparent;
            tlpFilters.ColumnCount = 1;
            tlpFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFilters.Controls.Add(lblObject, 0, 0);
            tlpFilters.Controls.Add(cbObjects, 0, 1);
            tlpFilters.Controls.Add(lblGoodsVisibility, 0, 2);
            tlpFilters.Controls.Add(cbGoodsVisibility, 0, 3);
            tlpFilters.Controls.Add(lblMinQuantityFilter, 0, 4);
            tlpFilters.Controls.Add(cbMinQuantityFilter, 0, 5);
            tlpFilters.Controls.Add(lblGoodsGroups, 0, 6);
            tlpFilters.Controls.Add(ktbGoodsGroups, 0, 7);
            tlpFilters.Controls.Add(lblSearch, 0, 8);
            tlpFilters.Controls.Add(tbSearch, 0, 9);
            tlpFilters.Controls.Add(kbShow, 0, 10);
            tlpFilters.Controls.Add(kgbMaxQuantity, 0, 12);
            tlpFilters.Controls.Add(kgbMinQuantity, 0, 13);
            tlpFilters.Dock = DockStyle.Fill;
            tlpFilters.Location = new Point(3, 3);
            tlpFilters.Name = "tlpFilters";
            tlpFilters.RowCount = 14;
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFilters.RowStyles.Add(new RowStyle());
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFilters.RowStyles.Add(new RowStyle());
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFilters.RowStyles.Add(new RowStyle());
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFilters.RowStyles.Add(new RowStyle());
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFilters.RowStyles.Add(new RowStyle());
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            tlpFilters.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            tlpFilters.Size = new Size(214, 429);
            tlpFilters.TabIndex = 23;
            // 
            // lblObject
            // 
            lblObject.Dock = DockStyle.Fill;
            lblObject.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblObject.Location = new Point(0, 0);
            lblObject.Margin = new Padding(0, 0, 0, 1);
            lblObject.Name = "lblObject";
            lblObject.Size = new Size(214, 19);
            lblObject.TabIndex = 14;
            lblObject.Text = "Объект";
            lblObject.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbObjects
            // 
            cbObjects.Dock = DockStyle.Fill;
            cbObjects.DropDownStyle = ComboBoxStyle.DropDownList;
            cbObjects.FormattingEnabled = true;
            cbObjects.Location = new Point(2, 20);
            cbObjects.Margin = new Padding(2, 0, 0, 0);
            cbObjects.Name = "cbObjects";
            cbObjects.Size = new Size(212, 23);
            cbObjects.TabIndex = 14;
            // 
            // lblGoodsVisibility
            // 
            lblGoodsVisibility.Dock = DockStyle.Fill;
            lblGoodsVisibility.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblGoodsVisibility.Location = new Point(0, 43);
            lblGoodsVisibility.Margin = new Padding(0, 0, 0, 1);
            lblGoodsVisibility.Name = "lblGoodsVisibility";
            lblGoodsVisibility.Size = new Size(214, 19);
            lblGoodsVisibility.TabIndex = 30;
            lblGoodsVisibility.Text = "Отображать товары";
            lblGoodsVisibility.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbGoodsVisibility
            // 
            cbGoodsVisibility.Dock = DockStyle.Fill;
            cbGoodsVisibility.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGoodsVisibility.FormattingEnabled = true;
            cbGoodsVisibility.Location = new Point(2, 63);
            cbGoodsVisibility.Margin = new Padding(2, 0, 0, 0);
            cbGoodsVisibility.Name = "cbGoodsVisibility";
            cbGoodsVisibility.Size = new Size(212, 23);
            cbGoodsVisibility.TabIndex = 31;
            cbGoodsVisibility.SelectionChangeCommitted += FilterChanged;
            // 
            // lblMinQuantityFilter
            // 
            lblMinQuantityFilter.Dock = DockStyle.Fill;
            lblMinQuantityFilter.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblMinQuantityFilter.Location = new Point(0, 84);
            lblMinQuantityFilter.Margin = new Padding(0, 0, 0, 1);
            lblMinQuantityFilter.Name = "lblMinQuantityFilter";
            lblMinQuantityFilter.Size = new Size(214, 19);
            lblMinQuantityFilter.TabIndex = 32;
            lblMinQuantityFilter.Text = "Мин. количество";
            lblMinQuantityFilter.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbMinQuantityFilter
            // 
            cbMinQuantityFilter.Dock = DockStyle.Fill;
            cbMinQuantityFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMinQuantityFilter.FormattingEnabled = true;
            cbMinQuantityFilter.Location = new Point(2, 104);
            cbMinQuantityFilter.Margin = new Padding(2, 0, 0, 0);
            cbMinQuantityFilter.Name = "cbMinQuantityFilter";
            cbMinQuantityFilter.Size = new Size(212, 23);
            cbMinQuantityFilter.TabIndex = 33;
            cbMinQuantityFilter.SelectionChangeCommitted += FilterChanged;
            // 
            // lblGoodsGroups
            // 
            lblGoodsGroups.Dock = DockStyle.Fill;
            lblGoodsGroups.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblGoodsGroups.Location = new Point(0, 125);
            lblGoodsGroups.Margin = new Padding(0, 0, 0, 1);
            lblGoodsGroups.Name = "lblGoodsGroups";
            lblGoodsGroups.Size = new Size(214, 19);
            lblGoodsGroups.TabIndex = 34;
            lblGoodsGroups.Text = "Группы товаров";
            lblGoodsGroups.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ktbGoodsGroups
            // 
            ktbGoodsGroups.ButtonSpecs.Add(bsaClear);
            ktbGoodsGroups.ButtonSpecs.Add(bsaOpenGroups);
            ktbGoodsGroups.Dock = DockStyle.Fill;
            ktbGoodsGroups.Location = new Point(2, 145);
            ktbGoodsGroups.Margin = new Padding(2, 0, 0, 0);
            ktbGoodsGroups.Name = "ktbGoodsGroups";
            ktbGoodsGroups.ReadOnly = true;
            ktbGoodsGroups.Size = new Size(212, 26);
            ktbGoodsGroups.StateCommon.Border.DrawBorders = allBorders;
            ktbGoodsGroups.StateCommon.Border.Rounding = 4F;
            ktbGoodsGroups.TabIndex = 35;
            ktbGoodsGroups.WordWrap = false;
            // 
            // bsaClear
            // 
            bsaClear.Text = "×";
            bsaClear.UniqueName = "bsaClearGroupsMinQty";
            bsaClear.Click += btnClearGoodsGroups_Click;
            // 
            // bsaOpenGroups
            // 
            bsaOpenGroups.Text = "...";
            bsaOpenGroups.UniqueName = "bsaOpenGroupsMinQty";
            bsaOpenGroups.Click += btnOpenGoodsGroups_Click;
            // 
            // lblSearch
            // 
            lblSearch.Dock = DockStyle.Fill;
            lblSearch.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblSearch.Location = new Point(0, 171);
            lblSearch.Margin = new Padding(0, 0, 0, 1);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(214, 19);
            lblSearch.TabIndex = 36;
            lblSearch.Text = "Поиск";
            lblSearch.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbSearch
            // 
            tbSearch.Dock = DockStyle.Fill;
            tbSearch.Location = new Point(2, 191);
            tbSearch.Margin = new Padding(2, 0, 0, 0);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new Size(212, 23);
            tbSearch.TabIndex = 37;
            tbSearch.TextChanged += tbSearch_TextChanged;
            // 
            // kbShow
            // 
            kbShow.Cursor = Cursors.Hand;
            kbShow.Dock = DockStyle.Fill;
            kbShow.Location = new Point(3, 217);
            kbShow.Name = "kbShow";
            kbShow.OverrideDefault.Back.Color1 = Color.White;
            kbShow.OverrideDefault.Back.Color2 = Color.White;
            kbShow.OverrideDefault.Border.Color1 = Color.Gainsboro;
            kbShow.OverrideDefault.Border.DrawBorders = allBorders;
            kbShow.Size = new Size(208, 37);
            kbShow.StateCommon.Back.Color1 = Color.FromArgb(242, 242, 249);
            kbShow.StateCommon.Back.Color2 = Color.FromArgb(242, 242, 249);
            kbShow.StateCommon.Border.Color1 = Color.Gainsboro;
            kbShow.StateCommon.Border.DrawBorders = allBorders;
            kbShow.StateCommon.Border.Rounding = 20F;
            kbShow.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            kbShow.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            kbShow.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            kbShow.StateTracking.Back.Color1 = Color.Transparent;
            kbShow.StateTracking.Border.Color1 = Color.DarkOrange;
            kbShow.StateTracking.Border.DrawBorders = allBorders;
            kbShow.StateTracking.Border.Rounding = 20F;
            kbShow.TabIndex = 22;
            kbShow.Values.DropDownArrowColor = Color.Empty;
            kbShow.Values.Text = "Показать";
            kbShow.Click += btnApply_Click;
            // 
            // kgbMaxQuantity
            // 
            kgbMaxQuantity.Cursor = Cursors.Hand;
            kgbMaxQuantity.Dock = DockStyle.Fill;
            kgbMaxQuantity.Location = new Point(3, 304);
            kgbMaxQuantity.Panel.Controls.Add(label1);
            kgbMaxQuantity.Size = new Size(208, 58);
            kgbMaxQuantity.StateCommon.Back.Color1 = Color.PapayaWhip;
            kgbMaxQuantity.StateCommon.Back.Color2 = Color.PapayaWhip;
            kgbMaxQuantity.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbMaxQuantity.StateCommon.Border.Color2 = Color.Gainsboro;
            kgbMaxQuantity.StateCommon.Border.DrawBorders = allBorders;
            kgbMaxQuantity.TabIndex = 23;
            kgbMaxQuantity.Values.Heading = "";
            kgbMaxQuantity.Click += kgbMaxQuantity_Click;
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.Cursor = Cursors.Hand;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Century Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label1.Location = new Point(0, 0);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(204, 52);
            label1.TabIndex = 16;
            label1.Text = "На объекте больше минимального";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.Click += kgbMaxQuantity_Click;
            // 
            // kgbMinQuantity
            // 
            kgbMinQuantity.Cursor = Cursors.Hand;
            kgbMinQuantity.Dock = DockStyle.Fill;
            kgbMinQuantity.Location = new Point(3, 368);
            kgbMinQuantity.Panel.Controls.Add(label2);
            kgbMinQuantity.Size = new Size(208, 58);
            kgbMinQuantity.StateCommon.Back.Color1 = Color.LightPink;
            kgbMinQuantity.StateCommon.Back.Color2 = Color.LightPink;
            kgbMinQuantity.StateCommon.Border.Color1 = Color.Gainsboro;
            kgbMinQuantity.StateCommon.Border.Color2 = Color.Gainsboro;
            kgbMinQuantity.StateCommon.Border.DrawBorders = allBorders;
            kgbMinQuantity.TabIndex = 24;
            kgbMinQuantity.Values.Heading = "";
            kgbMinQuantity.Click += kgbMinQuantity_Click;
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Cursor = Cursors.Hand;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("Century Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(204, 52);
            label2.TabIndex = 17;
            label2.Text = "На объекте меньше минимального";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            label2.Click += kgbMinQuantity_Click;
            // 
            // kgbTable
            // 
            kgbTable.Dock = DockStyle.Fill;
            kgbTable.Location = new Point(233, 53);
            kgbTable.Panel.Controls.Add(dgvMain);
            kgbTable.Size = new Size(742, 441);
            kgbTable.TabIndex = 59;
            kgbTable.Values.Heading = "";
            // 
            // dgvMain
            // 
            dgvMain.AllowUserToAddRows = false;
            dgvMain.AllowUserToDeleteRows = false;
            dgvMain.AllowUserToOrderColumns = true;
            dgvMain.AllowUserToResizeRows = false;
            dgvMain.BackgroundColor = Color.FromArgb(242, 242, 249);
            dgvMain.BorderStyle = BorderStyle.None;
            dgvMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMain.Columns.AddRange(new DataGridViewColumn[] { ID, colObject, GroupName, Code, colArticle, colBarcode, DisplayName, MeasureMain, colPriceIn, colPriceOut, colMinQuantity, Quantity });
            dgvMain.Dock = DockStyle.Fill;
            dgvMain.Location = new Point(0, 0);
            dgvMain.Name = "dgvMain";
            dgvMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvMain.RowHeadersVisible = false;
            dgvMain.RowHeadersWidth = 51;
            dgvMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvMain.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMain.Size = new Size(738, 435);
            dgvMain.TabIndex = 13;
            dgvMain.CellEndEdit += dgvMain_CellEndEdit;
            dgvMain.CellFormatting += dgvMain_CellFormatting;
            dgvMain.ColumnHeaderMouseClick += dgvMain_ColumnHeaderMouseClick;
            dgvMain.DataError += dgvMain_DataError;
            dgvMain.EditingControlShowing += dgvMain_EditingControlShowing;
            // 
            // ID
            // 
            ID.DataPropertyName = "GoodID";
            ID.HeaderText = "ID";
            ID.MinimumWidth = 6;
            ID.Name = "ID";
            ID.ReadOnly = true;
            ID.Visible = false;
            ID.Width = 125;
            // 
            // colObject
            // 
            colObject.DataPropertyName = "ObjectName";
            colObject.HeaderText = "Объект";
            colObject.MinimumWidth = 6;
            colObject.Name = "colObject";
            colObject.ReadOnly = true;
            colObject.Visible = false;
            colObject.Width = 120;
            // 
            // GroupName
            // 
            GroupName.DataPropertyName = "GroupName";
            GroupName.HeaderText = "Группа";
            GroupName.MinimumWidth = 6;
            GroupName.Name = "GroupName";
            GroupName.ReadOnly = true;
            GroupName.Width = 120;
            // 
            // Code
            // 
            Code.DataPropertyName = "Code";
            Code.HeaderText = "Код";
            Code.MinimumWidth = 6;
            Code.Name = "Code";
            Code.ReadOnly = true;
            Code.Width = 80;
            // 
            // colArticle
            // 
            colArticle.DataPropertyName = "Article";
            colArticle.HeaderText = "Артикул";
            colArticle.MinimumWidth = 6;
            colArticle.Name = "colArticle";
            colArticle.ReadOnly = true;
            colArticle.Width = 90;
            // 
            // colBarcode
            // 
            colBarcode.DataPropertyName = "Barcode";
            colBarcode.HeaderText = "Штрихкод";
            colBarcode.MinimumWidth = 6;
            colBarcode.Name = "colBarcode";
            colBarcode.ReadOnly = true;
            colBarcode.Width = 120;
            // 
            // DisplayName
            // 
            DisplayName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DisplayName.DataPropertyName = "DisplayName";
            DisplayName.HeaderText = "Товар";
            DisplayName.MinimumWidth = 6;
            DisplayName.Name = "DisplayName";
            DisplayName.ReadOnly = true;
            // 
            // MeasureMain
            // 
            MeasureMain.DataPropertyName = "MeasureMain";
            MeasureMain.HeaderText = "Ед. изм";
            MeasureMain.MinimumWidth = 6;
            MeasureMain.Name = "MeasureMain";
            MeasureMain.ReadOnly = true;
            MeasureMain.Width = 70;
            // 
            // colPriceIn
            // 
            colPriceIn.DataPropertyName = "PriceIn";
            priceInCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceInCellStyle.Format = "N2";
            colPriceIn.DefaultCellStyle = priceInCellStyle;
            colPriceIn.HeaderText = "Приходная цена";
            colPriceIn.MinimumWidth = 6;
            colPriceIn.Name = "colPriceIn";
            colPriceIn.ReadOnly = true;
            colPriceIn.Width = 125;
            // 
            // colPriceOut
            // 
            colPriceOut.DataPropertyName = "PriceOut";
            priceOutCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceOutCellStyle.Format = "N2";
            colPriceOut.DefaultCellStyle = priceOutCellStyle;
            colPriceOut.HeaderText = "Продажная цена";
            colPriceOut.MinimumWidth = 6;
            colPriceOut.Name = "colPriceOut";
            colPriceOut.ReadOnly = true;
            colPriceOut.Width = 125;
            // 
            // colMinQuantity
            // 
            colMinQuantity.DataPropertyName = "Quantity";
            minQuantityCellStyle.Format = "N3";
            colMinQuantity.DefaultCellStyle = minQuantityCellStyle;
            colMinQuantity.HeaderText = "Минимальное количество";
            colMinQuantity.MinimumWidth = 6;
            colMinQuantity.Name = "colMinQuantity";
            colMinQuantity.Width = 125;
            // 
            // Quantity
            // 
            Quantity.DataPropertyName = "CurrentQuantity";
            quantityCellStyle.Format = "N3";
            Quantity.DefaultCellStyle = quantityCellStyle;
            Quantity.HeaderText = "Кол-во на объекте";
            Quantity.MinimumWidth = 6;
            Quantity.Name = "Quantity";
            Quantity.ReadOnly = true;
            Quantity.Width = 110;
            // 
            // FMinQuantityChanged
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(242, 242, 249);
            ClientSize = new Size(984, 500);
            Controls.Add(tlpMain);
            Font = new Font("Segoe UI", 9F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            MinimumSize = new Size(800, 480);
            Name = "FMinQuantityChanged";
            Padding = new Padding(3, 0, 3, 3);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Групповое изменение минимальных количеств";
            FormClosing += FMinQuantityChanged_FormClosing;
            Load += FMinQuantityChanged_Load;
            tlpMain.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            ((ISupportInitialize)kgbFilters.Panel).EndInit();
            kgbFilters.Panel.ResumeLayout(false);
            ((ISupportInitialize)kgbFilters).EndInit();
            kgbFilters.ResumeLayout(false);
            tlpFilters.ResumeLayout(false);
            tlpFilters.PerformLayout();
            ((ISupportInitialize)kgbMaxQuantity.Panel).EndInit();
            kgbMaxQuantity.Panel.ResumeLayout(false);
            ((ISupportInitialize)kgbMaxQuantity).EndInit();
            kgbMaxQuantity.ResumeLayout(false);
            ((ISupportInitialize)kgbMinQuantity.Panel).EndInit();
            kgbMinQuantity.Panel.ResumeLayout(false);
            ((ISupportInitialize)kgbMinQuantity).EndInit();
            kgbMinQuantity.ResumeLayout(false);
            ((ISupportInitialize)kgbTable.Panel).EndInit();
            kgbTable.Panel.ResumeLayout(false);
            ((ISupportInitialize)kgbTable).EndInit();
            kgbTable.ResumeLayout(false);
            ((ISupportInitialize)dgvMain).EndInit();
            ResumeLayout(false);
        }

        #endregion //Элементы формы
    }
}
