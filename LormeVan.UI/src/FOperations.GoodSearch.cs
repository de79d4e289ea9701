/*
 * Resolves a search string to a good for the operations form, and fills and totals the rows of its
 * main and subordinate grids. SearchGood_v2 is the entry point. It looks the text up through
 * Good_v3.Find and, depending on settings, falls back to the goods dictionary, a not-found message
 * or FastCreateGood. It then rejects goods whose type conflicts with the current operation type,
 * reads a scale weight for weighed goods and hands the result to SelectGood_v2. FillComponents and
 * FillCuttingComponents rebuild the subordinate binding source from a good's components and write
 * the summed incoming price and VAT back to the parent operation. All of these branch on the
 * operation type held in the shared opData.
 */
using DataGridViewAutoFilter;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using System.Linq.Dynamic.Core;
using System.Transactions;
using AForge.Video.DirectShow;
using FastColoredTextBoxNS;
using Krypton.Toolkit;
using LormeVan.BusinesLogic.API;
using LormeVan.Database;
using LormeVan.DeviceManager;
using LormeVan.Resources;
using Newtonsoft.Json;
using Dadata.Model;

namespace LormeVan.UI
{
    public partial class FOperations
    {
        #region Справочники и таблицы

        //Таблица первого поставщика
        private void GetPriceFirstSupplier(Operation op)
        {
            // Nothing is computed while the column is hidden. Purchase and Invoice make the same
            // call, and every other operation type leaves PriceFirstSupplier unchanged.
            if (!dgvOperation.Columns["PriceFirstSupplier"].Visible)
                return;

            switch (opData.OperType)
            {
                case ECodeOperationType.Purchase:
                    op.PriceFirstSupplier = BusinesLogic.Operations.GetPriceFirstSupplier(opData, op);
                    break;
                case ECodeOperationType.Invoice:
                    op.PriceFirstSupplier = BusinesLogic.Operations.GetPriceFirstSupplier(opData, op);
                    break;
            }
        }

        /// <summary>
        /// Runs only for Cutting operations on a saved template good. Each component quantity is
        /// read as a percentage of the parent quantity. For example, parent quantity 10 and
        /// component 25 give a sub-row quantity of 10 * 0.25 = 2.5, and GoodTotal = 2.5 * PriceIn.
        /// </summary>
        private void FillCuttingComponents(Operation op)
        {
            if (opData.TypeOperation != (int)ECodeOperationType.Cutting)
                return;
            if (op.Good.ID == 0 || op.Good.Property.Template != true)
                return;
            op.Good.FillComponents();
            var sum = 0m;
            foreach (var component in op.Good.Components)
            {
                var subOp =
                    bsSubOperation.List.OfType<Operation>().ToList().Find(f => f.Good?.ID == component.ID);
                var componentQuantity = component.Quantity;
                // A sub-row already holding this component's good is updated in place instead of
                // being added again. Moving Position makes that row Current, and Current is the
                // row edited below.
                if (subOp == null)
                {
                    var nOp = new Operation
                    {
                        Good = component,
                        DisplayName = component.DisplayName,
                        Measure = component.MeasureMain,
                        Quantity = op.Quantity * (componentQuantity / 100),
                        PriceIn = component.PriceIn,
                        GoodTotal = (op.Quantity * (componentQuantity / 100) * component.PriceIn)
                    };
                    bsSubOperation.Add(nOp);
                }
                else
                {
                    bsSubOperation.Position = bsSubOperation.IndexOf(subOp);
                    ((Operation) bsSubOperation.Current).Quantity = (op.Quantity * (componentQuantity / 100));
                    ((Operation) bsSubOperation.Current).GoodTotal = op.Quantity * (componentQuantity / 100) * component.PriceIn;
                }
                // The sum is per one unit of the parent, independent of op.Quantity. For example,
                // 25% of a component priced 40 adds 10, so op.PriceIn ends up as a unit price.
                sum += (componentQuantity / 100) * component.PriceIn;
            }
            op.PriceIn = sum;
            // VAT is recalculated from the new PriceIn using the rate of the operation's incoming
            // VAT group.
            op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
        }

