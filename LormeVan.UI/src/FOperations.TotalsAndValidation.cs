/*
 * Recomputes the operation grid's totals and per-row warning highlights, filters and checks cell
 * input, and handles closing, user lookup, edit-mode switching and row deletion for the operations
 * form. CheckRow is the central pass. It styles only the current row, then sums every row of the
 * chosen binding source into quantity, price and VAT totals, using a formula that depends on the
 * operation type. From those totals it enables or disables the status menu and save controls, and
 * writes the results to the header labels and to opData.Total. CheckKey and
 * dgvCurrent_CellValidating serve both the main grid and the sub-operation grid: CheckKey picks
 * the grid by focus and dgvCurrent_CellValidating picks the binding source by the grid's name.
 * Serializing stores the toggle buttons and column layout under a key built from the form name and
 * operation type, and runs on every close attempt, including a cancelled one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;


namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        /// <summary>
        /// Refreshes the current row's highlights and all document totals, using bsCurrentOperation
        /// when null is passed. CalcSubOb runs first, even when the method then returns early
        /// because there is no current item or the grid has no rows. In those cases the labels,
        /// totals and menu state keep their previous values. Styling below touches only the row at
        /// bsOperations.Position, so other rows keep the colours an earlier call gave them.
        /// </summary>
        void CheckRow(BindingSource bsOperations = null)
        {
            CalcSubOb();

            bsOperations = bsOperations == null
              ? bsCurrentOperation
              : bsOperations;

            Decimal totalQuantity = 0;
            Decimal totalPriceIn = 0;
            Decimal totalPriceOut = 0;

            Decimal totalVatIn = 0;
            Decimal totalVatOut = 0;

            Decimal totalPriceInAll = 0;
            Decimal totalPriceOutAll = 0;
            Decimal totalPriceInNotEdit = 0;
            Decimal totalPriceOutNotEdit = 0;

            if (bsOperations.Current == null)
                return;

            if (dgvOperation.Rows.Count == 0)
                return;

            var rowIndex = bsOperations.Position;
            // A null Good makes this ID null, which does not match case 0 and so goes to the
            // default branch.
            switch (((Operation) bsOperations.Current).Good?.ID)
            {
                case 0:
                    dgvOperation["DisplayName", rowIndex].Style.ForeColor = Color.Red;
                    dgvOperation["DisplayName", rowIndex].ToolTipText = Lang.ТоварНеЗафиксирован;
                    break;
                default:
                {
                    // A good of the with-attributes type needs a nonzero AttributeID, or the name
                    // cell turns red. Every other case resets the cell to black with no tooltip,
                    // clearing a mark left by an earlier call.
                    if (((Operation) bsOperations.Current).TypeID == (int) EGoodType.GoodWithAttributes && ((Operation) bsOperations.Current).AttributeID == 0)
                    {
                        dgvOperation["DisplayName", rowIndex].Style.ForeColor = Color.Red;
                        dgvOperation["DisplayName", rowIndex].ToolTipText = Lang.НеВыбранаХарактеристикаТовара;
                    }
                    else
                    {
                        dgvOperation["DisplayName", rowIndex].Style.ForeColor = Color.Black;
                        dgvOperation["DisplayName", rowIndex].ToolTipText = "";
                    }
                    break;
                }
            }

            #region Запрет возможности изменять цены

            // Applies only when the ChangePrice setting is on and the document is a Purchase. If
            // the current row's nonzero GroupID appears in the comma-separated
            // GoodsGroupsChangePrice list, five columns of that row become read-only. Entries are
            // compared as exact strings with GroupID.ToString(), e.g. the list "3,7" locks rows of
            // group 7. This code only sets ReadOnly to true.
            if (Configuration_v2.GetBool("ChangePrice") && opData.TypeOperation == (int) ECodeOperationType.Purchase)
            {
                if (((Operation) bsOperations.Current).GroupID != 0)
                {
                    var groupsToChangePrice = CurrentSettings_v2.GoodsGroupsChangePrice.Split(',');
                    foreach (var g in groupsToChangePrice)
                    {
                        if (g == ((Operation) bsOperations.Current).GroupID.ToString())
                        {
                            dgvOperation["VatOut", rowIndex].ReadOnly = true;
                            dgvOperation["PriceOut", rowIndex].ReadOnly = true;
                            dgvOperation["Discount", rowIndex].ReadOnly = true;
                            dgvOperation["GoodTotal", rowIndex].ReadOnly = true;
                            dgvOperation["GoodVatTotal", rowIndex].ReadOnly = true;

                            break;
                        }
                    }
                }
            }

            #endregion

            // Inventory is tested first by TypeOperation, Sale and Purchase next by OperType, and
            // every other type uses the last branch.
            foreach (Operation operation in bsOperations)
            {
                if (opData.TypeOperation == (int)ECodeOperationType.Inventory)
                {
                    // Inventory sums only the signed gap between Quantity and RealQuantity rounded
                    // to three places. Example: Quantity 5 and RealQuantity 3.2004 give a gap of
                    // 1.8, which is added to totalQuantity; each price and VAT sum gets
                    // GetTotalWithDiscount of its field with zero discount over 1.8. With Quantity
                    // 2 and RealQuantity 3, the gap of 1 is subtracted instead. Equal values add
                    // nothing.
                    if (operation.Quantity > Math.Round(operation.RealQuantity, 3))
                    {
                        totalQuantity = totalQuantity + (operation.Quantity - Math.Round(operation.RealQuantity, 3));

                        totalVatIn = totalVatIn + GlobalCommon.GetTotalWithDiscount(operation.VatIn, 0, operation.Quantity - Math.Round(operation.RealQuantity, 3));
                        totalVatOut = totalVatOut + GlobalCommon.GetTotalWithDiscount(operation.VatOut, 0, operation.Quantity - Math.Round(operation.RealQuantity, 3));

                        totalPriceIn = totalPriceIn + GlobalCommon.GetTotalWithDiscount(operation.PriceIn, 0, operation.Quantity - Math.Round(operation.RealQuantity, 3));
                        totalPriceOut = totalPriceOut + GlobalCommon.GetTotalWithDiscount(operation.PriceOut, 0, operation.Quantity - Math.Round(operation.RealQuantity, 3));
                    }
                    else if (operation.Quantity < Math.Round(operation.RealQuantity, 3))
                    {
                        totalQuantity = totalQuantity - (Math.Round(operation.RealQuantity, 3) - operation.Quantity);

                        totalVatIn = totalVatIn - GlobalCommon.GetTotalWithDiscount(operation.VatIn, 0, Math.Round(operation.RealQuantity, 3) - operation.Quantity);
                        totalVatOut = totalVatOut - GlobalCommon.GetTotalWithDiscount(operation.VatOut, 0, Math.Round(operation.RealQuantity, 3) - operation.Quantity);

                        totalPriceIn = totalPriceIn - GlobalCommon.GetTotalWithDiscount(operation.PriceIn, 0, Math.Round(operation.RealQuantity, 3) - operation.Quantity);
                        totalPriceOut = totalPriceOut - GlobalCommon.GetTotalWithDiscount(operation.PriceOut, 0, Math.Round(operation.RealQuantity, 3) - operation.Quantity);
                    }

                    // These four sums ignore the gap: the *All pair uses the full Quantity and the
                    // *NotEdit pair uses RealQuantity, both at three decimals. They feed only the
                    // Inventory heading further down.
                    totalPriceInAll = totalPriceInAll + GlobalCommon.GetTotalWithDiscount(operation.PriceIn, 0, Math.Round(operation.Quantity, 3));

                    totalPriceOutAll = totalPriceOutAll + GlobalCommon.GetTotalWithDiscount(operation.PriceOut, 0, Math.Round(operation.Quantity, 3));

                    totalPriceInNotEdit = totalPriceInNotEdit + GlobalCommon.GetTotalWithDiscount(operation.PriceIn, 0, Math.Round(operation.RealQuantity, 3));

                    totalPriceOutNotEdit = totalPriceOutNotEdit + GlobalCommon.GetTotalWithDiscount(operation.PriceOut, 0, Math.Round(operation.RealQuantity, 3));
                }
                else if (opData.OperType == ECodeOperationType.Sale || opData.OperType == ECodeOperationType.Purchase)
                {
                    // Sale and purchase lines go through GetTotalWithMargin and never look at
                    // Discount, which on a purchase holds the markup.
                    totalQuantity = totalQuantity + operation.Quantity;

                    totalVatIn = totalVatIn + GlobalCommon.GetTotalWithMargin(operation.VatIn, 0, operation.Quantity);
                    totalVatOut = totalVatOut + GlobalCommon.GetTotalWithMargin(operation.VatOut, 0, operation.Quantity);

                    totalPriceIn = totalPriceIn + GlobalCommon.GetTotalWithMargin(operation.PriceIn, 0, operation.Quantity);
                    totalPriceOut = totalPriceOut + GlobalCommon.GetTotalWithMargin(operation.PriceOut, 0, operation.Quantity);
                }
                else
                {
                    totalQuantity = totalQuantity + operation.Quantity;

                    totalVatIn = totalVatIn + GlobalCommon.GetTotalWithDiscount(operation.VatIn, 0, operation.Quantity);
                    // Outside sales and purchases, Discount reduces only the sale-side totals (VatOut and
                    // PriceOut). The purchase side is always summed with zero discount.
                    totalVatOut = totalVatOut + GlobalCommon.GetTotalWithDiscount(operation.VatOut, operation.Discount, operation.Quantity);

                    totalPriceIn = totalPriceIn + GlobalCommon.GetTotalWithDiscount(operation.PriceIn, 0, operation.Quantity);
                    totalPriceOut = totalPriceOut + GlobalCommon.GetTotalWithDiscount(operation.PriceOut, operation.Discount, operation.Quantity);
                }
            }

            // A nonzero total enables the status menu, but only for New or Draft documents. For
            // Inventory a zero total can also mean that every row's Quantity matches its
            // RealQuantity, which is why Inventory gets its own handling below.
            if (totalQuantity != 0)
            {
                if (DocStatus == (int)EDocStatusType.New || DocStatus == (int)EDocStatusType.Draft)
                {
                    ChangeStatusMenu(string.Empty, true);
                }
            }
            else
            {
                switch (opData.OperType)
                {
                    case ECodeOperationType.Inventory:
                    case ECodeOperationType.InventoryPrice:
                    {
                        if (DocStatus == (int)EDocStatusType.New || DocStatus == (int)EDocStatusType.Draft)
                        {
                            // A lone row whose good has ID 0 disables the menu with a message, and
                            // the break here leaves the whole switch. Otherwise more than one row
                            // enables the menu, and a single row disables it with no message.
                            if (bsOperations.Count == 1)
                            {
                                if (((Operation) bsOperations.Current).Good?.ID == 0)
                                {
                                    ChangeStatusMenu(Lang.НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент, false);
                                    break;
                                }
                            }
                            if (bsOperations.Count > 1)
                            {
                                ChangeStatusMenu(string.Empty, true);
                            }
                            else
                            {
                                ChangeStatusMenu(string.Empty, false);
                            }
                        }
                        else
                        {
                            ChangeStatusMenu(string.Empty, false);
                        }

                        break;
                    }
                    default:
                    {
                        // For other types a zero total disables the menu with a message. The
                        // exception is DocStatus NotDefined, where the menu is left as it was.
                        if (DocStatus == (int)EDocStatusType.NotDefined)
                            break;
                        ChangeStatusMenu(Lang.НетДанныхВОперацииИлиКоличестваНулевыеНеВозможноПровестиДокумент, false);
                        break;
                    }
                }
            }

            // Save, the price-rules checkbox and the price calculation button follow whether the
            // first grid row holds a good with a nonzero ID. They change only while
            // opData.CurrentDoc is 0; for any other CurrentDoc these controls are left untouched.
            if ((int) dgvOperation["GoodID", 0].Value == 0)
            {
                if (opData.CurrentDoc == 0)
                {
                    kbSave.Enabled = false;
                    kbSave.ToolTipValues.Description = Lang.НетНиОдногоТовараВОперациСохранениеНеВозможно;

                    chbViewPricesRules.Enabled = false;
                    kbCalcPrice.Enabled = false;
                }
            }
            else if (opData.CurrentDoc == 0)
            {
                kbSave.Enabled = true;
                kbSave.ToolTipValues.Description = string.Empty;

                chbViewPricesRules.Enabled = true;
                kbCalcPrice.Enabled = true;
            }

            // Each check from here colours one cell of the current row red with a tooltip when its
            // condition holds. Otherwise it resets the cell to black with an empty tooltip, so a
            // corrected value clears the mark on the next call.
            if (((Operation) bsOperations.Current).PriceIn > ((Operation) bsOperations.Current).PriceOut)
            {
                dgvOperation["PriceOut", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["PriceOut", rowIndex].ToolTipText = Lang.ПриходнаяЦенаБольшеПродажной;
            }
            else
            {
                dgvOperation["PriceOut", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["PriceOut", rowIndex].ToolTipText = "";
            }

            // Flags the row when what would remain after this quantity is below MinQuantity.
            // Example: RealQuantity 10, Quantity 8 and MinQuantity 3 leave 2, which is below 3, so
            // the cell turns red. With Quantity 7 the remainder is 3 and the cell stays black.
            if (((Operation)bsOperations.Current).MinQuantity > ((Operation)bsOperations.Current).RealQuantity - ((Operation)bsOperations.Current).Quantity)
            {
                dgvOperation["MinQuantity", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["MinQuantity", rowIndex].ToolTipText = Lang.МеньшеМинимальногоКоличества;
            }
            else
            {
                dgvOperation["MinQuantity", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["MinQuantity", rowIndex].ToolTipText = "";
            }

            // Any difference between PriceInNotEdit and the current PriceIn is shown in the
            // tooltip, with PriceInNotEdit first and PriceIn second.
            if (((Operation) bsOperations.Current).PriceIn != ((Operation) bsOperations.Current).PriceInNotEdit)
            {
                dgvOperation["PriceIn", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["PriceIn", rowIndex].ToolTipText = string.Format(Lang.ИзмениласьПриходнаяЦенаСНа, ((Operation) bsOperations.Current).PriceInNotEdit, ((Operation) bsOperations.Current).PriceIn);
            }
            else
            {
                dgvOperation["PriceIn", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["PriceIn", rowIndex].ToolTipText = "";
            }

            if (((Operation) bsOperations.Current).GoodMargin < 0)
            {
                dgvOperation["GoodMargin", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["GoodMargin", rowIndex].ToolTipText = Lang.МаржаМеньшеНуля;
            }
            else
            {
                dgvOperation["GoodMargin", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["GoodMargin", rowIndex].ToolTipText = "";
            }

            // Quantity is flagged only for non-service goods with a positive Quantity above
            // RealQuantity. It also requires GetSign.SignDoc to return -1 for the Quantity field
            // of this operation type.
            if (((Operation) bsOperations.Current).TypeID != (int) EGoodType.Service && ((Operation) bsOperations.Current).Quantity > 0 && ((Operation) bsOperations.Current).Quantity > ((Operation) bsOperations.Current).RealQuantity && GetSign.SignDoc(opData.TypeOperation, (int) EFieldsInOperations.Quantity, (int) EFieldsValueFromOldTablesDocument.IsShipment) == -1)
            {
                dgvOperation["Quantity", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["Quantity", rowIndex].ToolTipText = Lang.КоличествоТоваровНаОбъектеМеньшеКоличестваВОперации;
            }
            else
            {
                dgvOperation["Quantity", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["Quantity", rowIndex].ToolTipText = "";
            }

            if (((Operation) bsOperations.Current).DifferenceQuantity != 0)
            {
                dgvOperation["DifferenceQuantity", rowIndex].Style.ForeColor = Color.Red;
                dgvOperation["DifferenceQuantity", rowIndex].ToolTipText = Lang.ЕстьРазницаМеждуКоличествомПоБазеИПосчитаннымКоличеством;
            }
            else
            {
                dgvOperation["DifferenceQuantity", rowIndex].Style.ForeColor = Color.Black;
                dgvOperation["DifferenceQuantity", rowIndex].ToolTipText = "";
            }

            // The margin text is formatted with two decimals straight from the price totals. For
            // Inventory those totals are gap sums, so the margin covers only the difference.
            bshgOpRowCount.Text = string.Format(Lang.СтрокКолВо, bsOperations.Count);
            bshgOpQuantity.Text = string.Format(Lang.КоличествЗначение, totalQuantity);
            bshgOpTotalPriceIn.Text = string.Format(Lang.СуммаПриходныеЗначение, totalPriceIn);
            bshgOpTotalPriceOut.Text = string.Format(Lang.СуммаПродажныеЗначение, totalPriceOut);
            bshgOpTotalMargin.Text = $@"Маржа: {totalPriceOut - totalPriceIn:F2}";

            // For Inventory, the InventoryPrice setting chooses the price basis: 0 means purchase
            // prices, anything else means sale prices. The listed supplier-side documents total by
            // purchase columns, and all other types total by sale columns. Whichever basis is
            // chosen is also passed to opData.Total.
            switch (opData.TypeOperation)
            {
                case (int) ECodeOperationType.Inventory:
                {
                    if (CurrentSettings_v2.InventoryPrice == 0)
                    {
                        // The secondary heading shows the totals over Quantity and over
                        // RealQuantity. The three labels then show the gap sums: lblTotalNotVat
                        // gets the VAT-field sum, and lblTotalVat gets the price sum minus that
                        // VAT-field sum, the same split used by the other branches.
                        khgCommon.ValuesSecondary.Heading = Lang.ПоФакту + $@": {totalPriceInAll} {opData.Currency.CodeISO} | " + Lang.ПоУчёту + $@": {totalPriceInNotEdit} {opData.Currency.CodeISO}";
                        lblTotalNotVat.Text = string.Format(Lang.СуммаЗначение, totalVatIn, opData.Currency.CodeISO);
                        lblTotalVat.Text = string.Format(Lang.НДСЗначение, totalPriceIn - totalVatIn, opData.Currency.CodeISO);
                        lblTotal.Text = Lang.Итого + $@": {totalPriceIn:F2} {opData.Currency.CodeISO}";
                        opData.Total(totalPriceIn);
                    }
                    else
                    {
                        khgCommon.ValuesSecondary.Heading = Lang.ПоФакту + $@": {totalPriceOutAll} {opData.Currency.CodeISO} | " + Lang.ПоУчёту + $@": {totalPriceOutNotEdit} {opData.Currency.CodeISO}";
                        lblTotalNotVat.Text = string.Format(Lang.СуммаЗначение, totalVatOut, opData.Currency.CodeISO);
                        lblTotalVat.Text = string.Format(Lang.НДСЗначение, totalPriceOut - totalVatOut, opData.Currency.CodeISO);
                        lblTotal.Text = Lang.Итого + $@": {totalPriceOut:F2} {opData.Currency.CodeISO}";
                        opData.Total(totalPriceOut);
                    }

                    break;
                }

                case (int) ECodeOperationType.Purchase:
                case (int) ECodeOperationType.Accounting:
                case (int) ECodeOperationType.Payment:
                case (int) ECodeOperationType.SaleInvoice:
                case (int) ECodeOperationType.SaleInvoiceFound:
                case (int) ECodeOperationType.ServiceTO:
                case (int) ECodeOperationType.RequestSupplier:
                    lblTotalNotVat.Text = string.Format(Lang.СуммаЗначение, totalVatIn, opData.Currency.CodeISO);
                    lblTotalVat.Text = string.Format(Lang.НДСЗначение, totalPriceIn - totalVatIn, opData.Currency.CodeISO);
                    lblTotal.Text = string.Format(Lang.ИтогоЗначение, totalPriceIn, opData.Currency.CodeISO);
                    opData.Total(totalPriceIn);
                    break;

                default:
                    lblTotalNotVat.Text = string.Format(Lang.СуммаЗначение, totalVatOut, opData.Currency.CodeISO);
                    lblTotalVat.Text = string.Format(Lang.НДСЗначение, totalPriceOut - totalVatOut, opData.Currency.CodeISO);
                    lblTotal.Text = string.Format(Lang.ИтогоЗначение, totalPriceOut, opData.Currency.CodeISO);
                    opData.Total(totalPriceOut);
                    break;
            }

            // Refresh redraws the grid so the colour and tooltip changes made above appear at
            // once. It is skipped when the grid has no current row.
            if (dgvOperation.CurrentRow != null)
            {
                dgvOperation.Refresh();
            }
        }

        /// <summary>
        /// Key filter for grid editing controls, shared by both grids. It acts only while one of
        /// them has focus, and only on double or decimal columns. A dot or comma is replaced with
        /// the first character of CurrentSettings_v2.Separator and let through, so typing ',' with
        /// separator '.' enters '.'. Any other key passes only if it is a digit or a control key
        /// such as Backspace, so a minus sign or a letter is dropped.
        /// </summary>
        void CheckKey(object sender, KeyPressEventArgs e)
        {
            var tb = (DataGridViewTextBoxEditingControl) sender;

            DataGridView grid;
            if (dgvOperation.ContainsFocus)
                grid = dgvOperation;
            else if (dgvSubOperation.ContainsFocus)
                grid = dgvSubOperation;
            else
                return;

            if (grid.Columns[grid.CurrentCell.ColumnIndex].ValueType == typeof(double) ||
                grid.Columns[grid.CurrentCell.ColumnIndex].ValueType == typeof(decimal))
            {
                if (tb != null)
                    if (e.KeyChar == '.' || e.KeyChar == ',')
                    {
                        e.KeyChar = CurrentSettings_v2.Separator[0];
                        e.Handled = false;
                        return;
                    }

                // десятичные
                e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            }
        }

        /// <summary>
        /// Validates cells of either grid. The binding source is picked by grid name, so only a
        /// grid named dgvSubOperation uses bsSubOperation. A rejected value calls CancelEdit on the
        /// binding source rather than setting e.Cancel. A disabled grid skips all checks.
        /// </summary>
        private void dgvCurrent_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var grid = (DataGridView) sender;
            if (!grid.Enabled)
                return;

            var bindingSource = grid.Name == "dgvSubOperation" ? bsSubOperation : bsCurrentOperation;

            // An empty entry cancels the edit but does not return, so the column checks below
            // still run.
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                bindingSource.CancelEdit();
            }

            if (grid.Columns["Quantity"].Index == e.ColumnIndex)
            {
                // Unparseable text leaves value at 0, which passes both checks below. TryParse
                // uses the current culture.
                decimal.TryParse(grid["Quantity", e.RowIndex].EditedFormattedValue.ToString(), out var value);

                // Fractions are refused only when Good is present and IsWeight is false. For
                // example, 2.5 is cancelled on a non-weight good and kept on a weight good. A null
                // Good gives a null IsWeight, which is not equal to false, so fractions pass.
                if (((Operation) bindingSource.Current).Good?.IsWeight == false && value % 1 != 0)
                {
                    bindingSource.CancelEdit();
                    return;
                }


                // Values below 9999999 are accepted silently. At or above it the user must
                // confirm: No cancels the edit, and Yes keeps it and writes a warning with the
                // value to ApplicationLog.
                if (value < 9999999)
                {
                    return;
                }
                if (MessageBox.Show(Lang.ВведеноБольшоеЗначениеДляКоличестваОноПравильное, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    bindingSource.CancelEdit();
                    return;
                }

                ApplicationLog.AddRecord(string.Format(Lang.ПользовательПодтвердилВводВКоличествоЗнаничения, value), ELogStatus.Warning, "TeltaRex Commerce");
                return;
            }

            // PriceIn, VatIn and PriceOut get the same threshold and confirmation, reading the
            // value from the cell being validated.
            if (grid.Columns["PriceIn"].Index == e.ColumnIndex ||
                grid.Columns["VatIn"].Index == e.ColumnIndex ||
                grid.Columns["PriceOut"].Index == e.ColumnIndex)
            {
                decimal.TryParse(grid[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), out var value);

                if (value < 9999999)
                {
                    return;
                }
                if (MessageBox.Show(Lang.УказанаБольшаяЦенаОнаПравильная, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    bindingSource.CancelEdit();
                    return;
                }
                ApplicationLog.AddRecord(Lang.ПользовательПодтвердилВводВЦенуЗначения + value, ELogStatus.Warning, "TeltaRex Commerce");

                return;
            }

            // On a Sale, a discount above the good's Margin is cancelled, e.g. Margin 15 with
            // discount 20. A Margin of 0 skips the check. With a null Good, the comparison against
            // a null Margin is false, so the discount is kept.
            if (grid.Columns["Discount"].Index == e.ColumnIndex && opData.OperType == ECodeOperationType.Sale)
            {
                if (bindingSource.Current == null)
                    return;
                if (((Operation) bindingSource.Current).Good?.Margin == 0)
                    return;

                decimal.TryParse(grid["Discount", e.RowIndex].EditedFormattedValue.ToString(), out var discount);
                if (discount > ((Operation) bindingSource.Current).Good?.Margin)
                {
                    bindingSource.CancelEdit();
                    return;
                }
            }
        }

        /// <summary>
        /// isClose is true while CloseOperation runs. When CloseOperation returns false, the close
        /// is cancelled and isClose goes back to false. The layout is saved in both outcomes, so a
        /// cancelled close still stores the current settings.
        /// </summary>
        private void FOperations_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClose = true;

            if (!CloseOperation())
            {
                Serializing();
                e.Cancel = true;
                isClose = false;
                return;
            }

            Serializing();
        }

        /// <summary>
        /// Reacts only to Enter. A match from User_v3.FindMulti becomes opData.Employee, the box
        /// shows its DisplayName and focus moves on. With no match, the typed text is kept in
        /// CurrentSettings_v2.UserText before the users dictionary opens.
        /// </summary>
        private void tbUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (User_v3.FindMulti(ktbUser.Text, out var user))
            {
                opData.Employee = user;
                ktbUser.Text = opData.Employee.DisplayName;
                ChangeFocusControl();
                return;
            }

            CurrentSettings_v2.UserText = ktbUser.Text;
            OpenDictionaryUsers();
        }


        /// <summary>
        /// A row-header click switches to keystroke-or-F2 editing and ends any open edit, so
        /// selecting a whole row does not open a cell editor. dgvOperation_CellClick switches the
        /// mode back.
        /// </summary>
        private void dgvOperation_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var grid = (DataGridView) sender;
            grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            grid.EndEdit();
        }

        /// <summary>
        /// A cell click sets EditOnEnter and opens the editor at once. Passing false tells
        /// BeginEdit not to select all of the cell's text.
        /// </summary>
        private void dgvOperation_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = (DataGridView) sender;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.BeginEdit(false);
        }

        /// <summary>
        /// Deleting the only row is refused with a critical message. In every case the current cell
        /// then moves to DisplayName in the current row and editing starts, the same mode a cell
        /// click sets.
        /// </summary>
        private void dgvCurrent_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            var grid = (DataGridView) sender;
            var count = grid.Name == "dgvSubOperation" ? bsSubOperation.Count : bsCurrentOperation.Count;
            if (count == 1)
            {
                AppLogs.MessageLog(Lang.НельзяУдалитьЕдинственнуюСтрокуВОперации, ELogStatus.Critical, activeMessage: true);
                e.Cancel = true;
            }

            grid.CurrentCell = grid["DisplayName", grid.CurrentCell.RowIndex];
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.BeginEdit(false);
        }

        private void btnSelectTransferObject_Click(object sender, EventArgs e)
        {
            // Opens the objects dictionary with true as its argument.
            OpenDictionaryObjects(true);
        }

        /// <summary>
        /// Saves per-form state through Serializing_v2.Save under Name plus the operation type
        /// number, so each operation type keeps its own layout. Any exception is logged as critical
        /// and not rethrown, so a failed save does not escape FormClosing.
        /// </summary>
        private void Serializing()
        {
            try
            {
                // lastPayType is carried into the saved data along with the layout.
                var serializObj = new SerializationData
                {
                    FormOperations = new FormOperations
                    {
                        LastPayType = lastPayType
                    }
                };

                var gridHeaderMenu = new List<DictMenu>();
                var subGridHeaderMenu = new List<DictMenu>();

                // Each flag is saved as true when its button is unchecked; Deserializing applies the
                // same inversion.
                serializObj.FormOperations.IsPrintDocs = bshgPrintDocs.Checked == ButtonCheckState.Unchecked;
                serializObj.FormOperations.IsAutoSave = bshgAutoSave.Checked == ButtonCheckState.Unchecked;
                serializObj.FormOperations.IsEnterQuantity = bshgEnterQuantity.Checked == ButtonCheckState.Unchecked;
                serializObj.FormOperations.IsChangePrepay = bshgChangePrepay.Checked == ButtonCheckState.Unchecked;

                // Each column is recorded as its Name, Checked set from Visible, and its
                // DisplayIndex, in the order of the grid's column collection.
                foreach (DataGridViewColumn column in dgvOperation.Columns)
                {
                    gridHeaderMenu.Add(new DictMenu
                    {
                        Name = column.Name,
                        Checked = column.Visible,
                        DisplayIndex = column.DisplayIndex
                    });
                }

                serializObj.FormOperations.GridHeaderMenu = gridHeaderMenu;

                // The sub-grid layout is collected only while that grid is visible. Otherwise an
                // empty list is saved in its place.
                if (dgvSubOperation.Visible)
                {
                    foreach (DataGridViewColumn column in dgvSubOperation.Columns)
                    {
                        subGridHeaderMenu.Add(new DictMenu
                        {
                            Name = column.Name,
                            Checked = column.Visible,
                            DisplayIndex = column.DisplayIndex
                        });
                    }
                }

                serializObj.FormOperations.GridSubHeaderMenu = subGridHeaderMenu;

                Serializing_v2.Save(Name + opData.TypeOperation, serializObj, false);
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, $@"Method [{nameof(FOperations)}.{nameof(Serializing)}]", ELogStatus.Critical, false,  true);
            }
        }

    }
}
