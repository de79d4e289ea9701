/*
 * Turns the operations entered on the form into document rows in dtOperations and fills printData
 * with copies for printing. OperationDataCollection walks bsOpWithRules and chooses a branch by
 * opData.OperType. Along the way some branches write changed prices through Price_v3, and the rows
 * are created by one OperationHelper. After that loop come cutting sub-products, then the
 * full-inventory fill (it must run later because it skips goods that already have a Sign 1 row),
 * and then an optional separate price-change document. Shared state includes opData, dtOperations,
 * printData and allStore, and helper.DocNumber is passed to the later steps and returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Resources;
using Krypton.Toolkit;

namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        /// <summary>
        /// Устенавливает общие параметры операции (Дата операции, дата документа,  номер накладной...)
        /// </summary>
        private int OperationDataCollection()
        {
            ResetOperationSearch();
            opData.IsNotPrintGood = false;
            // Passed by ref to AddRowSale and AddRowRefundClient so each row can update it; the
            // running value then goes to AddPriceChangeOperation.
            decimal RoundSum = 0;
            opData.CurrentDocDate = kdtpDateOperation.Value;
            // The suffix is added only when the full-inventory box is both checked and visible, so
            // a note "abc" becomes "abc, (" plus the localized text plus ")".
            opData.Note = kcbFullInventory.Checked && kcbFullInventory.Visible ? ktbNote.Text + ", (" + Lang.ПолнаяИнвентаризация + ")" : ktbNote.Text;
            opData.DocInNote = this.ktbDocInNote.Text;
            opData.DocInDate = this.kdtpDocInDate.Value;
            // A view over dtOperations whose Filter is reset for each inventory line to find an
            // already added row; FullInventory later reuses it and overwrites the same Filter.
            BindingSource bsDTPrint = new BindingSource { DataSource = dtOperations };
            // Cleared first so that a repeated call does not add to the previous print lists.
            printData.Clear();
            // Stock quantities are loaded only for the average-price-in method; otherwise allStore
            // stays null, and that is what CalcPriceIn and ChangePriceRecipe receive.
            allStore = CurrentSettings_v2.PriceInMethod == (int)EOptionPriceInMethod.AveragePriceIn ? GoodStore.GetQuantities(0) : null; // для приходных операций метода цены
            // One helper builds every main row, so all of them share helper.DocNumber, which is
            // also used for production rows, the full-inventory rows and the price-change
            // document.
            OperationHelper helper = new OperationHelper(dtOperations).WithParentDoc(opData.BaseOperType, opData.Object.DocPrefix, opData.BaseDocNumber).Init(opData.OperType, opData, opData.CurrentDoc, EDocStatusType.NotDefined);
            foreach (Operation op in this.bsOpWithRules)
            {
                // Operations whose good has ID 0 produce neither a document row nor a print entry.
                if (op.Good?.ID == 0) continue;
                decimal priceIn = 0;
                switch (opData.OperType)
                {
                    case ECodeOperationType.Purchase: // Поступление
                        {
                            // A hidden checkbox counts as consent, so prices are written either
                            // when it is checked or when it is not shown at all.
                            if (kchbChangePrice.Checked || !kchbChangePrice.Visible)
                            {
                                // Writes explicitly chosen prices, one call per price group held
                                // in PricesForChange.
                                if (op.PricesForChange.Count > 0 ) 
                                {
                                    foreach (Price_v3 printPrice in op.PricesForChange)
                                    {
                                        Price_v3.ChangePrice(op.Good.ID, printPrice.Price, printPrice.PriceGroupID, -1, "",op.Attribute.ID);
                                    }
                                }

                                // The incoming price is recomputed and stored only when the user
                                // edited it, judged by comparing it with the unedited copy.
                                if (op.PriceIn != op.PriceInNotEdit)
                                {
                                    // When the currency ID is not 1 the computed price is
                                    // converted, e.g. CalcPriceIn 10 with Currency.Value 3 stores
                                    // 30.
                                    priceIn = opData.Currency.ID == 1 ? Price_v3.CalcPriceIn(op,allStore) : Price_v3.CalcPriceIn(op,allStore) * opData.Currency.Value;
                                     // Goods with attributes get the price on their attribute,
                                     // base goods and sets also get their recipes updated, and any
                                     // other type is written with attribute 0.
                                     if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                    {
                                        Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", op.Attribute.ID);
                                    }
                                    else if (op.Good.TypeID == (int)EGoodType.GoodBase || op.Good.TypeID == (int)EGoodType.Set)
                                    {
                                        Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", 0);
                                        Price_v3.ChangePriceRecipe(op, allStore);
                                    }
                                    else
                                        Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", 0);
                                }
                                // A price group other than 1 also receives the selling price,
                                // converted the same way; e.g. PriceOut 5 at rate 2 gives 10, and
                                // nothing is written when PriceOutNotEdit is already 10.
                                if (opData.PriceGroupID != 1)
                                {
                                    priceIn = opData.Currency.ID == 1 ? op.PriceOut : op.PriceOut * opData.Currency.Value;
                                    if (priceIn != op.PriceOutNotEdit)
                                        if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                            Price_v3.ChangePrice(op.Good.ID, priceIn, opData.PriceGroupID, -1, "", op.Attribute.ID);
                                        else
                                            Price_v3.ChangePrice(op.Good.ID, priceIn, opData.PriceGroupID, -1, "", 0);
                                }
                            }
                            // The row is added whether or not any prices were changed above.
                            helper.AddRowPurchase(op, opData.Note);
                            printData.Operations.Add(op);
                            break;
                        }
                    case ECodeOperationType.Production: // Производство
                        {
                            // Production writes only the group 1 incoming price and always uses
                            // attribute 0.
                            if (op.PriceIn != op.PriceInNotEdit)
                            {
                                priceIn = opData.Currency.ID == 1 ? Price_v3.CalcPriceIn(op, allStore) : Price_v3.CalcPriceIn(op, allStore) * opData.Currency.Value;
                                Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", 0);
                            }
                            // Also used by the Sale branch; it receives the document number and
                            // printData along with the table.
                            methodsOperations.AddRowProduction(opData, dtOperations, op.Good, op, helper.DocNumber, printData, false);
                            printData.Operations.Add(op);
                            break;
                        }
                    case ECodeOperationType.Inventory: // Инвентаризация
                        {
                            // Unlike Purchase, inventory changes prices only when the box is
                            // checked, whatever its visibility.
                            if (kchbChangePrice.Checked)
                            {
                                if (op.PriceIn != op.PriceInNotEdit)
                                {
                                    priceIn = opData.Currency.ID == 1 ? Price_v3.CalcPriceIn(op,allStore) : Price_v3.CalcPriceIn(op,allStore) * opData.Currency.Value;
                                    // The attribute-0 price is written first, and then either the
                                    // attribute's own price or the recipes.
                                    Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", 0);
                                            if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                            {
                                                Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", op.Attribute.ID);
                                            }
                                            else if (op.Good.TypeID == (int)EGoodType.GoodBase || op.Good.TypeID == (int)EGoodType.Set)
                                            {
                                                Price_v3.ChangePriceRecipe(op, allStore);
                                            }                                        
                                }
                                if (opData.PriceGroupID != 1 && op.PriceOut != op.PriceOutNotEdit)
                                    if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                        Price_v3.ChangePrice(op.Good.ID, op.PriceOut, opData.PriceGroupID, -1, "", op.Attribute.ID);
                                    else
                                        Price_v3.ChangePrice(op.Good.ID, op.PriceOut, opData.PriceGroupID, -1, "", 0);
                            }
                            // если одна и таже позиция (модификация) добавляется в документ не вычислениями, а добавлением к существующей записи
                            bsDTPrint.Filter = string.Format("GoodID = {0} AND AttributeID = {1} AND Sign = 1", op.Good?.ID, op.AttributeID);
                            // No row with this good, attribute and Sign 1 yet: two rows are added,
                            // one with the book quantity (flag true) and one with the counted
                            // quantity (flag false), each with its own print copy.
                            if (bsDTPrint.Count == 0)
                            {
                                helper.AddRowInventory(op, op.RealQuantity, this.ktbNote.Text, true);
                                // A deep copy, so that setting the print Quantity and Sign leaves
                                // op unchanged for the second row and for later steps.
                                Operation printOP = Serializing_v2.GetDeepClone(op);
                                printOP.Quantity = op.RealQuantity;
                                printOP.Sign = GetSign.SignDoc(opData.TypeOperation, 0, op.TypeID);
                                printData.Operations.Add(printOP);

                                helper.AddRowInventory(op, op.Quantity, this.ktbNote.Text, false);
                                Operation printOP2 = Serializing_v2.GetDeepClone(op);
                                printOP2.Quantity = op.Quantity;
                                printOP2.Sign = GetSign.SignDoc(opData.TypeOperation, 2, op.TypeID);
                                printData.Operations.Add(printOP2);

                            }
                            else
                            {
                                ((DataRowView)bsDTPrint.Current)["Quantity"] = Convert.ToDecimal(((DataRowView)bsDTPrint.Current)["Quantity"]) + op.Quantity;
                                // A repeated entry of the same good and attribute is merged; e.g.
                                // counts of 3 and then 2 leave the Sign 1 row and its print copy
                                // at 5.
                                printData.Operations.FirstOrDefault(o => o.Good.ID == op.Good.ID && o.AttributeID == op.AttributeID && o.Sign == 1).Quantity += op.Quantity;
                            }
                            break;
                        }
                    // A transfer writes a row for the source object (flag true) and one for the
                    // target object (flag false); the print signs come from the operation type for
                    // the outgoing side and from TransferIn for the incoming side.
                    case ECodeOperationType.Transfer: //Внутреннее перемещение
                        helper.AddRowTransfer(op, opData.Object.ID, opData.Note, true);
                        Operation printOP3 = Serializing_v2.GetDeepClone(op);
                        printOP3.Sign = GetSign.SignDoc(opData.TypeOperation, 0, op.TypeID);
                        printData.Operations.Add(printOP3);
                        helper.AddRowTransfer(op, opData.ObjectTransfer.ID, opData.Note, false);
                        Operation printOP4 = Serializing_v2.GetDeepClone(op);
                        printOP4.Sign = GetSign.SignDoc((int)ECodeOperationType.TransferIn, 2, op.TypeID);
                        printData.Operations.Add(printOP4);
                        break;
                    // The group 1 row and its print copy are produced only when the incoming price
                    // was edited.
                    case ECodeOperationType.PriceChange: // Корректировка цены прихода
                        if (op.PriceIn != op.PriceInNotEdit)
                        {
                            priceIn = opData.Currency.ID == 1 ? Price_v3.CalcPriceIn(op,allStore) : Price_v3.CalcPriceIn(op,allStore) * opData.Currency.Value;
                            Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", 0);
                            if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                Price_v3.ChangePrice(op.Good.ID, priceIn, 1, -1, "", op.Attribute.ID);
                            helper.AddRowPriceChange(op, 1, null, null, op.RealQuantity, this.Text + ", " + "ЦГ: 1");
                            Operation printOP5 = Serializing_v2.GetDeepClone(op);
                            // Each print copy keeps only the price that belongs to its row, so the
                            // group 1 line has PriceOut zeroed and the other line below has
                            // PriceIn zeroed.
                            printOP5.Sign = 0;
                            printOP5.PriceOut = 0;
                            printOP5.PriceOutNotEdit = printOP5.PriceInNotEdit;
                            printOP5.Note = this.Text + ", " + Lang.ЦГ + ": 1";
                            printData.Operations.Add(printOP5);
                        }
                        if (opData.PriceGroupID != 1)
                        {
                            priceIn = opData.Currency.ID == 1 ? op.PriceOut : op.PriceOut * opData.Currency.Value;
                            if (priceIn != op.PriceOutNotEdit)
                            {
                                if (op.Good.TypeID == (int)EGoodType.GoodWithAttributes)
                                    Price_v3.ChangePrice(op.Good.ID, priceIn, opData.PriceGroupID, -1, "", op.Attribute.ID);
                                else
                                    Price_v3.ChangePrice(op.Good.ID, priceIn, opData.PriceGroupID, -1, "", 0);
                            }
                        }
                        // This row is added on every pass, whether or not any price changed.
                        helper.AddRowPriceChange(op, opData.PriceGroupID, null, null, op.RealQuantity, string.Format("{0}, {1}: {2}", this.Text, Lang.ЦГ, opData.PriceGroupID));
                        Operation printOP6 = Serializing_v2.GetDeepClone(op);
                        printOP6.Sign = 0;
                        printOP6.PriceIn = 0;
                        printOP6.Note = string.Format("{0}, {1}: {2}", this.Text, Lang.ЦГ, opData.PriceGroupID);
                        printData.Operations.Add(printOP6);
                        break;
                    case ECodeOperationType.Sale: // Реализация
                        methodsOperations.AddRowProduction(opData, dtOperations, op.Good, op, helper.DocNumber, printData, false);
                        helper.AddRowSale(op, ref RoundSum, opData.Note);
                        printData.Operations.Add(op);
                        break;
                    case ECodeOperationType.RefundClient: // Возврат покупателя
                        helper.AddRowRefundClient(op, ref RoundSum, opData.Note);
                        printData.Operations.Add(op);
                        break;
                    // Main cutting items are added with flag false, and sub-products are added
                    // further down with flag true.
                    case ECodeOperationType.Cutting: // Резка ферм
                        helper.AddRowCutting(op, opData.Note, false);
                        printData.Operations.Add(op);
                        break;
                    default:
                        
                        // Types without a dedicated branch get a plain row from AddRow.
                        helper.AddRow(op, opData.Note);
                        printData.Operations.Add(op);
                        break;
                }

                // Runs for every operation type; IsNotPrintGood, reset at the start, is passed by
                // ref so any item can set it.
                OperationAlcohol.UpdateAlcoholQuantity(opData, op);
                ReceiptPrintItem.Add(opData, op, ref opData.IsNotPrintGood);
                // добавляет только уникальные позиции в список печати
                if (printData.Goods.FirstOrDefault(g => g.ID == op.Good.ID) == null)
                    printData.Goods.Add(op.Good);
            }
            // Добавление строк по подпродуктам при нарезке
            if (opData.OperType == ECodeOperationType.Cutting)
                foreach (Operation op in this.bsSubOperation)
                {
                    // Sub-products are read from bsSubOperation only for cutting and use the same
                    // ID 0 skip rule as the main loop.
                    if (op.Good?.ID == 0) continue;
                    helper.AddRowCutting(op, opData.Note, true);
                    printData.Operations.Add(op);
                    if (printData.Goods.FirstOrDefault(o => o.ID == op.Good.ID) == null)
                        printData.Goods.Add(op.Good);
                }

            // Runs after all entered rows exist, because it adds only goods that have no Sign 1
            // row yet.
            FullInventory(bsDTPrint, printData, helper.DocNumber);

            // Commits the quantity edit made through DataRowView when repeated inventory lines
            // were merged.
            bsDTPrint.EndEdit();

            // May append a separate price-change document whose parent is this document's number.
            this.AddPriceChangeOperation(helper.DocNumber, ref RoundSum);

            // Reference lists for the print form; the source object is listed both among Objects
            // and as the transfer-out object, even when there is no transfer.
            printData.Partners.Add(opData.Partner);
            printData.Objects.Add(opData.Object);
            printData.ObjectsTransferOut.Add(opData.Object);
            if (opData.ObjectTransfer != null)
            {
                printData.Objects.Add(opData.ObjectTransfer);
                printData.ObjectsTransferIn.Add(opData.ObjectTransfer);
                // FirstOrDefault yields null when no organization has the target's OrganizationID,
                // and that value is added as it is.
                Organization_v3 org = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.ObjectTransfer.OrganizationID);
                printData.Organizations.Add(org);
            }
            printData.Organizations.Add(opData.Organization);
            // Full copies of the user and VAT lists are taken, not only the entries that are
            // referenced.
            printData.Users.AddRange(TeltaRexData.Users.ToList());
            printData.VATs.AddRange(TeltaRexData.VATs.ToList());

            return helper.DocNumber;
        }

        /// <summary>
        /// Builds an extra price-change document only for Purchase and Inventory, using the same
        /// checkbox rules as the price writes above, and only when the PriceChangeOperation setting
        /// is on; for each operation it adds a group 1 row if the incoming price was edited and a
        /// row for opData.PriceGroupID if the selling price was edited.
        /// </summary>
        private void AddPriceChangeOperation(int docNumer, ref decimal RoundSum)
        {
            switch (opData.OperType)
            {
                case ECodeOperationType.Purchase: // Поступление
                    {
                        if (!kchbChangePrice.Checked && kchbChangePrice.Visible) return;
                        break;
                    }
                case ECodeOperationType.Inventory:
                    {
                        if (!kchbChangePrice.Checked) return;
                        break;
                    }
                default:
                    // All other operation types get no price-change document.
                    return;
            }
            if (!CurrentSettings_v2.PriceChangeOperation) return;

            // Init receives 0 as the document number, and the parent link then points to the
            // document just built.
            OperationHelper helper = new OperationHelper(dtOperations).Init(ECodeOperationType.PriceChange, opData, 0, EDocStatusType.NotDefined).WithParentDoc(opData.BaseOperType, opData.Object.DocPrefix, docNumer);

            foreach (Operation op in this.bsOpWithRules)
            {
                if (op.PriceInNotEdit != op.PriceIn)
                {
                    // Цена в рублях
                    decimal priceIn = opData.Currency.ID == 1 ? Price_v3.CalcPriceIn(op,allStore) : Price_v3.CalcPriceIn(op,allStore) * opData.Currency.Value;
                    // Here the recomputed, converted incoming price is passed as the fourth
                    // argument, whereas the PriceChange branch above passes null.
                    helper.AddRowPriceChange(op, 1, null, priceIn, op.RealQuantity, this.Text + " " + "ЦГ: 1");
                }
                // No check for price group 1 is made here, unlike in the collection loop.
                if (op.PriceOutNotEdit != op.PriceOut)
                {
                    helper.AddRowPriceChange(op, opData.PriceGroupID, null, null, op.RealQuantity, string.Format("{0} {1}: {2}", this.Text, Lang.ЦГ, opData.PriceGroupID));
                }
            }
        }

        /// <summary>
        /// For a full inventory, adds a book/counted row pair for each stocked good of the chosen
        /// groups that was not entered by hand, so uncounted goods show a counted quantity of 0.
        /// </summary>
        private void FullInventory(BindingSource bsDTOperations, PrintData printData, int MaxDocNumber)
        {
            if (opData.OperType != ECodeOperationType.Inventory) 
                return;

            if (!kcbFullInventory.Checked) 
                return;

            // The organization's VAT group applies to every good; when its ID is 0, each good's
            // own VAT is used instead.
            VAT vat = VAT.Get(opData.Organization.VatGroupID);
            // CurrentGoodsGroups is comma-separated; an empty string splits into one empty
            // element, which selects all goods.
            var groups = opData.CurrentGoodsGroups.Split(',');
            #region groups = 0 
            IEnumerable<Good_v3> goods = null;
            if (groups.Length == 1)
            {
                if (string.IsNullOrEmpty(groups[0]))
                {
                    goods = TeltaRexData.Goods;
                }
                else
                {
                    // A single element holds no comma, so wrapping both sides in commas amounts to
                    // an exact match; e.g. "12" matches only group 12.
                    goods = TeltaRexData.Goods.Where(g => $",{ groups[0]},".Contains("," + g.GoodsGroupID + ","));
                }
            }
            #endregion
            else
            {
                // Matching is exact string equality per element, so "3,7" selects groups 3 and 7,
                // while "3, 7" leaves " 7" matching nothing.
                goods = TeltaRexData.Goods.Where(g => groups.Contains(g.GoodsGroupID.ToString()));
            }
            #region Проходим по всем товарам

            // нет необходимости перестраивать таблицу несколько раз
            OperationHelper helper = new OperationHelper(this.dtOperations).Init(ECodeOperationType.Inventory, opData, MaxDocNumber, EDocStatusType.NotDefined);
            foreach (var good in goods)
            {
                // Quantity stays 0 as the counted amount; RealQuantity is replaced by the stock
                // quantity once a store entry is found.
                Operation op = new Operation
                {
                    Good = good,
                    PriceIn = good.PriceIn,
                    PriceOut = good.PriceOut,
                    VatOutGroup = (vat.ID == 0) ? good.VAT : vat,
                    Quantity = 0,
                    RealQuantity = 0
                };
                op.VatInGroup = op.VatOutGroup;
                op.PriceOutNotEdit = op.PriceOut;
                // VAT amounts are computed from the good's prices and the chosen VAT group.
                op.VatIn = LormeVan.BusinesLogic.GlobalCommon.CalcVat(op.PriceIn, op.VatInGroup.VatValue);
                op.VatOut = LormeVan.BusinesLogic.GlobalCommon.CalcVat(op.PriceOut, op.VatOutGroup.VatValue);
                

                // Services and subscriptions have no stock rows, so they are skipped even though
                // op was already built.
                if (good.TypeID == (int)EGoodType.Service || good.TypeID == (int)EGoodType.Subscription) continue;
                if (good.TypeID == (int)EGoodType.GoodWithAttributes)
                {
                    #region
                    // The same op object is reused for each non-hidden attribute, changing only
                    // AttributeID and RealQuantity.
                    var attrbs = TeltaRexData.Attributes.Where(att => att.GoodId == good.ID && !att.Hide);
                    foreach (GoodAttribute_v3 attrb in attrbs)
                    {
                        op.AttributeID = attrb.ID;
                        bsDTOperations.Filter = string.Format($"GoodID = {op.Good.ID} AND AttributeID = {op.AttributeID} AND Sign = 1");
                        if (bsDTOperations.Count <= 0)              
                        {
                            // Without a store entry for this good and attribute, no rows are added
                            // at all.
                            GoodStore store = opData.store.FirstOrDefault(s => s.Good.ID == op.Good.ID && s.Attribute?.ID == op.AttributeID);
                            if (store != null)
                            {
                                op.RealQuantity = store.Quantity;

                                // Book quantity with flag true, followed by the counted zero with
                                // flag false, matching the pair order of a manual entry.
                                helper.AddRowInventory(op, op.RealQuantity, Lang.ТоварДобавленАвтоматически, true);
                                helper.AddRowInventory(op, op.Quantity, Lang.ТоварДобавленАвтоматически, false);

                                if (printData.Goods.FirstOrDefault(g => g.ID == good.ID) == null)
                                    printData.Goods.Add(good);
                            }
                        }
                    }
                    #endregion
                }
                else // товар без атрибутов
                {
                    // Goods without attributes are checked with op's default AttributeID against
                    // rows that have Sign 1.
                    bsDTOperations.Filter = string.Format("GoodID = {0} AND AttributeID = {1} AND Sign = 1", op.Good?.ID, op.AttributeID);
                    if (bsDTOperations.Count <= 0)
                    {
                        // Only a store entry with no attribute counts as this good's stock.
                        GoodStore store = opData.store.FirstOrDefault(s => s.Good.ID == op.Good.ID && s.Attribute == null);
                        if (store != null)
                        {
                            op.RealQuantity = store.Quantity;

                            helper.AddRowInventory(op, op.RealQuantity, Lang.ТоварДобавленАвтоматически, true);
                            helper.AddRowInventory(op, op.Quantity, Lang.ТоварДобавленАвтоматически, false);

                            if (printData.Goods.FirstOrDefault(g => g.ID == good.ID) == null)
                                printData.Goods.Add(good);
                        }
                    }
                }

            }
            #endregion
        }

    }
}