        /// <summary>
        /// Components are reloaded for any saved good, but the recalculation below only happens for
        /// Формированиерецепта operations.
        /// </summary>
        private void FillComponents(Operation op)
        {
            if (op.Good == null || op.Good.ID == 0)
                return;
            op.Good.FillComponents();

            //Пересчитываем рецепт
            if (opData.TypeOperation != (int)ECodeOperationType.Формированиерецепта)
                return;
            //разрешаем редактирование подчиненной таблицы
            dgvSubOperation.Enabled = true;
            // The list is cleared first, so the Find below can only match a row added earlier in
            // this same loop. A repeated component ID therefore overwrites that row's quantity and
            // total, while priceIn still adds both.
            bsSubOperation.Clear();

            var priceIn = 0m;
            foreach (var component in op.Good.Components)
            {
                var subOp = bsSubOperation.List.OfType<Operation>().ToList().Find(f => f.Good?.ID == component.ID);                
                if (subOp == null)
                {
                    var nOp = new Operation
                    {
                        Good = component,
                        DisplayName = component.DisplayName,
                        Measure = component.MeasureMain,
                        Quantity = op.Quantity * component.Quantity,
                        PriceIn = component.PriceIn,
                        GoodTotal = (op.Quantity * component.Quantity * component.PriceIn)
                    };
                    bsSubOperation.Add(nOp);
                }
                else
                {
                    bsSubOperation.Position = bsSubOperation.IndexOf(subOp);
                    ((Operation) bsSubOperation.Current).Quantity = (op.Quantity * component.Quantity);
                    ((Operation)bsSubOperation.Current).GoodTotal = (op.Quantity * component.Quantity * component.PriceIn);
                }
                // Here the component quantity is an absolute amount per parent unit, not a
                // percentage. For example, 0.2 of a component priced 50 adds 10 to the unit price.
                priceIn += component.Quantity * component.PriceIn;
            }

            op.PriceIn = priceIn;
            op.VatIn = GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
        }

        #endregion

        /// <summary>
        /// Purchase and Production ignore the discount. Other types treat Discount as a percentage
        /// off PriceOut. For example, PriceOut 100, Discount 10, Quantity 2 and PriceIn 70 give
        /// (100 - 10) * 2 - 140 = 40.
        /// </summary>
        private decimal CalcMargin(Operation op)
        {
            decimal margin;
            switch ((ECodeOperationType)opData.TypeOperation)
            {
                case ECodeOperationType.Purchase:
                case ECodeOperationType.Production:
                    margin = op.PriceOut * op.Quantity - op.PriceIn * op.Quantity;
                    break;
                default:
                    margin = op.Discount == 0m ? op.PriceOut * op.Quantity - op.PriceIn * op.Quantity : (op.PriceOut - (op.PriceOut * op.Discount / 100)) * op.Quantity - op.PriceIn * op.Quantity;
                    break;
            };
            return margin;
        }

        private decimal GetRealQuantity(int goodID, int? attributeID, decimal currentRealQuantity)
        {
            // A missing attribute becomes 0, so goods without an attribute match store entries
            // whose AttributeID is 0.
            attributeID = !attributeID.HasValue ? 0 : attributeID;

            // When no store is loaded or the good has no entry, the caller's current value is
            // returned. The overload below returns 0 in that case.
            if (opData.store == null)
                return currentRealQuantity;

            var goodStore = opData.store.FirstOrDefault(s => s.GoodID == goodID && s.AttributeID == attributeID);
            if (goodStore == null)
                return currentRealQuantity;

            return goodStore.Quantity;
        }

        private decimal GetRealQuantity(int goodID, int? attributeID, bool isRemoteStore = false)
        {
            attributeID = !attributeID.HasValue ? 0 : attributeID;

            // isRemoteStore switches the lookup from the local store list to the remote one.
            var storeList = isRemoteStore ? opData.remoteStore : opData.store;
            if (storeList == null)
                return 0m;

            var goodStore = storeList.FirstOrDefault(s => s.GoodID == goodID && s.AttributeID == attributeID);
            if (goodStore == null)
                return 0m;

            return goodStore.Quantity;
        }

        private bool GetDataGood(Good_v3 good, string barcode, int country)
        {
            try
            {
                // On success both the display name and the print name take the name returned by
                // the barcode service.
                var info = BarcodeService.Get(barcode, false);
                if (!info.IsResult)
                    return false;

                good.DisplayName = info.Name;
                good.PrintName = info.Name;
                return true;
            }
            catch (Exception e)
            {
                // A failing call is logged as a warning and reported as "no data", so
                // FastCreateGood falls back to asking the user for a name.
                AppLogs.MessageLog(e, Lang.НеУдаетсяПолучитьИнформацияОтВебСервиса, ELogStatus.Warning, false, true);
                return false;
            }
        }
        
