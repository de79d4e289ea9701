/*
 * Recalculates the figures of the document's lines, saves the lines as a draft, resets the form,
 * and filters grid rows by a search text. When a grid cell edit ends, CalculateDifferentPrice
 * works out which column was edited and back-solves the fields that depend on it. It then calls
 * CalcMargin, CalcTotalRow, the component fills and CheckRow, in that order. SaveOperation turns
 * every line into table rows through OperationHelper and deletes the older drafts only after its
 * own save succeeds. The search methods share the isApplyingOperationSearch flag, so a filter pass
 * that raises grid or list events does not start again inside itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using System.Drawing.Printing;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Database;
using LormeVan.Resources;
using Encoding = System.Text.Encoding;
using Environment = System.Environment;
using Font = System.Drawing.Font;
using Process = System.Diagnostics.Process;


namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        /// <summary>
        /// Fills the line totals from the unit prices, quantity and discount, and the operation
        /// type decides which price feeds each total. With no arguments it works on
        /// bsCurrentOperation and its current item. TypeOperation is an int here, so each case
        /// casts the enum to int.
        /// </summary>
        private void CalcTotalRow(BindingSource bsOperations = null, Operation op = null)
        {
            if (bsOperations == null)
            {
                bsOperations = bsCurrentOperation;
            }

            // This test runs before op is looked at, so a supplied op is left unchanged when the
            // binding source has no current item.
            if (bsOperations.Current == null)
            {
                return;
            }

            if (op == null)
            {
                op = (Operation)bsOperations.Current;
            }

            switch (this.opData.TypeOperation)
            {
                // For Purchase, Discount holds a markup percentage (see CalcSumItemAdd), so zero
                // is passed and no discount or markup enters the totals.
                case (int)ECodeOperationType.Purchase:
                    op.GoodAnotherTotal = GlobalCommon.GetTotalWithMargin(op.PriceOut, 0, op.Quantity);
                    op.GoodVatTotal = GlobalCommon.GetTotalWithMargin(op.VatIn, 0, op.Quantity);
                    op.GoodTotal = GlobalCommon.GetTotalWithMargin(op.PriceIn, 0, op.Quantity);
                    op.TotalVAT = methodsOperations.CalcVatSum(op.PriceIn, op.VatIn, op.Quantity);
                    break;
                // These types apply the line discount and value the goods and VAT at the incoming
                // prices (PriceIn, VatIn).
                case (int)ECodeOperationType.WriteOff:
                case (int)ECodeOperationType.Cutting:
                    op.GoodAnotherTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, op.Discount, op.Quantity);
                    op.GoodVatTotal = GlobalCommon.GetTotalWithDiscount(op.VatIn, op.Discount, op.Quantity);
                    op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceIn, op.Discount, op.Quantity);
                    op.TotalVAT = methodsOperations.CalcVatSum(op.PriceIn, op.VatIn, op.Quantity);
                    break;
                // Inventory totals cover only the gap between Quantity and RealQuantity rounded to
                // 3 decimals. For example, Quantity 10 and RealQuantity 9.9996 round to equal
                // values, so the else branch runs. Quantity 10 and RealQuantity 8 give totals for
                // 2 units. The difference keeps its sign, so a larger RealQuantity gives negative
                // totals.
                case (int)ECodeOperationType.Inventory:
                    if (op.Quantity != Math.Round(op.RealQuantity, 3))
                    {
                        // InventoryPrice 0 values the difference at the incoming price in
                        // GoodTotal and TotalVAT. Any other value swaps the roles to the outgoing
                        // price. GoodAnotherTotal2 always values the full Quantity at the same
                        // price that GoodAnotherTotal uses.
                        if (CurrentSettings_v2.InventoryPrice == 0)
                        {
                            op.GoodAnotherTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.GoodAnotherTotal2 = GlobalCommon.GetTotalWithDiscount(op.PriceOut, 0, op.Quantity);
                            op.GoodVatTotal = GlobalCommon.GetTotalWithDiscount(op.VatIn, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceIn, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.TotalVAT = methodsOperations.CalcVatSum(op.PriceIn, op.VatIn, op.Quantity - Math.Round(op.RealQuantity, 3));
                        }
                        else
                        {
                            op.GoodAnotherTotal = GlobalCommon.GetTotalWithDiscount(op.PriceIn, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.GoodAnotherTotal2 = GlobalCommon.GetTotalWithDiscount(op.PriceIn, 0, op.Quantity);
                            op.GoodVatTotal = GlobalCommon.GetTotalWithDiscount(op.VatOut, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, 0, op.Quantity - Math.Round(op.RealQuantity, 3));
                            op.TotalVAT = methodsOperations.CalcVatSum(op.PriceOut, op.VatOut, op.Quantity - Math.Round(op.RealQuantity, 3));
                        }
                    }
                    else
                    {
                        // With no difference, every difference total becomes zero, but
                        // GoodAnotherTotal2 still holds the full-quantity value, with its price
                        // chosen by the same setting.
                        op.TotalVAT = decimal.Zero;
                        op.GoodVatTotal = decimal.Zero;
                        op.GoodAnotherTotal = decimal.Zero;
                        op.GoodAnotherTotal2 = CurrentSettings_v2.InventoryPrice == 0 ? GlobalCommon.GetTotalWithDiscount(op.PriceOut, 0, op.Quantity) : GlobalCommon.GetTotalWithDiscount(op.PriceIn, 0, op.Quantity);
                        op.GoodTotal = decimal.Zero;
                    }
                    break;
                // These types use the same discounted, incoming-price formulas as WriteOff and
                // Cutting.
                case (int)ECodeOperationType.RefundSupplier:
                case (int)ECodeOperationType.Transfer:
                case (int)ECodeOperationType.taPostingGoods:
                    op.GoodAnotherTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, op.Discount, op.Quantity);
                    op.GoodVatTotal = GlobalCommon.GetTotalWithDiscount(op.VatIn, op.Discount, op.Quantity);
                    op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceIn, op.Discount, op.Quantity);
                    op.TotalVAT = methodsOperations.CalcVatSum(op.PriceIn, op.VatIn, op.Quantity);
                    break;
                // Any other type is sale-side. GoodTotal and TotalVAT come from PriceOut and
                // VatOut, and GoodAnotherTotal holds the incoming-price value.
                default:
                    op.GoodAnotherTotal = GlobalCommon.GetTotalWithDiscount(op.PriceIn, op.Discount, op.Quantity);
                    op.GoodVatTotal = GlobalCommon.GetTotalWithDiscount(op.VatOut, op.Discount, op.Quantity);
                    op.GoodTotal = GlobalCommon.GetTotalWithDiscount(op.PriceOut, op.Discount, op.Quantity);
                    op.TotalVAT = methodsOperations.CalcVatSum(op.PriceOut, op.VatOut, op.Quantity);
                    break;
            }
        }

        /// <summary>
        /// Keeps PriceOut and the markup held in Discount consistent on a purchase line. A positive
        /// markup sets the price: PriceIn 80 with Discount 25 gives 80 + 0.8 * 25 = 100.00.
        /// Otherwise the markup is derived from the prices: PriceIn 80 with PriceOut 100 gives 20 *
        /// 100 / 80 = 25.
        /// </summary>
        private void CalcSumItemAdd()
        {
            var op = (Operation)this.bsCurrentOperation?.Current;

            // Lines without a good, or with good ID 0, are blank rows and get no recalculation.
            if (op == null || op.Good == null || op.Good.ID == 0)
            {
                return;
            }

            if (this.opData.OperType == ECodeOperationType.Purchase)
            {
                if (op.Discount > decimal.Zero)
                {
                    op.PriceOut = Math.Round(op.PriceIn + op.PriceIn / 100 * op.Discount, 2);
                }
                else
                {
                    op.Discount = op.PriceIn > decimal.Zero ? (op.PriceOut - op.PriceIn) * 100 / op.PriceIn : decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Runs after a grid edit. It finds the edited column from the grid's current cell and
        /// recomputes the fields that depend on that column. Then margin, totals, components and
        /// row checks follow. It does nothing for a new operation or when there is no current cell.
        /// </summary>
        private void CalculateDifferentPrice(BindingSource bsOperations = null, Operation op = null)
        {
            if (this.dgvOperation.CurrentCell == null)
            {
                return;
            }

            // The edited column and row come from the current cell. Each later test compares a
            // named column's index with ind, so this relies on the current cell still being the
            // one just edited.
            int ind = this.dgvOperation.CurrentCell.ColumnIndex;
            int Row = this.dgvOperation.CurrentCell.RowIndex;

            if (this.IsNewOperation)
            {
                return;
            }

            bsOperations = bsOperations == null ? bsCurrentOperation : bsOperations;

            if (op == null)
            {
                op = (Operation)bsOperations.Current;
            }

            if (op == null || op.Good == null || op.Good.ID == 0)
            {
                return;
            }

            // Here PriceIn equals VatIn plus the VAT rate on it, so VatIn acts as the amount
            // before VAT. Editing a price recalculates that amount; the call receives the binding
            // source, not op.
            if (this.dgvOperation["PriceIn", Row].ColumnIndex == ind) //  Если изменяем поле Цена, то пересчитываем значение в поле НДС
            {
                op.VatIn = methodsOperations.CalcVatInSum(bsOperations);
            }
            else if (this.dgvOperation["PriceOut", Row].ColumnIndex == ind)
            {
                op.VatOut = methodsOperations.CalcVatOutSum(bsOperations);
            }
            else if (this.dgvOperation["VatIn", Row].ColumnIndex == ind) //  Если изменяем поле НДС, то пересчитываем значение в поле Цена
            {
                // Example: VatIn 100 at a rate of 20 gives PriceIn 100 + 100 * 20 / 100 = 120.
                op.PriceIn = op.VatIn + op.VatIn * op.VatInGroup.VatValue / 100;
            }
            else if (this.dgvOperation["VatOut", Row].ColumnIndex == ind)
            {
                op.PriceOut = op.VatOut + op.VatOut * op.VatOutGroup.VatValue / 100;
            }

            // The second switch back-solves unit values from an edited line total. Every division
            // by Quantity is guarded by a positive-quantity test.
            switch ((ECodeOperationType)this.opData.TypeOperation)
            {
                case ECodeOperationType.Purchase:
                    if (this.dgvOperation["GoodVatTotal", Row].ColumnIndex == ind && op.Quantity > 0)
                    {
                        // Example: GoodVatTotal 200, Quantity 2 and rate 20 give VatIn 100 and
                        // PriceIn (200 + 40) / 2 = 120. The markup is then recomputed against the
                        // unchanged PriceOut.
                        op.VatIn = op.GoodVatTotal / op.Quantity;
                        op.PriceIn = (op.GoodVatTotal + op.GoodVatTotal * op.VatInGroup.VatValue / 100) / op.Quantity;
                        op.Discount = op.PriceIn > decimal.Zero ? (op.PriceOut - op.PriceIn) * 100 / op.PriceIn : decimal.Zero;
                    }
                    else if (this.dgvOperation["GoodTotal", Row].ColumnIndex == ind && op.Quantity > 0)
                    {
                        // Example: GoodTotal 240 with Quantity 2 gives PriceIn 120. VatIn is the
                        // CalcVat result for the whole total, divided by the quantity.
                        op.PriceIn = op.GoodTotal / op.Quantity;
                        op.VatIn = MethodsOperations.CalcVat(op.GoodTotal, op.VatInGroup.VatValue) / op.Quantity;
                        op.Discount = op.PriceIn > decimal.Zero ? (op.PriceOut - op.PriceIn) * 100 / op.PriceIn : decimal.Zero;
                    }
                    else if (this.dgvOperation["Discount", Row].ColumnIndex == ind)
                    {
                        // A zero markup makes PriceOut equal PriceIn, unless PriceIn is zero, in
                        // which case PriceOut keeps its value. A nonzero markup sets PriceOut to
                        // PriceIn raised by that percent, rounded to 2 decimals, and VatOut is
                        // then refreshed to match.
                        if (op.Discount == decimal.Zero)
                        {
                            op.PriceOut = op.PriceIn > decimal.Zero ? op.PriceIn : op.PriceOut;
                        }
                        else
                        {
                            op.PriceOut = Math.Round(op.PriceIn + op.PriceIn / 100 * op.Discount, 2);
                        }

                        op.VatOut = methodsOperations.CalcVatOutSum(bsOperations);
                    }

                    else if (op.Discount > decimal.Zero)
                    {
                        // For any other edited column, the markup is recomputed from the prices
                        // and PriceOut is rebuilt from it, which rounds PriceOut to 2 decimals.
                        // PriceIn 80 and PriceOut 100.004 give markup 25.005 and then PriceOut
                        // 100.00.
                        op.Discount = op.PriceIn > decimal.Zero ? (op.PriceOut - op.PriceIn) * 100 / op.PriceIn : decimal.Zero;
                        op.PriceOut = Math.Round(op.PriceIn + op.PriceIn / 100 * op.Discount, 2);
                    }
                    else
                    {
                        op.Discount = op.PriceIn > decimal.Zero ? (op.PriceOut - op.PriceIn) * 100 / op.PriceIn : decimal.Zero;
                    }
                    break;
                case ECodeOperationType.RefundSupplier:
                case ECodeOperationType.Transfer:
                case ECodeOperationType.Cutting:
                case ECodeOperationType.taPostingGoods:
                    // These types back-solve the incoming unit values only when there is no
                    // discount. CalcTotalRow applies the discount to their totals, so dividing by
                    // Quantity would ignore it.
                    if (this.dgvOperation["GoodVatTotal", Row].ColumnIndex == ind && op.Quantity > decimal.Zero && op.Discount == decimal.Zero)
                    {
                        op.VatIn = op.GoodVatTotal / op.Quantity;
                        op.PriceIn = (op.GoodVatTotal + op.GoodVatTotal * op.VatInGroup.VatValue / 100) / op.Quantity;
                    }
                    else if (this.dgvOperation["GoodTotal", Row].ColumnIndex == ind && op.Quantity > decimal.Zero && op.Discount == decimal.Zero)
                    {
                        op.PriceIn = op.GoodTotal / op.Quantity;
                        op.VatIn = MethodsOperations.CalcVat(op.GoodTotal, op.VatInGroup.VatValue) / op.Quantity;
                    }

                    break;
                // Inventory lines take no back-solving; their totals come from the quantity
                // difference alone.
                case ECodeOperationType.Inventory:
                    break;
                default:
                    // Sale-side types back-solve VatOut and PriceOut in the same way, and also
                    // only when there is no discount.
                    if (this.dgvOperation["GoodVatTotal", Row].ColumnIndex == ind && op.Quantity > decimal.Zero && op.Discount == decimal.Zero)
                    {
                        op.VatOut = op.GoodVatTotal / op.Quantity;
                        op.PriceOut = (op.GoodVatTotal + op.GoodVatTotal * op.VatOutGroup.VatValue / 100) / op.Quantity;
                    }
                    else if (this.dgvOperation["GoodTotal", Row].ColumnIndex == ind && op.Quantity > decimal.Zero && op.Discount == decimal.Zero)
                    {
                        op.PriceOut = op.GoodTotal / op.Quantity;
                        op.VatOut = MethodsOperations.CalcVat(op.GoodTotal, op.VatOutGroup.VatValue) / op.Quantity;
                    }
                    break;
            }

            // Margin and totals are recomputed after the unit values settle. An edited total is
            // therefore rewritten from the back-solved prices.
            op.GoodMargin = this.CalcMargin(op);

            this.CalcTotalRow(bsOperations, op);

            // Only a Quantity edit refills the cutting components and the components, so their
            // quantities follow the line.
            if (this.dgvOperation["Quantity", Row].ColumnIndex == ind)
            {
                FillCuttingComponents(op);
                this.FillComponents(op);
            }

            this.CheckRow(null);
        }

        /// <summary>
        /// Edits made while the price-rules view is checked cause no recalculation. After the
        /// recalculation, an edit in PriceFirstSupplier opens the special price calculation.
        /// </summary>
        private void dgvOperation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.chbViewPricesRules.Checked)
            {
                return;
            }

            this.CalculateDifferentPrice();

            if (this.dgvOperation["PriceFirstSupplier", e.RowIndex].ColumnIndex == e.ColumnIndex)
            {
                this.OpenCalcPriceSpecial();
            }
        }

        private void dgvOperation_Leave(object sender, EventArgs e)
        {
            this.dgvOperation.ClearSelection();
        }

        /// <summary>
        /// Builds the table rows from the lines, saves them as a draft, then removes earlier
        /// drafts. Returns false if the drafts cannot be read or the save fails.
        /// </summary>
        private bool SaveOperation()
        {
            if (!IsAutoSave) // Если автосохранение, не сбрасываем поиск
            {
                this.ResetOperationSearch();
            }

            // The table and print items are emptied first, so each save builds its rows from
            // nothing.
            dtOperations.Rows.Clear();
            this.opData.PrintItems.Clear();

            // The header values are copied from the controls into opData before
            // OperationHelper.Init receives it, so the rows carry the current date and notes.
            opData.CurrentDocDate = this.kdtpDateOperation.Value;

            decimal outputSum = 0;

            opData.Note = this.ktbNote.Text;
            opData.DocInNote = this.ktbDocInNote.Text;
            opData.DocInDate = this.kdtpDocInDate.Value;

            OperationHelper operationHelper = new OperationHelper(this.dtOperations).Init(
                this.opData.OperType,
                this.opData,
                this.opData.CurrentDoc,
                EDocStatusType.Draft);

            foreach (Operation op in bsCurrentOperation)
            {
                // Blank lines with good ID 0 and zero quantity are skipped. When Good is null, the
                // null-conditional compares null with 0 as false, so that line is not skipped by
                // this test.
                if (op.Good?.ID == 0 && op.Quantity == 0)
                {
                    continue;
                }

                switch (this.opData.OperType)
                {
                    case ECodeOperationType.Purchase:
                        operationHelper.AddRowPurchase(op, opData.Note);
                        break;

                    // Each inventory line becomes two rows, one from RealQuantity flagged true and
                    // one from Quantity flagged false.
                    case ECodeOperationType.Inventory:
                        operationHelper.AddRowInventory(op, op.RealQuantity, opData.Note, true);
                        operationHelper.AddRowInventory(op, op.Quantity, opData.Note, false);
                        break;

                    // Each line becomes two rows: one for opData.Object flagged true and one for
                    // opData.ObjectTransfer flagged false.
                    case ECodeOperationType.taActTranslate:
                        operationHelper.AddRowTransfer(op, opData.Object.ID, opData.Note, true);
                        operationHelper.AddRowTransfer(op, opData.ObjectTransfer.ID, opData.Note, false);
                        break;

                    case ECodeOperationType.Sale:
                        // outputSum is passed by ref, so Sale and RefundClient rows add to one
                        // running sum across all lines.
                        operationHelper.AddRowSale(op, ref outputSum, opData.Note);
                        break;

                    case ECodeOperationType.RefundClient:
                        operationHelper.AddRowRefundClient(op, ref outputSum, opData.Note);
                        break;

                    case ECodeOperationType.Cutting:
                        operationHelper.AddRowCutting(op, opData.Note);
                        break;

                    default:
                        operationHelper.AddRow(op, opData.Note);
                        break;
                }
            }

            // For Cutting, the sub-operation lines are added after the main lines, each flagged
            // true.
            if (this.opData.OperType == ECodeOperationType.Cutting)
            {
                foreach (Operation op in this.bsSubOperation)
                {
                    operationHelper.AddRowCutting(op, opData.Note, true);
                }
            }

            this.DocStatus = (int)EDocStatusType.Draft;

            // The draft IDs are read before the new draft is saved, so the list holds only the
            // earlier drafts and the new draft is never among those deleted.
            List<int> drafts = new List<int>();
            if (!Operations.GetDraftsID(this.opData, out drafts))
            {
                this.dtOperations.Rows.Clear();
                this.opData.PrintItems.Clear();
                return false;
            }

            // On either failure the built rows and print items are dropped and false is returned,
            // and the earlier drafts stay in place.
            if (!operationHelper.Save())
            {
                this.dtOperations.Rows.Clear();
                this.opData.PrintItems.Clear();
                return false;
            }

            // Earlier drafts are deleted only after the new draft has been saved.
            if (drafts.Count > 0)
            {
                Operations.DeleteDrafts(this.opData, drafts);
            }

            ApplicationLog.Add(Lang.ДокументДляОбъектаСохраненБезПроведенияЧерновик, this.opData.CurrentDoc, this.Text, opData.Object?.DisplayName);

            // On success only the table is emptied; the print items built for this draft are kept.
            this.dtOperations.Rows.Clear();

            return true;
        }

        /// <summary>
        /// Очистка формы панели операции
        /// </summary>
        private void ClearOperation()
        {
            this.Tag = null;
            this.ResetOperationSearch();
            this.kgbDateOperation.Enabled = false;
            this.dgvOperation.Enabled = false;

            this.bsSubOperation.Clear();

            this.PreparingPanelOptions(false);

            this.PreparingDataCutting();

            // The lines are replaced by one committed blank item, so the grid and binding source
            // still have a current item.
            this.bsCurrentOperation.Clear();
            this.bsCurrentOperation.AddNew();
            this.bsCurrentOperation.EndEdit();
            this.bsCurrentOperation.Position = 1;

            this.opData.SetDefaultValue();

            // The chosen object and organization are cleared only when the active user has no
            // object; otherwise they remain.
            if (CurrentSettings_v2.ActiveUser.ObjectID == 0)
            {
                this.opData.Object = null;
                
                this.ktbObject.Clear();
                this.ktbOrganization.Clear();
            }

            this.kbSave.Enabled = false;

            this.kbSaveApply.Enabled = false;

            this.chbViewPricesRules.Enabled = false;

            this.kbCalcPrice.Enabled = false;

            this.ktbTransferObject.Clear();

            this.ktbPartner.Clear();

            this.ktbUser.Clear();

            this.ktbDocInNote.Clear();

            this.kdtpDocInDate.Value = DateTime.Now;

            this.kdtpDateOperation.Value = DateTime.Now;

            this.ktbNote.Clear();

            this.dgvOperation.ClearSelection();

            this.opData.PrintItems.Clear();

            this.dtOperations.Rows.Clear();

            this.printData.Clear();

            this.IsDocСopy = false;

            this.DocStatus = (int)EDocStatusType.New;

            this.machineName = string.Empty;

            this.DraftDocPaySum = decimal.Zero;

            this.LoadDataLockedObject();

            // An active price-rules view is cancelled so the cleared form shows ordinary prices.
            if (this.chbViewPricesRules.Checked)
            {
                this.CancelPricesRules();
            }


            this.ChangeFocusControl();


            // The counters return to zero, and the sub-operation status bar copies the main bar's
            // texts.
            this.bshgOpRowCount.Text = string.Format(Lang.СтрокКолВо, 0);
            this.bshgOpQuantity.Text = string.Format(Lang.КоличествЗначение, 0);
            this.bshgOpTotalPriceIn.Text = string.Format(Lang.СуммаПриходныеЗначение, 0);
            this.bshgOpTotalPriceOut.Text = string.Format(Lang.СуммаПродажныеЗначение, 0);
            this.bshgOpTotalMargin.Text = Lang.Маржа + ": 0.00";

            this.bshgSubOpRowCount.Text = this.bshgOpRowCount.Text;
            this.bshgSubOpQuantity.Text = this.bshgOpQuantity.Text;
            this.bshgSubOpTotalPriceIn.Text = this.bshgOpTotalPriceIn.Text;
            this.bshgSubOpTotalPriceOut.Text = this.bshgOpTotalPriceOut.Text;
            this.bshgSubOpTotalMargin.Text = this.bshgOpTotalMargin.Text;

            // These labels read opData.Currency.CodeISO, so a currency must be set by
            // SetDefaultValue.
            this.lblTotalNotVat.Text = string.Format("Сумма: {0:0.00} {1}", 0, opData.Currency.CodeISO);
            this.lblTotalVat.Text = string.Format("НДС: {0:0.00} {1}", 0, opData.Currency.CodeISO);
            this.lblTotal.Text = string.Format("Итого: {0:0.00} {1}", 0, opData.Currency.CodeISO);

            this.Text = this.opData.OperTypeName;
            this.lblDocument.Text = this.Text;
            this.khgCommon.ValuesPrimary.Heading = this.Text;

            this.klLastEdit.Values.Text = "Создаёт:\r\n" + CurrentSettings_v2.ActiveUser.DisplayName;
        }

        /// <summary>
        /// Enter applies the search, and SuppressKeyPress stops the key from also reaching the text
        /// box.
        /// </summary>
        private void KtbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            e.SuppressKeyPress = true;

            this.ApplyOperationSearchFilter();
        }

        private void BsaSearch_Click(object sender, EventArgs e)
        {
            this.ApplyOperationSearchFilter();
        }

        private void BsaClear_Click(object sender, EventArgs e)
        {
            this.ResetOperationSearch();
        }

        /// <summary>
        /// When the lines change while a search text is present, the filter is applied again.
        /// BeginInvoke posts the work until the list change has finished. Without a window handle
        /// BeginInvoke cannot post, so the filter runs at once.
        /// </summary>
        private void BsCurrentOperation_ListChangedForSearch(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.ktbSearch.Text) || this.isApplyingOperationSearch) return;

            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(ApplyOperationSearchFilter));
            else
                ApplyOperationSearchFilter();
        }

        /// <summary>
        /// Clearing the text and then applying an empty filter makes every row visible.
        /// </summary>
        private void ResetOperationSearch()
        {
            if (!string.IsNullOrEmpty(this.ktbSearch.Text))
                this.ktbSearch.Text = string.Empty;

            this.ApplyOperationSearchFilter();
        }

        /// <summary>
        /// Shows only the grid rows whose visible text contains the search text. The flag stops
        /// nested calls raised by moving the current cell or position, and the finally block clears
        /// it even when an exception is thrown.
        /// </summary>
        private void ApplyOperationSearchFilter()
        {
            if (this.isApplyingOperationSearch || this.dgvOperation == null || this.dgvOperation.IsDisposed) return;

            this.isApplyingOperationSearch = true;
            CurrencyManager cm = this.dgvOperation.DataSource != null && this.dgvOperation.BindingContext != null
                ? this.dgvOperation.BindingContext[this.dgvOperation.DataSource, this.dgvOperation.DataMember] as CurrencyManager
                : null;
            try
            {
                string filter = (this.ktbSearch.Text ?? string.Empty).Trim();
                bool hasFilter = filter.Length > 0;

                // DataGridView refuses to hide the row holding the current cell, so the current
                // cell is dropped before any row visibility changes. It refuses the row at the
                // binding's position too, so the position moves to the first row the filter keeps.
                this.dgvOperation.CurrentCell = null;
                // Example: with the filter "abc" on rows 0 to 3 where only row 2 matches, the
                // position moves to 2. When no row matches, kept is null and the position stays
                // where it was.
                DataGridViewRow kept = hasFilter ? this.dgvOperation.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && OperationRowMatchesSearch(r, filter)) : null;
                if (cm != null && kept != null)
                    cm.Position = kept.Index;

                foreach (DataGridViewRow row in this.dgvOperation.Rows)
                {
                    if (row.IsNewRow)
                    {
                        row.Visible = true;
                        continue;
                    }

                    if (!hasFilter)
                    {
                        row.Visible = true;
                        continue;
                    }

                    // The row at the binding position always stays visible. When nothing matches,
                    // that one row is therefore still shown.
                    row.Visible = OperationRowMatchesSearch(row, filter) || row.Index == cm?.Position;
                }
            }
            finally
            {
                this.isApplyingOperationSearch = false;
            }
        }

        /// <summary>
        /// A row matches when any visible cell, other than button and image cells, contains the
        /// filter in its formatted text, compared ordinally without case. For example, "ab" matches
        /// "CAB".
        /// </summary>
        private static bool OperationRowMatchesSearch(DataGridViewRow row, string filter)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                DataGridViewColumn col = cell.OwningColumn;
                if (col == null || !col.Visible) continue;
                if (col is DataGridViewButtonColumn || col is DataGridViewImageColumn) continue;

                string txt = cell.FormattedValue?.ToString() ?? string.Empty;
                if (txt.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }

            return false;
        }
    }
}
