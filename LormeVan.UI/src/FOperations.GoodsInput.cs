/*
 * Handles how goods get into the rows of an operation document: picking them from a goods
 * dictionary, typing or scanning them into the grid, choosing a batch attribute, and copying rows
 * between places in the document. Selected goods are wrapped in Item objects and passed to
 * SelectGood_v2, which fills the current row of the given binding source; totals are then
 * recalculated. Batch choice runs through OpenAttributes_v2, which first tries
 * SelectAttributeFIFO, then an automatic timestamp batch, then the FAttributes dialog. The
 * keyboard handler drives Enter and Insert navigation across dgvOperation and dgvSubOperation, and
 * Ctrl+Shift+C/V copy and paste rows through the operationRowClipboard field.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.DialogForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        #region Методы

        /// <summary>
        /// Открыть справочник для выбора товаров
        /// </summary>
        private bool OpenDictionaryGoods(BindingSource bsOperation = null, int goodId = 0, string filter = "", string specialFilter = "", bool isOpenAnalogs = true)
        {
            // When no binding source is passed, rows go into the main operation table; callers can
            // target another table, such as the sub-operation one.
            bsOperation = bsOperation == null ? bsCurrentOperation : bsOperation;

            using (FDictionary frmDictionary = new FDictionary(filter, specialFilter, true))
            {
                frmDictionary.TypeData = (int)ECodeDataType.Goods;
                frmDictionary.PriceGroupID = opData.PriceGroupID;
                frmDictionary.TypeChange = (int)TypesChanges.multiply;
                frmDictionary.ObjectID = opData.Object.ID;
                frmDictionary.TypeOperation = opData.TypeOperation;
                //позиционировали на товаре
                frmDictionary.selectedRecordId = goodId;
                
                // A cancelled dialog adds nothing and returns false, so the caller can tell that
                // no rows were added.
                if (frmDictionary.ShowDialog(this) != DialogResult.OK)
                    return false;
                // The dialog returns its choice in one of two ways, and bsSelect wins when it
                // holds anything. The method returns false only when both bsSelect and
                // selectedItems are empty.
                if (frmDictionary.bsSelect.Count == 0)
                    if (frmDictionary.selectedItems == null || frmDictionary.selectedItems.Count == 0)
                        return false;

                if (frmDictionary.bsSelect.Count > 0)
                {
                    foreach (Item item in frmDictionary.bsSelect)
                    {
                        // Services, works and sets are only rejected for the operation types
                        // listed below. For any other operation type the switch falls through and
                        // the item is added normally.
                        if (item.Good.TypeID == (int)EGoodType.Service || item.Good.TypeID == (int)EGoodType.Работа || item.Good.TypeID == (int)EGoodType.Set)
                        {
                            switch (opData.OperType)
                            {
                                case ECodeOperationType.Purchase:
                                case ECodeOperationType.Пересчет:
                                case ECodeOperationType.RefundSupplier:
                                case ECodeOperationType.Transfer:
                                case ECodeOperationType.RequestSupplier:
                                case ECodeOperationType.ИнвентаризацияПошаговая:
                                    AppLogs.MessageLog(
                                        string.Format(Lang.НайденныйТоварТипНеМожетУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении, Translate_v2.Get(((EGoodType)item.Good.TypeID).ToString())), 
                                        ELogStatus.Information);
                                    // The rejected item is only logged as information and skipped,
                                    // so the other selected goods are still added.
                                    continue; // Используем continue для перехода к следующей итерации цикла
                            }
                        }

                        // An existing empty row is reused. Otherwise a new row is appended and
                        // made current, so that SelectGood_v2 fills that row.
                        if (methodsOperations.FindEmptyRow(bsOperation) == false)
                            bsOperation.Position = bsOperation.IndexOf(bsOperation.AddNew());

                        SelectGood_v2(bsOperation, item, filter, isOpenAnalogs);

                        CalcTotalRow();

                        CalcSumItemAdd();
                    }
                    // Clearing the selection after the loop means the same choice is not processed
                    // again while the dialog object is still alive.
                    frmDictionary.bsSelect.Clear();
                    frmDictionary.bsSelect.Dispose();
                }
                else
                {
                    // Each entry in selectedItems is cast straight to Good_v3, so this path
                    // expects only goods in that list.
                    foreach (IDictionary_v2 row in frmDictionary.selectedItems)
                    {
                        Good_v3 good = (Good_v3)row;

                        if (good.TypeID == (int)EGoodType.Service || good.TypeID == (int)EGoodType.Работа || good.TypeID == (int)EGoodType.Set)
                        {
                            switch (opData.OperType)
                            {
                                case ECodeOperationType.Purchase:
                                case ECodeOperationType.Пересчет:
                                case ECodeOperationType.RefundSupplier:
                                case ECodeOperationType.Transfer:
                                case ECodeOperationType.RequestSupplier:
                                case ECodeOperationType.ИнвентаризацияПошаговая:
                                    AppLogs.MessageLog(
                                        string.Format(Lang.НайденныйТоварТипНеМожетУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении, Translate_v2.Get(((EGoodType)good.TypeID).ToString())),
                                        ELogStatus.Information);
                                    continue; // Используем continue для перехода к следующей итерации цикла
                            }
                        }

                        if (methodsOperations.FindEmptyRow(bsOperation) == false)
                            bsOperation.Position = bsOperation.IndexOf(bsOperation.AddNew());
                        // Remembers the last picked good so a later call can position the
                        // dictionary on it through goodId.
                        lastSelectedGoodId = good.ID;
                        Item item = new Item(good);
                        if (good.IsMeasureWeight is true)
                        {
                            // Goods sold by weight take their quantity from the scale and are
                            // marked as manually set. If the scale reads zero and
                            // EnterQuantityBack is on, the user is asked for the quantity; if that
                            // prompt is cancelled, the quantity stays zero.
                            item.Quantity = ScaleService.GetWeight();
                            item.IsManualQuantity = true;

                            if (item.Quantity == 0 && CurrentSettings_v2.EnterQuantityBack == true)
                            {
                                FCheckPrice fCheckPrice = new FCheckPrice(ETypeEnterValue.Quantity, false, "", item.Good, 0, 0);
                                if (fCheckPrice.ShowDialog(this) == DialogResult.OK)
                                {
                                    item.Quantity = fCheckPrice.NewValue;
                                    item.IsManualQuantity = true;
                                }
                                    
                            }
                            
                        }
                        SelectGood_v2(bsOperation, item, filter, isOpenAnalogs);
                        CalcTotalRow(bsOperation);
                        CalcSumItemAdd();
                    }
                    frmDictionary.selectedItems.Clear();
                }

                // Commits the pending edit of the last row touched, so the added rows are final
                // before returning true.
                bsOperation.EndEdit();

                return true;
            }
        }

        /// <summary>
        /// Задание свойств для добавиться Грида
        /// </summary>
        private void dgvCurrent_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int columnIndex = dgv.CurrentCell.ColumnIndex;

            //добавляет событие проверки нажатой клавиши на числовом столбце
            // The grid reuses its text box editor across cells, so the filter of an earlier edit is removed first.
            e.Control.KeyPress -= new KeyPressEventHandler(CheckKey);
            // Only numeric columns get the key filter, so text columns such as the name accept any
            // character.
            if (dgv.Columns[columnIndex].ValueType == typeof(decimal) || dgv.Columns[columnIndex].ValueType == typeof(double))
            {
                e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
            }

            // With fast search on, the name cell's editor suggests and completes from
            // ListDisplayName. Editors shown in other columns get their custom source cleared,
            // because the same text box can come back here from the name column.
            if (CurrentSettings_v2.FastSearchGood == true)
            {
                TextBox tb = e.Control as TextBox;
                if (dgv.CurrentCell.ColumnIndex == dgv.Columns["DisplayName"].Index)
                {
                    if (tb != null)
                    {
                        tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        tb.AutoCompleteCustomSource = ListDisplayName;
                        tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    }
                }
                else if (tb != null)
                {
                    tb.AutoCompleteCustomSource = null;
                }
            }
        }

        /// <summary>
        /// The operation counts as single-table when the second panel of scMain, which holds the
        /// sub-operation grid, is collapsed. Row copy and paste are allowed only in that case.
        /// </summary>
        private bool IsSingleTableOperation()
        {
            return scMain.Panel2Collapsed;
        }

        /// <summary>
        /// Builds a new Operation that holds the row's identifiers, quantity, prices, discount,
        /// currency, VAT and shipped flag. The Good object itself is not set, only GoodID, so later
        /// edits to the grid rows do not change what was copied.
        /// </summary>
        private static Operation SnapshotOperationRowForClipboard(Operation source)
        {
            return new Operation
            {
                GoodID = source.GoodID,
                AttributeID = source.AttributeID,
                Quantity = source.Quantity,
                PriceIn = source.PriceIn,
                PriceInNotEdit = source.PriceInNotEdit,
                PriceOut = source.PriceOut,
                PriceOutNotEdit = source.PriceOutNotEdit,
                Discount = source.Discount,
                Note = source.Note,
                CurrencyID = source.CurrencyID,
                CurrencyValue = source.CurrencyValue,
                VatIn = source.VatIn,
                VatOut = source.VatOut,
                VatInGroup = source.VatInGroup,
                VatOutGroup = source.VatOutGroup,
                IsShipped = source.IsShipped
            };
        }

        private List<Operation> GetSelectedOperationRowsForClipboard()
        {
            // A sorted set merges rows reached through selected cells and through selected whole
            // rows without duplicates. It also keeps them in ascending grid order, so a paste adds
            // them top to bottom. For example, cells in rows 5 and 2 plus whole row 2 give the
            // order 2, 5.
            SortedSet<int> selectedIndexes = new SortedSet<int>();

            foreach (DataGridViewCell cell in dgvOperation.SelectedCells)
            {
                if (cell.RowIndex >= 0)
                    selectedIndexes.Add(cell.RowIndex);
            }

            foreach (DataGridViewRow row in dgvOperation.SelectedRows)
            {
                if (row.Index >= 0)
                    selectedIndexes.Add(row.Index);
            }

            // When nothing is selected, the row of the current cell is copied alone.
            if (selectedIndexes.Count == 0 && dgvOperation.CurrentCell != null)
                selectedIndexes.Add(dgvOperation.CurrentCell.RowIndex);

            List<Operation> rowsToCopy = new List<Operation>();
            foreach (int rowIndex in selectedIndexes)
            {
                // Skips indexes outside the grid, rows not bound to an Operation, and rows with no
                // good. A null Good makes the comparison null, which is not true, so such rows are
                // skipped too.
                if (rowIndex < 0 || rowIndex >= dgvOperation.Rows.Count)
                    continue;

                Operation source = dgvOperation.Rows[rowIndex].DataBoundItem as Operation;
                if (source == null)
                    continue;

                if ((source.Good?.ID > 0) == false)
                    continue;

                rowsToCopy.Add(SnapshotOperationRowForClipboard(source));
            }

            return rowsToCopy;
        }

        private bool CopyOperationRowsToClipboard()
        {
            // Copy and paste always return true, even when they only show a message, so
            // ProcessCmdKey treats the key as handled and it goes no further.
            if (IsSingleTableOperation() == false)
            {
                AppLogs.ShowWarning("Копирование строк недоступно для операций с двумя таблицами.");
                return true;
            }

            List<Operation> selectedRows = GetSelectedOperationRowsForClipboard();
            if (selectedRows.Count == 0)
            {
                AppLogs.ShowInfo("Нет строк для копирования.");
                return true;
            }

            // Replaces any earlier clipboard content completely instead of adding to it.
            operationRowClipboard = selectedRows;
            AppLogs.ShowInfo($"Скопировано строк: {selectedRows.Count}");
            return true;
        }

        private bool PasteOperationRowsFromClipboard()
        {
            if (IsSingleTableOperation() == false)
            {
                AppLogs.ShowWarning("Вставка строк недоступна для операций с двумя таблицами.");
                return true;
            }

            // A read-only or disabled grid blocks pasting, though copying from it is still
            // allowed.
            if (dgvOperation.ReadOnly || dgvOperation.Enabled == false)
            {
                AppLogs.ShowWarning("Документ недоступен для редактирования.");
                return true;
            }

            if (operationRowClipboard == null || operationRowClipboard.Count == 0)
            {
                AppLogs.ShowInfo("Буфер строк пуст.");
                return true;
            }

            // Grouping is switched off while pasting and restored in finally, so an exception
            // inside the loop cannot leave it switched off.
            bool oldIsGrouping = isGrouping;
            isGrouping = false;
            try
            {
                foreach (Operation sourceRow in operationRowClipboard)
                {
                    // Each pasted row fills an existing empty row if there is one, and otherwise
                    // asks AddUpdateRowbsCurrentOperation_v2 to append a row. The copied quantity
                    // is passed on as it is.
                    bool isAddRow = methodsOperations.FindEmptyRow(bsCurrentOperation) == false;
                    AddUpdateRowbsCurrentOperation_v2(bsCurrentOperation, sourceRow, sourceRow.Quantity, 0, isAddRow);
                    CalcTotalRow(bsCurrentOperation);
                }
            }
            finally
            {
                isGrouping = oldIsGrouping;
            }

            // Runs once after all rows are pasted, then commits the pending edit and redraws the
            // grid so the new rows show.
            CheckRow();
            bsCurrentOperation.EndEdit();
            dgvOperation.Refresh();
            return true;
        }

        /// <summary>
        /// Обработка клавиш в таблицах операции
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Ctrl+Shift+C and Ctrl+Shift+V act only while the main operation grid has focus.
                // Elsewhere the keys pass on to the base handling.
                Keys copyKeys = Keys.Control | Keys.Shift | Keys.C;
                Keys pasteKeys = Keys.Control | Keys.Shift | Keys.V;

                // Копирование и вставка строк
                if (keyData == copyKeys || keyData == pasteKeys)
                {
                    if (dgvOperation.ContainsFocus == false)
                        return base.ProcessCmdKey(ref msg, keyData);

                    if (keyData == copyKeys)
                        return CopyOperationRowsToClipboard();

                    return PasteOperationRowsFromClipboard();
                }

                DataGridView dgv;
                BindingSource bs;
                // Insert and Enter work on whichever grid holds focus. The main grid is checked
                // first, and with neither focused the key is not handled here.
                if (dgvOperation.ContainsFocus)
                {
                    dgv = dgvOperation;
                    bs = bsCurrentOperation;
                }
                else if (dgvSubOperation.ContainsFocus)
                {
                    dgv = dgvSubOperation;
                    bs = bsSubOperation;
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // A read-only or disabled grid, or one without a current cell, falls back to the
                // default key handling.
                if (dgv.ContainsFocus == false || dgv.ReadOnly || dgv.Enabled == false || dgv.CurrentCell == null)
                    return base.ProcessCmdKey(ref msg, keyData);

                // Добавление новой строки
                if (keyData == Keys.Insert)
                {
                    // Insert reuses an empty row if there is one and moves to its name cell at the
                    // binding source position. Otherwise it appends a blank Operation and moves to
                    // that new row's name cell.
                    if (methodsOperations.FindEmptyRow(bs) == false)
                    {
                        int newIndex = bs.Add(new Operation());
                        dgv.CurrentCell = dgv["DisplayName", newIndex];
                        return true;
                    }
                    dgv.CurrentCell = dgv["DisplayName", bs.Position];
                    return true;
                }

                if (keyData != Keys.Enter)
                    return base.ProcessCmdKey(ref msg, keyData);

                int columnIndex = dgv.CurrentCell.ColumnIndex;
                int rowIndex = dgv.CurrentCell.RowIndex;
                // The last column is the last visible, displayed column that is not read-only, so
                // Enter ignores columns the user cannot edit. If there is none, the current column
                // counts as the last.
                DataGridViewColumn lastColumn = dgv.Columns.GetLastColumn(DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly);
                int lastColumnIndex = lastColumn == null ? columnIndex : lastColumn.Index;

                // Из последнего столбца заполненной строки - переход на следующую строку
                if (columnIndex == lastColumnIndex && ((Operation)bs.Current).Good?.ID > 0)
                {
                    if (dgv.Rows.Count <= rowIndex + 1)
                        bs.Add(new Operation());
                    dgv.CurrentCell = dgv["DisplayName", rowIndex + 1];
                    return true;
                }

                string editedName = dgv["DisplayName", rowIndex].EditedFormattedValue.ToString();
                // A blank or null cell value is normalised to an empty string so it can be
                // compared with the edited text.
                string currentName = string.IsNullOrWhiteSpace(dgv["DisplayName", rowIndex].Value?.ToString()) ? string.Empty : dgv["DisplayName", rowIndex].Value.ToString();

                // Поиск товара по введённому тексту
                if (dgv["DisplayName", rowIndex].ColumnIndex == columnIndex && ((int)dgv["GoodID", rowIndex].Value == 0 || editedName != currentName))
                {
                    // A failed search still returns true, which keeps the focus on the name cell
                    // instead of passing Enter to the grid.
                    if (SearchGood_v2(editedName, bs, false) == false)
                        return true;

                    DataGridViewColumn nextColumn = dgv.Columns.GetNextColumn(dgv.CurrentCell.OwningColumn, DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly);
                    int nextColumnIndex = nextColumn == null ? lastColumnIndex : nextColumn.Index;

                    // For a valid barcode the cursor jumps to a blank line ready for the next scan
                    // instead of going to the next column.
                    if (GeneratedBarcode.IsValidBarcode(editedName) || editedName.Length == 150)
                    {
                        // Looks for the first row whose good ID is 0, meaning a row that is
                        // already blank, and reuses it instead of appending a row.
                        Operation emptyOperation = bs.List.OfType<Operation>().ToList().Find(o => o.Good?.ID == 0);
                        int emptyIndex = bs.IndexOf(emptyOperation);
                        if (emptyIndex != -1)
                        {
                            // When the quantity toggle is unchecked, the user is asked for a
                            // quantity for the scanned row.
                            if (bshgEnterQuantity.Checked == ButtonCheckState.Unchecked)
                            {
                                FCheckPrice fCheckPrice = new FCheckPrice(ETypeEnterValue.Quantity, false, "", null, 0, 0);
                                fCheckPrice.ShowDialog();
                                ((Operation)bs.Current).Quantity += fCheckPrice.NewValue - CurrentSettings_v2.DefaultQuantity;
                            }
                            bs.Position = emptyIndex;
                            dgv.CurrentCell = dgv["DisplayName", emptyIndex];
                            return true;
                        }

                        // With no blank row available, one is appended, and the cursor then goes
                        // to the last row of the grid.
                        bs.Add(new Operation());
                        if (bshgEnterQuantity.Checked == ButtonCheckState.Unchecked)
                        {
                            FCheckPrice fCheckPrice = new FCheckPrice(ETypeEnterValue.Quantity, false, "", null, 0, 0);
                            fCheckPrice.ShowDialog();
                            ((Operation)bs.Current).Quantity = fCheckPrice.NewValue;
                        }
                        dgv.CurrentCell = dgv["DisplayName", dgv.Rows.GetLastRow(DataGridViewElementStates.None)];
                        return true;
                    }

                    // After a non-barcode search, the cursor moves to the next editable column. If
                    // the name is still blank, it stays on the name cell.
                    dgv.CurrentCell = string.IsNullOrWhiteSpace(dgv["DisplayName", rowIndex].EditedFormattedValue.ToString()) ? dgv["DisplayName", rowIndex] : dgv[nextColumnIndex, rowIndex];
                    return true;
                }

                // Переход на следующий столбец
                if (string.IsNullOrWhiteSpace(editedName) == false)
                {
                    DataGridViewColumn nextColumn = dgv.Columns.GetNextColumn(dgv.CurrentCell.OwningColumn, DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible, DataGridViewElementStates.ReadOnly);
                    int nextColumnIndex = nextColumn == null ? lastColumnIndex : nextColumn.Index;
                    dgv.CurrentCell = dgv[nextColumnIndex, rowIndex];
                    return true;
                }

                // Enter on a row whose name is blank discards the pending edit of the current
                // item.
                bs.CancelEdit();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while handling a key is logged as information, and the key then
                // goes to the base handling instead of being lost.
                AppLogs.MessageLog(ex, "Метод [FOperations.ProcessCmdKey]", ELogStatus.Information, false, true);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion Методы

        private void OpenCalcPriceSpecial()
        {
            Operation operation = (Operation)bsCurrentOperation.Current;
            
            // Special price calculation opens only for a row that already holds a good.
            if (operation == null || operation.Good == null || operation.Good.ID == 0)
                return;

            using (FCalcPriceOutSpecial frm = new FCalcPriceOutSpecial(opData, operation))
            {
                frm.ShowDialog(this);
            }
        }

        private bool SelectAttributeFIFO(BindingSource bsOperation, int goodId)
        {
            // Automatic earliest-batch selection is skipped for purchases, which bring in new
            // batches, and in any work method other than batch mode. Returning false lets the
            // caller fall back to the other ways of choosing a batch.
            if (opData.OperType == ECodeOperationType.Purchase)
                return false;

            if (CurrentSettings_v2.WorkMethod != (int)WorkMethod.Партионный)
                return false;

            // Получаем все атрибуты для переданного goodId
            var attributes = from a in TeltaRexData.Attributes
                           where a.GoodID == goodId
                           select a;

            // Оставляем только партии с положительным остатком с учётом расхода в операции
            DataTable batches = new DataTable();
            batches.Columns.Add("AttributeID", typeof(int));
            batches.Columns.Add("AttributeDate", typeof(DateTime));
            batches.Columns.Add("Value");
            batches.Columns.Add("PriceIn", typeof(decimal));
            batches.Columns.Add("PriceOut", typeof(decimal));

            foreach (var attribute in attributes)
            {
                // Only attributes whose Grouping text parses as a date take part. That date orders
                // the batches, and attributes that do not parse are ignored.
                if (DateTime.TryParse(attribute.Grouping, out DateTime dateTime))
                {
                    // Takes the first stock record for this good and batch. Batches with no stock
                    // record, or with a stock of zero or less, are left out.
                    var matchingItems = opData.store.FirstOrDefault(m => m.GoodID == goodId && m.AttributeID == attribute.ID);
                    if (matchingItems is not null)
                    {
                        decimal quantity = matchingItems.Quantity;
                        if (quantity <= 0)
                            continue;

                        //Если мы находимся в операции, например, списания, то вычитаем расход для получения остатка
                        foreach (Operation operation in bsCurrentOperation)
                        {
                            if (operation.Good?.ID == goodId && operation.AttributeID == attribute.ID)
                            {
                                quantity = quantity - operation.Quantity;
                            }
                        }

                        if (quantity <= 0)
                            continue;

                        batches.Rows.Add(
                            attribute.ID,
                            dateTime,
                            attribute.Value,
                            attribute.PriceIn,
                            attribute.PriceOut
                            );
                    }
                }
            }
            if (batches.Rows.Count == 0) 
                return false;

            // Sorting by date and rebuilding the table from the sorted view puts the oldest batch
            // first, so First picks the earliest batch that still has stock.
            batches.DefaultView.Sort = "AttributeDate";
            batches = batches.DefaultView.ToTable();
            DataRow row = batches.AsEnumerable().First();
            if (row == null) 
                return false;

            Good_v3 good = Good_v3.Get(goodId);

            // The batch purchase price replaces the good's price only when it is non-zero; a zero
            // batch price keeps the good's own price.
            good.PriceIn = Convert.ToDecimal(row["PriceIn"]) == 0 ? good.PriceIn : Convert.ToDecimal(row["PriceIn"]);
            Item item = new Item(good)
            {
                Attribute = new GoodAttribute_v3()
                {
                    ID = (int)row["AttributeID"],
                    Value = row["Value"].ToString(),
                    PriceOut = (decimal)row["PriceOut"]
                }
            };

            SelectGood_v2(bsOperation, item, string.Empty, false, false);
            // Makes the batch column visible once a row carries a batch, then recalculates prices
            // that differ between batches.
            dgvOperation.Columns["AttributeValue"].Visible = true;
            
            CalculateDifferentPrice();

            return true;
        }

        /// <summary>
        /// Открыть атрибуты выбранного товара
        /// </summary>
        private bool OpenAttributes_v2(
            BindingSource bsOperation,
            Item item, 
            string textSearch = "")
        {
            // Batches apply only to basic goods that have no batch yet. For anything else it
            // returns false, so the caller continues without choosing a batch.
            if (item.Good.TypeID != (int)EGoodType.GoodBase)
            {
                return false;
            }
            if (item.Attribute is not null)
            {
                return false;
            }
            // If the earliest batch was picked automatically, the dialog is not shown.
            if (SelectAttributeFIFO(bsOperation, item.Good.ID) == true)
                return true;

            List<GoodAttribute_v3> goodAttributesList = null;

            // In batch mode with the select-attribute toggle checked, purchases and recounts
            // create a new batch with no dialog. Its value is the current date and time, for
            // example 20240105_143000, and its expiration date is set to now.
            if (CurrentSettings_v2.WorkMethod == (int)WorkMethod.Партионный && bshgSelectAttribute.Checked == ButtonCheckState.Checked)
            {
                if (opData.OperType == ECodeOperationType.Purchase || opData.OperType == ECodeOperationType.Пересчет)
                {
                    GoodAttribute_v3 goodAttribute = new GoodAttribute_v3() { GoodID = item.Good.ID};

                    goodAttribute.Value = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    goodAttribute.ExpirationDate = DateTime.Now;

                    item.Attribute = goodAttribute;

                    SelectGood_v2(bsOperation, item, string.Empty, false, false);
                    dgvOperation.Columns["AttributeValue"].Visible = true;

                    // The new batch is saved after the row has been filled, so the row and the
                    // stored batch hold the same attribute object.
                    AddAttribute(goodAttribute);
                    return true;
                }
            }

            using (FAttributes frm = new FAttributes(item, opData, textSearch))
            {
                // The dialog is shown inside the scope returned by
                // BarcodeInput_v2.EnterDeliveryScope. The scope is disposed as soon as the dialog
                // closes, whatever the result.
                using (BarcodeInput_v2.EnterDeliveryScope(frm))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return false;
                }
                

                goodAttributesList = frm.selectedAttributes;

                // A batch created in the dialog is used for a single row and saved. Batches
                // selected from the list are handled in the loop below instead.
                if (frm.isNewAttribute == true)
                {
                    item.Attribute = frm.goodAttribute;
                    SelectGood_v2(bsOperation, item, string.Empty, false, false);
                    dgvOperation.Columns["AttributeValue"].Visible = true;
                    AddAttribute(frm.goodAttribute);
                    return true;
                }
            }

            // Если выделены строки атрибутов, Добавить строки в таблицу и выйти
            if (goodAttributesList == null) return false;

            // Each selected batch gets its own row: an empty row is reused, or a new one is
            // appended and made current.
            foreach (GoodAttribute_v3 goodAttribute in goodAttributesList)
            {
                if (methodsOperations.FindEmptyRow(bsCurrentOperation) == false)
                    bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());

                item.Good.PriceIn = goodAttribute.PriceIn == 0 ? item.Good.PriceIn : goodAttribute.PriceIn;
                item.Attribute = goodAttribute;
                // Each batch gets a separate Item, so each row gets its own Item with that batch's
                // attribute. The purchase price comes from the batch unless the batch price is
                // zero.
                Item goodCopy = new Item(item.Good);
                goodCopy.Good.PriceIn = goodAttribute.PriceIn == 0 ? goodCopy.Good.PriceIn : goodAttribute.PriceIn;
                goodCopy.Attribute = goodAttribute;
                SelectGood_v2(bsOperation, goodCopy, string.Empty, false, false);
                dgvOperation.Columns["AttributeValue"].Visible = true;

                CalculateDifferentPrice();
            }
            return true;
        }
    }
}