        /// <summary>
        /// The out good is always a new Good_v3, even when false is returned. Creation happens only
        /// when the fast-create checkbox is ticked and the text parses as a long.
        /// </summary>
        private bool FastCreateGood(out Good_v3 good, string textSearch)
        {
            good = new Good_v3();
            if (!kchbFastCreateGood.Checked)
                return false;

            // The barcode is stored from the parsed number, so leading zeros are dropped. For
            // example, "0461" is saved as "461".
            if (!long.TryParse(textSearch, out var barcode))
                return false;

            if (!GetDataGood(good, barcode.ToString(), CurrentSettings_v2.Language))
            {
                // If the service gives no name, the user types one. Cancelling abandons the
                // creation.
                using (var f = new FChangeText(string.Empty, false, "", ""))
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                        return false;
                    good.DisplayName = f.CurrentText;
                    good.PrintName = f.CurrentText;
                }
            }

            good.Barcode = barcode.ToString();
            // The form's Text is passed to Add. If saving fails, no barcode is registered.
            if (!good.Add(Text))
                return false;

            // The new barcode is appended to the shared barcode collection, linked to the ID the
            // good received in Add.
            TeltaRexData.Barcodes.Add(new GoodBarcode()
            {
                GoodID = good.ID,
                Barcode = good.Barcode
            });

            return true;
        }

        /// <summary>
        /// Returns the dictionary's result, or whether a good with a positive ID was selected.
        /// Empty text opens the dictionary at lastSelectedGoodId, except in file mode, where the
        /// empty text still goes to Find.
        /// </summary>
        private bool SearchGood_v2(string textSearch, BindingSource bsOperation = null, bool IsGoodsInFile = false)
        {
            bsOperation = bsOperation ?? bsCurrentOperation;
            if (string.IsNullOrWhiteSpace(textSearch) && !IsGoodsInFile)
                return OpenDictionaryGoods(bsOperation, lastSelectedGoodId, "", "", true);

            if (!Good_v3.Find(opData, out var found,textSearch))
            {
                // In file mode an unknown good fails silently, without a log entry, sound or
                // dialog.
                if (IsGoodsInFile)
                    return false;

                ApplicationLog.Add(Lang.ТоварНеНайденПоЗначению0, new object[] { textSearch });
                // ShowMessage stops with a sound and a message, and OpenDicitonary opens the
                // dictionary. FastCreateGood, and any other setting value, drops through to quick
                // creation.
                switch ((EOptionForNotFindGood)CurrentSettings_v2.MessageNotFindGood)
                {
                    case EOptionForNotFindGood.ShowMessage:
                        PlaySound.GetErrorSound();
                        AppLogs.MessageLog(Lang.ТоварНеНайден, ELogStatus.Critical, true);
                        return false;

                    case EOptionForNotFindGood.OpenDicitonary:
                        return OpenDictionaryGoods(bsOperation, 0, "", "", true);

                    case EOptionForNotFindGood.FastCreateGood:
                        break;
                }

                // If quick creation is switched off or declined, the dictionary opens instead.
                if (!FastCreateGood(out var newGood, textSearch))
                    return OpenDictionaryGoods(bsOperation, 0, "", "", true);

                found.Good = newGood;
            }

            // Find can ask for the dictionary, in which case it opens with the search text
            // prefilled.
            if (found.IsOpenDictionary)
                return OpenDictionaryGoods(bsOperation, 0, textSearch, "", true);

            // Проверка на те типы товара, которые не могут учавстоввать в определеном типе операции
            switch ((EGoodType) found.Good.TypeID)
            {
                // Service, Кросс and Шаблон_1 goods are refused in the operation types listed
                // below. A warning naming the translated type is shown, then the dictionary opens.
                case EGoodType.Service:
                case EGoodType.Кросс:
                case EGoodType.Шаблон_1:
                    switch (opData.OperType)
                    {
                        case ECodeOperationType.Purchase:
                        case ECodeOperationType.Transfer:
                        case ECodeOperationType.Формированиерецепта:
                        case ECodeOperationType.Inventory:
                        case ECodeOperationType.Переучет:
                        case ECodeOperationType.Cutting:
                            AppLogs.MessageLog(
                                string.Format(Lang.НайденныйТоварТипНеМожетУчаствоватьВПриходеПереучётеПроизводствеИлиПеремещении,
                                    Translate_v2.Get(((EGoodType)found.Good.TypeID).ToString())),
                                ELogStatus.Warning, true);
                            return OpenDictionaryGoods(bsOperation, 0, "", "", true);
                    }
                    break;
            }

            // Формированиерецепта accepts only Recipe goods.
            if (opData.OperType == ECodeOperationType.Формированиерецепта && found.Good.TypeID != (int)EGoodType.Recipe)
            {
                AppLogs.MessageLog(Lang.НайденныйТоварНеЯвляетсяРецептомИНеМожетУчаствоватьВПроизводстве, ELogStatus.Warning, true);
                return OpenDictionaryGoods(bsOperation, lastSelectedGoodId, "", "", true);
            }

            // Weighed goods without a manually entered quantity take the scale reading. A zero
            // reading prompts for a quantity only when EnterQuantityBack is set, and cancelling
            // that prompt leaves the quantity at 0.
            if (found.Good.IsMeasureWeight && !found.IsManualQuantity)
            {
                found.Quantity = ScaleService.GetWeight(0);
                if (found.Quantity == 0 && CurrentSettings_v2.EnterQuantityBack)
                {
                    var f = new FCheckPrice(ETypeEnterValue.Quantity, false, "", found.Good, 0, 0);
                    if (f.ShowDialog(this) == DialogResult.OK)
                        found.Quantity = f.NewValue;
                }
            }

            SelectGood_v2(bsOperation, found, textSearch, true, true, true);
            return found.Good.ID > 0;
        }

