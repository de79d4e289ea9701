/*
 * Collects one expense-receipt entry (base document, note, partner, VAT group, total and fiscal
 * printer) and writes it into opData as a single receipt line with a single payment. Load binds
 * the VAT and printer combo boxes. The document and partner pickers fill both the controls and
 * opData. The cash and card buttons share kbSave_Click, which reads the clicked button's Tag as
 * the payment type and closes the form with OK only when every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using Operation = LormeVan.BusinesLogic.Operation;

namespace LormeVan.UI
{
    public partial class FReceiptExpense : Form
    {
        /// <summary>
        /// Set only in kbSave_Click, from the GUID chosen in kcbPrintDevice; it is null if no
        /// printer matches that GUID.
        /// </summary>
        public PrinterDevice device;
        OperationData opData;

        public FReceiptExpense(OperationData opData)
        {
            this.opData = opData;
            this.InitializeComponent();
            // Runs after InitializeComponent, because teltaRexKeyboard does not exist before it.
            teltaRexKeyboard.KeyboardFont = ConvertString.GetFont(CurrentSettings_v2.KeyboardFont);
        }
        /// <summary>
        /// kbCashPay (Tag "1") and kbCardPay (Tag "3") both land here. An empty note, an unknown
        /// printer or any exception returns without setting DialogResult, so the form stays open.
        /// </summary>
        private void kbSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(ktbNote.Text))
                {
                    AppLogs.ShowInfo("Укажите документ-основание для печати чека.");
                    return;
                }
                // With no printer in the list, SelectedValue is null, this call throws, and the
                // catch below logs the exception.
                device = PrinterService.FindByGuid(kcbPrintDevice.SelectedValue.ToString());
                if (device == null)
                {
                    return;
                }
                // The good is named after the document number, while the line's own names (set
                // below) use the note text. With quantity 1 the line sum equals the total: for
                // example, "150.00" gives PriceOut 150.
                Operation goods = new Operation();
                goods.Good = new Good_v3()
                {
                    DisplayName = ktbDocument.Text,
                    PrintName = ktbDocument.Text,
                    PriceOut = ConvertString.ToDecimal(ktbTotal.Text),
                    Quantity = 1,
                    VAT = TeltaRexData.VATs.FirstOrDefault(v => v.ID == ConvertString.ToInt(kcbVatGroup.SelectedValue)),
                    VatGroupID = ConvertString.ToInt(kcbVatGroup.SelectedValue),
                    MeasureMain = "шт.",
                    MeasureAdv = "шт.",
                    Ratio = 1,
                    Property = new GoodProperty_v3()
                    {
                        GoodFPID = 12,
                        TaxSystem=device.TaxSystem
                    },
                    TypeID = 1
                };
                goods.DisplayName = ktbNote.Text;
                goods.PrintName = ktbNote.Text;
                goods.PriceOut = ConvertString.ToDecimal(ktbTotal.Text);
                goods.PriceOutNotEdit = ConvertString.ToDecimal(ktbTotal.Text);
                // Reuses the VAT looked up by the combo's ID. It is null when no entry in
                // TeltaRexData.VATs has that ID.
                goods.VatOutGroup = goods.Good.VAT;
                goods.Quantity = 1;
                // The line is added before Total is called, and IsNotPrintGood is passed by
                // reference so Add can change it.
                ReceiptPrintItem.Add(opData, goods, ref opData.IsNotPrintGood);
                opData.Total(ConvertString.ToDecimal(ktbTotal.Text));
                // Replaces any earlier payments with one payment that covers the whole total.
                opData.Payments = new List<Payment_v2>
                {
                    new Payment_v2()
                    {
                        PayType = ConvertString.ToInt(((KryptonButton)sender).Tag),
                        PaySum = ConvertString.ToDecimal(ktbTotal.Text),
                        SumDefault = ConvertString.ToDecimal(ktbTotal.Text)
                    }
                };
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [FReceiptExpense.kbSave_Click]");
            }
        }
        private void kbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the lists show names at once
        /// and SelectedValue yields the ID or GUID.
        /// </summary>
        private void FReceiptExpense_Load(object sender, EventArgs e)
        {
            VAT.GetAll();
            kcbVatGroup.DisplayMember = "DisplayName";
            kcbVatGroup.ValueMember = "ID";
            kcbVatGroup.DataSource = TeltaRexData.VATs;
            List<PrinterDevice> devices = PrinterService.ActiveFiscalPrinters().ToList();
            kcbPrintDevice.DisplayMember = "Name";
            kcbPrintDevice.ValueMember = "GUID";
            kcbPrintDevice.DataSource = devices;
        }

        private void kbSelectPartner_Click(object sender, EventArgs e)
        {
            var fDictionary = new FDictionary("", "", false) { TypeData = (int)ECodeDataType.Partners, TypeChange = (int)TypesChanges.multiply, TypeOperation = opData.TypeOperation };
            using (FDictionary form = fDictionary)
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (form.selectedItems == null || form.selectedItems.Count == 0)
                {
                    return;
                }

                // Although the dictionary allows multiple selection, only the first selected item
                // is used.
                opData.Partner = (Partner_v3)form.selectedItems[0];
                ktbPartner.Text = form.selectedItems[0].DisplayName;
            }
        }

        private void bsaClearPartner_Click(object sender, EventArgs e)
        {
            // opData.Note is left unchanged, so a partner name added to it by kbSelectDoc_Click
            // stays in the note.
            opData.Partner=null;
            ktbPartner.Clear();
        }

        private void kbSelectDoc_Click(object sender, EventArgs e)
        {
            using (FDocuments form = new FDocuments(EDocOpen.ReceiptReturn, this))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                this.ktbDocument.Text = form.selectedDocument.DocNumber.ToString();
                // A note the user has already typed is kept. Otherwise document 42 of type X gives
                // "На основании документа №42 (X)".
                this.ktbNote.Text = string.IsNullOrWhiteSpace(this.ktbNote.Text) ?
                    $"На основании документа №{form.selectedDocument.DocNumber} ({form.selectedDocument.OperTypeName})" :
                    ktbNote.Text;
                opData.CurrentDoc = form.selectedDocument.DocNumber;
                opData.TypeOperation = (int)form.selectedDocument.OperType;
                // The document's partner replaces any partner chosen earlier, even when it is
                // null.
                opData.Partner = form.selectedDocument.Partner;
                this.ktbPartner.Text = form.selectedDocument.Partner?.DisplayName;
                // opData.Note is written only here, so later edits to ktbNote do not reach it.
                opData.Note = opData.Partner == null ? ktbNote.Text : ktbNote.Text + " (" + opData.Partner.DisplayName + ")";
            }
        }
    }
}
