/*
 * Handles a document form's user actions: restoring the saved grid layout and option buttons,
 * filling lines from a CSV file, checking a changed document date, previewing price rules on
 * copies of the lines, autosaving, attaching a file and running price and inventory-group dialogs.
 * Every method works on the shared bsCurrentOperation binding source and the opData document
 * state, and most steps end by recomputing totals or rechecking rows. Edits are guarded by the
 * grid's Enabled and ReadOnly flags: the price-rule preview turns the grid read-only, and
 * cancelling the preview restores editing and the per-column locks. Changing the date reloads
 * stock quantities into opData.store, which later line calculations use.
 */
using FastColoredTextBoxNS;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;
using Dadata;

namespace LormeVan.UI
{
    public partial class FOperations : Components.ThemeForm
    {
        #region Load

        ///  <summary>
        ///  Настройка объектов и колонок грида
        ///  </summary>
        private void Deserializing()
        {
            // Any failure while restoring is logged rather than thrown, so the form still opens
            // with its default layout.
            try
            {
                // Settings are stored per form name plus operation type, so each kind of document
                // keeps its own layout; when nothing is stored the defaults stay as they are.
                if (!Serializing_v2.Load(this.Name + opData.TypeOperation, out var serializedData))
                {
                    return;
                }

                lastPayType = serializedData.FormOperations.LastPayType;
                // Each saved flag is applied inverted: a stored true leaves its button Unchecked
                // and a stored false leaves it Checked, and the same mapping is used for all four
                // option buttons.
                bshgPrintDocs.Checked = serializedData.FormOperations.IsPrintDocs ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
                bshgAutoSave.Checked = serializedData.FormOperations.IsAutoSave ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
                bshgEnterQuantity.Checked = serializedData.FormOperations.IsEnterQuantity ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
                bshgChangePrepay.Checked = serializedData.FormOperations.IsChangePrepay ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;

                // Saved entries whose column no longer exists in the grid are skipped.
                foreach (DictMenu item in serializedData.FormOperations.GridHeaderMenu)
                {
                    if (dgvOperation.Columns[item.Name] != null)
                    {
                        switch (item.Name)
                        {
                            case "VatIn":
                            case "PriceIn":
                                // Purchase price and purchase VAT columns are hidden by default
                                // (the setting defaults to true) whatever the saved state says,
                                // and continue skips the saved display index for them.
                                if (Configuration_v2.GetBool("HideGoodPriceIn", true))
                                {
                                    dgvOperation.Columns[item.Name].Visible = false;
                                    continue;
                                }
                                break;
                            case "RealQuantity":
                            case "RealRemoteQuantity":
                                // Real-quantity columns are hidden only when this setting is
                                // turned on; it defaults to false, so they normally follow the
                                // saved state.
                                if (Configuration_v2.GetBool("HideRealQuantity", false))
                                {
                                    dgvOperation.Columns[item.Name].Visible = false;
                                    continue;
                                }
                                break;
                        }

                        dgvOperation.Columns[item.Name].Visible = item.Checked;

                        // A saved index of 0 is treated as not set, so the column keeps its
                        // designer position.
                        if (item.DisplayIndex > 0)
                        {
                            dgvOperation.Columns[item.Name].DisplayIndex = item.DisplayIndex;
                        }
                    }
                }

                // The sub-grid layout is applied only when that grid is shown, and older saved
                // data may have no list for it.
                if (dgvSubOperation.Visible && serializedData.FormOperations.GridSubHeaderMenu != null)
                {
                    foreach (DictMenu item in serializedData.FormOperations.GridSubHeaderMenu)
                    {
                        if (dgvSubOperation.Columns[item.Name] != null)
                        {
                            switch (item.Name)
                            {
                                default:
                                    dgvSubOperation.Columns[item.Name].Visible = item.Checked;
                                    break;
                            }

                            if (item.DisplayIndex > 0)
                            {
                                dgvSubOperation.Columns[item.Name].DisplayIndex = item.DisplayIndex;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FOperations.Deserializing]");
            }
        }

        #endregion

        #region События грида

        #region Коррекция ошибок пустых значений столбцов Цена и Количество

        /// <summary>
        /// Handles grid conversion errors so that clearing a Price or Quantity cell does not leave
        /// the row stuck in an invalid state.
        /// </summary>
        private void dgvCurrent_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Index -1 is the row header, which has no typed value.
            if (e.ColumnIndex == -1)
            {
                return;
            }

            DataGridView dg = (DataGridView)sender;
            // Only numeric columns are handled, and only when the typed text is blank; other
            // conversion errors are left as the grid raised them.
            if (dg.Columns[e.ColumnIndex].ValueType == typeof(double) || dg.Columns[e.ColumnIndex].ValueType == typeof(decimal))
            {
                if (string.IsNullOrWhiteSpace(dg[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString()))
                {
                    // The grid is told apart by its Name so that the edit is rolled back on the
                    // binding source that feeds it.
                    if (dg.Name == "dgvSubOperation")
                    {
                        bsSubOperation.CancelEdit();
                    }
                    else
                    {
                        bsCurrentOperation.CancelEdit();
                    }

                    // Marks the event as cancelled after the edit has been reverted to the stored
                    // value.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Контекстное меню грида



        /// <summary>
        /// Fills the current document from a CSV file whose layout the user picks: barcodes only,
        /// barcode with quantity, or code with quantity.
        /// </summary>
        private void tsmiSelectedGoodsInFile_Click(object sender, EventArgs e)
        {
            try
            {
                ofdImportFile.Filter = "CSV " + Lang.Файл + "|*.csv|" + Lang.ВсеФайлы + "|*.*";
                if (ofdImportFile.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                EDataType csvStructure = EDataType.Barcode;
                using (FSelectElement fs = new FSelectElement())
                {
                    if (fs.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    csvStructure = fs.DataType;
                }

                tsslStatus.Text = Lang.ВыполняетсяЗаполнениеОперацииИзФайла;
                // The grid is hidden while rows are added so it does not repaint for each line;
                // both exits, normal and exception, show it again.
                dgvOperation.Visible = false;
                List<string> newBarcodes = new List<string>();
                switch (csvStructure)
                {
                    case EDataType.Barcode:
                        foreach (var newBarcode in CsvCommon.GetBarcode(ofdImportFile.FileName))
                        {
                            // Makes sure there is an empty row to fill: when none exists, a new
                            // one is added and made current so the search below writes into it.
                            if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                            {
                                bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());
                            }
                            
                            // A false result is logged as not found; in barcode-only mode the
                            // barcode is also kept for quick creation only when it is at most 13
                            // characters long.
                            if (!SearchGood_v2(newBarcode.Barcode))
                            {
                                if (newBarcode.Barcode.Length <= 13)
                                {
                                    newBarcodes.Add(newBarcode.Barcode);
                                }
                                AppLogs.MessageLog(string.Format(Lang.ТоварСШтрихкодомНеБылНайденИДобавлен, newBarcode.Barcode), ELogStatus.Warning);
                            }
                            else
                            {
                                CalcTotalRow();
                            }
                        }
                        break;
                    // Same as above, but every unknown barcode is collected regardless of length,
                    // and a found good takes the quantity from the file before the row total is
                    // computed.
                    case EDataType.BarcodeQuantity:
                        foreach (var newBarcode in CsvCommon.GetBarcodeQuantity(ofdImportFile.FileName))
                        {
                            if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                            {
                                bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());
                            }
                            
                            if (!SearchGood_v2(newBarcode.Barcode))
                            {
                                newBarcodes.Add(newBarcode.Barcode);
                                AppLogs.MessageLog(string.Format(Lang.ТоварСШтрихкодомНеБылНайденИДобавлен, newBarcode.Barcode), ELogStatus.Warning);
                            }
                            else
                            {
                                ((Operation)bsCurrentOperation.Current).Quantity = newBarcode.Quantity;
                                CalcTotalRow();
                            }
                        }

                        break;
                    // Lines read by code are looked up through the same search with the code as
                    // text; codes not found are only logged and never offered for creation.
                    case EDataType.CodeQuantity:
                        foreach (var newCode in CsvCommon.GetCodeQuantity(ofdImportFile.FileName))
                        {
                            if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                            {
                                bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());
                            }
                            
                            if (!SearchGood_v2(newCode.Code.ToString()))
                            {
                                AppLogs.MessageLog(string.Format(Lang.ТоварСКодом0НеБылНайденИДобавлен, newCode.Code), ELogStatus.Warning);
                            }
                            else
                            {
                                ((Operation)bsCurrentOperation.Current).Quantity = newCode.Quantity;
                                CalcTotalRow();
                            }
                        }

                        break;
                }

                dgvOperation.Visible = true;
                tsslStatus.Text = string.Empty;

                // After filling, the cursor goes to the name cell of the last visible row,
                // normally the empty row kept at the end.
                int rowAdded = dgvOperation.Rows.GetLastRow(DataGridViewElementStates.Visible);
                dgvOperation.CurrentCell = dgvOperation["DisplayName", rowAdded];
                ApplicationLog.AddRecord(AppLogs.MessageLog("Выполнено заполнение из файла: " + ofdImportFile.FileName, ELogStatus.Warning, true), ELogStatus.Warning, "TeltaRex Commerce");
                // Barcodes that matched no good are passed to the quick goods creation form,
                // opened inside the barcode input delivery scope, which is disposed when the
                // dialog closes.
                if (newBarcodes != null && newBarcodes.Count > 0)
                {
                    using (FFastCreateGoods f = new FFastCreateGoods(1, newBarcodes))
                    using (BarcodeInput_v2.EnterDeliveryScope(f))
                    {
                        f.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                dgvOperation.Visible = true;
                tsslStatus.Text = string.Empty;
                AppLogs.MessageLog(ex, "Метод [FOperations.tsmiSelectedGoodsInFile]");
            }
        }

        #endregion

        #region Грид основной и дополнительный

        /// <summary>
        /// Numbers rows in the header from 1, so row index 4 shows "5".
        /// </summary>
        private void DataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            var value = dgv.Rows[e.RowIndex].HeaderCell.Value;
            // The header is written only when its text differs, which avoids setting the value
            // again on every repaint.
            if (value == null || !value.Equals((e.RowIndex + 1).ToString()))
            {
                dgv.Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToString();
            }
        }

        #endregion

        #endregion

        #region Операции

        #region Изменение даты документов задним числом или на будущее число

        /// <summary>
        /// смена даты документов
        /// </summary>
        private void ChangeDateTimeOperations()
        {
            // Date changes are ignored while the document cannot be edited.
            if (!dgvOperation.Enabled || dgvOperation.ReadOnly)
            {
                return;
            }

            switch (opData.OperType)
            {
                // Refund and return documents skip the backdate and future-date checks: the new
                // date is only logged.
                case ECodeOperationType.RefundSupplier:
                case ECodeOperationType.RefundClient:
                case ECodeOperationType.cotKKPReturns:
                case ECodeOperationType.cotReturnsTransfer:
                    ApplicationLog.AddWarning(Lang.ИзмененаДатаДокументаНа0, kdtpDateOperation.Value);
                    return;
            }

            // Any value earlier than the current clock time, even by seconds, takes the backdate
            // path.
            if (kdtpDateOperation.Value < DateTime.Now)
            {
                // A past date is refused when an inventory document exists for this object in the
                // span the check covers; the date is reset to now and the user is told why.
                if (Operations.IsExistDocument(kdtpDateOperation.Value, opData.Object.ID, true, ECodeOperationType.Inventory))
                {
                    AppLogs.MessageLog(Lang.НеВозможноПровестиОперациюЗаднимЧисломМеждуПланируемойДатойОперацииИТекущейДатойИмеютсяСформированныеПереучеты, ELogStatus.Critical, true);
                    kdtpDateOperation.Value = DateTime.Now;
                    return;
                }

                if (MessageBox.Show(Lang.ВыДействительноХотитеПровестиОперациюЗаднимЧислом, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    PreparingPanelOptions(false);
                    kdtpDateOperation.Value = DateTime.Now;
                    return;
                }

                PreparingPanelOptions(true);
                // Stock is reloaded as it was on the chosen date, and each line's real quantity is
                // replaced from it; a line with no stock record gets zero.
                opData.store = GoodStore.GetQuantities(kdtpDateOperation.Value, opData.Object.ID);
                ApplicationLog.AddRecord(string.Format(Lang.ПользовательПодтвердилПроведениеДокументаЗаднимЧислом, kdtpDateOperation.Value), ELogStatus.Critical, "TeltaRex Commerce");

                foreach (Operation op in bsCurrentOperation)
                {
                    // Rows whose good ID and attribute ID are both zero, such as the trailing
                    // empty row, are skipped.
                    if (op.Good?.ID == 0 && op.AttributeID == 0)
                    {
                        continue;
                    }

                    var goodStore = opData.store.FirstOrDefault(s => s.GoodID == op.Good.ID && s.AttributeID == op.AttributeID);
                    op.RealQuantity = goodStore != null ? goodStore.Quantity : decimal.Zero;
                }

                // Commits the changed quantities and repaints, because they were set on the items
                // directly and not through the grid.
                bsCurrentOperation.EndEdit();
                dgvOperation.Refresh();
                return;
            }

            // A future date only needs confirmation; stock quantities are not reloaded.
            if (kdtpDateOperation.Value > DateTime.Now)
            {
                if (MessageBox.Show(Lang.ВыДействительноХотитеПровестиОперациюБудущимЧислом, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    PreparingPanelOptions(false);
                    kdtpDateOperation.Value = DateTime.Now;
                    return;
                }

                PreparingPanelOptions(true);
                ApplicationLog.AddWarning(Lang.ПользовательИзменилДатуДокументаНаБудущееЧисло, kdtpDateOperation.Value);
                return;
            }

            // Reached only when the value equals the current time exactly; the date options panel
            // is reset.
            PreparingPanelOptions(false);
        }

        #endregion

        #region Список документов дата операции

        private void dtpDateOperation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvOperation.Select();
            }
        }

        /// <summary>
        /// Date held when the date field gained focus, compared on leaving so that only a real
        /// change triggers the checks.
        /// </summary>
        private DateTime checkedDateOperation;

        private void dtpDateOperation_Enter(object sender, EventArgs e)
        {
            checkedDateOperation = kdtpDateOperation.Value;
        }

        /// <summary>
        /// Pressing Enter in the date field moves focus to the grid, which raises Leave and so runs
        /// the check there.
        /// </summary>
        private void dtpDateOperation_Leave(object sender, EventArgs e)
        {
            // A date left as it was on entering the field, such as one set back by the previous
            // check, is not checked again.
            if (kdtpDateOperation.Value == checkedDateOperation)
            {
                return;
            }

            ChangeDateTimeOperations();
        }

        #endregion

        #region Ценовые правила

        /// <summary>
        /// предварительное применение ценовых правил
        /// </summary>
        private void ApplyPricesRules(bool IsVisible = false)
        {
            // With IsVisible set the method does nothing at all.
            if (IsVisible) { return; }
            bsOpWithRules = new BindingSource();
            bsOpWithRules.Clear();
            // With price rules turned off the preview source becomes the live source itself, and
            // the method returns without rebinding the grid or making it read-only.
            if (!CurrentSettings_v2.UsePricesRules)
            {
                bsOpWithRules = bsCurrentOperation;
                return;
            }

            // Rules run on clones of the lines, so the preview changes no price or quantity of the
            // real document.
            foreach (Operation op in bsCurrentOperation)
            {
                bsOpWithRules.Add(op.Clone());
            }
            bsOpWithRules.EndEdit();

            // Rules are run in preview mode against the cloned lines and the document data.
            LoyalityRule.ActivateRules(bsOpWithRules, opData, ELoyaltyTypeStart.Preview);

            // When the rules stop the operation the grid stays bound to the real lines and stays
            // editable.
            if (opData.IsStopOperation)
            {
                return;
            }

            bsOpWithRules.EndEdit();
            // Prices may have been changed by the rules, so VAT, margin and row totals are
            // recomputed on each clone.
            foreach (Operation op in bsOpWithRules)
            {
                op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
                op.VatOut = GlobalCommon.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);
                op.GoodMargin = CalcMargin(op);

                CalcTotalRow(bsOpWithRules, op);
            }

            // While the preview is shown the grid is read-only and the bottom panel is disabled;
            // CancelPricesRules undoes these steps.
            dgvOperation.AutoGenerateColumns = false;
            BindOperationGrid(bsOpWithRules);
            chbViewPricesRules.Checked = true;
            CheckRow(bsOpWithRules);
            dgvOperation.ReadOnly = true;
            tlpBottom.Enabled = false;
            ApplyOperationSearchFilter();
        }

        /// <summary>
        /// Returns from the preview to the real lines and restores editing; the clones are simply
        /// dropped.
        /// </summary>
        private void CancelPricesRules()
        {
            BindOperationGrid(bsCurrentOperation);
            chbViewPricesRules.Checked = false;
            CheckRow();
            dgvOperation.ReadOnly = false;
            tlpCommon.Enabled = true;
            tlpBottom.Enabled = true;
            // Editing is reopened for the whole grid first, then columns locked earlier are set
            // read-only again from their Tag.
            CheckLockColumns();
            ApplyOperationSearchFilter();
        }

        /// <summary>
        /// Привязывает таблицу операции к источнику
        /// </summary>
        private void BindOperationGrid(BindingSource source)
        {
            // Under Mono a new DataSource drops the grid's generated columns even with
            // AutoGenerateColumns off, so they are added back in their order.
            var columns = dgvOperation.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            dgvOperation.DataSource = source;
            foreach (DataGridViewColumn column in columns.Where(c => !dgvOperation.Columns.Contains(c)))
                dgvOperation.Columns.Add(column);
            // Each column's display index becomes its position in the order captured before
            // rebinding, so the visible layout is unchanged.
            columns.ForEach(c => c.DisplayIndex = columns.IndexOf(c));
        }

        /// <summary>
        /// Проверка на блокировку установленную при янтарной кнопке с пипеткой
        /// </summary>
        private void CheckLockColumns()
        {
            foreach (DataGridViewColumn column in dgvOperation.Columns)
            {
                if (column.Tag != null)
                {
                    column.ReadOnly = (bool)column.Tag;
                }
            }
        }

        /// <summary>
        /// The check box both shows the preview state and decides the toggle; EndEdit first commits
        /// a pending cell edit so the clones include it.
        /// </summary>
        private void tsbViewPricesRules_Click(object sender, EventArgs e)
        {
            if (chbViewPricesRules.Checked)
            {
                CancelPricesRules();
            }
            else
            {
                dgvOperation.EndEdit();
                ApplyPricesRules();
            }
        }

        #endregion

        #region Самостоятельная реализация механизма авто сохранения

        /// <summary>
        /// Механизм самостоятельного сохранения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void tAutoSave_Tick(object sender, EventArgs e)
        {
            if (bshgAutoSave.Checked == ButtonCheckState.Unchecked)
            {
                return;
            }
            if (dgvOperation.ReadOnly || !dgvOperation.Enabled || bsCurrentOperation.Current == null)
            {
                return;
            }

            // A document whose only row is the current empty row has nothing to save.
            if (((Operation)bsCurrentOperation.Current).Good?.ID == 0 && bsCurrentOperation.Count == 1)
            {
                return;
            }

            // Transfers need a target object before they can be saved, so the tick is skipped and
            // logged without one.
            switch (opData.OperType)
            {
                case ECodeOperationType.Transfer:
                case ECodeOperationType.cotReservationMovement:
                    if (opData.ObjectTransfer == null || opData.ObjectTransfer.ID == 0)
                    {
                        AppLogs.MessageLog(Lang.НеВыбранОбъектДляПеремещенияАвтосохранениеНевозможно, ELogStatus.Critical);
                        return;
                    }
                    break;
            }


            // Awaited inside an async void timer handler, so further ticks can start while a save
            // is still running.
            if (await SaveNotApplyAsync())
            {
                ApplicationLog.AddRecord(string.Format(Lang.ВыполненоАвтоматическоеСохранениеДокументаДляОбъекта, opData.CurrentDoc, opData.OperTypeName, opData.Object.DisplayName), ELogStatus.Warning, "TeltaRex Commerce");
                // A leading asterisk in the title marks the document as autosaved; the form Tag is
                // rebuilt from operation type, document number and object ID.
                Text = string.Format("*{0} №{1}", opData.OperTypeName, opData.CurrentDoc);
                khgCommon.ValuesPrimary.Heading = Text;
                Tag = string.Format("{0}{1}{2}", opData.TypeOperation, opData.CurrentDoc, opData.Object.ID);
                tsslStatus.Text = string.Format(Lang.АвтосохранениеСДатой, DateTime.Now);
                tsslStatus.BackColor = Color.LimeGreen;
            }
            else
            {
                // Failure appends a marker to the status text instead of replacing it.
                tsslStatus.Text += Lang.НеУспешноССимволами;
                tsslStatus.BackColor = Color.Red;
            }
        }

        #endregion

        #region События дочерних объектов

        private void BsCurrentOperation_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the detail controls each time the current line changes; no current line
        /// happens when the source is empty.
        /// </summary>
        private void BsCurrentOperation_PositionChanged(object sender, EventArgs e)
        {
            if (bsCurrentOperation.Current == null)
            {
                return;
            }
            FillComponents((Operation)bsCurrentOperation.Current);

        }

        #endregion

        #region Методы для добавления дочерних объектов



        /// <summary>
        /// Drops the current line and keeps the invariant that an empty row exists for the next
        /// entry, then selects its name cell.
        /// </summary>
        private void RemovePosition()
        {
            bsCurrentOperation.RemoveCurrent();
            if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
            {
                bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());
            }

            bsCurrentOperation.EndEdit();
            dgvOperation["DisplayName", bsCurrentOperation.Position].Selected = true;
        }

        /// <summary>
        /// Attaches an attribute to the good in the current line, converting the good to the
        /// attribute-bearing type when needed; every failure removes the line.
        /// </summary>
        private void AddAttribute(GoodAttribute_v3 goodAttribute)
        {
            Operation op = (Operation)bsCurrentOperation.Current;
            // A blank attribute value means the entry was abandoned, so the line is removed.
            if (string.IsNullOrWhiteSpace(goodAttribute.Value))
            {
                RemovePosition();
                return;
            }

            using (var scope = TransactionBuilder.TransactionSuppress())
            {
                // A good that already took part in operations cannot change type; otherwise the
                // user is asked, the stored type is updated and the cached good is set to match.
                if (op.Good.TypeID != ((int)EGoodType.GoodWithAttributes))
                {
                    if (op.Good.IsExistOperations())
                    {
                        AppLogs.MessageLog(Lang.ТоварРанееУчаствовалВОперацияхНеВозможноИзменитьТипТовара, ELogStatus.Critical, true);
                        RemovePosition();
                        return;
                    }

                    if (MessageBox.Show(this, Lang.ТипДанногоТовараНеЯвляетсяТоварСХарактеристикойХотитеИзменитьТипИСоздатьХарактеристику, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        RemovePosition();
                        return;
                    }

                    if (!op.Good.UpdateGoodType(EGoodType.GoodWithAttributes))
                    {
                        AppLogs.MessageLog(Lang.НеУдалосьИзменитьТипТовара, ELogStatus.Critical, true);
                        RemovePosition();
                        return;
                    }

                    op.Good.TypeID = ((int)EGoodType.GoodWithAttributes);
                }

                // Attributes without a grouping are grouped by the document date as a short date
                // string, and all are created with the shelf-life type.
                goodAttribute.Grouping = string.IsNullOrWhiteSpace(goodAttribute.Grouping) ? kdtpDateOperation.Value.ToShortDateString() : goodAttribute.Grouping;
                goodAttribute.TypeID = ((int)EAttributeType.ShelfLife);
                if (!goodAttribute.Add(Text))
                {
                    AppLogs.MessageLog(Lang.НеУдалосьСоздатьХарактеристикуДляТовара, ELogStatus.Critical, true);
                    RemovePosition();
                    return;
                }
                // Complete is reached only when every step succeeded; each early return leaves the
                // scope without it.
                scope.Complete();
            }

            // After the scope closes the new attribute is logged, added to the shared attribute
            // cache and copied into the line.
            ApplicationLog.AddRecord(string.Format(Lang.СозданаНоваяХарактеристикаКТоваруС, goodAttribute.Value, op.Good.DisplayName, op.Good.ID), ELogStatus.Warning, "TeltaRex Commerce");
            TeltaRexData.Attributes.Add(goodAttribute);
            op.AttributeID = goodAttribute.ID;
            op.AttributeValue = goodAttribute.Value;
            op.ExpirationDate = goodAttribute.ExpirationDate;
            bsCurrentOperation.EndEdit();
        }

        #endregion

        #region Обновление данных в операции

        /// <summary>
        /// Обновление данных в операции
        /// </summary>
        private void RefreshData()
        {
            // Reloads goods for the document's price group and current stock, then recomputes line
            // prices, after a confirmation because the reload can be slow.
            if (!dgvOperation.Enabled || dgvOperation.ReadOnly)
            {
                return;
            }

            if (MessageBox.Show(Lang.ПроцедураОбновленияДанныхМожетЗанятьНекотороеВремяВыДействительноХотитеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            tsslStatus.Text = Lang.ВыполняетсяОбновлениеДанных;
            // The status strip is repainted at once so the message shows before the blocking
            // reload.
            ssOperations.Refresh();
            TeltaRexData.LoadGoods(opData.PriceGroupID, opData.store);
            // VAT is recomputed per line only when the organization has no VAT group set (ID 0);
            // otherwise lines keep their values.
            if (opData.Organization.VatGroupID == 0)
            {
                foreach (Operation op in bsCurrentOperation)
                {
                    op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
                    op.VatOut = GlobalCommon.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);

                    CalculateDifferentPrice(bsCurrentOperation, op);
                }
            }
            tsslStatus.Text = string.Empty;
            ssOperations.Refresh();
        }

        #endregion

        #region Логика прикрепления и открытия документов

        /// <summary>
        /// Добавление документов в операцию
        /// </summary>
        private void SelectDocFile()
        {
            // With a file already attached, saved documents (any status other than New or Draft)
            // can only open it; New and Draft documents may also replace it.
            if (!string.IsNullOrWhiteSpace(opData.FilePath))
            {
                if (DocStatus != (int)EDocStatusType.New && DocStatus != (int)EDocStatusType.Draft)
                {
                    if (!new FileInfo(opData.FilePath).Exists)
                    {
                        AppLogs.MessageLog(string.Format(Lang.ФайлПоУказанномуПутиНеНайден, opData.FilePath), ELogStatus.Critical, true);
                        return;
                    }
                    // The stored path is handed to Process.Start once the file is found to exist.
                    Process.Start(opData.FilePath);
                    return;
                }

                // Yes opens the file, No falls through to choosing a replacement, and Cancel
                // stops.
                switch (MessageBox.Show(Lang.ФайлУжеПрикреплёнКОперацииПриНажатииДаБудетОткрытФайлПриНажатииНетМожноЗаменитьПрикрепленныйФайл, Lang.ВыборДействия, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        if (!new FileInfo(opData.FilePath).Exists)
                        {
                            AppLogs.MessageLog(string.Format(Lang.ФайлПоУказанномуПутиНеНайден, opData.FilePath), ELogStatus.Critical, true);
                            return;
                        }
                        Process.Start(opData.FilePath);
                        return;
                }
            }

            ofdImportFile.Filter = "Все файлы|*.*";
            if (ofdImportFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(ofdImportFile.FileName);
            opData.FilePath = ofdImportFile.FileName;
            kcmiDocFile.Text = Lang.ПрикреплённыйФайл + ": " + fileInfo.Name;

            // Saved documents write the new path to the database at once; for New and Draft only
            // opData.FilePath changes here.
            if (DocStatus != (int)EDocStatusType.New && DocStatus != (int)EDocStatusType.Draft)
            {
                Operations.InsertUpdateFile(opData, opData.CurrentDoc);
            }
        }

        /// <summary>
        /// Opens the price calculation dialog on the current lines after a permission check whose
        /// setting defaults to allowed.
        /// </summary>
        private void tsmiCalcPrice_Click(object sender, EventArgs e)
        {
            if (!dgvOperation.Enabled || dgvOperation.ReadOnly) { return; }
            if (!Configuration_v2.GetBool("CalcPrice", true))
            {
                AppLogs.MessageLog(Lang.НеДостаточноПравДоступаДляВыполненияДаннойОперации, ELogStatus.Critical, true);
                return;
            }

            using (FCalcPrice fCalcPrice = new FCalcPrice(opData.PriceGroupID, opData.TypeOperation, bsCurrentOperation))
            {
                if (fCalcPrice.ShowDialog(this) != DialogResult.OK) { return; }
                // After the dialog, VAT and price differences are recomputed for every line
                // holding a good; the empty row is skipped.
                foreach (Operation op in bsCurrentOperation)
                {
                    if (op.Good?.ID == 0)
                    {
                        continue;
                    }

                    op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
                    op.VatOut = GlobalCommon.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);

                    CalculateDifferentPrice(null, op);
                }
                CheckRow();
            }
        }


        /// <summary>
        /// The group selection button is enabled only while full inventory is checked, and the
        /// toggle is logged.
        /// </summary>
        private void tsmiFullInventory_Click(object sender, EventArgs e)
        {
            kbGroupsInventory.Enabled = kcbFullInventory.Checked;
            ApplicationLog.Add((kcbFullInventory.Checked ? Lang.Включена : Lang.Отключена) + Lang.ОпцияПолныйПереучет);
        }

        /// <summary>
        /// Chosen groups are held in opData.CurrentGoodsGroups as the string returned by the groups
        /// dialog.
        /// </summary>
        private void tsmiGroupsInventory_Click(object sender, EventArgs e)
        {
            // Existing groups can be reset first; the dialog then opens with whatever selection
            // remains, possibly none.
            if (!string.IsNullOrWhiteSpace(opData.CurrentGoodsGroups)
                    && MessageBox.Show(Lang.СброситьВыбранныеГруппыТоваровДляПолногоПереучёта,
                        Lang.СбросГрупп, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ApplicationLog.AddRecord(Lang.ВыполненСбросВыбранныхГруппТоваровДляПолногоПереучёта, ELogStatus.Warning, "TeltaRex Commerce");
                opData.CurrentGoodsGroups = string.Empty;
                kbGroupsInventory.Text = Lang.ГруппыПереучёта;
            }

            using (FDictionaryGroups fGroups = new FDictionaryGroups(ECodeDataType.Goods, opData.CurrentGoodsGroups))
            {
                // Closing the dialog without OK keeps the previous selection, or the cleared one
                // if the user reset it above.
                if (fGroups.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                opData.CurrentGoodsGroups = fGroups.GroupsID;
                kbGroupsInventory.Text = Lang.ВыбраныГруппыПереучёта;
            }
        }



        #endregion

        #endregion


    }
}
