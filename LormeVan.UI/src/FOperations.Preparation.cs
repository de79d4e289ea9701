/*
 * Sets up the operation form for the operation type held in opData: it decides which option and
 * header controls are shown, lays out the columns of the main and sub-operation grids, and reacts
 * when the user picks another document currency. PreparingPanelOptions and PreparingPanelOperation
 * switch on opData.OperType and change only the visibility, text or enabled state of controls.
 * LoadDesignDataGridView walks every column of a given grid and sets its header, display order,
 * number format, width, visibility and read-only state, then stores that read-only state in the
 * column Tag. For the main grid it also builds the column-visibility context menu, adding an entry
 * only for columns whose case ends with break rather than continue. PreparingDataCutting seeds the
 * sub-operation grid with one blank row for cutting. The currency handler copies the chosen
 * currency onto every row of bsCurrentOperation that holds a different one.
 */
using AForge.Video.DirectShow;
using Dadata;
using Dadata.Model;
using DataGridViewAutoFilter;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using Ookii.Dialogs.WinForms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FOperations : Components.ThemeForm
    {
        /// <summary>
        /// Изменить выбранную валюту документа для пересчета цен
        /// </summary>
        private void TsmiReCalcPriceCurrency_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any exception thrown in the handler is logged as a warning and goes no further, so a
            // failed currency switch leaves the form open. An example is a Tag that
            // Convert.ToInt32 cannot read.
            try
            {
                // The clicked item's Tag holds the currency ID. The currency found for it becomes
                // the document currency that the row loop below aligns every row to.
                opData.Currency = Currency.FindCurrency(Convert.ToInt32(e.ClickedItem.Tag));
                
                // Records the change in the application log, using the ISO code of the newly
                // chosen currency.
                ApplicationLog.Add($"{Lang.ИзмененаВалютаОперацииНа}{opData.Currency.CodeISO}");
                
                // Clears the check mark on the other currency items. This code leaves the Checked
                // state of the clicked item itself as it is.
                foreach (ToolStripMenuItem tsmi in tsmiReCalcPriceCurrency.DropDownItems)
                {
                    // Items are compared by the integer value of their Tag. An item whose Tag
                    // equals the clicked one keeps its check mark.
                    if (Convert.ToInt32(tsmi.Tag) != Convert.ToInt32(e.ClickedItem.Tag))
                    {
                        tsmi.Checked = false;
                    }
                }

                // Walks every row bound to the current operation, so the whole document follows
                // the new currency and not only the selected row.
                foreach (Operation op in bsCurrentOperation)
                {
                    // Only rows in another currency are rewritten. Rows already in the chosen
                    // currency keep the rate stored on them.
                    if (op.CurrencyID != opData.Currency.ID)
                    {
                        // Only the currency fields are set here: the ID, the ISO code shown in the
                        // CurrencyName column, and the rate. The row's price fields are not
                        // assigned in this loop.
                        op.CurrencyID = opData.Currency.ID;
                        op.CurrencyName = opData.Currency.CodeISO;
                        op.CurrencyValue = opData.Currency.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is written into the log entry, which tells which handler failed.
                AppLogs.MessageLog(ex, "Метод: TsmiReCalcPriceCurrency", ELogStatus.Warning, false, true);
            }
        }

        /// <summary>
        /// Подготовка панели опций
        /// </summary>
        /// <param name="isSpecial">Это Специальная операция в Специализированном интерфейсе</param>
        private void PreparingPanelOptions(bool isSpecial = false)
        {
            // All option controls are hidden and the price-change box is unchecked before the
            // switch. An operation type that falls into default therefore ends with an empty
            // options panel and price change off.
            kcbFullInventory.Visible = false;
            kchbMarksInventory.Visible = false;
            kchbChangePrice.Visible = false;
            kchbFastCreateGood.Visible = false;
            kchbChangePrice.Checked = false;
            // Only Purchase and Inventory show anything. Every other type keeps the reset state
            // from above.
            switch (opData.OperType)
            {
                // For Purchase, price change is always switched on, but the box is shown only in
                // the special interface. In the ordinary interface the option is on and the user
                // cannot see it.
                case ECodeOperationType.Purchase:
                    kchbChangePrice.Visible = isSpecial;
                    kchbChangePrice.Checked = true;
                    break;
                // Inventory shows all four options. Price change stays unchecked from the reset
                // above until the user ticks it.
                case ECodeOperationType.Inventory:
                    kcbFullInventory.Visible = true;
                    kchbMarksInventory.Visible = true;
                    kchbChangePrice.Visible = true;
                    kchbFastCreateGood.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Подготовка панели с основными данными операции.
        /// Общая подготовка отображения полей в гриде.
        /// </summary>
        private void PreparingPanelOperation()
        {
            // The inventory groups button is hidden first, and only the Inventory branch below
            // turns it back on. Any other type ends with it hidden.
            kbGroupsInventory.Visible = false;
            // Each branch sets only the controls it names. A control not mentioned for a type
            // keeps the state it already had, so the result depends on the designer defaults.
            switch (opData.OperType)
            {
                case ECodeOperationType.Inventory:
                case ECodeOperationType.Production:
                case ECodeOperationType.Cutting:
                case ECodeOperationType.PriceChange:
                    // These four types have no partner, incoming document date, note or employee,
                    // so those boxes are hidden.
                    kgbPartner.Visible = false;
                    kgbDocInDate.Visible = false;
                    kgbDocInNote.Visible = false;
                    kgbEmployee.Visible = false;
                    // The second panel of scMain stays open only for Cutting and Production, the
                    // two types that LoadDesignDataGridView lays out a sub-operation grid for. It
                    // is collapsed for Inventory and PriceChange.
                    scMain.Panel2Collapsed = (opData.OperType != ECodeOperationType.Cutting) && opData.OperType != ECodeOperationType.Production;
                    // Cutting selects sub-grid rows through the row header, so a cell can be
                    // edited without selecting the whole row. The other types select full rows.
                    dgvSubOperation.SelectionMode = opData.OperType == ECodeOperationType.Cutting ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
                    // The grid headers are shown only for Cutting and Production. Their texts
                    // below differ: Cutting gets components and result, and Production gets
                    // recipes and ingredients.
                    khgGridOperations.HeaderVisiblePrimary = opData.OperType == ECodeOperationType.Cutting || opData.OperType == ECodeOperationType.Production;
                    khgGridSubOperations.HeaderVisiblePrimary = opData.OperType == ECodeOperationType.Cutting || opData.OperType == ECodeOperationType.Production;
                    // The Inventory and PriceChange cases also receive the Production texts, but
                    // their headers stay hidden because of the two lines above.
                    khgGridOperations.ValuesPrimary.Heading = opData.OperType == ECodeOperationType.Cutting ? Lang.Составляющие : Lang.RecipesGood;
                    khgGridSubOperations.ValuesPrimary.Heading = opData.OperType == ECodeOperationType.Cutting ? Lang.Результат : Lang.Ингредиенты;
                    // The total margin button for the sub-operation grid is shown only for
                    // Cutting.
                    bshgSubOpTotalMargin.Visible = opData.OperType == ECodeOperationType.Cutting;
                    kbGroupsInventory.Visible = opData.OperType == ECodeOperationType.Inventory;
                    // When the FullInventory setting is off, or missing (it then reads as false),
                    // the full-inventory box is forced off and disabled. When the setting is on,
                    // the box keeps its checked and enabled state. This runs for all four types of
                    // this branch.
                    if (!Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.FullInventory), false))
                    {
                        kcbFullInventory.Checked = false;
                        kcbFullInventory.Enabled = false;
                    }
                    break;
                // Incoming and outgoing transfers reuse the note box, relabelled as the outgoing
                // waybill, and show the transfer object group instead of a partner.
                case ECodeOperationType.TransferIn:
                case ECodeOperationType.Transfer:
                    kgbPartner.Visible = false;
                    kgbEmployee.Visible = false;
                    kgbDocInNote.Visible = true;
                    kgbDocInNote.Text = Lang.ИсходящийТТН;
                    kgbTransferObject.Visible = true;
                    break;
                // Purchase shows the incoming document date and note, plus the menu item for
                // creating an attribute. The attribute selection button is shown only when the
                // work method setting equals Партионный.
                case ECodeOperationType.Purchase:
                    kgbEmployee.Visible = false;
                    kgbDocInDate.Visible = true;
                    kgbDocInNote.Visible = true;
                    tsmiCreateAttribute.Visible = true;
                    bshgSelectAttribute.Visible = CurrentSettings_v2.WorkMethod == (int)WorkMethod.Партионный;
                    break;
                // These three types hide date, note and employee. The partner box keeps whatever
                // state it had.
                case ECodeOperationType.InventoryShipment:
                case ECodeOperationType.Sale:
                case ECodeOperationType.Move:
                    kgbDocInDate.Visible = false;
                    kgbDocInNote.Visible = false;
                    kgbEmployee.Visible = false;
                    break;
                // Preparation enables the price group dropdown. The prepay button follows the
                // Prepay setting, which counts as on when the setting is missing.
                case ECodeOperationType.Preparation:
                    tsddbPriceGroup.Enabled = true;
                    kgbDocInDate.Visible = false;
                    kgbDocInNote.Visible = false;
                    kgbEmployee.Visible = false;
                    bshgChangePrepay.Visible = Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.Prepay), true);
                    break;
                // Expense and OrderClient reuse the date box as a ship-by date and the note box as
                // the outgoing waybill. They also show the employee box and the receipt e-mail/SMS
                // button.
                case ECodeOperationType.Expense:
                case ECodeOperationType.OrderClient:
                    tsddbPriceGroup.Enabled = true;
                    bshgReceiptEmailSMS.Visible = true;
                    kgbDocInDate.Text = Lang.ОтгрузитьДо;
                    kgbDocInDate.Visible = true;
                    kgbDocInNote.Text = Lang.ИсходящийТТН;
                    kgbDocInNote.Visible = true;
                    kgbEmployee.Visible = true;
                    break;
                // The cash expense type enables the price group and shows the employee box, but
                // has no incoming date or note.
                case ECodeOperationType.RKO:
                    tsddbPriceGroup.Enabled = true;
                    kgbDocInDate.Visible = false;
                    kgbDocInNote.Visible = false;
                    kgbEmployee.Visible = true;
                    break;
                // GoodReports keeps the date box with its current text and hides the note and
                // employee boxes.
                case ECodeOperationType.GoodReports:
                    tsddbPriceGroup.Enabled = true;
                    kgbEmployee.Visible = false;
                    kgbDocInNote.Visible = false;
                    kgbDocInDate.Visible = true;
                    break;
                // Any type not listed hides the note and date boxes and leaves every other control
                // untouched.
                default:
                    kgbDocInNote.Visible = false;
                    kgbDocInDate.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Подготовка отображения колонок в DataGridView
        /// </summary>
        private void LoadDesignDataGridView(DataGridView dgv)
        {
            
            // Закрыто отображение для подреестра при операциях отличных от разделки и изготовления
            if (dgv == dgvSubOperation && opData.OperType != ECodeOperationType.Production && opData.OperType != ECodeOperationType.Cutting)
            {
                // The sub-operation grid is laid out only for Production and Cutting. For other
                // types this return also skips the separator and ordering item that are added at
                // the end.
                return;
            }

            // По умолчанию редактирование запрещено
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Every column starts read-only. A case makes a column editable only by setting
                // ReadOnly to false or by taking the result of GetStatusColumnReadOnly.
                column.ReadOnly = true;

                // Names are matched against Operation property names through nameof, so renaming a
                // property updates its case. A case ending in break reaches the tail of the loop,
                // which stores the Tag and adds a menu entry. A case ending in continue skips
                // both, so that column cannot be toggled from the menu.
                switch (column.Name)
                {
                    case nameof(Operation.MarkSign):
                        // The mark sign column gets a warning emoji header, a tooltip, position 0
                        // and a narrow centred cell. It starts hidden but is listed in the menu,
                        // so the user can show it.
                        column.HeaderText = "⚠️";
                        column.ToolTipText = Lang.ПризнакМаркируемогоТовар;
                        column.DisplayIndex = 0;
                        column.Visible = false;
                        column.Width = 25;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        break;
                    // The code, article and barcode columns start hidden and are listed in the
                    // menu.
                    case nameof(Operation.Code):
                        column.HeaderText = Lang.Code;
                        column.DisplayIndex = 1;
                        column.Width = 70;
                        column.Visible = false;
                        break;
                    case nameof(Operation.Article):
                        column.HeaderText = Lang.Артикул;
                        column.DisplayIndex = 2;
                        column.Width = 70;
                        column.Visible = false;
                        break;
                    case nameof(Operation.Barcode):
                        column.HeaderText = Lang.Barcode;
                        column.DisplayIndex = 3;
                        column.Width = 70;
                        column.Visible = false;
                        break;
                    // The name column fills the remaining width. Along with Quantity, it is
                    // editable for every operation type without going through
                    // GetStatusColumnReadOnly.
                    case nameof(Operation.DisplayName):
                        column.HeaderText = Lang.DisplayName;
                        column.DisplayIndex = 4;
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        column.ReadOnly = false;
                        break;
                    // The print name is hidden and gets no display index and no menu entry.
                    case nameof(Operation.PrintName):
                        column.HeaderText = Lang.PrintName;
                        column.Visible = false;
                        continue;
                    case nameof(Operation.AttributeValue):
                        column.HeaderText = Lang.Значение;
                        column.DisplayIndex = 5;
                        column.Width = 100;
                        column.Visible = false;
                        break;
                    case nameof(Operation.ExpirationDate):
                        column.HeaderText = Lang.СрокГодности;
                        column.DisplayIndex = 6;
                        column.Width = 100;
                        column.Visible = false;
                        break;
                    // The open-button columns of both grids get a blank header and position 7.
                    // Only the sub-grid's column under Cutting is made visible. In every other
                    // case Visible is left unchanged, and neither column is listed in the menu.
                    case nameof(colOpen):
                    case nameof(colSubOpen):
                        column.HeaderText = string.Empty;
                        column.DisplayIndex = 7;

                        if (dgv != dgvSubOperation || opData.OperType != ECodeOperationType.Cutting)
                        {
                            continue;
                        }

                        column.Visible = true;
                        continue;
                    case nameof(Operation.Measure):
                        column.HeaderText = Lang.ЕдИзм;
                        column.DisplayIndex = 8;
                        column.Width = 40;
                        break;
                    case nameof(Operation.MinQuantity):
                        column.HeaderText = Lang.МинКолВо;
                        column.DisplayIndex = 9;
                        column.DefaultCellStyle.Format = "N3";
                        column.Width = 60;
                        column.Visible = false;
                        break;
                    // Quantity is editable, and a null value shows as an empty cell rather than a
                    // placeholder. For PriceChange it is hidden and left out of the menu, because
                    // that operation changes prices only.
                    case nameof(Operation.Quantity):
                        column.HeaderText = Lang.КолВо;
                        column.ReadOnly = false;
                        column.DisplayIndex = 10;
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.Width = 70;

                        // TypeOperation is compared as an integer with the cast enum value, while
                        // other checks use opData.OperType.
                        if (opData.TypeOperation == (int)ECodeOperationType.PriceChange)
                        {
                            column.Visible = false;
                            continue;
                        }
                        break;
                    // The six types below hide the on-object quantity in the sub-grid. In the main
                    // grid it is visible unless HideRealQuantity is on; with that setting on, it
                    // is hidden and also left out of the menu.
                    case nameof(Operation.RealQuantity):
                        column.HeaderText = "На объекте";
                        column.DisplayIndex = 11;
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.Width = 70;

                        // The sub-grid path ends in break. The sub-grid never gets menu entries
                        // anyway, because the tail checks for it.
                        switch ((ECodeOperationType)opData.TypeOperation)
                        {
                            case ECodeOperationType.Inventory:
                            case ECodeOperationType.Production:
                            case ECodeOperationType.TransferIn:
                            case ECodeOperationType.Transfer:
                            case ECodeOperationType.Cutting:
                            case ECodeOperationType.PriceChange:
                                if (dgv == dgvSubOperation)
                                {
                                    column.Visible = false;
                                }
                                else
                                {
                                    if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideRealQuantity), false))
                                    {
                                        column.Visible = false;
                                        continue;
                                    }

                                    column.Visible = true;
                                }

                                break;
                            // For other types the column is hidden either way. HideRealQuantity
                            // only decides whether it still appears in the menu: with the setting
                            // on, it is hidden and absent; with it off, it is hidden but can be
                            // switched on.
                            default:
                                if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideRealQuantity), false))
                                {
                                    column.Visible = false;
                                    continue;
                                }

                                column.Visible = false;
                                break;
                        }
                        break;
                    // The difference column exists in the menu only for Inventory, where it starts
                    // hidden. For every other type it is hidden and left out of the menu.
                    case nameof(Operation.DifferenceQuantity):
                        column.HeaderText = Lang.Разница;
                        column.DisplayIndex = 12;
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.Width = 70;
                        column.ReadOnly = true;
                        if (opData.OperType != ECodeOperationType.Inventory)
                        {
                            column.Visible = false;
                            continue;
                        }

                        column.Visible = false;
                        break;
                    // The remote quantity column applies only to transfers in the main grid, where
                    // it is made visible. With HideRealQuantity on it still stays visible, but it
                    // gets no Tag and no menu entry. In every other case it is hidden and skipped.
                    case nameof(Operation.RealRemoteQuantity):
                        column.HeaderText = Lang.ВОбъекте;
                        column.DisplayIndex = 13;
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.Width = 70;
                        column.ReadOnly = true;
                        switch ((ECodeOperationType)opData.TypeOperation)
                        {
                            case (ECodeOperationType.TransferIn):
                            case (ECodeOperationType.Transfer):
                                if (dgv == dgvSubOperation)
                                {
                                    column.Visible = false;
                                }
                                else
                                {
                                    column.Visible = true;
                                    if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideRealQuantity), false))
                                    {
                                        continue;
                                    }
                                    // This break leaves only the inner switch, and the break after
                                    // it then ends the outer case, so the column reaches the tail.
                                    break;
                                }
                                continue;
                            default:
                                column.Visible = false;
                                continue;
                        }
                        break;
                    // The incoming VAT rate name starts hidden and is listed in the menu.
                    case nameof(Operation.VatInGroupName):
                        column.HeaderText = $"Вх. ставка НДС";
                        column.DisplayIndex = 14;
                        column.Visible = false;
                        break;
                    // The read-only state of VatIn is set by GetStatusColumnReadOnly before the
                    // HideGoodPriceIn check. With that setting on, the column is hidden and left
                    // out of the menu. Otherwise it starts hidden but can be shown.
                    case nameof(Operation.VatIn):
                        column.HeaderText = Lang.БезНДСПриходная;
                        column.DisplayIndex = 15;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, true);
                        if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideGoodPriceIn), false))
                        {
                            column.Visible = false;
                            continue;
                        }

                        column.Visible = false;
                        break;
                    // When HideGoodPriceIn is on, the incoming price is hidden and left out of the
                    // menu, and its ReadOnly stays true from the loop start. Otherwise
                    // GetStatusColumnReadOnly decides it and visibility is left unchanged.
                    case nameof(Operation.PriceIn):
                        column.HeaderText = Lang.ПриходнаяЦена;
                        column.DisplayIndex = 16;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideGoodPriceIn), false))
                        {
                            column.Visible = false;
                            continue;
                        }

                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, true);
                        break;
                    // The last incoming price follows the same HideGoodPriceIn rule. When allowed,
                    // it starts hidden but is listed in the menu.
                    case nameof(Operation.PriceInNotEdit):
                        column.HeaderText = Lang.ПоследняяПриходная;
                        column.DisplayIndex = 17;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        if (Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.HideGoodPriceIn), false))
                        {
                            column.Visible = false;
                            continue;
                        }

                        column.Visible = false;
                        break;
                    // The sale price is hidden in the sub-grid. Its edit state comes from
                    // GetStatusColumnReadOnly, whose second argument is the inverse of the
                    // ChangePrice setting. ChangePrice counts as off when missing, which makes
                    // that argument true.
                    case nameof(Operation.PriceOut):
                        column.HeaderText = Lang.ПродажнаяЦена;
                        column.DisplayIndex = 18;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        if (dgv == dgvSubOperation)
                        {
                            column.Visible = false;
                        }
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ChangePrice), false));
                        break;
                    // The price-before-change column is shown only for PriceChange. For every
                    // other type it starts hidden but stays in the menu.
                    case nameof(Operation.PriceOutNotEdit):
                        column.HeaderText = Lang.ЦенаДоИзменения;
                        column.DisplayIndex = 19;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;

                        if (opData.TypeOperation == (int)ECodeOperationType.PriceChange)
                        {
                            column.HeaderText = Lang.ЦенаДоИзменения;
                            column.Visible = true;
                            break;
                        }

                        column.Visible = false;
                        break;
                    // The six types below hide the discount and leave it out of the menu. Purchase
                    // relabels it as markup and leaves its visibility unchanged. Other types start
                    // it hidden but list it.
                    case nameof(Operation.Discount):
                        column.HeaderText = Lang.Discount;
                        column.DisplayIndex = 20;
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        switch ((ECodeOperationType)opData.TypeOperation)
                        {
                            case ECodeOperationType.Inventory:
                            case ECodeOperationType.Production:
                            case ECodeOperationType.TransferIn:
                            case ECodeOperationType.Transfer:
                            case ECodeOperationType.Cutting:
                            case ECodeOperationType.PriceChange:
                                column.Visible = false;
                                continue;
                            case ECodeOperationType.Purchase:
                                column.HeaderText = Lang.НаценкаССимволом;
                                break;
                            default:
                                column.Visible = false;
                                break;
                        }
                        // This is reached only for Purchase and the default types, because the six
                        // types above already left through continue.
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ChangePrice), false));
                        break;
                    // The first supplier price is used only when the country setting is Беларусь.
                    // In every other country it is hidden and left out of the menu.
                    case nameof(Operation.PriceFirstSupplier):
                        column.DisplayIndex = 21;
                        column.HeaderText = Lang.ЦПП;
                        if (CurrentSettings_v2.Country != (int)COUNTRY.Беларусь)
                        {
                            column.Visible = false;
                            continue;
                        }
                        // Under Беларусь it is editable for Purchase and read-only for Expense,
                        // and starts hidden for both but is listed in the menu. Other types skip
                        // it, so the N2 format below is applied only for these two.
                        switch (opData.OperType)
                        {
                            case ECodeOperationType.Purchase:
                                column.Visible = false;
                                column.ReadOnly = false;
                                break;
                            case ECodeOperationType.Expense:
                                column.Visible = false;
                                column.ReadOnly = true;
                                break;
                            default:
                                column.Visible = false;
                                continue;
                        }
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        break;
                    // The sale price without VAT starts hidden. Its edit state follows the same
                    // ChangePrice rule as the sale price.
                    case nameof(Operation.VatOut):
                        column.DisplayIndex = 22;
                        column.HeaderText = Lang.БезНДСПродажная;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ChangePrice), false));
                        break;
                    // The VAT rate, currency name, rate, margin and VAT total columns that follow
                    // all start hidden and are listed in the menu. The currency name column is
                    // also fixed in width.
                    case nameof(Operation.VatValue):
                        column.DisplayIndex = 23;
                        column.HeaderText = Lang.СтавкаНДС;
                        column.DefaultCellStyle.Format = "N2";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        break;
                    case nameof(Operation.CurrencyName):
                        column.DisplayIndex = 24;
                        column.HeaderText = Lang.Валюта;
                        column.Width = 60;
                        column.Resizable = DataGridViewTriState.False;
                        column.Visible = false;
                        break;
                    case nameof(Operation.CurrencyValue):
                        column.DisplayIndex = 25;
                        column.HeaderText = Lang.Курс;
                        column.DefaultCellStyle.Format = "N4";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        break;
                    case nameof(Operation.GoodMargin):
                        column.DisplayIndex = 26;
                        column.HeaderText = Lang.Маржа;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        break;
                    case nameof(Operation.TotalVAT):
                        column.DisplayIndex = 27;
                        column.HeaderText = Lang.СуммаНДС;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        break;
                    // The tooltip explains that this total is either the incoming or the sale
                    // cost, depending on the operation.
                    case nameof(Operation.GoodAnotherTotal):
                        column.ToolTipText = Lang.ПриходнаяИлиПродажнаяСтоимостьВЗависимостиОтОперации;
                        column.HeaderText = Lang.СтТьПрихИлиПрод;
                        column.DisplayIndex = 28;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        break;
                    // The starred total counts only the entered quantity and is offered only for
                    // Inventory, where its visibility is left unchanged. Other types hide it and
                    // leave it out of the menu.
                    case nameof(Operation.GoodAnotherTotal2):
                        column.ToolTipText = Lang.ПриходнаяИлиПродажнаяСтоимостьВЗависимостиОтОперации + " и только по введённому количеству";
                        column.HeaderText = Lang.СтТьПрихИлиПрод + "*";
                        column.DisplayIndex = 29;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        if (opData.OperType == ECodeOperationType.Inventory)
                        {
                            break;
                        }
                        column.Visible = false;
                        continue;
                    // The total cost column keeps its visibility and takes its edit state from the
                    // ChangePrice rule.
                    case nameof(Operation.GoodTotal):
                        column.DisplayIndex = 30;
                        column.HeaderText = Lang.СтТь;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ChangePrice), false));
                        break;
                    case nameof(Operation.GoodVatTotal):
                        column.DisplayIndex = 31;
                        column.HeaderText = Lang.СтТьБезНДС;
                        column.DefaultCellStyle.Format = $"N{CurrentSettings_v2.NumberOfDecimal}";
                        column.DefaultCellStyle.NullValue = null;
                        column.Visible = false;
                        column.ReadOnly = GetStatusColumnReadOnly(column.Name, !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ChangePrice), false));
                        break;
                    // The reserved quantity is read-only, starts hidden and is listed in the menu.
                    case nameof(Operation.ReserveQuantity):
                        column.DisplayIndex = 32;
                        column.HeaderText = Lang.ВРезерве;
                        column.DefaultCellStyle.Format = "N3";
                        column.DefaultCellStyle.NullValue = null;
                        column.Width = 70;
                        column.ReadOnly = true;
                        column.Visible = false;
                        break;
                    // && binds tighter than ||. The column is dropped whenever shipping is not
                    // configured, or when the type is neither Expense nor Commission. For example,
                    // a Sale with shipping configured is dropped, while an Expense is kept.
                    case nameof(Operation.IsShipped):
                        column.DisplayIndex = 33;
                        if (CurrentSettings_v2.ShippedWork == (int)ShippedWorkEnum.NotConfigured || opData.OperType != ECodeOperationType.Expense && opData.OperType != ECodeOperationType.Commission)
                        {
                            column.Visible = false;
                            continue;
                        }
                        else
                        {
                            column.Width = 30;
                            column.HeaderText = "🚘";
                            column.ToolTipText = Lang.ОтгрузкаТовара;
                            // When kept, the display index is moved from 33 to 28. The column
                            // starts hidden, and it is editable when the ShippedWork flag is on,
                            // which is the case when the flag is missing.
                            column.DisplayIndex = 28;
                            column.Visible = false;
                            column.ReadOnly = !Configuration_v2.GetBool(nameof(CurrentSettingNames_v2.ShippedWork), true);
                        }
                        break;
                    // Technical and reference properties of Operation are hidden and never offered
                    // in the menu.
                    case nameof(Operation.Employee):
                    case nameof(Operation.OperType):
                    case nameof(Operation.ObjectID):
                    case nameof(Operation.Good):
                    case nameof(Operation.Sign):
                    case nameof(Operation.Note):
                    case nameof(Operation.Partner):
                    case nameof(Operation.GroupID):
                    case nameof(Operation.BeerTap):
                    case nameof(Operation.AttributeID):
                    case nameof(Operation.VatOutGroup):
                    case nameof(Operation.Attribute):
                    case nameof(Operation.CurrencyID):
                    case nameof(Operation.VatInGroup):
                    case nameof(Operation.Subscription):
                    case nameof(Operation.TotalSpecial):
                    case nameof(Operation.TypeGoodFPID):
                    case nameof(Operation.NameWithNote):
                    case nameof(Operation.VatInGroupID):
                    case nameof(Operation.Order):
                    case nameof(Operation.Ratio):
                    case nameof(Operation.NameWithArticle):
                    case nameof(Operation.GoodID):
                    case nameof(Operation.TypeID):
                    case nameof(Operation.Status):
                    case nameof(Operation.TotalPriceOut):
                    case nameof(Operation.IsPartialMark):
                    case nameof(Operation.VatOutGroupID):
                    case nameof(Operation.Set):
                    case nameof(Operation.ID):
                    case nameof(Operation.TotalSpecialWithDiscount):
                        column.Visible = false;
                        continue;
                    // Any column not named above is hidden but still reaches the tail, so it
                    // appears in the menu under its own header text.
                    default:
                        column.Visible = false;
                        break;
                }

                // The Tag keeps the read-only state worked out above, stored with the column
                // itself.
                column.Tag = column.ReadOnly;
                // Only main-grid columns get a menu entry. The item is named after the column, so
                // it can be looked up by Items[column.Name].
                if (dgv != dgvSubOperation)
                {
                    cmsVisibleColumnDataGridView.Items.Add(column.Name).Name = column.Name;
                    // The truck header is an emoji, so its menu entry uses the tooltip text
                    // instead. Other columns use their header text.
                    cmsVisibleColumnDataGridView.Items[column.Name].Text = column.HeaderText.Equals("🚘") ? column.ToolTipText : column.HeaderText;
                }
            }

            // The separator and ordering item are added after the column entries. This also
            // happens for the sub-grid whenever the early return did not fire.
            cmsVisibleColumnDataGridView.Items.Add(new ToolStripSeparator());
            // The ordering item is named after the Lang.Order key, so it is found under that name
            // and then given its localized caption.
            cmsVisibleColumnDataGridView.Items.Add(nameof(Lang.Order)).Name = nameof(Lang.Order);
            cmsVisibleColumnDataGridView.Items[nameof(Lang.Order)].Text = Lang.ОтсортироватьПоПорядкуВведения;
        }

        /// <summary>
        /// Добавляет пустую строку в нижний DataGridView и разрешает удаление для разделки
        /// </summary>
        private void PreparingDataCutting()
        {
            // Only cutting uses an editable sub-operation list. Every other type returns here
            // without touching the sub-grid.
            if (opData.OperType != ECodeOperationType.Cutting)
            {
                return;
            }   
            // Создание одной новой строки
            bsSubOperation.AddNew();

            // Снято выделение только что созданной строки
            dgvSubOperation["DisplayName", 0].Selected = false;
            // The deselect just above addresses row 0 by the DisplayName column, so it assumes
            // that column exists and that the new row is first. EndEdit then commits the row
            // started by AddNew into bsSubOperation.
            bsSubOperation.EndEdit();

            // Разрешаем автоматическое удаление только для разделки
            dgvSubOperation.AllowUserToDeleteRows = true;
        }
    }
}
