/*
 * Shows one reference list in a read-only grid: VAT groups, units of measure or currencies, chosen
 * by TypeData before the form loads. Every path goes through the single BindingSource bsDSpecial.
 * FDictionary_Load binds it and sets up columns; search text, tree selection and the status combo
 * all write bsDSpecial.Filter, through FilterBuilder or directly, so the last write wins. Add,
 * edit and remove open a per-type dialog or call the type's own remove method, and the current
 * item of the same source decides whether the edit and remove controls are enabled. With isSelect
 * set, the form acts as a picker: double-click or Enter stores the current row's ID in selectId
 * and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FDictionarySpecial : ThemeForm
    {

        #region Constructor
        /// <summary>
        /// The one source shared by the grid, the filters, the edit dialogs (FVatsGroupsEdit
        /// receives it directly) and every Current check, so position and filter changes here are
        /// what the user sees.
        /// </summary>
        private BindingSource bsDSpecial = new BindingSource();
        /// <summary>
        /// Picker mode, set by the caller before showing the form; it blocks Delete-key removal,
        /// turns double-click and Enter into selection, and for VAT groups hides the toolbar row.
        /// </summary>
        public bool isSelect;
        /// <summary>
        /// Filled only in picker mode, just before DialogResult becomes OK, from the "ID" column of
        /// the current DataRowView.
        /// </summary>
        public int selectId;

        public FDictionarySpecial()
        {
            InitializeComponent();
            // Lets OnKeyDown see Ctrl+F, Delete and Escape even while the grid or another child
            // control has focus.
            KeyPreview = true;

            // Columns added without a type hold strings, so the combo's SelectedValue comes back
            // as text such as "-1" and cbFilter_SelectionChangeCommitted turns it back into a
            // number with Convert.ToInt32.
            DataTable Filter = new DataTable();
            Filter.Columns.Add("ID");
            Filter.Columns.Add("Enabled");

            // The IDs map to the status filter: -1 clears it, 1 keeps Status = 1 rows and 0 keeps
            // Status = 0 rows.
            Filter.Rows.Add(-1, Lang.Все);
            Filter.Rows.Add(1, Lang.Активные);
            Filter.Rows.Add(0, Lang.Неактивные);

            cbFilter.ValueMember = "ID";
            cbFilter.DisplayMember = "Enabled";
            cbFilter.DataSource = Filter;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Selects which branch runs in Load, AddRecord, EditRecord and RemoveRecord; any value
        /// without its own case only collapses the tree and leaves the grid unbound.
        /// </summary>
        public ECodeDataType TypeData { get; set; }

        #endregion

        #region EventForm

        private void FDictionary_Load(object sender, EventArgs e)
        {
            switch (TypeData)
            {
                case ECodeDataType.VatsGroups:
                    {
                        if (isSelect)
                        {
                            // A zero-height first row together with the hidden panel removes the
                            // Create, Edit and Remove buttons from a picker.
                            tlpMain.RowStyles[0].Height = 0;
                            flpTop.Visible = false;
                        }
                        // Every branch collapses the tree panel, so the grid takes the whole split
                        // container.
                        scDictionary.Panel1Collapsed = true;

                        // Remove and picker code cast Current to DataRowView and read the "ID" and
                        // "DisplayName" columns, so this source must supply rows of that shape.
                        // The grid's columns take the table's names, which PostgreSQL gives in lower
                        // case, and Mono finds a column only by its exact name.
                        DataTable vatGroups = VATGood.GetVATGroups();
                        // DataColumnCollection falls back to a case-insensitive lookup when no
                        // exact match exists, so Columns["ID"] finds a column named "id" and
                        // renaming it fixes the exact case; a name missing in any case returns
                        // null and this line throws.
                        foreach (string name in new[] { "ID", "Code", "DisplayName", "VatValue" })
                            vatGroups.Columns[name].ColumnName = name;
                        bsDSpecial.DataSource = vatGroups;

                        dgvDictionarySpecial.DataSource = bsDSpecial;
                        dgvDictionarySpecial.Columns["Code"].HeaderText = Lang.Code;
                        dgvDictionarySpecial.Columns["DisplayName"].HeaderText = Lang.DisplayName;
                        dgvDictionarySpecial.Columns["VatValue"].HeaderText = Lang.Ставка;
                        dgvDictionarySpecial.Columns["ID"].Visible = false;
                        dgvDictionarySpecial.Columns["DisplayName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dgvDictionarySpecial.ReadOnly = true;
                        break;
                    }

                case ECodeDataType.GoodsMeasures:
                    {
                        scDictionary.Panel1Collapsed = true;

                        // GetAll fills TeltaRexData.Measures. It must run before the list is bound,
                        // or the grid shows the old contents.
                        Measure.GetAll();
                        bsDSpecial.DataSource = TeltaRexData.Measures;

                        dgvDictionarySpecial.DataSource = bsDSpecial;
                        dgvDictionarySpecial.Columns["Code"].HeaderText = Lang.Code;
                        dgvDictionarySpecial.Columns["CodeWorld"].HeaderText = Lang.МеждКод;
                        dgvDictionarySpecial.Columns["Name"].HeaderText = Lang.DisplayName;
                        dgvDictionarySpecial.Columns["ShortName"].HeaderText = Lang.Сокращённое;
                        dgvDictionarySpecial.Columns["ID"].Visible = false;
                        // Both Fill columns share the width left after Code and CodeWorld, in
                        // equal parts by default weight.
                        dgvDictionarySpecial.Columns["Name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dgvDictionarySpecial.Columns["ShortName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dgvDictionarySpecial.ReadOnly = true;

                        break;
                    }

                case ECodeDataType.Currencies:
                    {
                        scDictionary.Panel1Collapsed = true;

                        Currency.GetCurrencies();
                        bsDSpecial.DataSource = TeltaRexData.Currencies;

                        // Turning off auto-generation and clearing before binding leaves exactly
                        // the four columns below; binding first would add a column for every
                        // public property of the currency items.
                        dgvDictionarySpecial.AutoGenerateColumns = false;
                        dgvDictionarySpecial.Columns.Clear();
                        dgvDictionarySpecial.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = "Code",
                            Name = "Code",
                            HeaderText = Lang.Code
                        });
                        dgvDictionarySpecial.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = "CodeISO",
                            Name = "CodeISO",
                            HeaderText = Lang.КодISO,
                            AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
                        });
                        dgvDictionarySpecial.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = "DisplayName",
                            Name = "DisplayName",
                            HeaderText = Lang.DisplayName,
                            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                        });
                        // The N4 format applies to numeric values, so a rate of 1.5 is shown as
                        // 1.5000 with the culture's decimal separator.
                        dgvDictionarySpecial.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = "Value",
                            Name = "Value",
                            HeaderText = Lang.Курс,
                            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                            DefaultCellStyle = { Format = "N4" }
                        });
                        dgvDictionarySpecial.DataSource = bsDSpecial;
                        dgvDictionarySpecial.ReadOnly = true;

                        break;
                    }

                default:
                    {
                        scDictionary.Panel1Collapsed = true;
                    }
                    break;
            }

            // Runs once after binding, with no group and no search text, so any earlier filter on
            // the source is replaced by whatever FilterBuilder builds from the tree selection
            // alone.
            FilterBuilder(0, "");
        }

        private void dgwDictionary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Row index -1 is the column header; a header click shows the menu without moving
                // the current row.
                if (e.RowIndex != -1)
                {
                    // Moving the current cell makes bsDSpecial.Current the clicked row, so the
                    // menu's edit and remove act on it.
                    dgvDictionarySpecial.CurrentCell = dgvDictionarySpecial[e.ColumnIndex, e.RowIndex];
                }

                //Покажем контекстное меню в текущей позиции мыши.
                cmsDictionarySpecial.Show(Control.MousePosition);
            }
        }

        private void tvDictionary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Name must hold integer text, since it is passed through Convert.ToInt32
            // as the group ID.
            if (e.Node.Name != null)
            {
                FilterBuilder(Convert.ToInt32(e.Node.Name), "");
            }
        }

        private void cmsVisibleColumnDataGridView_Click(object sender, EventArgs e)
        {

            if (!dgvDictionarySpecial.Columns[(sender as ToolStripMenuItem).Name].Visible)
            {
                dgvDictionarySpecial.Columns[(sender as ToolStripMenuItem).Name].Visible = true;
            }
            else
            {
                dgvDictionarySpecial.Columns[(sender as ToolStripMenuItem).Name].Visible = false;
            }

        }

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            string filter = "";

            // Builds one OR clause per column, skipping the ID, Status and TypeID columns; for
            // text "ab" with columns Code and DisplayName the result is Convert([Code],
            // System.String) LIKE '%ab%' OR Convert([DisplayName], System.String) LIKE '%ab%'.
            foreach (DataGridViewColumn column in dgvDictionarySpecial.Columns)
            {
                if (column.Name != "ID" && column.Name != "Status" && column.Name != "TypeID")
                {
                    if (tbSearch.Text != "")
                    {
                        if (filter == "")
                        {
                            filter = string.Format("Convert([{0}], System.String) LIKE '%{1}%'", column.Name, tbSearch.Text);
                        }
                        else
                        {
                            filter = string.Format("{0} OR Convert([{1}], System.String) LIKE '%{2}%'", filter, column.Name, tbSearch.Text);
                        }
                    }
                    else
                    {
                        // Empty text leaves the filter empty, so FilterBuilder drops the search
                        // part and only a group condition can remain.
                        filter = "";
                    }
                }
            }

            // Passing 0 makes FilterBuilder take the group from the tree's selected node; the
            // result replaces any status filter set from cbFilter.
            FilterBuilder(0, filter);
        }
        #endregion

        #region Method
        /// <summary>
        /// Joins an optional group condition and an optional search expression into one filter
        /// string; for GroupID 5 and search X with a node selected the result is GroupId = 5 AND
        /// (X), with no node selected it is (X), and with neither it is empty, which removes the
        /// filter.
        /// </summary>
        public void FilterBuilder(int GroupID, string SearchText)
        {
            try
            {
                string FilterName = "";

                // The group part exists only when a tree node is selected; GroupID 0 means use
                // that node's Name instead of an explicit ID.
                if (tvDictionary.SelectedNode != null)
                {
                    if (GroupID == 0)
                    {
                        FilterName = string.Format("GroupId = {0}", tvDictionary.SelectedNode.Name);
                    }
                    else
                    {
                        FilterName = string.Format("GroupId = {0}", GroupID);
                    }
                }

                if (SearchText != "")
                {
                    FilterName = FilterName == "" ? string.Format("({0})", SearchText) : string.Format("{0} AND ({1})", FilterName, SearchText);
                }
                else
                {
                    FilterName = string.Format("{0}", FilterName);
                }

                // An expression the source cannot evaluate throws here and is logged as a warning,
                // so the previous filter stays in place.
                bsDSpecial.Filter = FilterName;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Warning, false, true);
            }
        }

        #endregion

        #region KeyEvent

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.F && e.Control)
            {
                tbSearch.Select();
                return;
            }

            // Picker mode never deletes, and while the search box has focus Delete edits its text
            // instead of removing a record.
            if (e.KeyCode == Keys.Delete && !isSelect && !tbSearch.Focused)
            {
                RemoveRecord();
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #endregion

        #region Records

        private void AddRecord()
        {
            TypesChanges tTypesChanges = TypesChanges.Создание;

            switch (TypeData)
            {
                case ECodeDataType.VatsGroups:
                    {
                        // The VAT dialog receives the binding source itself, so on OK the new row
                        // already exists in the bound table.
                        using (FVatsGroupsEdit fVatsGroupsEdit = new FVatsGroupsEdit(bsDSpecial, tTypesChanges))
                        {
                            if (fVatsGroupsEdit.ShowDialog() != DialogResult.OK)
                            {
                                // Cancelling skips the rebinding and the VAT reload.
                                return;
                            }

                            // Mono's grid counts the committed new row twice, so it is drawn anew.
                            bsDSpecial.ResetBindings(false);
                            // Reloads the VAT data after each committed change.
                            VAT.GetAll();
                        }

                        break;
                    }

                case ECodeDataType.Currencies:
                    {
                        using (FCurrenciesEdit fCurrenciesEdit = new FCurrenciesEdit(new Currency()))
                        {
                            fCurrenciesEdit.TypesChanges = TypesChanges.Создание;
                            // The dialog result is not checked here, and the list is not reloaded
                            // after this dialog.
                            fCurrenciesEdit.ShowDialog();
                        }

                        break;
                    }

                case ECodeDataType.GoodsMeasures:
                    {
                        using (FMeasureEdit fMeasureEdit = new FMeasureEdit())
                        {
                            fMeasureEdit.ShowDialog(this);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        private void EditRecord()
        {
            TypesChanges tTypesChanges = TypesChanges.Change;

            switch (TypeData)
            {
                case ECodeDataType.VatsGroups:
                    {
                        using (FVatsGroupsEdit fVatsGroupsEdit = new FVatsGroupsEdit(bsDSpecial, tTypesChanges))
                        {
                            if (fVatsGroupsEdit.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }

                            VAT.GetAll();
                        }

                        break;
                    }

                case ECodeDataType.Currencies:
                    // The currency and measure lists hold typed items, so Current is cast to them
                    // directly; a null Current, as in an empty list, returns without opening a
                    // dialog.
                    Currency tCurrency = (Currency)bsDSpecial.Current;
                    if (tCurrency == null)
                        return;

                    using (FCurrenciesEdit fCurrenciesEdit = new FCurrenciesEdit(tCurrency))
                    {
                        fCurrenciesEdit.TypesChanges = TypesChanges.Change;
                        fCurrenciesEdit.ShowDialog();
                    }

                    break;

                case ECodeDataType.GoodsMeasures:

                    Measure tMeasure = (Measure)bsDSpecial.Current;
                    if (tMeasure == null)
                        return;

                    // BeginEdit before the dialog lets CancelEdit restore the item's old values if
                    // the user does not confirm.
                    tMeasure.BeginEdit();
                    using (FMeasureEdit fMeasureEdit = new FMeasureEdit(tMeasure, TypesChanges.Change))
                    {
                        if (fMeasureEdit.ShowDialog(this) != DialogResult.OK)
                        {
                            tMeasure.CancelEdit();
                            // Redraws the current grid row so it shows the restored values rather
                            // than those typed in the dialog.
                            bsDSpecial.ResetCurrentItem();
                            return;
                        }
                    }
                    // Commits the edit only after the dialog returned OK.
                    tMeasure.EndEdit();

                    break;

                default:
                    break;
            }
        }

        private void RemoveRecord()
        {
            switch (TypeData)
            {
                case ECodeDataType.VatsGroups:
                    {
                        if (bsDSpecial.Current == null)
                        {
                            return;
                        }

                        if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьДаннуюГруппуНДС, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        // The row's ID and DisplayName are copied into a VATGood so RemoveVAT can
                        // act on them and the log entry can name the group after the row is gone.
                        VATGood vatGood = new VATGood
                        {
                            ID = (int)((DataRowView)bsDSpecial.Current).Row["ID"],
                            DisplayName = ((DataRowView)bsDSpecial.Current).Row["DisplayName"].ToString()
                        };
                        // A false result is reported to the user as a group still linked to goods,
                        // and the row stays in the list.
                        if (!vatGood.RemoveVAT())
                        {
                            AppLogs.MessageLog(Lang.ГруппаНДСПривязанаКТоваруУдалениеНеВозможно, ELogStatus.Critical, true);
                            return;
                        }

                        // Removes the row from the bound table only after the database removal
                        // succeeded.
                        bsDSpecial.RemoveCurrent();
                        dgvDictionarySpecial.Refresh();
                        ApplicationLog.AddRecord(string.Format(Lang.УдаленаГруппаНДС, vatGood.DisplayName), ELogStatus.Warning, "MiDays Commerce");

                        VAT.GetAll();

                        break;
                    }

                case ECodeDataType.Currencies:
                    {
                        Currency tCurrency = (Currency)bsDSpecial.Current; if (tCurrency == null) { return; }

                        // The currency with ID 1 is refused before any confirmation is asked.
                        if (tCurrency.ID == 1)
                        {
                            AppLogs.MessageLog(Lang.НельзяУдалитьОсновнуюВалюту, ELogStatus.Warning, true);
                            return;
                        }

                        if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьВалюту, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        if (!tCurrency.RemoveCurrency())
                        {
                            AppLogs.MessageLog(Lang.НеудалосьУдалитьТекущуюВалюту, ELogStatus.Critical, true);
                            return;
                        }

                        ApplicationLog.AddRecord(string.Format(Lang.ВалютаУдалёна, tCurrency.DisplayName), ELogStatus.Warning, "MiDays Commerce");

                        break;
                    }

                case ECodeDataType.GoodsMeasures:

                    if ((Measure)bsDSpecial.Current == null)
                        return;

                    if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьДаннуюЕдиницуИзмерения, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    // A failed measure removal returns silently, with no message and no
                    // reselection.
                    if (!((Measure)bsDSpecial.Current).Remove())
                        return;

                    break;

                default:
                    break;
            }

            // Reselects the grid row at the source's current position so the highlight follows it
            // after a removal; Position is -1 when the list is empty. Every early return above
            // skips this step.
            if (bsDSpecial.Position != -1)
            {
                dgvDictionarySpecial.Rows[bsDSpecial.Position].Selected = true;
            }
        }

        private void Remove_Click(object sender, EventArgs e)
        {
            RemoveRecord();
        }

        private void AddRecord_Click(object sender, EventArgs e)
        {
            AddRecord();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            EditRecord();
        }
        #endregion

        /// <summary>
        /// Edit and remove, on the toolbar and in the context menu, are enabled only while the
        /// source has a current item; create stays enabled even when the list is empty.
        /// </summary>
        private void dgvDictionarySpecial_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (bsDSpecial.Current == null)
            {
                kbEdit.Enabled = false;
                kbRemove.Enabled = false;
                tsmiEditRecord.Enabled = false;
                tsmiRemoveRecord.Enabled = false;
            }
            else
            {
                kbEdit.Enabled = true;
                kbRemove.Enabled = true;
                tsmiEditRecord.Enabled = true;
                tsmiRemoveRecord.Enabled = true;
            }
        }

        /// <summary>
        /// Repeats the row-state check when the grid is bound, so the controls start in the right
        /// state before any row changes.
        /// </summary>
        private void dgvDictionarySpecial_DataSourceChanged(object sender, EventArgs e)
        {
            if (bsDSpecial.Current == null)
            {
                kbEdit.Enabled = false;
                kbRemove.Enabled = false;
                tsmiEditRecord.Enabled = false;
                tsmiRemoveRecord.Enabled = false;
            }
            else
            {
                kbEdit.Enabled = true;
                kbRemove.Enabled = true;
                tsmiEditRecord.Enabled = true;
                tsmiRemoveRecord.Enabled = true;
            }
        }

        private void cmsDictionarySpecial_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The switch has only a default case, so the status menu item is hidden for every
            // TypeData.
            switch (TypeData)
            {
                default:
                    tsmiStatus.Visible = false;
                    break;
            }

        }

        private void cbFilter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected value is the ID text from the filter table: "0" and "1" filter on the
            // Status column, and "-1" or any other value removes the filter, which also drops any
            // search or group condition.
            switch (Convert.ToInt32(cbFilter.SelectedValue))
            {
                case 0:
                    bsDSpecial.Filter = "Status = 0";
                    break;
                case 1:
                    bsDSpecial.Filter = "Status = 1";
                    break;
                default:
                    bsDSpecial.RemoveFilter();
                    break;
            }
        }

        /// <summary>
        /// The header row is not excluded, so a double-click anywhere acts on bsDSpecial.Current
        /// rather than on the clicked row index.
        /// </summary>
        private void dgvDictionarySpecial_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!isSelect)
            {
                EditRecord();
            }
            else
            {
                if ((DataRowView)bsDSpecial.Current == null)
                    return;

                selectId = (int)((DataRowView)bsDSpecial.Current).Row["ID"];

                // Setting DialogResult on a modal form closes it, and the caller's ShowDialog
                // returns OK with selectId already set.
                DialogResult = DialogResult.OK;
            }
        }

        private void dgvDictionarySpecial_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter selects only in picker mode; in normal mode it is ignored here, and editing
            // needs a double-click, F3 or the Edit button.
            if (e.KeyCode != Keys.Enter)
                return;

            if (!isSelect)
                return;

            if ((DataRowView)bsDSpecial.Current == null)
                return;

            selectId = (int)((DataRowView)bsDSpecial.Current).Row["ID"];

            DialogResult = DialogResult.OK;
        }
    }
}