        /// <summary>
        /// The save-apply button, the price-rules checkbox and the price calculation button are
        /// enabled or disabled together. The tooltip carries the given text in either state.
        /// </summary>
        private void ChangeStatusMenu(string toolTipText, bool isActive = false)
        {
            kbSaveApply.Enabled = isActive;
            kbSaveApply.ToolTipValues.Description = toolTipText;

            chbViewPricesRules.Enabled = isActive;
            kbCalcPrice.Enabled = isActive;
        }

        /// <summary>
        /// Acts only when focus is in the subordinate grid, not the main one, and that grid has
        /// rows. Measure and GoodTotal become read-only, and PriceIn follows the operation type
        /// with a default of read-only.
        /// </summary>
        private void LockColumns()
        {
            if (dgvOperation.ContainsFocus)
                return;
            if (!dgvSubOperation.ContainsFocus)
                return;

            if (dgvSubOperation.Rows.Count == 0)
                return;

            dgvSubOperation.Columns["Measure"].ReadOnly = true;
            dgvSubOperation.Columns["GoodTotal"].ReadOnly = true;
            dgvSubOperation.Columns["PriceIn"].ReadOnly = GetStatusColumnReadOnly("PriceIn", true);
        }

        /// <summary>
        /// Returns isStatus unless the operation type overrides it. For example, Purchase with
        /// "PriceIn" gives false (editable), and Transfer with "GoodTotal" gives isStatus.
        /// Формированиерецепта is always read-only, and Sale, Выемка_со_склада and Cutting are
        /// always editable.
        /// </summary>
        private bool GetStatusColumnReadOnly(string columnName, bool isStatus)
        {
            switch ((ECodeOperationType) opData.TypeOperation)
            {
                case ECodeOperationType.Purchase:
                case ECodeOperationType.Production:
                case ECodeOperationType.Поступление_по_ККМ:
                    if (columnName == "GoodTotal" || columnName == "GoodVatTotal" || columnName == "VatIn" || columnName == "PriceIn")
                        return false;
                    else
                        return isStatus;

                case ECodeOperationType.Transfer:
                    if (columnName == "VatIn" || columnName == "PriceIn")
                        return false;
                    else
                        return isStatus;

                case ECodeOperationType.Формированиерецепта:
                    return true;

                case ECodeOperationType.Sale:
                case ECodeOperationType.Выемка_со_склада:
                case ECodeOperationType.Cutting:
                    return false;

                case ECodeOperationType.Invoice:
                case ECodeOperationType.WriteOff:
                    if (columnName == "Discount")
                        return false;
                    else
                        return isStatus;

                default:
                    return isStatus;
            }
        }

        private void CalcSubOb()
        {
            var qu = 0.0m;
            var totalIn = 0m;
            var totalOut = 0m;
            // With no current row the method returns without touching the summary labels, which
            // keep their earlier values.
            if (bsSubOperation.Current == null)
                return;
            foreach (Operation op in bsSubOperation)
            {
                qu += op.Quantity;
                // A margin of 0 is passed, so each total is just price times quantity at incoming
                // or outgoing prices.
                totalIn += GlobalCommon.GetTotalWithMargin(op.PriceIn, 0, op.Quantity);
                totalOut += GlobalCommon.GetTotalWithMargin(op.PriceOut, 0, op.Quantity);
            }

            bshgSubOpRowCount.Text = string.Format(Lang.СтрокКолВо, bsSubOperation.Count);
            bshgSubOpQuantity.Text = string.Format(Lang.КоличествЗначение, qu);
            bshgSubOpTotalPriceIn.Text = string.Format(Lang.СуммаПриходныеЗначение, totalIn);
            bshgSubOpTotalPriceOut.Text = string.Format(Lang.СуммаПродажныеЗначение, totalOut);
            // The margin shown is the outgoing total minus the incoming total, formatted to two
            // decimals.
            bshgSubOpTotalMargin.Text = string.Format("Маржа: {0:F2}", totalOut - totalIn);
        }
    }
}
