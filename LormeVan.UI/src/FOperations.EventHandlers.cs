/*
 * Event handlers for the operation document window: they edit the goods grid, fill it in bulk,
 * create attributes, switch options and tidy up on close. Most of them work on bsCurrentOperation,
 * the binding source behind dgvOperation. Bulk filling reuses a row when FindEmptyRow finds one,
 * or appends one and makes it current, and then passes an Item to SelectGood_v2 to fill that row.
 * Moving rows needs three handlers in turn: CellMouseDown starts the drag with the row index as
 * data, DragOver marks the target row, and DragDrop restores the selection colour and moves the
 * row. Option toggles write their new state to the application log, and closing the form unhooks
 * and clears the column menu and the cached store data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Dadata;
using FastColoredTextBoxNS;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.Resources;
using LormeVan.UI.Components;
using Newtonsoft.Json;
using LormeVan.BusinesLogic.API;
using System.Data.Common;
using System.Data.SqlClient;
using AForge.Controls;
using AForge.Video.DirectShow;
using DataGridViewAutoFilter;
using TextBox = System.Windows.Forms.TextBox;

namespace LormeVan.UI
{
    public partial class FOperations : LormeVan.UI.Components.ThemeForm
    {
        #region - Поpучения данных из DataGridView - 

        /// <summary>
        /// Обработка события переключения между основной и дополнительной мер. ед. двойным щелчком левой кнопкой мыши на мер. ед. в накладной.
        /// </summary>
        private void dgvOperation_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a double-click on a data cell of the Measure column counts; e.RowIndex is
                // -1 for the column header.
                if (dgvOperation.Columns["Measure"].Index == e.ColumnIndex && e.RowIndex != -1)
                {
                    Operation currentOperation = (Operation)bsCurrentOperation.Current;

                    // Switching needs two different measures and a ratio other than 1 or 0. A
                    // ratio of 1 would leave the quantity unchanged, and a ratio of 0 would zero
                    // it or divide by zero.
                    if (currentOperation.Good.MeasureMain == currentOperation.Good.MeasureAdv) return;
                    if (currentOperation.Good.Ratio == 1m | currentOperation.Good.Ratio == 0m) return;

                    // Example with Ratio 12: quantity 2 in the main measure becomes 24 in the
                    // additional measure, and a second double-click divides 24 by 12 and gives 2
                    // again. A row whose measure matches neither of the good's measures is left as
                    // it is.
                    if (currentOperation.Measure == currentOperation.Good.MeasureMain)
                    {
                        currentOperation.Measure = currentOperation.Good.MeasureAdv;
                        currentOperation.Quantity *= currentOperation.Good.Ratio;
                    }
                    else if (currentOperation.Measure == currentOperation.Good.MeasureAdv)
                    {
                        currentOperation.Measure = currentOperation.Good.MeasureMain;
                        currentOperation.Quantity /= currentOperation.Good.Ratio;
                    }

                    // The price handler is called directly with null arguments, so prices and
                    // totals are worked out again from the converted quantity.
                    CalculateDifferentPrice(null,null);
                }
            }
            catch (Exception ex) { AppLogs.MessageLog(ex, "Метод [Operation_CellMouseDoubleClick]"); }
        }



        #endregion

        #region - Марки для товара -

        private void tsmiMarksInventory_Click(object sender, EventArgs e)
        {
            LoadMarkInventory();
        }

        private void LoadMarkInventory()
        {
            // Works as a toggle. When the option is on, it is switched off locally and no excise
            // call is made.
            if (kchbMarksInventory.Checked)
            {
                tsslMarksInventory.Visible = false;
                kchbMarksInventory.Checked = false;
                ApplicationLog.Add(Lang.ОтключенаОпцияПереучётаПоАкцизнымМаркам);
                return;
            }

            // The option is only turned on when the excise status update for the document's object
            // succeeds; on false the checkbox and status label stay unchanged and nothing is
            // logged.
            if (!Excises.UpdateStatusExcises(opData.Object.ID, 3 , 2)) return;

            tsslMarksInventory.Visible = true;
            kchbMarksInventory.Checked = true;
            ApplicationLog.Add(Lang.ВключенаОпцияПереучётаПоАкцизнымМаркам);
        }

        #endregion

        #region - Изменение цен на необходимые данные -

        private void tsmiChangePrice_Click(object sender, EventArgs e)
        {
            // Only logs the checkbox's current state; the handler changes nothing else.
            ApplicationLog.Add((this.kchbChangePrice.Checked ? Lang.Включено : Lang.Отключено) + Lang.ИзменениеЦенПриСохраненииОперации);
        }

        #endregion

        #region - Group and fill rows - 

        private void GroupingPositions()
        {
            // Grouping is skipped for a disabled or read-only grid.
            if (!dgvOperation.Enabled || dgvOperation.ReadOnly) return;

            ApplicationLog.AddRecord(Lang.ВыполненаГруппировкаПозицийНаЭкране, ELogStatus.Information);
            tsslStatus.Text = Lang.ВыполняетсяГруппировкаПозиций;
            // The grid is hidden while its binding source is emptied and filled again, and shown
            // again at the end.
            dgvOperation.Visible = false;

            // Создаю временный Binding source с изначальным каталогом.
            var tempBSOperation = new BindingSource();
            // Rows with the same good ID and the same AttributeID are merged, and their quantities
            // are added up. Example: two rows of one good without an attribute, with quantities 2
            // and 3, become a single row with quantity 5.
            foreach (Operation opRow in bsCurrentOperation)
            {
                // Rows whose good ID is 0 are dropped from the result.
                if (opRow.Good?.ID == 0) continue;

                var existingRow = tempBSOperation.List.OfType<Operation>().ToList().Find(f => (f.Good?.ID == opRow.Good?.ID) && f.AttributeID == opRow.AttributeID);

                // The first row of each pair is stored as a clone, so adding quantities later
                // never changes the object that is still bound to the grid.
                if (existingRow == null)
                    tempBSOperation.Add(opRow.Clone());
                else
                {
                    int index = tempBSOperation.IndexOf(existingRow);
                    // Current has to point at the matched row, because the quantity is added
                    // through tempBSOperation.Current and then the row total is worked out again.
                    tempBSOperation.Position = index;
                    ((Operation)tempBSOperation.Current).Quantity += opRow.Quantity;
                    CalcTotalRow(tempBSOperation, existingRow);
                }
            }

            // The grid's list is replaced as a whole, with fresh clones of the merged rows, in the
            // order in which each good and attribute pair first appeared.
            bsCurrentOperation.Clear();

            foreach (Operation mergedRow in tempBSOperation)
            {
                bsCurrentOperation.Add(mergedRow.Clone());
            }

            tsslStatus.Text = string.Empty;
            this.dgvOperation.Visible = true;
        }

        private void FillGoodsFromGroups()
        {
            using (FDictionaryGroups groups = new FDictionaryGroups(ECodeDataType.Goods, "", false))
            {
                if (groups.ShowDialog(this) != DialogResult.OK)
                    return;

                // A dialog that returns OK but has no selected groups adds nothing.
                if(string.IsNullOrWhiteSpace(groups.GroupsID))
                    return;
                
                ApplicationLog.AddRecord(string.Format(Lang.ВыбраноЗаполнениеТоварамиИзГруппС, groups.GroupsID), ELogStatus.Information);

                // GroupsID is a comma-separated list. Each part is compared as a string with
                // GroupID.ToString(), and hidden goods are left out.
                var idGr = groups.GroupsID.Split(',');

                var goodsList = TeltaRexData.Goods
                    .Where(g => g.Status != (int)EDictionaryStatus.Hidden && idGr.Any(s => s == g.GroupID.ToString()));
                
                decimal def = CurrentSettings_v2.DefaultQuantity;
                bool manual = false;

                // The question is only asked when a positive default quantity is set. With no
                // default set, def stays as it is and manual stays false.
                if (def > 0m)
                {
                    var result = MessageExtra.ShowQuestion(this, 
                        "Варианты добавления", 
                        "Товары будут добавлены с выбранным количеством:", 
                        "С нулевым количеством", 
                        "Для всех добавляемых товаров из группы количество будет равно 0", 
                        $"По умолчанию: {CurrentSettings_v2.DefaultQuantity}",
                        "Количество зависит от настроек программы",
                        "", "", "", "");

                    // Answering Yes adds every good with quantity 0 and marks that quantity as
                    // manual. Any other answer uses the default, for example 1 for each good when
                    // the default is 1.
                    def = result == DialogResult.Yes ? 0 : CurrentSettings_v2.DefaultQuantity;
                    manual = result == DialogResult.Yes;
                }

                foreach (var good in goodsList)
                {
                    // Each good takes an existing empty row when one is found; otherwise a new row
                    // is appended and made current, so SelectGood_v2 fills that row.
                    if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                        bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());

                    SelectGood_v2(bsCurrentOperation, new Item(good) { Quantity = def, IsManualQuantity = manual }, string.Empty, false, false, true);
                    CalcTotalRow();
                }

                // Commits the last row that was added before the dialog closes.
                bsCurrentOperation.EndEdit();
            }
        }

        private void tsmiGroupingPositions_Click(object sender, EventArgs e)
        {
            GroupingPositions();
        }

        #endregion

        #region - Панель фильтрации - 
        
        private void dgvSubOperation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a cell edit in the sub-operation grid, the row total is worked out first and
            // then CalcSubOb runs.
            CalcTotalRow(bsSubOperation);
            CalcSubOb();
        }

        #endregion

        #region - Menu Event (ToolStripMenuItem)-

        private void tsmiFastCreateGood_Click(object sender, EventArgs e)
        {
            ApplicationLog.Add((this.kchbFastCreateGood.Checked ? Lang.Включено : Lang.Отключено) + Lang.БыстроеСозданиеТоваровВПереучёте);
        }

        private void dgvOperation_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The context menu only opens on a right click, and only when the grid is editable.
            if (e.Button == MouseButtons.Right && !dgv.ReadOnly)
                this.cmsMain.Show(Control.MousePosition);
        }

        private void tsmiFillGoodsFromGroups_Click(object sender, EventArgs e)
        {
            FillGoodsFromGroups();
        }

        #endregion

        #region - Работа с спец. характеристиками -

        private void btnCreateAttribute_Click(object sender, EventArgs e)
        {
            if (!dgvOperation.Enabled || dgvOperation.ReadOnly) return;

            var curOp = ((Operation)bsCurrentOperation.Current);
            // An empty row, or one whose good ID is 0, has nothing to attach an attribute to.
            if (curOp == null || curOp.Good == null || curOp.Good.ID == 0)
            {
                return;
            }

            // A good that is not yet of the attributed type and already appears in operations is
            // refused with a critical message, because adding an attribute would change its type.
            if (curOp.Good.TypeID != (int)EGoodType.GoodWithAttributes && curOp.Good.IsExistOperations(0))
            {
                AppLogs.MessageLog(Lang.ТоварРанееУчаствовалВОперацияхНеВозможноИзменитьТипТовара, ELogStatus.Critical, true);
                return;
            }

            ApplicationLog.Add(Lang.ОткрытоОкноСозданияХарактеристики);
            Item item = new Item(curOp.Good);
            using (FAttributes a = new FAttributes(item))
            {
                // The scope opened for the attribute dialog is disposed as soon as the dialog
                // returns, before its result is used.
                using (BarcodeInput_v2.EnterDeliveryScope(a))
                {
                    if (a.ShowDialog(this) != DialogResult.OK)
                        return;
                }

                // Only a newly created attribute is written into the current row. The
                // AttributeValue column is made visible, and the attribute is registered with
                // AddAttribute.
                if (a.isNewAttribute)
                {
                    item.Attribute = a.goodAttribute;
                    this.SelectGood_v2(bsCurrentOperation, item, string.Empty, false, false, true);
                    dgvOperation.Columns["AttributeValue"].Visible = true;
                    this.AddAttribute(a.goodAttribute);
                }
            }
        }

        #endregion

        #region - Панель сокрытия расширенного меню -
        
        private void bshgDocFile_Click(object sender, EventArgs e)
        {
            SelectDocFile();
        }

        private void bsaClearNoteTTN_Click(object sender, EventArgs e)
        {
            this.ktbDocInNote.Clear();
        }

        private void bshgCommonArrow_Click(object sender, EventArgs e)
        {
            // Toggles the common header group. The first table row is 185 high when it is expanded
            // and 35 when it is collapsed, and the arrow points to the action that is available
            // next.
            if (this.khgCommon.Collapsed)
            {
                this.khgCommon.Collapsed = false;
                this.tlpForm.RowStyles[0].Height = 185f;
                this.bshgCommonArrow.Type = PaletteButtonSpecStyle.ArrowUp;
                return;
            }

            this.khgCommon.Collapsed = true;
            this.tlpForm.RowStyles[0].Height = 35f;
            this.bshgCommonArrow.Type = PaletteButtonSpecStyle.ArrowDown;
        }

        #endregion

        #region - Панель параметров - 

        private void chbPartner_Click(object sender, EventArgs e)
        {
            // The setting saved is the inverse of the button state: Unchecked stores "true". The
            // create-partner setting is always reset to false, and the two fields below get the
            // same values for this form.
            Configuration_v2.AddUpdate("DialogQuestionPartner", this.bsaPartner.Checked == ButtonCheckState.Unchecked ? "true" : "false", CurrentSettings_v2.ActiveUser.ID, false);
            Configuration_v2.AddUpdate("DialogQuestionCreatePartner", Convert.ToString(false), CurrentSettings_v2.ActiveUser.ID, false);

            this.isDialogPartner = this.bsaPartner.Checked == ButtonCheckState.Unchecked;
            this.isCreatePartner = false;
        }

        #endregion
        
        #region - Обновление данных об операции -

        private void kdbRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        #endregion

        #region - Обновление курсов валют из внешних источников -

        private void KcmiRefreshCurrencies_Click(object sender, EventArgs e)
        {
            // Currency ID 1 serves as the base. Every other currency gets its rate against it, and
            // the base itself is skipped.
            var main = Currency.FindCurrency(1);

            foreach (var item in TeltaRexData.Currencies)
            {
                if (item.ID == 1) continue;

                var v = CurrenciesExchange.GetRate(main.CodeISO, item.CodeISO);

                // Only positive rates are saved, so a zero or failed result leaves the stored value
                // unchanged.
                if (v > 0m)
                {
                    item.Value = v;
                    item.UpdateCurrency();
                }
            }
        }

        #endregion

        #region - Минимальные количества на складе из Агента модуля Распределённых офисов -

        private void tsmiFillGoodsWithMinQuantity_Click(object sender, EventArgs e)
        {
            // For Translate and Combine operations the minimum quantities come from the transfer
            // object; for every other type they come from the document's object.
            int storeID = opData.OperType == ECodeOperationType.Translate || opData.OperType == ECodeOperationType.Combine ? opData.ObjectTransfer.ID : opData.Object.ID;

            WaitPlease.ShowAsync(Lang.ПодборДанных);

            List<MinQuantity> minLst;

            // A failed request and an empty list both close the wait window and show the same
            // message.
            if (!MinQuantity.GetAllMinQuantities(out minLst, storeID))
            {
                WaitPlease.Close();
                AppLogs.MessageLog(Lang.НетТоваровДляЗаполнения, ELogStatus.Information, true);
                return;
            }

            if (minLst.Count == 0)
            {
                WaitPlease.Close();
                AppLogs.MessageLog(Lang.НетТоваровДляЗаполнения, ELogStatus.Information, true);
                return;
            }

            int counter = 0;
            // Only positive minimums are taken into account.
            foreach (MinQuantity qv in minLst.Where(q => q.Quantity > 0m).ToList())
            {
                var good = TeltaRexData.Goods.FirstOrDefault(g => g.ID == qv.GoodID && g.Status != (int)EDictionaryStatus.Hidden);

                if (good != null)
                {
                    var remote = this.opData.remoteStore?.FirstOrDefault(r => r.GoodID == good.ID);
                    decimal quantityRemote = remote == null ? 0m : remote.Quantity;

                    // Only the shortfall is added. Example: a minimum of 10 with 4 in the remote
                    // store adds 6, while 12 in the remote store skips the good. A good missing
                    // from the remote store counts as 0.
                    if (quantityRemote >= qv.Quantity) continue;

                    var item = new Item(good)
                    {
                        Quantity = Math.Abs(qv.Quantity - quantityRemote)
                    };

                    if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                        bsCurrentOperation.Position = bsCurrentOperation.IndexOf(bsCurrentOperation.AddNew());

                    // Unlike filling from groups, this call passes true for both of the first two
                    // flags.
                    SelectGood_v2(bsCurrentOperation, item, "", true, true, true);
                    counter++;
                }
            }

            WaitPlease.Close();

            // The counter counts only goods that were actually added, so a list where every good
            // is already covered ends with the no-goods message.
            if (counter == 0)
            {
                AppLogs.MessageLog(Lang.НетТоваровДляЗаполнения, ELogStatus.Information, true);
                return;
            }

            ApplicationLog.AddRecord(string.Format(Lang.ДобавленоТоваровВОперациюПриЗаполненииПоМинимальномуКоличеству, counter), ELogStatus.Information);
        }

        #endregion

        private void dgvOperation_Layout(object sender, LayoutEventArgs e)
        {
            // Runs only on the first layout of a draft. It makes sure there is an empty row and
            // puts the cursor in its DisplayName cell, and the flag is cleared so later layouts do
            // nothing.
            if (isFirstStart && DocStatus == (int)EDocStatusType.Draft)
            {
                if (!methodsOperations.FindEmptyRow(bsCurrentOperation))
                {
                    int newIndex = bsCurrentOperation.Add(new Operation());
                    dgvOperation.CurrentCell = dgvOperation["DisplayName", newIndex];
                    dgvOperation.Select();
                }

                isFirstStart = false;
            }
        }

        private void bsaSelectUser_Click(object sender, EventArgs e)
        {
            OpenDictionaryUsers();
        }

        #region - Группа цен -

        private void tsddbPriceGroup_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The price group can be changed only while the grid holds at most one row and that
            // row has no good. Example: a single empty row is allowed, two rows are refused.
            if ((bsCurrentOperation.Current != null && ((Operation)bsCurrentOperation.Current).Good?.ID != 0 && bsCurrentOperation.Count > 0)
                || bsCurrentOperation.Count > 1)
            {
                AppLogs.MessageLog(Lang.НельзяИзменитьЦеновуюГруппуЕслиДобавленыТовары, ELogStatus.Critical, true);
                return;
            }

            // The clicked item's Tag holds the price group ID. Goods for the document's object are
            // then loaded again with that group.
            opData.priceGroupChangeId = Convert.ToInt32(e.ClickedItem.Tag);
            LoadGoods(opData.Object, true);

            ApplicationLog.AddRecord(string.Format(Lang.ИзмененаЦеноваяГруппаНаДляОперации, tsddbPriceGroup.Text, Text), ELogStatus.Information);
        }

        #endregion

        #region - Перемещение строк в таблице dgvOperation - 

        private void dgvOperation_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
                // Drop coordinates come in screen space and are converted to grid coordinates
                // before the hit test.
                Point clientPoint = dgvOperation.PointToClient(new Point(e.X, e.Y));
                int rowIndexOver = dgvOperation.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                // When the cursor is outside the rows, the last row is marked as the target.
                rowIndexOver = rowIndexOver == -1 ? dgvOperation.Rows.Count - 1 : rowIndexOver;
                dgvOperation.Rows[rowIndexOver].Selected = true;
                // The selection colour is changed during the drag, and DragDrop sets it back to
                // Highlight on both of its exit paths.
                dgvOperation.DefaultCellStyle.SelectionBackColor = Color.BurlyWood;
            }
            catch (Exception ex) { AppLogs.MessageLog(ex, "Method [FOperations.dgvOperation_DragOver]"); }
        }

        private void dgvOperation_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Определение строки для перемещения:
                Point clientPoint = dgvOperation.PointToClient(new Point(e.X, e.Y));
                int rowIndex = dgvOperation.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                // The drag data is the row index that CellMouseDown passed to DoDragDrop.
                int rowMove = (int)e.Data.GetData(typeof(int));
                // Drops from the header, drops onto the same row and indexes past the end are
                // ignored, apart from restoring the colour.
                if (rowMove < 0 || rowIndex > dgvOperation.Rows.Count - 1 || rowMove > dgvOperation.Rows.Count - 1 || rowIndex == rowMove)
                {
                    dgvOperation.DefaultCellStyle.SelectionBackColor = Color.FromKnownColor(KnownColor.Highlight);
                    return; // Если данное условие выполняется, ничего не делаем
                }
                dgvOperation.DefaultCellStyle.SelectionBackColor = Color.FromKnownColor(KnownColor.Highlight);
                Operation row = (Operation)dgvOperation.Rows[rowMove].DataBoundItem;
                // A drop below the last row (hit-test index -1) moves the row to the end.
                if (rowIndex < 0)
                {
                    // Если курсор за пределами строк, будем помещать строку в конец таблицы:
                    bsCurrentOperation.Remove(row);
                    bsCurrentOperation.Add(row);
                    CheckRow();
                    return;
                }
                // Перемещение на новую строку:
                bsCurrentOperation.Remove(row);
                bsCurrentOperation.Insert(rowIndex, row);
                CheckRow();

            }
            catch (Exception ex) { AppLogs.MessageLog(ex, "Method [FOperations.dgvOperation_DragDrop]"); }
        }

        private void dgvOperation_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Проверка на перетаскивание строки:
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && e.ColumnIndex == -1)
            {
                // Any pending cell edit is committed before the drag, and editing then starts only
                // on a keystroke or F2.
                this.dgvOperation.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                dgvOperation.EndEdit();
                int rowMove = e.RowIndex;
                // Запуск процесса Drag and Drop:
                dgvOperation.DoDragDrop(rowMove, DragDropEffects.Move);
            }
        }

        #endregion

        private void OpenDictionaryOrganizations()
        {
            FDictionary form = new FDictionary("", "", false)
            {
                TypeData = (int)ECodeDataType.Organizations,
                TypeChange = (int)TypesChanges.multiply
            };

            if (form.ShowDialog(this) != DialogResult.OK) return;
            // The dictionary allows several selections, but only the first selected organization
            // is used.
            if (form.selectedItems == null || form.selectedItems.Count == 0) return;

            opData.Organization = (Organization_v3)form.selectedItems[0];
            ktbOrganization.Text = opData.Organization.DisplayName;
            ChangeFocusControl();
        }

        private void bsaSelectOrganization_Click(object sender, EventArgs e)
        {
            OpenDictionaryOrganizations();
        }

        private void ktbOrganization_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup. When FindMulti finds a match, it is applied at once;
            // otherwise the dictionary opens so the user can choose.
            if (e.KeyCode != Keys.Return) return;

            if (Organization_v3.FindMulti(ktbOrganization.Text, out Organization_v3 org))
            {
                opData.Organization = org;
                ktbOrganization.Text = opData.Organization.DisplayName;
                ChangeFocusControl();
                return;
            }

            OpenDictionaryOrganizations();
        }

        #region - Логика закрытия формы -

        private void FOperations_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The column-visibility menu's handlers are unhooked before its items are cleared and
            // it is disposed.
            cmsVisibleColumnDataGridView.Opening -= this.cmsVisibleColumnDataGridView_Opening;
            cmsVisibleColumnDataGridView.ItemClicked -= this.CmsVisibleColumnDataGridView_ItemClicked;
            cmsVisibleColumnDataGridView.Items.Clear();
            cmsVisibleColumnDataGridView.Dispose();

            // The store and remote store caches are cleared when they exist.
            opData.store?.Clear();
            opData.remoteStore?.Clear();

            printData.Clear();
        }

        #endregion

        #region - Открытие CMS таблицы с вариантами фильтраций -

        private void dgvSubOperation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Tag records which grid the shared column-visibility menu applies to.
                cmsVisibleColumnDataGridView.Tag = dgvSubOperation;
                cmsVisibleColumnDataGridView.Show(Control.MousePosition);
            }
        }

        #endregion

        #region - Устанавливаем фокус при первом открытии -

        private void FOperations_Shown(object sender, EventArgs e)
        {
            // Under Mono a form made visible before it is placed on its page is shown before its
            // Load, when the grid still has all its columns, so the focus waits for Load.
            if (IsHandleCreated)
            {
                ChangeFocusControl();
            }
            else
            {
                // The handler added here moves the focus once Load runs.
                Load += (s, a) => ChangeFocusControl();
            }
        }

        #endregion

        #region - Навигация -

        private void tsmiChaneVatGroup_Click(object sender, EventArgs e)
        {
            SelectVatGroup();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing is requested, then calls
            // the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
