/*
 * Runs a cash-desk settlement dialog with three modes on a partner's account: paying off a credit
 * document, taking an advance without goods, and handing over prepaid goods with any surcharge.
 * The constructor builds the allowed modes from configuration and lays out one button per mode.
 * ApplyMode resets the form and loads either the document list or the fiscal register choice.
 * Apply_Click parses the sum and calls the handler for the current mode. Each handler validates
 * its input and prints a fiscal receipt through Print first; only after a printed receipt does it
 * write payments, balance, shipment and cash-book records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.Components;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI;

namespace LormeVan.Modules.FrontOffice
{
    /// <summary>
    /// Единое окно расчётов кассы.
    /// </summary>
    public class FSettlement : Form
    {
        /// <summary>
        /// Operation context that supplies the partner, object, organization and store used by
        /// every query, receipt and record written here.
        /// </summary>
        private readonly OperationData source;
        /// <summary>
        /// Modes allowed on this desk, in the order AvailableModes adds them; the first one is
        /// loaded when the dialog opens.
        /// </summary>
        private readonly List<ESettlementMode> modes;
        /// <summary>
        /// Current mode. Only ApplyMode sets it, and the constructor calls ApplyMode directly, so
        /// the first mode loads even when it equals the field's default value.
        /// </summary>
        private ESettlementMode mode;

        public FSettlement(OperationData source)
        {
            // Controls must exist before the lines below touch docs, the layout rows or the
            // buttons.
            InitializeComponent();
            this.source = source;
            docs.DisplayMember = "Caption";
            modes = AvailableModes();
            HideRegister();
            ShowSumCue();
            // With one mode or none there is nothing to choose, so row 0 with the mode buttons is
            // collapsed; ApplyMode then puts the single action's name in the title.
            if (modes.Count < 2) HideActions();
            else LayoutActions();
            // With no modes the dialog still opens, but nothing is loaded and Apply stays
            // disabled.
            if (modes.Count == 0)
            {
                apply.Enabled = false;
                return;
            }
            ApplyMode(modes[0]);
        }

        /// <summary>
        /// Returns an empty list when the current country setting is not COUNTRY.Россия. PayCredit
        /// adds both Prepayment and HandOver, Prepay adds only HandOver, and ChangePrepayment adds
        /// GiveOut. For example, PayCredit alone yields [Prepayment, HandOver], so the buttons are
        /// shown and credit payment opens first.
        /// </summary>
        public static List<ESettlementMode> AvailableModes()
        {
            var items = new List<ESettlementMode>();
            if (CurrentSettings_v2.Country != (int)COUNTRY.Россия) return items;
            if (Configuration_v2.GetBool("PayCredit", false))
                items.Add(ESettlementMode.Prepayment);
            if (Configuration_v2.GetBool("ChangePrepayment", false))
                items.Add(ESettlementMode.GiveOut);
            if (Configuration_v2.GetBool("Prepay", false) || Configuration_v2.GetBool("PayCredit", false))
                items.Add(ESettlementMode.HandOver);
            return items;
        }

        private void HideActions()
        {
            pnlActions.Visible = false;
            // Setting the absolute height to zero collapses the row, and FitToRows then shrinks
            // the form by the same amount.
            layout.RowStyles[0].Height = 0;
        }

        private void LayoutActions()
        {
            // Shows only the buttons for allowed modes and splits the panel width evenly among
            // them; the last button takes the remainder. For example, a 560-wide panel with three
            // buttons gives width 186, with buttons at 0, 186 and 372, and the last one 188 wide.
            var buttons = new List<Button>();
            if (modes.Contains(ESettlementMode.Prepayment)) buttons.Add(btnPayCredit);
            if (modes.Contains(ESettlementMode.GiveOut)) buttons.Add(btnTakeAdvance);
            if (modes.Contains(ESettlementMode.HandOver)) buttons.Add(btnHandGoods);
            btnPayCredit.Visible = false;
            btnTakeAdvance.Visible = false;
            btnHandGoods.Visible = false;
            if (buttons.Count == 0) return;
            var width = pnlActions.Width / buttons.Count;
            for (var i = 0; i < buttons.Count; i++)
            {
                var left = i * width;
                var size = i == buttons.Count - 1 ? pnlActions.Width - left : width;
                buttons[i].Visible = true;
                buttons[i].SetBounds(left, 0, size, pnlActions.Height);
            }
        }

        private void btnPayCredit_Click(object sender, EventArgs e)
        {
            Choose(ESettlementMode.Prepayment);
        }

        private void btnTakeAdvance_Click(object sender, EventArgs e)
        {
            Choose(ESettlementMode.GiveOut);
        }

        private void btnHandGoods_Click(object sender, EventArgs e)
        {
            Choose(ESettlementMode.HandOver);
        }

        /// <summary>
        /// Clicking the mode that is already active does nothing, so the chosen document and the
        /// typed sum are not wiped.
        /// </summary>
        private void Choose(ESettlementMode next)
        {
            if (next == mode) return;
            ApplyMode(next);
        }

        /// <summary>
        /// Resets the whole form for the new mode: it clears the document list, the sum, the note
        /// and the register picker, and re-enables Apply before the loaders below may disable it
        /// again.
        /// </summary>
        private void ApplyMode(ESettlementMode next)
        {
            mode = next;
            PaintActions();
            Text = modes.Count < 2 ? ActionTitle(next) : "Расчёт";
            docs.Items.Clear();
            sumBox.Clear();
            lblNote.Visible = false;
            apply.Enabled = true;
            registerBox.Items.Clear();
            // The register row stays hidden unless LoadAdvanceRegisters finds two or more
            // registers.
            HideRegister();
            // An advance has no document, so its mode swaps the document list for the register
            // choice.
            if (next == ESettlementMode.GiveOut)
            {
                HideDocumentList();
                LoadAdvanceRegisters();
            }
            else
            {
                ShowDocumentList();
                LoadDocs();
            }
            // Runs last, after every row height for this mode has been set.
            FitToRows();
        }

        /// <summary>
        /// Any mode other than Prepayment or GiveOut gets the goods-handover title.
        /// </summary>
        private static string ActionTitle(ESettlementMode value)
        {
            if (value == ESettlementMode.Prepayment) return "Оплата кредита";
            if (value == ESettlementMode.GiveOut) return "Прием аванса";
            return "Выдача товара";
        }

        private void PaintActions()
        {
            PaintAction(btnPayCredit, mode == ESettlementMode.Prepayment);
            PaintAction(btnTakeAdvance, mode == ESettlementMode.GiveOut);
            PaintAction(btnHandGoods, mode == ESettlementMode.HandOver);
        }

        private static void PaintAction(Button button, bool selected)
        {
            button.BackColor = selected ? Color.DarkOrange : Color.FromArgb(64, 64, 64);
            button.ForeColor = Color.White;
        }

        /// <summary>
        /// BringToFront keeps the note in front of the document list that shares its panel.
        /// </summary>
        private void ShowNote(string text)
        {
            lblNote.Text = text;
            lblNote.Visible = true;
            lblNote.BringToFront();
        }

        private void HideRegister()
        {
            pnlRegister.Visible = false;
            layout.RowStyles[2].Height = 0;
        }

        private void HideDocumentList()
        {
            pnlDocs.Visible = false;
            layout.RowStyles[1].Height = 0;
        }

        private void ShowDocumentList()
        {
            pnlDocs.Visible = true;
            // Restores the height set in InitializeComponent.
            layout.RowStyles[1].Height = 240;
        }

        /// <summary>
        /// Sizes the form to the sum of the absolute row heights. With all rows shown this is
        /// 56+240+40+64+56 = 456. In advance mode with a single register it is 56+0+0+64+56 = 176.
        /// </summary>
        private void FitToRows()
        {
            int height = 0;
            foreach (RowStyle row in layout.RowStyles) height += (int)Math.Round(row.Height);
            ClientSize = new Size(ClientSize.Width, height);
        }

        private void btnCash_Click(object sender, EventArgs e)
        {
            selectedPay = 1;
            PaintPayChoice();
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            selectedPay = 3;
            PaintPayChoice();
        }

        /// <summary>
        /// Highlights whichever of the two pay buttons matches selectedPay.
        /// </summary>
        private void PaintPayChoice()
        {
            btnCash.BackColor = selectedPay == 1 ? Color.YellowGreen : Color.DimGray;
            btnCard.BackColor = selectedPay == 3 ? Color.YellowGreen : Color.DimGray;
            btnCash.ForeColor = selectedPay == 1 ? Color.Black : Color.White;
            btnCard.ForeColor = selectedPay == 3 ? Color.Black : Color.White;
        }

        /// <summary>
        /// fiscalRegisters keeps every active printer that prints fiscally and whose AskPrint is
        /// not 4. When the organization has a tax system and the tax system is not taken from the
        /// device, registers is narrowed to printers with no tax system or that same one.
        /// </summary>
        private void LoadAdvanceRegisters()
        {
            fiscalRegisters = PrinterService.ActiveFiscalPrinters()
                .Where(p => !p.IsNotFiscalPrint && p.AskPrint != 4).ToList();
            registers = fiscalRegisters;
            var orgTax = source.Organization?.TaxSystemID ?? 0;
            if (orgTax != 0 && !CurrentSettings_v2.IsTaxSystemFromDevice)
                registers = fiscalRegisters.Where(p => p.TaxSystem == 0 || p.TaxSystem == orgTax).ToList();
            // With fewer than two registers the picker stays hidden, and ChosenRegister picks the
            // only one or none.
            if (registers.Count < 2) return;
            layout.RowStyles[2].Height = 40;
            pnlRegister.Visible = true;
            registerBox.DisplayMember = "Name";
            foreach (var printer in registers) registerBox.Items.Add(printer);
        }

        /// <summary>
        /// Prepayment mode lists credit documents and HandOver mode lists prepayment documents,
        /// both for the current partner and object. LastError is checked after the call to detect a
        /// failed read.
        /// </summary>
        private void LoadDocs()
        {
            var rows = mode == ESettlementMode.Prepayment
                ? SettlementDocs.Credit(source.Partner.ID, source.Object.ID)
                : SettlementDocs.Prepayment(source.Partner.ID, source.Object.ID);
            if (!string.IsNullOrWhiteSpace(SettlementDocs.LastError))
            {
                ShowNote("Не удалось прочитать документы. Если база ещё без поля признака на чеке, примите обновление структуры.");
                apply.Enabled = false;
                return;
            }
            // Each row is a SettlementDoc shown through its Caption property, set in the
            // constructor.
            foreach (var row in rows) docs.Items.Add(row);
            if (docs.Items.Count == 0)
            {
                ShowNote(mode == ESettlementMode.Prepayment
                                     ? "Нет долга, который уже пробит кредитным чеком."
                                     : "Нет предоплаты, по которой товар ещё лежит в магазине.");
                apply.Enabled = false;
                return;
            }
            // Preselects the first document and fills the sum with its positive Rest. A Rest of
            // zero or less leaves the box empty, which TrySum reads as 0.
            docs.SelectedIndex = 0;
            var doc = (SettlementDoc)docs.SelectedItem;
            if (doc.Rest > 0) sumBox.Text = doc.Rest.ToString("0.00", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// If TrySum fails it has already shown a message, and Apply stays enabled. Otherwise Apply
        /// is disabled before any handler runs.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            decimal sum;
            if (!TrySum(out sum)) return;
            apply.Enabled = false;
            try
            {
                bool done;
                if (mode == ESettlementMode.GiveOut) done = TakeAdvance(sum);
                else if (mode == ESettlementMode.Prepayment) done = PayCredit(sum);
                else done = HandGoods(sum);
                if (done)
                {
                    // DialogResult is set before Close so the caller sees the success.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            finally
            {
                // Apply is re-enabled only if the dialog stayed open, did not succeed and no
                // receipt was printed. This prevents a second click while printing.
                if (!IsDisposed && DialogResult != DialogResult.OK && !receiptPrinted) apply.Enabled = true;
            }
        }

        // Аванс: деньги, пришедшие без товара.
        private bool TakeAdvance(decimal sum)
        {
            // An empty box parses as 0 and is rejected here.
            if (sum <= 0)
            {
                MessageFront.Show("Введите сумму аванса.", "", "", "Понятно", "");
                return false;
            }
            // When fiscal printers exist but the tax filter left none, nothing is printed. When
            // there are no fiscal printers at all, printer stays null and Print runs without a
            // chosen device.
            if (fiscalRegisters.Count > 0 && registers.Count == 0)
            {
                MessageFront.Show("Нет кассы с системой налогообложения организации. Аванс не записан.", "", "", "Понятно", "");
                return false;
            }
            var printer = ChosenRegister();
            if (registers.Count > 1 && printer == null)
            {
                MessageFront.Show("Выберите кассу, на которую пробить аванс.", "", "", "Понятно", "");
                return false;
            }
            // A printer with PayType 0 accepts any pay type; any other value must equal the
            // selected one.
            if (printer != null && printer.PayType != 0 && printer.PayType != SelectedPayType)
            {
                MessageFront.Show("Эта касса не принимает выбранный вид оплаты.", "", "", "Понятно", "");
                return false;
            }
            // The receipt is printed before the balance is touched. If printing fails, no advance
            // or cash record is written.
            if (!Print("Аванс", sum, sum, ESettlementMode.Advance, 0, null, 0m, TaxForRegister(printer), 0, printer))
                return false;
            var advance = new Prepayment
                              {
                                  PartnerID = source.Partner.ID,
                                  Sum = sum,
                                  ObjectID = source.Object.ID,
                                  OperType = 2,
                                  Transaction = "Приём аванса на кассе"
                              };
            // At this point the receipt is already printed. A failure is only reported, and since
            // receiptPrinted is set, Apply stays disabled.
            if (!advance.Add())
            {
                MessageFront.Show("Чек пробит, но аванс на баланс не записался. Сообщите об этом.", "", "", "Понятно", "");
                return false;
            }
            // Only cash payments get a cash-book record.
            if (SelectedPayType == 1)
            {
                var cash = new CashBook
                               {
                                   CashType = 2,
                                   ObjectID = source.Object.ID,
                                   PaySum = sum,
                                   PayType = 1,
                                   Sign = 1,
                                   PartnerOffer = source.Partner.ID,
                                   Note = "Приём аванса"
                               };
                cash.AddCashRecord();
            }
            ApplicationLog.Add("Принят аванс {0:0.00}", sum);
            return true;
        }

        /// <summary>
        /// The sum must lie between just above zero and Rest, allowing 0.009 over. With Rest
        /// 100.00, a sum of 100.005 passes but 100.01 is rejected.
        /// </summary>
        private bool PayCredit(decimal sum)
        {
            var doc = docs.SelectedItem as SettlementDoc;
            if (doc == null)
            {
                MessageFront.Show("Выберите документ.", "", "", "Понятно", "");
                return false;
            }
            if (sum <= 0 || sum - doc.Rest > 0.009m)
            {
                MessageFront.Show($"Сумма от 0.01 до {doc.Rest:0.00}.", "", "", "Понятно", "");
                return false;
            }
            // Система и группа берутся из продажи документа.
            var original = ReadSale(doc);
            if (original == null)
            {
                MessageFront.Show("Не удалось прочитать товар документа. Деньги не записаны.", "", "", "Понятно", "");
                return false;
            }
            int tax, groupId;
            // tax stays 0 when neither the organization nor any line of the document gives a tax
            // system.
            LinePlace(original, out tax, out groupId);
            if (tax == 0)
            {
                MessageFront.Show("Чек не пробит: у товара документа не видна система налогообложения. Деньги не записаны.", "", "", "Понятно", "");
                return false;
            }
            // Prints a single payment line for the sum, with the document number on the receipt
            // and no goods.
            if (!Print("Оплата кредита", sum, sum, ESettlementMode.CreditPayment, doc.DocNumber, null, 0, tax, groupId))
                return false;
            // Records the payment in the document with the selected pay type.
            if (!SettlementDocs.AddPayment(doc, source.Partner.ID, sum, SelectedPayType))
            {
                MessageFront.Show("Чек пробит, но оплата в документ не записалась. Сообщите об этом.", "", "", "Понятно", "");
                return false;
            }
            WriteCash(sum, "Оплата кредита");
            ApplicationLog.Add("Оплата кредита по документу {0}{1} на {2:0.00}", doc.Prefix, doc.DocNumber, sum);
            return true;
        }

        private bool HandGoods(decimal sum)
        {
            var doc = docs.SelectedItem as SettlementDoc;
            if (doc == null)
            {
                MessageFront.Show("Выберите документ.", "", "", "Понятно", "");
                return false;
            }
            // A negative Rest counts as nothing left to pay. A card payment must match Rest
            // exactly within 0.009, while cash may exceed it. With Rest 150, a card sum of 200 is
            // refused; a cash sum of 200 gives receipt 150 and change 50.
            var rest = doc.Rest < 0 ? 0m : doc.Rest;
            if (SelectedPayType == 3 && Math.Abs(sum - rest) > 0.009m)
            {
                MessageFront.Show($"По карте нужна сумма {rest:0.00}.", "", "", "Понятно", "");
                return false;
            }
            // The 0.009 allowance lets 149.995 pass against a Rest of 150.
            if (sum + 0.009m < rest)
            {
                MessageFront.Show($"К доплате {rest:0.00}.", "", "", "Понятно", "");
                return false;
            }
            var receipt = rest;
            var change = sum - rest;
            var document = new Document
                               {
                                   DocNumber = doc.DocNumber,
                                   ObjectID = doc.ObjectID,
                                   OperType = ECodeOperationType.Sale,
                                   MachineName = doc.MachineName
                               };
            // Reads the sale document behind the prepayment; its lines become the receipt's goods.
            if (!document.Get() || document.Items.Count == 0)
            {
                MessageFront.Show("Не удалось прочитать товар документа.", "", "", "Понятно", "");
                return false;
            }
            // The receipt total is the full DocSum. The earlier money goes in as a fiscal-only
            // prepay payment and the new money as receipt. For example, DocSum 500, Paid 350 and
            // Rest 150 give total 500, prepay 350 and cash or card 150. When receipt is 0, no new
            // payment is added.
            if (!Print(string.Empty, doc.DocSum, receipt, ESettlementMode.Sale, doc.DocNumber, document, doc.Paid))
                return false;
            // Skipped when the goods were fully prepaid and nothing new came in.
            if (receipt > 0 && !SettlementDocs.AddPayment(doc, source.Partner.ID, receipt, SelectedPayType))
            {
                MessageFront.Show("Чек пробит, но доплата в документ не записалась. Сообщите об этом.", "", "", "Понятно", "");
                return false;
            }
            // Ships the document. On failure the message includes SettlementDocs.LastError.
            if (!SettlementDocs.Ship(doc))
            {
                MessageFront.Show("Чек пробит, но товар со склада не списался. " + SettlementDocs.LastError, "", "", "Понятно", "");
                return false;
            }
            foreach (var item in document.Items)
            {
                // Services, subscriptions and rates are not deducted from stock.
                if (item.TypeID == (int)EGoodType.Service || item.TypeID == (int)EGoodType.Subscription
                    || item.TypeID == (int)EGoodType.Rate) continue;
                // Decreases the quantity on the store entry found for each good and attribute;
                // lines with no entry are skipped.
                var stock = GoodStore.GetGoodStore(source.store, item.GoodID, item.AttributeID);
                if (stock != null) stock.Quantity -= item.Quantity;
            }
            // Books only the amount due, not the tendered sum, so change is never recorded as cash
            // in.
            WriteCash(receipt, "Отдача предоплаченного товара");
            ApplicationLog.Add("Отдан предоплаченный товар по документу {0}{1}", doc.Prefix, doc.DocNumber);
            if (change > 0.009m) MessageFront.Show($"Сдача {change:0.00}.", "", "", "Понятно", "");
            return true;
        }

        // Продажа документа. null — товар не прочитался, печатать кредитный чек нельзя.
        private static Document ReadSale(SettlementDoc doc)
        {
            // Finds the sale by number, object and machine name. A failed read or an empty item
            // list both count as failure.
            var document = new Document
                               {
                                   DocNumber = doc.DocNumber,
                                   ObjectID = doc.ObjectID,
                                   OperType = ECodeOperationType.Sale,
                                   MachineName = doc.MachineName
                               };
            if (!document.Get() || document.Items.Count == 0) return null;
            return document;
        }

        // Система налогообложения и группа товара для кредитного чека:
        // по первой строке, где система известна.
        private void LinePlace(Document document, out int tax, out int groupId)
        {
            // When the organization has a tax system, that value wins and the first line always
            // matches, so groupId comes from the first item. Otherwise the first item whose good
            // has a nonzero TaxSystem supplies both values.
            tax = 0;
            groupId = 0;
            var taxSystem = source.Organization?.TaxSystemID ?? 0;
            foreach (var item in document.Items)
            {
                var value = taxSystem != 0 ? taxSystem : (item.Good?.Property?.TaxSystem ?? 0);
                if (value == 0) continue;
                tax = value;
                groupId = item.Good?.GroupID ?? 0;
                return;
            }
        }

        /// <summary>
        /// Касса аванса. Единственная автоматом; несколько — только выбором человека.
        /// </summary>
        private PrinterDevice ChosenRegister()
        {
            // With no registers the result is null, and Print leaves the device choice on its data
            // unchanged.
            if (registers.Count == 0) return null;
            if (registers.Count == 1) return registers[0];
            return registerBox.SelectedItem as PrinterDevice;
        }

        // Система для кассы аванса: своя касса — своя, иначе общая организации.
        private int TaxForRegister(PrinterDevice printer)
        {
            // A printer's own nonzero tax system wins; otherwise the organization's is used, or 0
            // when there is none.
            if (printer != null && printer.TaxSystem != 0) return printer.TaxSystem;
            return source.Organization?.TaxSystemID ?? 0;
        }

        // Печать чека. Возвращает true только если чек пробит — иначе деньги не записываются.
        // docNumber — номер кредитного или предоплаченного документа в кассовом чеке.
        // goods — документ, товары которого кладутся в чек; без него печатается только сумма расчёта.
        // alreadyPaid — деньги документа, пришедшие на него раньше.
        // taxSystem и groupId — для чека на произвольную сумму (аванс): если система не задана,
        // берётся по организации.
        // register — касса аванса, когда их несколько.
        private bool Print(string title, decimal receiptSum, decimal paySum, ESettlementMode settlement, int docNumber, Document goods,
                           decimal alreadyPaid = 0, int taxSystem = 0, int groupId = 0, PrinterDevice register = null)
        {
            // Falls back to the organization listed under the object's OrganizationID when the
            // context has none.
            var organization = source.Organization
                               ?? TeltaRexData.Organizations?.FirstOrDefault(o => o.ID == source.Object.OrganizationID);
            var receipt = new OperationData
                              {
                                  TypeOperation = (int)ECodeOperationType.Sale,
                                  Partner = source.Partner,
                                  Object = source.Object,
                                  Organization = organization,
                                  SettlementMode = settlement,
                                  IsPrintFP = true,
                                  CurrentDoc = docNumber
                              };
            // The receipt total is receiptSum; the payments added below make up that total.
            receipt.Total(receiptSum);
            if (goods != null)
            {
                var state = false;
                // state is shared by reference across all item additions.
                foreach (var item in goods.Items) ReceiptPrintItem.Add(receipt, item, ref state);
                // Earlier payments are added as a fiscal-only prepay entry when they exceed 0.009.
                if (alreadyPaid > 0.009m)
                    receipt.Payments.Add(new Payment_v2
                                             {
                                                 PayType = (int)ECodeTypePay.Prepay,
                                                 PaySum = alreadyPaid,
                                                 SumDefault = alreadyPaid,
                                                 SumGroupPay = alreadyPaid,
                                                 IsFiscalOnly = true
                                             });
            }
            else
            {
                // Without goods, a single payment line carries the whole sum.
                if (taxSystem == 0) taxSystem = organization?.TaxSystemID ?? 0;
                receipt.PrintItems.Add(ReceiptPrintItem.PaymentLine(title, receiptSum, taxSystem, groupId));
            }
            // Skipped when no new money is paid, as in a fully prepaid handover.
            if (paySum > 0.009m)
                receipt.Payments.Add(new Payment_v2
                                         {
                                             PayType = SelectedPayType,
                                             PaySum = paySum,
                                             SumDefault = paySum,
                                             SumGroupPay = paySum
                                         });
            var data = new DataTemplate();
            PrinterService.ReceiptDataCollection(data, receipt, docNumber, receiptSum);
            // Overrides the device only when the caller supplied a register.
            if (register != null) data.SelectedDevicePrint = register;
            MessageFront.ShowInfo(Resources.Lang.ВыполняетсяПечатьЧека, receipt, "", "", "", "");
            // The wait window is shown first and then raised above this dialog.
            LiftPrintWait();
            bool done;
            try
            {
                // Success needs both FiscalPrint to return true and ReceiptWentOut to confirm the
                // receipt.
                done = PrinterService.FiscalPrint(data, new DeviceResponseHost()) && ReceiptWentOut(data);
            }
            finally
            {
                // The wait window is closed even if printing throws.
                MessageFront.CloseInfo(receipt);
            }
            if (!done)
            {
                // Shows the device's response when there is one, otherwise a generic message.
                MessageFront.Show(string.IsNullOrWhiteSpace(data.Response)
                                      ? "Чек не пробит. Деньги не записаны."
                                      : data.Response, "", "", "Понятно", "");
                return false;
            }
            // Once set, this flag stays true for the dialog's lifetime and keeps Apply disabled
            // after a failure that follows printing.
            receiptPrinted = true;
            return true;
        }

        // Окно ожидания печати лежит выше диалога.
        private void LiftPrintWait()
        {
            // Takes the last open FMessageBox and the last form titled "Фон", skipping this dialog
            // and disposed forms. Any error is only logged as a warning, and printing continues.
            try
            {
                Form wait = null;
                Form wait2 = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open == null || open.IsDisposed || ReferenceEquals(open, this)) continue;
                    if (open is FMessageBox) wait2 = open;
                    else if (open.Text == "Фон") wait = open;
                }
                PlaceAbove(wait);
                PlaceAbove(wait2);
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, string.Empty, ELogStatus.Warning);
            }
        }

        private void PlaceAbove(Form form)
        {
            if (form == null) return;
            try
            {
                // Making this dialog the owner keeps the form above it. If setting the owner
                // throws, the form is made TopMost instead.
                form.Owner = this;
            }
            catch (Exception error)
            {
                AppLogs.MessageLog(error, string.Empty, ELogStatus.Warning);
                form.TopMost = true;
            }
            form.BringToFront();
            form.Update();
        }

        private static bool ReceiptWentOut(DataTemplate data)
        {
            // With no active fiscal printer, FiscalPrint's result alone decides. Otherwise
            // PositionDevice must be positive.
            if (!PrinterService.ActiveFiscalPrinters().Any(p => !p.IsNotFiscalPrint)) return true;
            return data.PositionDevice > 0;
        }

        private void WriteCash(decimal sum, string note)
        {
            // Only positive cash amounts are booked; card payments and zero sums write nothing.
            if (sum <= 0 || SelectedPayType != 1) return;
            var cash = new CashBook
                           {
                               CashType = 2,
                               ObjectID = source.Object.ID,
                               PaySum = sum,
                               PayType = 1,
                               Sign = 1,
                               PartnerOffer = source.Partner.ID,
                               Note = note
                           };
            cash.AddCashRecord();
        }

        // payType: 1 — наличные, 3 — безналичные.
        private int SelectedPayType => selectedPay;

        /// <summary>
        /// Win32 edit-control message that sets the grey hint text shown while the box is empty.
        /// </summary>
        private const int EmSetCueBanner = 0x1501;
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);
        /// <summary>
        /// Starts as cash, matching the designer's highlighted cash button.
        /// </summary>
        private int selectedPay = 1;
        private bool receiptPrinted;
        /// <summary>
        /// All fiscal printers usable for an advance, before the tax filter; filled only in advance
        /// mode.
        /// </summary>
        private List<PrinterDevice> fiscalRegisters = new List<PrinterDevice>();
        /// <summary>
        /// Printers offered for the advance after the tax filter; ChosenRegister reads from this
        /// list.
        /// </summary>
        private List<PrinterDevice> registers = new List<PrinterDevice>();

        private IContainer components;
        private TableLayoutPanel layout;
        private Panel pnlActions;
        private Button btnPayCredit;
        private Button btnTakeAdvance;
        private Button btnHandGoods;
        private Panel pnlDocs;
        private Label lblNote;
        private ListBox docs;
        private Panel pnlRegister;
        private Label registerLabel;
        private ComboBox registerBox;
        private Panel pnlSum;
        private Label lblSum;
        private TextBox sumBox;
        private Button btnCash;
        private Button btnCard;
        private Panel pBottom;
        private Button btnCancel;
        private Button apply;

        /// <summary>
        /// Both '.' and ',' are turned into the configured separator, and a second separator is
        /// blocked. Other keys pass only if they are digits or control keys, so a minus sign cannot
        /// be typed.
        /// </summary>
        private void sumBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var separator = DecimalSeparator();
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator;
                e.Handled = sumBox.Text.Contains(separator);
                return;
            }
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// An empty box becomes 0.00 when focus leaves it.
        /// </summary>
        private void sumBox_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(sumBox.Text))
                sumBox.Text = 0m.ToString("0.00", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// If the handle does not exist yet, the cue is set once the HandleCreated event fires.
        /// </summary>
        private void ShowSumCue()
        {
            // user32 exists only on Windows; elsewhere the box stays without cue text.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            var cue = 0m.ToString("0.00", CultureInfo.CurrentCulture);
            if (sumBox.IsHandleCreated) SendMessage(sumBox.Handle, EmSetCueBanner, new IntPtr(1), cue);
            else sumBox.HandleCreated += (s, e) => SendMessage(sumBox.Handle, EmSetCueBanner, new IntPtr(1), cue);
        }

        /// <summary>
        /// Uses the separator from settings, or the culture's separator when that setting is empty;
        /// only its first character counts.
        /// </summary>
        private static char DecimalSeparator()
        {
            var separator = CurrentSettings_v2.Separator;
            if (string.IsNullOrEmpty(separator)) separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return separator[0];
        }

        /// <summary>
        /// Empty input gives 0 and succeeds, leaving the handlers to reject zero where needed.
        /// Spaces are removed, so "1 000" reads as 1000. Text that contains both separators is
        /// rejected. A lone other separator is converted: with ',' configured, "12.50" becomes
        /// "12,50" and parses to 12.50.
        /// </summary>
        private bool TrySum(out decimal sum)
        {
            var text = (sumBox.Text ?? string.Empty).Trim().Replace(" ", "");
            if (string.IsNullOrEmpty(text))
            {
                sum = 0;
                return true;
            }
            var separator = DecimalSeparator();
            var other = separator == ',' ? '.' : ',';
            if (text.IndexOf(separator) >= 0 && text.IndexOf(other) >= 0)
            {
                MessageFront.Show("Сумма введена неверно.", "", "", "Понятно", "");
                sum = 0;
                return false;
            }
            if (text.IndexOf(separator) < 0) text = text.Replace(other, separator);
            // Parsing uses the separator from settings. Negative sums are rejected.
            var format = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            format.NumberDecimalSeparator = separator.ToString();
            // Thousands grouping is not allowed, so any leftover group separator makes the parse
            // fail.
            if (decimal.TryParse(text, NumberStyles.Number & ~NumberStyles.AllowThousands, format, out sum) && sum >= 0) return true;
            MessageFront.Show("Сумма введена неверно.", "", "", "Понятно", "");
            sum = 0;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five absolute rows of 56, 240, 40, 64 and 56, which add up to the 456 client
        /// height. The hide, show and FitToRows code relies on row 0 holding the actions, row 1 the
        /// documents and row 2 the register picker.
        /// </summary>
        private void InitializeComponent()
        {
            this.layout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.btnPayCredit = new System.Windows.Forms.Button();
            this.btnTakeAdvance = new System.Windows.Forms.Button();
            this.btnHandGoods = new System.Windows.Forms.Button();
            this.pnlDocs = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.docs = new System.Windows.Forms.ListBox();
            this.pnlRegister = new System.Windows.Forms.Panel();
            this.registerLabel = new System.Windows.Forms.Label();
            this.registerBox = new System.Windows.Forms.ComboBox();
            this.pnlSum = new System.Windows.Forms.Panel();
            this.lblSum = new System.Windows.Forms.Label();
            this.sumBox = new System.Windows.Forms.TextBox();
            this.btnCash = new System.Windows.Forms.Button();
            this.btnCard = new System.Windows.Forms.Button();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.apply = new System.Windows.Forms.Button();
            this.layout.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.pnlDocs.SuspendLayout();
            this.pnlRegister.SuspendLayout();
            this.pnlSum.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // layout
            //
            this.layout.ColumnCount = 1;
            this.layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layout.Controls.Add(this.pnlActions, 0, 0);
            this.layout.Controls.Add(this.pnlDocs, 0, 1);
            this.layout.Controls.Add(this.pnlRegister, 0, 2);
            this.layout.Controls.Add(this.pnlSum, 0, 3);
            this.layout.Controls.Add(this.pBottom, 0, 4);
            this.layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout.Location = new System.Drawing.Point(0, 0);
            this.layout.Margin = new System.Windows.Forms.Padding(0);
            this.layout.Name = "layout";
            this.layout.RowCount = 5;
            this.layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.layout.Size = new System.Drawing.Size(560, 456);
            this.layout.TabIndex = 0;
            //
            // pnlActions
            //
            this.pnlActions.Controls.Add(this.btnHandGoods);
            this.pnlActions.Controls.Add(this.btnTakeAdvance);
            this.pnlActions.Controls.Add(this.btnPayCredit);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActions.Location = new System.Drawing.Point(0, 0);
            this.pnlActions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(560, 56);
            this.pnlActions.TabIndex = 0;
            //
            // btnPayCredit
            //
            this.btnPayCredit.BackColor = System.Drawing.Color.DarkOrange;
            this.btnPayCredit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayCredit.FlatAppearance.BorderSize = 0;
            this.btnPayCredit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPayCredit.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.btnPayCredit.ForeColor = System.Drawing.Color.White;
            this.btnPayCredit.Location = new System.Drawing.Point(0, 0);
            this.btnPayCredit.Margin = new System.Windows.Forms.Padding(0);
            this.btnPayCredit.Name = "btnPayCredit";
            this.btnPayCredit.Size = new System.Drawing.Size(187, 56);
            this.btnPayCredit.TabIndex = 0;
            this.btnPayCredit.Text = "Оплата кредита";
            this.btnPayCredit.UseVisualStyleBackColor = false;
            this.btnPayCredit.Click += new System.EventHandler(this.btnPayCredit_Click);
            //
            // btnTakeAdvance
            //
            this.btnTakeAdvance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnTakeAdvance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTakeAdvance.FlatAppearance.BorderSize = 0;
            this.btnTakeAdvance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTakeAdvance.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.btnTakeAdvance.ForeColor = System.Drawing.Color.White;
            this.btnTakeAdvance.Location = new System.Drawing.Point(187, 0);
            this.btnTakeAdvance.Margin = new System.Windows.Forms.Padding(0);
            this.btnTakeAdvance.Name = "btnTakeAdvance";
            this.btnTakeAdvance.Size = new System.Drawing.Size(186, 56);
            this.btnTakeAdvance.TabIndex = 1;
            this.btnTakeAdvance.Text = "Прием аванса";
            this.btnTakeAdvance.UseVisualStyleBackColor = false;
            this.btnTakeAdvance.Click += new System.EventHandler(this.btnTakeAdvance_Click);
            //
            // btnHandGoods
            //
            this.btnHandGoods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnHandGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHandGoods.FlatAppearance.BorderSize = 0;
            this.btnHandGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHandGoods.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.btnHandGoods.ForeColor = System.Drawing.Color.White;
            this.btnHandGoods.Location = new System.Drawing.Point(373, 0);
            this.btnHandGoods.Margin = new System.Windows.Forms.Padding(0);
            this.btnHandGoods.Name = "btnHandGoods";
            this.btnHandGoods.Size = new System.Drawing.Size(187, 56);
            this.btnHandGoods.TabIndex = 2;
            this.btnHandGoods.Text = "Выдача товара";
            this.btnHandGoods.UseVisualStyleBackColor = false;
            this.btnHandGoods.Click += new System.EventHandler(this.btnHandGoods_Click);
            //
            // pnlDocs
            //
            this.pnlDocs.Controls.Add(this.docs);
            this.pnlDocs.Controls.Add(this.lblNote);
            this.pnlDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDocs.Location = new System.Drawing.Point(0, 56);
            this.pnlDocs.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDocs.Name = "pnlDocs";
            this.pnlDocs.Padding = new System.Windows.Forms.Padding(12, 8, 12, 8);
            this.pnlDocs.Size = new System.Drawing.Size(560, 240);
            this.pnlDocs.TabIndex = 1;
            //
            // lblNote
            //
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNote.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.lblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblNote.Location = new System.Drawing.Point(12, 8);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(536, 64);
            this.lblNote.TabIndex = 0;
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNote.Visible = false;
            //
            // docs
            //
            this.docs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.docs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docs.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.docs.FormattingEnabled = true;
            this.docs.IntegralHeight = false;
            this.docs.ItemHeight = 21;
            this.docs.Location = new System.Drawing.Point(12, 72);
            this.docs.Margin = new System.Windows.Forms.Padding(0);
            this.docs.Name = "docs";
            this.docs.Size = new System.Drawing.Size(536, 160);
            this.docs.TabIndex = 1;
            //
            // pnlRegister
            //
            this.pnlRegister.Controls.Add(this.registerBox);
            this.pnlRegister.Controls.Add(this.registerLabel);
            this.pnlRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRegister.Location = new System.Drawing.Point(0, 296);
            this.pnlRegister.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRegister.Name = "pnlRegister";
            this.pnlRegister.Size = new System.Drawing.Size(560, 40);
            this.pnlRegister.TabIndex = 2;
            //
            // registerLabel
            //
            this.registerLabel.AutoSize = true;
            this.registerLabel.Location = new System.Drawing.Point(16, 10);
            this.registerLabel.Name = "registerLabel";
            this.registerLabel.Size = new System.Drawing.Size(52, 21);
            this.registerLabel.TabIndex = 0;
            this.registerLabel.Text = "Касса";
            //
            // registerBox
            //
            this.registerBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registerBox.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.registerBox.FormattingEnabled = true;
            this.registerBox.Location = new System.Drawing.Point(110, 6);
            this.registerBox.Name = "registerBox";
            this.registerBox.Size = new System.Drawing.Size(422, 28);
            this.registerBox.TabIndex = 1;
            //
            // pnlSum
            //
            this.pnlSum.Controls.Add(this.btnCard);
            this.pnlSum.Controls.Add(this.btnCash);
            this.pnlSum.Controls.Add(this.sumBox);
            this.pnlSum.Controls.Add(this.lblSum);
            this.pnlSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSum.Location = new System.Drawing.Point(0, 336);
            this.pnlSum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSum.Name = "pnlSum";
            this.pnlSum.Size = new System.Drawing.Size(560, 64);
            this.pnlSum.TabIndex = 3;
            //
            // lblSum
            //
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(16, 20);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(62, 21);
            this.lblSum.TabIndex = 0;
            this.lblSum.Text = "Сумма";
            //
            // sumBox
            //
            this.sumBox.Font = new System.Drawing.Font("Century Gothic", 16F);
            this.sumBox.Location = new System.Drawing.Point(110, 14);
            this.sumBox.Name = "sumBox";
            this.sumBox.Size = new System.Drawing.Size(160, 35);
            this.sumBox.TabIndex = 1;
            this.sumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sumBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sumBox_KeyPress);
            this.sumBox.Validating += new System.ComponentModel.CancelEventHandler(this.sumBox_Validating);
            //
            // btnCash
            //
            this.btnCash.BackColor = System.Drawing.Color.YellowGreen;
            this.btnCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash.FlatAppearance.BorderSize = 0;
            this.btnCash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCash.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.btnCash.ForeColor = System.Drawing.Color.Black;
            this.btnCash.Location = new System.Drawing.Point(286, 14);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(124, 36);
            this.btnCash.TabIndex = 2;
            this.btnCash.Text = "Наличные";
            this.btnCash.UseVisualStyleBackColor = false;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            //
            // btnCard
            //
            this.btnCard.BackColor = System.Drawing.Color.DimGray;
            this.btnCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCard.FlatAppearance.BorderSize = 0;
            this.btnCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCard.Font = new System.Drawing.Font("Century Gothic", 11F);
            this.btnCard.ForeColor = System.Drawing.Color.White;
            this.btnCard.Location = new System.Drawing.Point(418, 14);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(124, 36);
            this.btnCard.TabIndex = 3;
            this.btnCard.Text = "Карта";
            this.btnCard.UseVisualStyleBackColor = false;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            //
            // pBottom
            //
            this.pBottom.Controls.Add(this.apply);
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(0, 400);
            this.pBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(560, 56);
            this.pBottom.TabIndex = 4;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.Firebrick;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(280, 56);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // apply
            //
            this.apply.BackColor = System.Drawing.Color.DarkOrange;
            this.apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.apply.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.apply.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.apply.ForeColor = System.Drawing.Color.White;
            this.apply.Location = new System.Drawing.Point(280, 0);
            this.apply.Margin = new System.Windows.Forms.Padding(0);
            this.apply.Name = "apply";
            this.apply.Size = new System.Drawing.Size(280, 56);
            this.apply.TabIndex = 1;
            this.apply.Text = "Провести";
            this.apply.UseVisualStyleBackColor = false;
            this.apply.Click += new System.EventHandler(this.Apply_Click);
            //
            // FSettlement
            //
            this.AcceptButton = this.apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 456);
            this.Controls.Add(this.layout);
            this.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSettlement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Расчёт";
            this.layout.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.pnlDocs.ResumeLayout(false);
            this.pnlRegister.ResumeLayout(false);
            this.pnlRegister.PerformLayout();
            this.pnlSum.ResumeLayout(false);
            this.pnlSum.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
