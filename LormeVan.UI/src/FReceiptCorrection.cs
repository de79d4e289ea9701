/*
 * Runs a wizard that builds and prints fiscal correction receipts for a stored sale or refund
 * document. The constructor loads each document line into a CorrectionLine, which pairs the stored
 * operation with one rebuilt from the good card, and it collects the offered pay types and the
 * document's payments. The steps go Data, then Was (only when the reason is "В чеке ошибка"), then
 * Will, then Pay. ShowStep lays out the panels, and RenderRight rebuilds the cards through
 * RenderWas, RenderWill or RenderPay. EnsurePaper snapshots the paper price, VAT and tax system
 * once, and BuildPieces groups the lines into Untouched, Cancel, Correct or Plain pieces by paper
 * and future tax system. DoPrint checks everything again, validates payments with TryCollectPays
 * and prints each group's cancel before its corrections through PrintCorrection, which rewrites
 * the shared opData for each piece and then restores its payments and type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager;
using LormeVan.DeviceManager.Models.Devices_v3;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// The document to correct comes in through the constructor, and all working state lives in
    /// instance fields for as long as the form is open.
    /// </summary>
    public class FReceiptCorrection : ThemeForm
    {
        /// <summary>
        /// Was is reached only when a paper receipt exists.
        /// </summary>
        private enum WizardStep
        {
            /// <summary>
            /// First step, with the date, the reason, the correction type and the order number; the
            /// right side shows the plain goods grid instead of cards.
            /// </summary>
            Data,
            /// <summary>
            /// On this step the cards edit PaperTax, PaperPrice and PaperVat of the lines, and the
            /// left column is collapsed to zero width.
            /// </summary>
            Was,
            /// <summary>
            /// Shows the result of BuildPieces; the "Цена менялась", "НДС менялась" and "СНО
            /// менялась" flags take effect here.
            /// </summary>
            Will,
            /// <summary>
            /// Last step; the main button prints here instead of moving on.
            /// </summary>
            Pay
        }

        /// <summary>
        /// Untouched matches the paper receipt and is not printed. Cancel reverses a paper receipt.
        /// Correct reprints part of it. Plain is used when there was no receipt.
        /// </summary>
        private enum PieceKind
        {
            /// <summary>
            /// Built when ChequeUnchanged holds for a paper tax system; validation, the payment
            /// screen and printing all filter these pieces out.
            /// </summary>
            Untouched,
            /// <summary>
            /// One per changed paper tax system, keyed "c:" plus that tax; DoPrint prints it with
            /// the operation sign opposite to the document's.
            /// </summary>
            Cancel,
            /// <summary>
            /// One per future tax system inside a changed paper receipt; its Group equals the paper
            /// tax, so it is paid and printed together with its cancel.
            /// </summary>
            Correct,
            /// <summary>
            /// Only built when IsFix is false: one piece per WillTax, keyed "p:" plus that tax.
            /// </summary>
            Plain
        }

        /// <summary>
        /// One document line. Paper* hold what was printed on the paper receipt and are filled once
        /// by EnsurePaper. WillTax is the tax system the line will be printed under.
        /// </summary>
        private sealed class CorrectionLine
        {
            /// <summary>
            /// The operation as stored in the document; when set, its TaxSystem and VatOutGroup
            /// take priority when EnsurePaper fills PaperTax and PaperVat.
            /// </summary>
            public Operation Source { get; set; }

            /// <summary>
            /// Rebuilt by AddItemInOperation from the good card with the document's price, quantity
            /// and discount; it supplies name, quantity, modifiers and current VAT, and
            /// PrintCorrection clones it for each printed item.
            /// </summary>
            public Operation Current { get; set; }

            /// <summary>
            /// Filled by EnsurePaper, then changed by moves and tax picks on "Как было";
            /// BuildPieces groups the paper receipts by it.
            /// </summary>
            public int PaperTax { get; set; }

            /// <summary>
            /// Unit price after the original percentage discount, rounded to two places; grid edits
            /// on paper rows write here.
            /// </summary>
            public decimal PaperPrice { get; set; }

            /// <summary>
            /// Zero after EnsurePaper and after every price edit, since PaperPrice already carries
            /// the discount.
            /// </summary>
            public decimal PaperDiscount { get; set; }

            /// <summary>
            /// Always a clone, so grid edits never change a VAT entry shared with other lines or
            /// with TeltaRexData.
            /// </summary>
            public VAT PaperVat { get; set; }

            /// <summary>
            /// Recomputed by ApplyWillTax on every BuildPieces call unless WillManual is set.
            /// </summary>
            public int WillTax { get; set; }

            /// <summary>
            /// Set by tax picks and moves on "Как будет"; changing the reason or "СНО менялась"
            /// clears it on every line.
            /// </summary>
            public bool WillManual { get; set; }
        }

        /// <summary>
        /// Key prefixes are "p:", "u:", "c:" and "r:paper:will". Pay boxes and typed amounts are
        /// keyed by it. Group ties a cancel to its corrections.
        /// </summary>
        private sealed class PrintPiece
        {
            /// <summary>
            /// Decides the card look, the pay column ("Было", "Стало" or "Сумма") and the operation
            /// sign at print time.
            /// </summary>
            public PieceKind Kind { get; set; }

            /// <summary>
            /// Joined into PayKey, so each piece owns its own pay rows and typed amounts.
            /// </summary>
            public string Key { get; set; }

            /// <summary>
            /// The paper tax system the piece came from; the fiscal sign is looked up under it.
            /// </summary>
            public int PaperTax { get; set; }

            /// <summary>
            /// The tax system whose register prints the piece, found through FindPrinter.
            /// </summary>
            public int Tax { get; set; }

            /// <summary>
            /// RenderPay, TryCollectPays and DoPrint group pieces by this value, so a cancel and
            /// its corrections are paid and printed together.
            /// </summary>
            public int Group { get; set; }

            /// <summary>
            /// Holds references to entries of the form's lines list, so edits made through a card
            /// reach the lines themselves.
            /// </summary>
            public List<CorrectionLine> Lines { get; set; }

            /// <summary>
            /// Paper sums for Untouched and Cancel pieces, WillLineSum for Correct and Plain; the
            /// pay rows must add up to it within 0.01.
            /// </summary>
            public decimal Sum { get; set; }
        }

        /// <summary>
        /// IsNew marks the "Стало" rows of a correction, and the other rows use false.
        /// </summary>
        private sealed class PayBox
        {
            /// <summary>
            /// Matches PrintPiece.Key; TryRead, ReadPays and WritePays select rows by it.
            /// </summary>
            public string PieceKey { get; set; }

            /// <summary>
            /// Pay type id of the row; ApplyPays puts the amount under this type.
            /// </summary>
            public int PayType { get; set; }

            /// <summary>
            /// Lets a cancel and a correction of the same piece key keep separate rows.
            /// </summary>
            public bool IsNew { get; set; }

            /// <summary>
            /// Valid only until the next ClearCards, which disposes the card and clears payBoxes.
            /// </summary>
            public PayAmountRow Row { get; set; }
        }

        /// <summary>
        /// Paper is true on "Как было". Tax edits then go to PaperTax instead of WillTax.
        /// </summary>
        private sealed class CardContext
        {
            /// <summary>
            /// False on "Как будет" cards, where moves change WillTax and set WillManual.
            /// </summary>
            public bool Paper { get; set; }

            /// <summary>
            /// The tax system the card shows; OnTaxPicked compares the picked tax with it, and
            /// DestinationTax leaves it out of the targets.
            /// </summary>
            public int Tax { get; set; }

            /// <summary>
            /// The lines that a tax pick on this card moves all at once.
            /// </summary>
            public List<CorrectionLine> Lines { get; set; }

            /// <summary>
            /// Null on "Как было" cards, which are built from tax groups rather than pieces.
            /// </summary>
            public PrintPiece Piece { get; set; }
        }

        /// <summary>
        /// Row object for a card's goods grid; it reads through to a CorrectionLine, so grid edits
        /// on paper rows write straight into the line.
        /// </summary>
        private sealed class GridRow
        {
            /// <summary>
            /// True for rows of pieces still to be printed; those rows ignore every write.
            /// </summary>
            private readonly bool future;
            /// <summary>
            /// Copy of chkPrice at render time.
            /// </summary>
            private readonly bool cardPrice;
            /// <summary>
            /// Copy of chkVat at render time for future rows; false for every other row.
            /// </summary>
            private readonly bool currentVat;

            /// <summary>
            /// The flags are fixed when the row is built, so a checkbox change needs a new render
            /// to show.
            /// </summary>
            public GridRow(CorrectionLine line, bool future, bool cardPrice, bool currentVat)
            {
                Line = line;
                this.future = future;
                this.cardPrice = cardPrice;
                this.currentVat = currentVat;
            }

            public CorrectionLine Line { get; }

            public string Name
            {
                get { return Line.Current.DisplayName; }
            }

            public decimal Quantity
            {
                get { return Line.Current.Quantity; }
            }

            public string Measure
            {
                get { return Line.Current.Measure; }
            }

            /// <summary>
            /// Future rows with the price flag show the card price; all other rows show the paper
            /// price.
            /// </summary>
            public decimal Price
            {
                get
                {
                    if (future && cardPrice)
                    {
                        // Example: a card price of 12.345 shows as 12.35, because the midpoint
                        // rounds away from zero.
                        return Math.Round(CardPrice(Line.Current), 2, MidpointRounding.AwayFromZero);
                    }

                    return Line.PaperPrice;
                }
                set
                {
                    // Rows of receipts still to be printed can't be edited, and writes are
                    // ignored.
                    if (future)
                    {
                        return;
                    }

                    // Edited paper prices already include any discount, so the discount is reset
                    // to 0 to avoid applying it twice.
                    Line.PaperPrice = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                    Line.PaperDiscount = 0;
                }
            }

            public int VatId
            {
                get
                {
                    // A missing paper VAT reads as id 0.
                    return Line.PaperVat == null ? 0 : Line.PaperVat.ID;
                }
                set
                {
                    if (future)
                    {
                        return;
                    }

                    // The loaded VAT list is tried before VAT.Get. A clone is stored, not the
                    // shared entry.
                    VAT loaded = TeltaRexData.VATs == null ? null : TeltaRexData.VATs.FirstOrDefault(item => item.ID == value);
                    if (loaded == null)
                    {
                        loaded = VAT.Get(value);
                    }

                    // A value found in neither source clears PaperVat, and ChequeUnchanged and
                    // VatId then treat it as id 0.
                    Line.PaperVat = loaded == null ? null : (VAT)loaded.Clone();
                }
            }

            public string VatName
            {
                get
                {
                    // The current VAT is shown only for rows that will be printed while "НДС
                    // менялась" is on.
                    VAT vat = currentVat && Line.Current.VatOutGroup != null ? Line.Current.VatOutGroup : Line.PaperVat;
                    // A missing VAT shows as an empty cell.
                    return vat == null ? string.Empty : vat.DisplayName;
                }
            }
        }

        /// <summary>
        /// Provides the header text, the document number for ReceiptDataCollection and the
        /// operation type that sets the print sign.
        /// </summary>
        private Document selectedDocument;
        /// <summary>
        /// Shared operation context; PrintCorrection overwrites its print items, type and payments
        /// for each piece, then restores the type and payments.
        /// </summary>
        private OperationData opData;
        /// <summary>
        /// Holds every rebuilt Operation; AddItemInOperation runs the Calc methods over it, and the
        /// constructor sums its TotalPriceOut.
        /// </summary>
        private BindingSource bsCurrentOperation = new BindingSource();
        /// <summary>
        /// Data source of dgvPositions on the data step only.
        /// </summary>
        private BindingSource bsView = new BindingSource();
        /// <summary>
        /// Current wizard step; only GoNext and GoBack change it, and ShowStep must follow each
        /// change.
        /// </summary>
        private WizardStep step = WizardStep.Data;
        /// <summary>
        /// Used only for the per-line sums in AddItemInOperation.
        /// </summary>
        private MethodsOperations methodsOperations = new MethodsOperations();
        /// <summary>
        /// Filled once by LoadDocument in document order and never reordered; every piece and card
        /// refers to its entries.
        /// </summary>
        private readonly List<CorrectionLine> lines = new List<CorrectionLine>();
        /// <summary>
        /// Fiscal sign of each paper receipt, keyed by paper tax and typed on cancel cards; it
        /// survives card rebuilds.
        /// </summary>
        private readonly Dictionary<int, string> fiscalSigns = new Dictionary<int, string>();
        /// <summary>
        /// Typed amount text per pay key; it keeps entries after ClearCards disposes the rows.
        /// </summary>
        private readonly Dictionary<string, string> payTexts = new Dictionary<string, string>();
        /// <summary>
        /// Pay rows of the cards shown right now; cleared and refilled on every render.
        /// </summary>
        private readonly List<PayBox> payBoxes = new List<PayBox>();
        /// <summary>
        /// Positive payments stored on the document; KnownOldMix, EditorPayTypes and the payments
        /// label read them.
        /// </summary>
        private readonly List<Payment_v2> documentPayments = new List<Payment_v2>();
        /// <summary>
        /// Set by EnsurePaper; it stays true for the life of the form, even when the reason or
        /// flags change.
        /// </summary>
        private bool paperReady;
        /// <summary>
        /// While true, the reason, flag and tax-pick handlers ignore events raised by code that is
        /// filling controls.
        /// </summary>
        private bool uiLock;
        /// <summary>
        /// True while a render is posted and not yet run, so several changes in a row post one
        /// render.
        /// </summary>
        private bool rebuildQueued;
        /// <summary>
        /// Once set, ShowStep keeps the print button disabled on the payment step.
        /// </summary>
        private bool printDone;

        /// <summary>
        /// The order of steps matters: opData needs its organization before LoadDocument, because
        /// AddItemInOperation reads the organization's VAT group, and WireUi runs last so its first
        /// ShowStep sees the loaded lines and payments.
        /// </summary>
        public FReceiptCorrection(LormeVan.BusinesLogic.Document _selectedDocument)
        {
            selectedDocument = _selectedDocument;
            InitializeComponent();

            // A sale gets the income caption; every other operation type gets the income-return
            // caption.
            lblHeader.Text = selectedDocument.OperType == ECodeOperationType.Sale
                ? string.Format("Чек коррекции прихода №{0} от {1:dd.MM.yyyy}", selectedDocument.ReceiptNumber, selectedDocument.CreatedDateTime)
                : string.Format("Чек коррекции возврата прихода №{0} от {1:dd.MM.yyyy}", selectedDocument.ReceiptNumber, selectedDocument.CreatedDateTime);

            // TypeOperation holds the document's type here; PrintCorrection swaps it for each
            // piece and puts it back.
            opData = new OperationData
            {
                TypeOperation = (int)selectedDocument.OperType,
                CurrentDoc = selectedDocument.DocNumber,
                Object = selectedDocument.Object,
                Partner = selectedDocument.Partner
            };

            // A null organization means no organization-wide tax system or VAT override.
            opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == selectedDocument.OrganizationID);

            // Fills lines and bsCurrentOperation; if loading fails, the form opens with whatever
            // lines were loaded.
            LoadDocument(selectedDocument.ObjectID,
                         selectedDocument.DocNumber,
                         selectedDocument.DocPrefix,
                         (int)selectedDocument.OperType,
                         selectedDocument.MachineName);

            // Needs OperType, Object and CurrentDoc from opData above to look up the document's
            // payments.
            PreparingPayments();

            // The total shown on the data step is the sum of TotalPriceOut over the rebuilt
            // operations.
            var loadedOperations = bsCurrentOperation.List.OfType<Operation>().ToList();
            opData.Total(loadedOperations.Sum(o => o.TotalPriceOut));

            // A tax system id of 0 counts as no organization setting, the same test CurrentTax
            // makes.
            lblTaxSystem.Text = opData.Organization != null && opData.Organization.TaxSystemID != 0
                ? TaxName(opData.Organization.TaxSystemID)
                : "Без привязки, система берется из товара";

            // Setting index 0 raises kcbCorrectionType_SelectedIndexChanged, which disables the
            // order number box.
            kcbCorrectionType.SelectedIndex = 0;
            DateTime attached = selectedDocument.CreatedDateTime;
            // A creation date before 2000 is treated as unset, and today's date is used.
            kdtpCorrectionDate.Value = attached.Year < 2000 ? DateTime.Today : attached;

            // Starts the wizard on the data step.
            WireUi();
        }

        /// <summary>
        /// Fills opData.Payments with one empty Payment_v2 per offered pay type, then collects the
        /// document's own payments into documentPayments.
        /// </summary>
        private void PreparingPayments()
        {
            // Builds the editable pay types. Types switched off in settings, and SBP without an
            // active terminal, are skipped. None, Cashless and CashlessOut are never offered. Only
            // payments with a positive sum are kept from the document.
            PaymentsTypes.GetAll();

            foreach (PaymentsTypes type in PaymentsTypes.AllTypes)
            {
                switch ((ECodeTypePay)type.ID)
                {
                    // SBP needs at least one active terminal.
                    case ECodeTypePay.PayQR:
                        if (!PosService.ActiveSbpTerminals().Any())
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.CreditCard:
                        // Each of these settings defaults to true, so a setting that is missing
                        // keeps the pay type.
                        if (!Configuration_v2.GetBool("PayCard", true))
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.Bank:
                        if (!Configuration_v2.GetBool("PayBank", true))
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.Avans:
                        if (!Configuration_v2.GetBool("PayAvans", true))
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.Credit:
                        if (!Configuration_v2.GetBool("PayCredit", true))
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.Prepay:
                        if (!Configuration_v2.GetBool("Prepay", true))
                        {
                            continue;
                        }

                        break;
                    case ECodeTypePay.Multi:
                    case ECodeTypePay.Cashless:
                    case ECodeTypePay.CashlessOut:
                        continue;
                }

                // Pay types not named in the switch are always added.
                opData.Payments.Add(new Payment_v2(type.ID));
            }

            // Object id 0 is passed when the document has no object.
            var existing = Payments.Get((int)opData.OperType,
                                       opData.Object == null ? 0 : opData.Object.ID,
                                       opData.CurrentDoc);

            if (existing != null)
            {
                documentPayments.AddRange(existing.Where(payment => payment.PaySum > 0));
            }
        }

        /// <summary>
        /// Goods that can't be found are skipped. An exception is logged and the form keeps
        /// whatever lines were loaded before it.
        /// </summary>
        private void LoadDocument(int objectId, int docNumber, string docPrefix, int operType, string machineName)
        {
            try
            {
                // Re-reads the document, so the lines reflect what is stored, not what the
                // caller's Document holds in memory.
                var doc = Document.GetDocument(docPrefix, docNumber, objectId, operType, machineName, false);

                foreach (Operation opItem in doc.Items)
                {
                    Good_v3 good;
                    if (!Good_v3.Get(opItem.GoodID, out good))
                    {
                        continue;
                    }

                    // The document's price, quantity and discount override the card values, so
                    // Current starts out as the line that was sold.
                    var itemInOp = new Item(good)
                    {
                        PriceOut = opItem.PriceOut,
                        Quantity = opItem.Quantity,
                        Discount = opItem.Discount
                    };

                    if (opItem.AttributeID > 0)
                    {
                        GoodAttribute_v3 attr = TeltaRexData.Attributes.FirstOrDefault(a => a.ID == opItem.AttributeID);

                        // The price is set on the object returned by GetDeepClone, not on the
                        // entry in TeltaRexData.Attributes.
                        itemInOp.Attribute = attr == null
                            ? new GoodAttribute_v3() { ID = opItem.AttributeID }
                            : Serializing_v2.GetDeepClone(attr);

                        // With the attribute price set to the document price, PriceOutNotEdit
                        // below takes the document price.
                        itemInOp.Attribute.PriceOut = opItem.PriceOut;
                    }

                    // Each CorrectionLine keeps the stored operation as Source and the rebuilt one
                    // as Current.
                    Operation line = AddItemInOperation(itemInOp);
                    lines.Add(new CorrectionLine
                    {
                        Source = opItem,
                        Current = line
                    });
                }

                // The designer's columns bind by DataPropertyName to the Operation objects put
                // into bsView.
                dgvPositions.AutoGenerateColumns = false;
                dgvPositions.DataSource = bsView;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FReceiptCorrection.LoadDocument]", ELogStatus.Information);
            }
        }

        /// <summary>
        /// Builds an Operation from an item, appends it to bsCurrentOperation and returns that same
        /// object, so the CorrectionLine and the binding list share it.
        /// </summary>
        private Operation AddItemInOperation(Item item, List<ReceiptModifier> modifiers = null)
        {
            var op = new Operation();
            op.ID = item.ID;
            op.Good = item.Good;
            op.Ratio = item.Ratio;
            // A special name replaces the good's name for both display and print.
            op.DisplayName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.DisplayName : item.SpecialName;
            op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.PrintName : item.SpecialName;

            // PrintProductNameType: 0 uses the display name, 1 the print name, 2 the code plus
            // display name, 3 the code plus print name. Any other value keeps the print name set
            // above. A special name always wins.
            switch (CurrentSettings_v2.PrintProductNameType)
            {
                case 0:
                    op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.DisplayName : item.SpecialName;
                    break;
                case 1:
                    op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.PrintName : item.SpecialName;
                    break;
                case 2:
                    op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.Code + " " + item.Good.DisplayName : item.SpecialName;
                    break;
                case 3:
                    op.PrintName = string.IsNullOrWhiteSpace(item.SpecialName) ? item.Good.Code + " " + item.Good.PrintName : item.SpecialName;
                    break;
            }

            op.GroupID = item.Good.GroupID;
            // The item's own measure wins; otherwise the good's main measure is used.
            op.Measure = string.IsNullOrWhiteSpace(item.Measure) ? item.Good.MeasureMain : item.Measure;
            op.Discount = item.Discount;
            op.PriceIn = item.Good.PriceIn;
            // PriceIn and PriceInNotEdit both come from the card, since the document's purchase
            // price is not loaded.
            op.PriceInNotEdit = item.Good.PriceIn;

            decimal attributePrice = 0;
            if (item.Attribute != null)
            {
                op.AttributeID = item.Attribute.ID;
                op.AttributeValue = item.Attribute.Value;
                op.ExpirationDate = item.Attribute.ExpirationDate;
                attributePrice = item.Attribute.PriceOut;
            }

            // An attribute price of 0 falls back to the item's price.
            op.PriceOutNotEdit = Math.Round(attributePrice == 0 ? item.PriceOut : attributePrice, 2, MidpointRounding.AwayFromZero);
            op.PriceOut = Math.Round(item.PriceOut, 2, MidpointRounding.AwayFromZero);
            // The weight barcode takes precedence over the plain barcode when it is set.
            op.Barcode = string.IsNullOrWhiteSpace(item.Good.BarcodeWeight) ? item.Good.Barcode : item.Good.BarcodeWeight;
            op.Quantity = item.Quantity;
            op.Status = item.Status;
            op.Note = item.Note;

            // Modifier goods missing from the catalog are skipped, and the price of each comes
            // from its card, not from the receipt.
            if (modifiers != null && modifiers.Count > 0)
            {
                foreach (ReceiptModifier modifier in modifiers)
                {
                    Good_v3 modifierGood;
                    if (Good_v3.Get(modifier.GoodID, out modifierGood))
                    {
                        op.Modifiers.Add(new Item(modifierGood) { Quantity = modifier.Quantity, PriceOut = modifierGood.PriceOut });
                    }
                }
            }

            op.Set = item.Set;
            op.Subscription = item.Subscription;
            // Both VAT groups start from the good's VAT; only the output group may be replaced
            // below.
            op.VatInGroup = item.Good.VAT;
            op.VatOutGroup = item.Good.VAT;

            // The organization's VAT group replaces the good's VAT for output.
            if (opData.Organization != null && opData.Organization.VatGroupID != 0)
            {
                op.VatOutGroup = VAT.Get(opData.Organization.VatGroupID);
            }

            // The op goes into the binding source first, because the Calc methods work over that
            // list.
            bsCurrentOperation.Add(op);
            // The values come from calculations over the whole binding list at the moment this op
            // was added.
            op.VatIn = methodsOperations.CalcVatInSum(bsCurrentOperation);
            op.VatOut = methodsOperations.CalcVatOutSum(bsCurrentOperation);
            op.GoodTotal = methodsOperations.CalcTotalWithDiscount(bsCurrentOperation);
            return op;
        }

        /// <summary>
        /// Sets the first reason, attaches the change handlers and renders the first step.
        /// </summary>
        private void WireUi()
        {
            uiLock = true;
            // Index 0 is "Чек не печатался", so the form starts without a paper receipt.
            kcbReason.SelectedIndex = 0;
            uiLock = false;

            // A new reason invalidates manual moves made under the old layout.
            kcbReason.SelectedIndexChanged += (s, e) =>
            {
                if (uiLock)
                {
                    return;
                }

                foreach (CorrectionLine line in lines)
                {
                    line.WillManual = false;
                }
            };

            // Only the "Как будет" screen reflects these flags, so other steps are not rebuilt.
            chkPrice.CheckedChanged += (s, e) => { if (!uiLock && step == WizardStep.Will) RenderRight(); };
            chkVat.CheckedChanged += (s, e) => { if (!uiLock && step == WizardStep.Will) RenderRight(); };
            // Changing "СНО менялась" drops manual moves so ApplyWillTax can lay out every line
            // again.
            chkSno.CheckedChanged += (s, e) =>
            {
                if (uiLock)
                {
                    return;
                }

                foreach (CorrectionLine line in lines)
                {
                    line.WillManual = false;
                }

                if (step == WizardStep.Will) RenderRight();
            };

            // Overrides the 44-pixel rows set in the designer.
            dgvPositions.RowTemplate.Height = 32;
            dgvPositions.ReadOnly = true;

            // With AutoSize off the label fills its table row and wraps long payment lists.
            lblPayments.AutoSize = false;
            lblPayments.TextAlign = ContentAlignment.TopLeft;
            lblPayments.Font = new Font("Century Gothic", 9F);
            lblPayments.Padding = new Padding(4, 8, 4, 4);

            // Cards follow the panel width whenever it changes.
            pnlCards.Resize += (s, e) => FitCards();
            ShowStep();
        }

        private void kbBack_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void kbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void kbHelp_Click(object sender, EventArgs e)
        {
            // Shows a short summary with an expandable detailed text from HelpText.
            MessageExtra.Show_ExpandText(this,
                                         "Справка",
                                         "Как печатается чек коррекции",
                                         "Сначала данные. Если чек уже был, проверьте бумагу. Дальше видно, что уйдет на кассу. Оплата в конце.",
                                         string.Empty,
                                         "Подробнее",
                                         HelpText(),
                                         false);
        }

        /// <summary>
        /// Static help text for the cashier; the code never reads it.
        /// </summary>
        private static string HelpText()
        {
            return
                "Данные. Дата расчета, был чек или нет, самостоятельно или по предписанию." + "\n\n" +
                "Как было. Этот экран есть только если чек уже печатался. Если продажа помнит СНО, товар уже стоит на той кассе. " +
                "Старая продажа без этой записи раскладывается как раньше, строки переносят вручную. Касса в шапке относится ко всему чеку. " +
                "Несколько строк выделяют и переносят одной кнопкой. Цену и НДС правят в строке, если на бумаге было иначе." + "\n\n" +
                "Как будет. \"Цена менялась\" берет цену карточки и убирает старую скидку. " +
                "\"НДС менялась\" берет текущий НДС товара, а если у организации задан свой, то его. " +
                "\"СНО менялась\" раскладывает чеки по текущей кассе. Если касса осталась прежней, ее меняют в списке на этом экране." + "\n\n" +
                "Чек, который совпал с бумагой, подписан \"Не трогаем\" и не печатается. " +
                "Если с бумажного чека ушла только часть товаров, отменяется весь бумажный чек. Оставшиеся печатаются снова на своей кассе, перенесенные уходят отдельным чеком. " +
                "Чужой чек из-за этого не отменяется." + "\n\n" +
                "Если чека не было, сразу экран \"Как будет\": по одному чеку на каждую текущую кассу, с тем же признаком, что у документа." + "\n\n" +
                "Оплата. \"Было\" и \"Стало\" только у чеков, которые печатаем. Сумма должна сойтись со своим чеком. " +
                "Фискальный признак вписывают у снятия, на бумаге он указан как ФПД.";
        }

        /// <summary>
        /// Lays out the controls for the current step and then rebuilds the right side; it runs
        /// after every step change.
        /// </summary>
        private void ShowStep()
        {
            kbBack.Visible = step != WizardStep.Data;
            kbPay.Values.Text = step == WizardStep.Pay ? "Напечатать" : "Далее";
            // After a print the button stays disabled on the payment step, but going back relabels
            // it "Далее" and enables it again.
            kbPay.Enabled = step != WizardStep.Pay || !printDone;

            // "СНО менялась" only matters when a paper receipt exists; ApplyWillTax ignores it
            // otherwise.
            chkSno.Visible = IsFix();
            bool data = step == WizardStep.Data;
            bool preview = step == WizardStep.Will;
            bool payment = step == WizardStep.Pay;

            // These five group boxes fill rows 0 to 4 of tlpOperationData, which SetRow sizes
            // below.
            kgbWhat.Visible = data;
            kgbCorrectionDate.Visible = data;
            kgbCorrectionType.Visible = data;
            kgbCorrectionNumber.Visible = data;
            kgbOrganization.Visible = data;

            pnlFlags.Visible = preview;

            // Indexes follow the rows of tlpOperationData. A height of 0 hides a row, and row 6
            // takes the remaining space.
            SetRow(0, data, 52);
            SetRow(1, data, 50);
            SetRow(2, data, 50);
            SetRow(3, data, 50);
            SetRow(4, data, 50);
            // 96 fits three checkboxes. 68 is enough when "СНО менялась" is hidden.
            SetRow(5, preview, IsFix() ? 96 : 68);
            RowStyle paymentRow = tlpOperationData.RowStyles[6];
            paymentRow.SizeType = SizeType.Percent;
            paymentRow.Height = 100F;

            lblPayments.Visible = data || payment;
            // Lists every positive document payment with its pay type name.
            lblPayments.Text = documentPayments.Count == 0
                ? "В документе оплат нет."
                : "В документе: " + DescribePays(documentPayments.Select(item => (item.PayType, item.PaySum)));

            bool was = step == WizardStep.Was;
            // On "Как было" the left panel is hidden, and the cards take the full width.
            kgbOperationData.Visible = !was;
            var leftColumn = tlpForm.ColumnStyles[0];
            var rightColumn = tlpForm.ColumnStyles[1];
            // The right column always takes the remaining width; only the left column changes per
            // step.
            rightColumn.SizeType = SizeType.Percent;
            rightColumn.Width = 100F;

            if (was)
            {
                leftColumn.SizeType = SizeType.Absolute;
                leftColumn.Width = 0F;
                kgbPositions.Values.Heading = "Как было";
            }
            else if (preview)
            {
                leftColumn.SizeType = SizeType.Absolute;
                leftColumn.Width = 230F;
                kgbOperationData.Values.Heading = "Что менялось";
                kgbPositions.Values.Heading = "Как будет";
            }
            else if (payment)
            {
                leftColumn.SizeType = SizeType.Absolute;
                leftColumn.Width = 260F;
                kgbOperationData.Values.Heading = "Документ";
                kgbPositions.Values.Heading = "Оплата";
            }
            else
            {
                // The data step splits the width by percent instead of a fixed left column.
                leftColumn.SizeType = SizeType.Percent;
                leftColumn.Width = 38F;
                kgbOperationData.Values.Heading = "Данные";
                kgbPositions.Values.Heading = "Товары";
            }

            // Every step change ends in a full rebuild of the right side.
            RenderRight();
        }

        /// <summary>
        /// An index beyond the defined rows is ignored.
        /// </summary>
        private void SetRow(int row, bool visible, int height)
        {
            if (row >= tlpOperationData.RowStyles.Count)
            {
                return;
            }

            // Rows become absolute-sized, so a height of 0 collapses them completely.
            RowStyle style = tlpOperationData.RowStyles[row];
            style.SizeType = SizeType.Absolute;
            style.Height = visible ? height : 0;
        }

        /// <summary>
        /// The same button moves to the next step and, on the last step, prints.
        /// </summary>
        private void kbCashPay_Click(object sender, EventArgs e)
        {
            if (step != WizardStep.Pay)
            {
                GoNext();
                return;
            }

            DoPrint();
        }

        /// <summary>
        /// When ValidateStep fails the step stays the same and nothing is rebuilt.
        /// </summary>
        private void GoNext()
        {
            if (!ValidateStep())
            {
                return;
            }

            if (step == WizardStep.Data)
            {
                // The paper snapshot must exist before "Как было" opens, since that screen edits
                // it.
                EnsurePaper();
                // Without a paper receipt the "Как было" screen is skipped.
                step = IsFix() ? WizardStep.Was : WizardStep.Will;
            }
            else if (step == WizardStep.Was)
            {
                step = WizardStep.Will;
            }
            else if (step == WizardStep.Will)
            {
                step = WizardStep.Pay;
            }

            ShowStep();
        }

        /// <summary>
        /// Going back is not validated, and on the data step the step stays the same.
        /// </summary>
        private void GoBack()
        {
            if (step == WizardStep.Pay)
            {
                step = WizardStep.Will;
            }
            else if (step == WizardStep.Will)
            {
                // Skips "Как было" when there is no paper receipt, mirroring GoNext.
                step = IsFix() ? WizardStep.Was : WizardStep.Data;
            }
            else if (step == WizardStep.Was)
            {
                step = WizardStep.Data;
            }

            ShowStep();
        }

        /// <summary>
        /// Checks the rules for leaving the current step and shows the first problem found.
        /// </summary>
        private bool ValidateStep()
        {
            // A document without loaded goods blocks every step.
            if (lines.Count == 0)
            {
                AppLogs.ShowInfo("В документе нет товаров для чека.");
                return false;
            }

            if (step == WizardStep.Data)
            {
                // Only the date part is compared, so any time today passes.
                if (kdtpCorrectionDate.Value.Date > DateTime.Today)
                {
                    AppLogs.ShowInfo("Дата расчета не может быть позже сегодняшнего дня.");
                    return false;
                }

                // Index 1 is "По предписанию", which needs an order number.
                if (kcbCorrectionType.SelectedIndex == 1 && string.IsNullOrWhiteSpace(ktbCorrectionNumer.Text))
                {
                    AppLogs.ShowInfo("Впишите номер предписания.");
                    return false;
                }
            }

            if (step == WizardStep.Will)
            {
                // These are the same checks DoPrint runs, so problems show before the payment
                // screen.
                EnsurePaper();
                // Untouched pieces are left out, since they are never printed.
                List<PrintPiece> checks = BuildPieces().Where(piece => piece.Kind != PieceKind.Untouched).ToList();
                if (checks.Count == 0)
                {
                    AppLogs.ShowInfo("Все чеки совпали с бумагой. Печатать нечего.");
                    return false;
                }

                string missing = MissingPrinter(checks);
                if (missing != null)
                {
                    AppLogs.ShowInfo("Нет кассы \"" + missing + "\".");
                    return false;
                }

                if (IsFix())
                {
                    foreach (PrintPiece cancel in checks.Where(item => item.Kind == PieceKind.Cancel))
                    {
                        // Fiscal signs are stored per paper tax system, so each cancel needs its
                        // own sign.
                        if (string.IsNullOrWhiteSpace(FiscalText(cancel.PaperTax)))
                        {
                            AppLogs.ShowInfo("Впишите фискальный признак с ошибочного чека. На бумажном чеке он указан как ФПД.");
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Takes the paper snapshot once per form. Later calls do nothing, so edits made on the
        /// "Как было" screen are kept.
        /// </summary>
        private void EnsurePaper()
        {
            if (paperReady)
            {
                return;
            }

            foreach (CorrectionLine line in lines)
            {
                Operation op = line.Current;
                // The percentage discount is folded into the paper price, and PaperDiscount
                // becomes 0. Example: 199.99 at 5% is 199.99 − 9.9995 = 189.9905, rounded to
                // 189.99.
                line.PaperPrice = Math.Round(op.PriceOut - op.PriceOut / 100m * op.Discount, 2, MidpointRounding.AwayFromZero);
                line.PaperDiscount = 0;
                // The sale's stored tax system wins over the good's current one.
                line.PaperTax = PaperTax(line);
                // The paper VAT prefers the VAT stored on the sale, then the current line's VAT,
                // then VAT.Get(0).
                VAT vat = line.Source != null && line.Source.VatOutGroup != null ? line.Source.VatOutGroup : op.VatOutGroup;
                // VAT.Get(0) fills in when neither the sale nor the line has a VAT.
                line.PaperVat = vat == null ? VAT.Get(0) : (VAT)vat.Clone();
                // WillTax starts equal to the paper tax until ApplyWillTax or a manual move
                // changes it.
                line.WillTax = line.PaperTax;
            }

            paperReady = true;
        }

        /// <summary>
        /// Rebuilds the right side for the current step; QueueRender and the flag handlers call it
        /// as well as ShowStep.
        /// </summary>
        private void RenderRight()
        {
            // uiLock keeps TaxPicked and the flag handlers quiet while cards are rebuilt. finally
            // clears it even after the early return for the data step.
            uiLock = true;
            try
            {
                bool data = step == WizardStep.Data;
                dgvPositions.Visible = data;
                pnlCards.Visible = !data;

                if (data)
                {
                    // The grid shows the rebuilt operations directly, not GridRow wrappers.
                    bsView.DataSource = lines.Select(line => line.Current).ToList();
                    kgbPositions.Values.Description = string.Format("Сумма: {0:N2}", opData.TotalSum);
                    return;
                }

                // The Was, Will and Pay screens all read the Paper fields.
                EnsurePaper();
                // Typed amounts are saved in payTexts before this, by the AmountEdited handlers
                // and AddPayCard.
                ClearCards();
                if (step == WizardStep.Was)
                {
                    RenderWas();
                }
                else if (step == WizardStep.Will)
                {
                    RenderWill();
                }
                else
                {
                    RenderPay();
                }

                // New cards get the panel width only after they have been added.
                FitCards();
            }
            finally
            {
                uiLock = false;
            }
        }

        /// <summary>
        /// Removes and disposes every card; the panel's layout is suspended while it does so.
        /// </summary>
        private void ClearCards()
        {
            // The pay boxes point at rows of cards that are about to be disposed. The entered
            // amounts live on in payTexts.
            payBoxes.Clear();
            pnlCards.SuspendLayout();
            // Taking index 0 until the panel is empty avoids changing the collection while
            // iterating over it.
            while (pnlCards.Controls.Count > 0)
            {
                Control card = pnlCards.Controls[0];
                pnlCards.Controls.RemoveAt(0);
                card.Dispose();
            }

            pnlCards.ResumeLayout();
        }

        /// <summary>
        /// Builds one editable card per paper tax system and shows the paper total.
        /// </summary>
        private void RenderWas()
        {
            decimal total = 0;
            // Cards are ordered by register name, while BuildPieces orders pieces by tax name.
            foreach (int tax in lines.Select(line => line.PaperTax).Distinct().OrderBy(KassaName))
            {
                List<CorrectionLine> part = lines.Where(line => line.PaperTax == tax).ToList();
                decimal sum = part.Sum(PaperLineSum);
                total += sum;

                var card = NewCard();
                card.BackColor = Color.White;
                card.State = new CardContext { Paper = true, Tax = tax, Lines = part };
                card.Title = string.Format("Касса {0}, {1:N2}", KassaName(tax), sum);
                card.ToolsVisible = true;
                card.FiscalVisible = false;
                card.PayVisible = false;
                card.GoodsVisible = true;
                card.BindTaxes(TaxChoices());
                card.SelectTax(tax);
                // Only these cards pass true and the VAT list to BindGoods; RenderWill passes
                // false and null. Rows are not future, so price and VAT edits write into the line.
                card.BindGoods(part.Select(line => new GridRow(line, false, false, false)).ToList(), true, VatChoices());
                // Tax picks and moves on these cards change PaperTax, because the context has
                // Paper set.
                card.TaxPicked += OnTaxPicked;
                card.MoveRequested += OnMoveRequested;
                // The title is rebuilt from the captured lines after a grid edit. The list is
                // never empty, because each tax comes from an existing line.
                List<CorrectionLine> captured = part;
                card.GoodsEdited += (s, e) =>
                {
                    card.Title = string.Format("Касса {0}, {1:N2}", KassaName(captured[0].PaperTax), captured.Sum(PaperLineSum));
                };
                pnlCards.Controls.Add(card);
            }

            kgbPositions.Values.Description = string.Format("Сумма: {0:N2}", total);
        }

        /// <summary>
        /// Builds one card per piece, including Untouched ones, and shows the total that will be
        /// printed.
        /// </summary>
        private void RenderWill()
        {
            List<PrintPiece> pieces = BuildPieces();
            // When a paper receipt exists, the total counts only the receipts that will be printed
            // again. Without one, every Plain piece counts.
            decimal total = pieces.Where(piece => piece.Kind != PieceKind.Cancel && piece.Kind != PieceKind.Untouched).Sum(piece => piece.Sum);
            if (!IsFix())
            {
                total = pieces.Sum(piece => piece.Sum);
            }

            foreach (PrintPiece piece in pieces)
            {
                // Cancel rows show the paper values. Other rows may show the card price and
                // current VAT, depending on the flags.
                bool future = piece.Kind != PieceKind.Cancel;
                ChequeCorrectionCard card = NewCard();
                card.State = new CardContext { Paper = false, Tax = piece.Tax, Lines = piece.Lines, Piece = piece };
                card.Title = CardTitle(piece);
                card.FiscalVisible = piece.Kind == PieceKind.Cancel;
                card.ToolsVisible = piece.Kind == PieceKind.Correct || piece.Kind == PieceKind.Plain;
                card.PayVisible = false;
                card.GoodsVisible = true;
                if (piece.Kind == PieceKind.Untouched)
                {
                    // Untouched cards get a grey background to set them apart from the cards that
                    // print.
                    card.BackColor = Color.FromArgb(245, 245, 245);
                }

                if (piece.Kind == PieceKind.Cancel)
                {
                    // The saved sign is filled back in, because cards are rebuilt on every render.
                    card.FiscalSign = FiscalText(piece.PaperTax);
                    int paperTax = piece.PaperTax;
                    // The fiscal sign is stored trimmed under the paper tax system, so it survives
                    // re-renders and is shared by that receipt's group.
                    card.FiscalEdited += (s, e) => fiscalSigns[paperTax] = card.FiscalSign.Trim();
                }

                // Only Correct and Plain cards can re-assign lines on this screen.
                if (card.ToolsVisible)
                {
                    card.BindTaxes(TaxChoices());
                    card.SelectTax(piece.Tax);
                    card.TaxPicked += OnTaxPicked;
                    card.MoveRequested += OnMoveRequested;
                }

                // Cancel rows are built with future false, so they show the paper price and VAT
                // whatever the flags say.
                card.BindGoods(piece.Lines.Select(line => new GridRow(line, future, chkPrice.Checked, future && chkVat.Checked)).ToList(),
                               false,
                               null);
                pnlCards.Controls.Add(card);
            }

            kgbPositions.Values.Description = IsFix()
                ? string.Format("К печати: {0:N2}", total)
                : string.Format("Сумма: {0:N2}", total);
        }

        /// <summary>
        /// Builds the payment cards per group: a cancel gets a "Было" card and its corrections
        /// "Стало" cards, while groups without a cancel get a "Сумма" card per piece.
        /// </summary>
        private void RenderPay()
        {
            List<PrintPiece> pieces = BuildPieces().Where(piece => piece.Kind != PieceKind.Untouched).ToList();
            decimal total = 0;

            // Groups are ordered by their key, which is the paper tax or, for Plain pieces, the
            // will tax.
            foreach (var group in pieces.GroupBy(piece => piece.Group).OrderBy(group => group.Key))
            {
                PrintPiece cancel = group.FirstOrDefault(piece => piece.Kind == PieceKind.Cancel);
                List<PrintPiece> targets = group.Where(piece => piece.Kind == PieceKind.Correct || piece.Kind == PieceKind.Plain).ToList();

                if (cancel != null)
                {
                    // With a cancel, the total counts the cancel's sum rather than its
                    // corrections' sums.
                    total += cancel.Sum;
                    List<(int PayType, decimal Sum)> known = KnownOldMix(cancel.Sum);
                    // A known old mix is shown read-only, because it comes from the document's own
                    // payments.
                    AddPayCard(cancel, "Было", false, known, known != null);

                    // Each correction gets the old mix scaled to its own sum. An unknown old mix
                    // scales to nothing.
                    List<List<(int PayType, decimal Sum)>> mixes = targets.Select(piece => ScaleMix(known ?? new List<(int, decimal)>(), piece.Sum)).ToList();
                    // Example: a known mix of 100 and 50 split across corrections of 100 and 50
                    // gives 66.67 plus 33.33, and 33.33 plus 16.67.
                    for (int i = 0; i < targets.Count; i++)
                    {
                        // "Стало" is pre-filled only when the old mix is known. A guessed split
                        // would otherwise look like real data.
                        List<(int PayType, decimal Sum)> seed = known == null ? null : mixes[i];
                        AddPayCard(targets[i], "Стало", true, seed, false);
                    }
                }
                else
                {
                    // Groups without a cancel only occur when there is no paper receipt, and they
                    // hold Plain pieces.
                    foreach (PrintPiece piece in targets)
                    {
                        total += piece.Sum;
                        List<(int PayType, decimal Sum)> known = KnownOldMix(piece.Sum);
                        AddPayCard(piece, "Сумма", false, known, known != null);
                    }
                }
            }

            kgbPositions.Values.Description = string.Format("К печати: {0:N2}", total);
        }

        /// <summary>
        /// Adds a payment card with one row per editor pay type; each row takes its amount from
        /// payTexts first, then from the seed, and is left blank otherwise.
        /// </summary>
        private void AddPayCard(PrintPiece piece, string column, bool isNew, List<(int PayType, decimal Sum)> seed, bool readOnly)
        {
            ChequeCorrectionCard card = NewCard();
            card.Title = CardTitle(piece);
            card.ToolsVisible = false;
            card.FiscalVisible = false;
            card.GoodsVisible = false;
            card.PayVisible = true;
            card.PayCaption = column;
            // Starts from an empty row list, since every card here is new.
            card.ClearPayments();
            foreach (int payType in EditorPayTypes())
            {
                // The piece sum is part of the key. If a line moves or a flag changes the piece
                // sum, the typed amounts are not reused and the seed applies again. Example key:
                // "r:1:2|3|1:150.00".
                string key = PayKey(piece.Key, payType, isNew) + ":" + piece.Sum.ToString("0.00", CultureInfo.InvariantCulture);
                // Read-only rows still carry their amount, which ReadPays and TryRead read like
                // any other.
                var row = new PayAmountRow { Caption = PayName(payType), AmountReadOnly = readOnly };
                if (payTexts.ContainsKey(key))
                {
                    row.Amount = payTexts[key];
                }
                else if (seed != null)
                {
                    row.Amount = AmountText(seed, payType);
                }

                // Each row keeps payTexts up to date as the cashier types.
                row.AmountEdited += (s, e) => payTexts[key] = row.Amount;
                // The row's value is written back at once, even when unchanged, so a seeded amount
                // survives the next re-render.
                payTexts[key] = row.Amount;
                card.AddPayment(row);
                // Registers the row, so TryRead and ReadPays can find it by piece key, type and
                // column.
                payBoxes.Add(new PayBox { PieceKey = piece.Key, PayType = payType, IsNew = isNew, Row = row });
            }

            pnlCards.Controls.Add(card);
        }

        private ChequeCorrectionCard NewCard()
        {
            // The 12-pixel bottom margin separates the stacked cards.
            return new ChequeCorrectionCard { Margin = new Padding(0, 0, 0, 12) };
        }

        /// <summary>
        /// Cancel and print titles name the register of the piece's tax system, or say it is
        /// missing.
        /// </summary>
        private string CardTitle(PrintPiece piece)
        {
            switch (piece.Kind)
            {
                case PieceKind.Untouched:
                    return string.Format("Не трогаем, {0:N2}", piece.Sum);
                case PieceKind.Cancel:
                    return string.Format("Снимаем с кассы {0}, {1:N2}", KassaName(piece.Tax), piece.Sum);
                default:
                    return string.Format("Печатаем на кассе {0}, {1:N2}", KassaName(piece.Tax), piece.Sum);
            }
        }

        /// <summary>
        /// Moves every line of the card to the picked tax system. On "Как было" this changes
        /// PaperTax. On "Как будет" it changes WillTax and pins it with WillManual, so ApplyWillTax
        /// does not undo the move.
        /// </summary>
        private void OnTaxPicked(object sender, EventArgs e)
        {
            // uiLock makes the initial SelectTax during a render count as no pick.
            if (uiLock || !(sender is ChequeCorrectionCard card) || !(card.State is CardContext context))
            {
                return;
            }

            int tax = card.SelectedTax(context.Tax);
            // Picking the card's own tax system changes nothing.
            if (tax == context.Tax)
            {
                return;
            }

            foreach (CorrectionLine line in context.Lines)
            {
                if (context.Paper)
                {
                    line.PaperTax = tax;
                }
                else
                {
                    line.WillTax = tax;
                    line.WillManual = true;
                }
            }

            // The handler runs inside a card that re-rendering disposes, so the rebuild is posted
            // instead of run inline.
            QueueRender();
        }

        /// <summary>
        /// Moves only the selected rows, unlike OnTaxPicked, which moves every line of the card.
        /// </summary>
        private void OnMoveRequested(object sender, EventArgs e)
        {
            if (!(sender is ChequeCorrectionCard card) || !(card.State is CardContext context))
            {
                return;
            }

            // Falls back to the current row when no row is selected.
            List<CorrectionLine> selected = SelectedLines(card.Goods);
            if (selected.Count == 0)
            {
                AppLogs.ShowInfo("Выделите товары, которые нужно перенести.");
                return;
            }

            // When only one other tax system is in use, lines go there without asking. Otherwise
            // the cashier picks a target.
            int? destination = DestinationTax(context.Tax, context.Paper);
            // A cancelled dialog returns null, and the lines stay where they are.
            if (!destination.HasValue || destination.Value == context.Tax)
            {
                return;
            }

            foreach (CorrectionLine line in selected)
            {
                if (context.Paper)
                {
                    line.PaperTax = destination.Value;
                }
                else
                {
                    line.WillTax = destination.Value;
                    line.WillManual = true;
                }
            }

            QueueRender();
        }

        /// <summary>
        /// Example: a 600-pixel panel with 8-pixel padding on each side and a 17-pixel scrollbar
        /// gives cards 600 − 16 − 17 − 8 = 559 pixels wide.
        /// </summary>
        private void FitCards()
        {
            // Cards take the panel width minus padding, the scrollbar and 8 pixels, but never less
            // than 280.
            int width = pnlCards.ClientSize.Width - pnlCards.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth - 8;
            if (width < 280)
            {
                width = 280;
            }

            foreach (Control control in pnlCards.Controls)
            {
                control.Width = width;
            }
        }

        /// <summary>
        /// Several change events in a row lead to one rebuild. Nothing is queued before the window
        /// handle exists, and a form disposed in the meantime is not rendered.
        /// </summary>
        private void QueueRender()
        {
            if (rebuildQueued || !IsHandleCreated)
            {
                return;
            }

            rebuildQueued = true;
            // BeginInvoke posts the call to the message queue, so the handler that queued it
            // returns before its card is disposed.
            BeginInvoke(new Action(() =>
            {
                rebuildQueued = false;
                if (!IsDisposed)
                {
                    RenderRight();
                }
            }));
        }

        /// <summary>
        /// Selected rows are de-duplicated. When no row is selected, the current row is used.
        /// </summary>
        private List<CorrectionLine> SelectedLines(DataGridView grid)
        {
            var selected = new List<CorrectionLine>();
            if (grid == null)
            {
                return selected;
            }

            // Selected rows whose bound item is not a GridRow are skipped.
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                GridRow item = row.DataBoundItem as GridRow;
                if (item != null && !selected.Contains(item.Line))
                {
                    selected.Add(item.Line);
                }
            }

            if (selected.Count == 0 && grid.CurrentRow != null)
            {
                GridRow item = grid.CurrentRow.DataBoundItem as GridRow;
                if (item != null)
                {
                    selected.Add(item.Line);
                }
            }

            return selected;
        }

        /// <summary>
        /// Example: with lines on taxes 1, 1 and 2, moving from 1 leaves {2}, so lines go there
        /// without asking; no other tax, or two or more, opens the dialog.
        /// </summary>
        private int? DestinationTax(int fromTax, bool paper)
        {
            List<int> existing = (paper ? lines.Select(line => line.PaperTax) : lines.Select(line => line.WillTax))
                .Distinct()
                .Where(tax => tax != fromTax)
                .ToList();

            if (existing.Count == 1)
            {
                return existing[0];
            }

            return AskDestination(fromTax);
        }

        /// <summary>
        /// Offers every tax system except the source one. Returns null when the dialog is cancelled
        /// or nothing is picked.
        /// </summary>
        private int? AskDestination(int fromTax)
        {
            // Offers every tax type, including those with no register, which KassaName marks.
            List<int> types = ItemType.TaxTypes().Select(type => type.ID).Where(id => id != fromTax).ToList();
            // The using block disposes the dialog with its list and buttons once it closes.
            using (var form = new Form())
            {
                form.Text = "Куда перенести";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(420, 300);
                form.Font = new Font("Century Gothic", 9F);

                var box = new ListBox { IntegralHeight = false, Dock = DockStyle.Fill };
                foreach (int id in types)
                {
                    box.Items.Add(new ChequeTaxOption { ID = id, Name = KassaName(id) });
                }

                box.DisplayMember = "Name";

                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 46, Padding = new Padding(8) };
                var ok = new Button { Text = "Перенести", DialogResult = DialogResult.OK, Width = 120, Height = 30 };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 100, Height = 30 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(box);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (box.Items.Count > 0)
                {
                    // The first entry is preselected, so pressing Enter moves the lines straight
                    // away.
                    box.SelectedIndex = 0;
                }

                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return null;
                }

                // With an empty list nothing can be selected, and the result is null.
                return box.SelectedItem is ChequeTaxOption item ? item.ID : (int?)null;
            }
        }

        /// <summary>
        /// Validates again, collects payments, then prints group by group and reports how far
        /// printing got.
        /// </summary>
        private void DoPrint()
        {
            // Re-checks the data-step rules right before printing, since the fields stay editable
            // until then.
            if (kdtpCorrectionDate.Value.Date > DateTime.Today)
            {
                AppLogs.ShowInfo("Дата расчета не может быть позже сегодняшнего дня.");
                return;
            }

            if (kcbCorrectionType.SelectedIndex == 1 && string.IsNullOrWhiteSpace(ktbCorrectionNumer.Text))
            {
                AppLogs.ShowInfo("Впишите номер предписания.");
                return;
            }

            EnsurePaper();
            // BuildPieces also re-applies WillTax, so the plan matches the current flags.
            List<PrintPiece> pieces = BuildPieces().Where(piece => piece.Kind != PieceKind.Untouched).ToList();
            if (pieces.Count == 0)
            {
                AppLogs.ShowInfo("Все чеки совпали с бумагой. Печатать нечего.");
                return;
            }

            string missing = MissingPrinter(pieces);
            if (missing != null)
            {
                AppLogs.ShowInfo("Нет кассы \"" + missing + "\".");
                return;
            }

            if (IsFix())
            {
                foreach (PrintPiece cancel in pieces.Where(item => item.Kind == PieceKind.Cancel))
                {
                    if (string.IsNullOrWhiteSpace(FiscalText(cancel.PaperTax)))
                    {
                        AppLogs.ShowInfo("Впишите фискальный признак с ошибочного чека. На бумажном чеке он указан как ФПД.");
                        return;
                    }
                }
            }

            string error;
            // Checks every piece's payments before the first receipt goes out, so a bad amount
            // stops the whole run.
            if (!TryCollectPays(pieces, out error))
            {
                AppLogs.ShowInfo(error);
                return;
            }

            // The button stays disabled while receipts go out.
            kbPay.Enabled = false;
            bool printed = false;
            try
            {
                ECodeOperationType right = selectedDocument.OperType;
                // A cancel carries the opposite sign of the document. Income cancels with
                // IncomeReturn, and every other type cancels with Income.
                ECodeOperationType cancel = right == ECodeOperationType.Sale
                    ? ECodeOperationType.RefundClient
                    : ECodeOperationType.Sale;

                // GroupBy keeps the order in which groups first appear, so groups print in
                // BuildPieces order.
                foreach (var group in pieces.GroupBy(piece => piece.Group))
                {
                    // Inside a group the Cancel piece is printed before its corrections. The
                    // corrections of a paper receipt must never reach the register ahead of its
                    // reversal.
                    List<PrintPiece> sticked = group.OrderBy(piece => piece.Kind == PieceKind.Cancel ? 0 : 1).ToList();
                    // Tracks whether a correction of this group has printed, to choose the failure
                    // message.
                    bool doneRight = false;
                    foreach (PrintPiece piece in sticked)
                    {
                        ECodeOperationType sign = piece.Kind == PieceKind.Cancel ? cancel : right;
                        // The cancel flag goes in as PrintCorrection's paperValues argument. A
                        // Cancel piece is therefore printed with the paper price, discount and
                        // VAT. The other pieces follow the price and VAT flags.
                        bool cancelCheck = piece.Kind == PieceKind.Cancel;
                        // When a paper receipt exists, the fiscal sign of that receipt goes with
                        // every piece of its group, the corrections included.
                        string fiscal = IsFix() ? FiscalText(piece.PaperTax) : string.Empty;
                        // For pay amounts, Correct pieces read their "Стало" rows (isNew true).
                        // Cancel and Plain pieces read the rows added with isNew false.
                        bool paperValues = piece.Kind == PieceKind.Correct;
                        List<(int PayType, decimal Sum)> mix = ReadPays(piece.Key, paperValues);
                        if (!PrintCorrection(piece, sign, cancelCheck, mix, fiscal))
                        {
                            // If nothing has been printed yet, the form just returns, because
                            // PrintCorrection already reported the problem. Once anything is
                            // printed, the message names which stage stopped, so the cashier knows
                            // what to repeat.
                            if (!printed)
                            {
                                return;
                            }

                            if (!IsFix())
                            {
                                AppLogs.ShowInfo("Часть чеков уже напечатана. Следующий чек напечатать не удалось.");
                            }
                            else if (piece.Kind == PieceKind.Cancel)
                            {
                                AppLogs.ShowInfo("Часть чеков уже напечатана. Следующую отмену напечатать не удалось.");
                            }
                            else if (doneRight)
                            {
                                AppLogs.ShowInfo("Отмена и часть правильных чеков уже напечатаны. Оставшиеся повторите через вариант \"Чек не печатался\".");
                            }
                            else
                            {
                                AppLogs.ShowInfo("Отмена ошибочного чека напечатана. Правильный чек не напечатался. Повторите печать для этих товаров через вариант \"Чек не печатался\".");
                            }

                            return;
                        }

                        // printDone is never reset, so the payment step keeps the button disabled
                        // for the rest of the form's life.
                        printed = true;
                        printDone = true;
                        if (piece.Kind != PieceKind.Cancel)
                        {
                            doneRight = true;
                        }
                    }
                }

                // Counts Correct pieces across all groups.
                int rightCount = pieces.Count(piece => piece.Kind == PieceKind.Correct);
                if (!IsFix())
                {
                    AppLogs.ShowInfo(pieces.Count > 1 ? "Чеки коррекции напечатаны." : "Чек коррекции напечатан.");
                }
                else if (rightCount > 1)
                {
                    AppLogs.ShowInfo("Напечатаны отмена и правильные чеки.");
                }
                else
                {
                    AppLogs.ShowInfo("Напечатаны два чека: отмена ошибочного и правильный.");
                }
            }
            finally
            {
                if (!IsDisposed)
                {
                    // After anything has printed, the button stays disabled. A second press could
                    // otherwise print the same receipts again.
                    kbPay.Enabled = !printed;
                }
            }
        }

        /// <summary>
        /// Checks every printed piece's payments against its sum. When a paper receipt has exactly
        /// one correction with the same sum and its "Стало" rows are empty, the "Было" mix is
        /// copied into it first.
        /// </summary>
        private bool TryCollectPays(List<PrintPiece> pieces, out string error)
        {
            // Groups are checked in the same way RenderPay builds their cards.
            foreach (var group in pieces.GroupBy(piece => piece.Group))
            {
                PrintPiece cancel = group.FirstOrDefault(piece => piece.Kind == PieceKind.Cancel);
                List<PrintPiece> targets = group.Where(piece => piece.Kind == PieceKind.Correct || piece.Kind == PieceKind.Plain).ToList();
                if (cancel != null)
                {
                    List<(int PayType, decimal Sum)> oldMix;
                    // The cancel's mix comes from its isNew false rows, which are the "Было" rows.
                    if (!TryRead(cancel.Key, false, cancel.Sum, "Оплата отмены", out oldMix, out error))
                    {
                        return false;
                    }

                    // Copies the mix only when there is one correction, its sum matches and its
                    // rows hold no positive amount, so typed amounts are never overwritten.
                    if (targets.Count == 1 && SameMoney(targets[0].Sum, cancel.Sum) && ReadPays(targets[0].Key, true).Count == 0)
                    {
                        WritePays(targets[0].Key, true, oldMix);
                    }

                    foreach (PrintPiece target in targets)
                    {
                        List<(int PayType, decimal Sum)> mix;
                        if (!TryRead(target.Key, true, target.Sum, "Оплата правильного чека", out mix, out error))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Plain pieces read the isNew false rows added under "Сумма".
                    foreach (PrintPiece target in targets)
                    {
                        List<(int PayType, decimal Sum)> mix;
                        if (!TryRead(target.Key, false, target.Sum, "Оплата чека", out mix, out error))
                        {
                            return false;
                        }
                    }
                }
            }

            error = null;
            return true;
        }

        /// <summary>
        /// An amount that is not a number, or is negative, rejects the whole piece. An empty amount
        /// counts as zero. The mix must then add up to the expected sum within 0.01.
        /// </summary>
        private bool TryRead(string pieceKey, bool isNew, decimal expected, string caption, out List<(int PayType, decimal Sum)> mix, out string error)
        {
            // The first pass rejects any non-numeric or negative row before the sum is checked.
            foreach (PayBox box in payBoxes.Where(item => item.PieceKey == pieceKey && item.IsNew == isNew))
            {
                decimal value;
                if (!TryMoney(box.Row.Amount, out value) || value < 0)
                {
                    error = "Сумма оплаты должна быть числом не меньше нуля.";
                    mix = null;
                    return false;
                }
            }

            // Example: rows "100,00", "" and "50" against an expected 150 give a mix of two
            // entries summing to 150, which is accepted.
            mix = ReadPays(pieceKey, isNew);
            decimal summ = mix.Sum(pay => pay.Sum);
            if (!SameMoney(summ, expected))
            {
                error = string.Format("{0} должна быть {1:N2}. Сейчас {2:N2}.", caption, expected, summ);
                mix = null;
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Empty, zero and unparsable amounts are left out, so the result holds only real payments.
        /// </summary>
        private List<(int PayType, decimal Sum)> ReadPays(string pieceKey, bool isNew)
        {
            // Rows keep the order of payBoxes, which is the order of EditorPayTypes.
            var result = new List<(int PayType, decimal Sum)>();
            foreach (PayBox box in payBoxes.Where(item => item.PieceKey == pieceKey && item.IsNew == isNew))
            {
                decimal value;
                if (TryMoney(box.Row.Amount, out value) && value > 0)
                {
                    result.Add((box.PayType, value));
                }
            }

            return result;
        }

        /// <summary>
        /// Sets each matching row's text from the mix, so pay types not in the mix become blank.
        /// </summary>
        private void WritePays(string pieceKey, bool isNew, List<(int PayType, decimal Sum)> mix)
        {
            foreach (PayBox box in payBoxes.Where(item => item.PieceKey == pieceKey && item.IsNew == isNew))
            {
                box.Row.Amount = AmountText(mix, box.PayType);
                payTexts[PayKey(pieceKey, box.PayType, isNew)] = box.Row.Amount;
            }
        }

        /// <summary>
        /// Prints one piece on the register of its tax system and returns false on any refusal or
        /// printer error, with the problem already shown or logged.
        /// </summary>
        private bool PrintCorrection(PrintPiece piece, ECodeOperationType sign, bool paperValues, List<(int PayType, decimal Sum)> pays, string fiscalSign)
        {
            var printer = FindPrinter(piece.Tax);
            if (printer == null)
            {
                AppLogs.ShowInfo("Нет кассы \"" + TaxName(piece.Tax) + "\".");
                return false;
            }

            // opData is shared by all pieces of one print run. The payment sums and operation type
            // are saved here and put back in finally, so each piece starts from the same state.
            List<(Payment_v2 Pay, decimal PaySum, decimal GroupSum)> oldValues = opData.Payments
                .Select(p => (p, p.PaySum, p.SumGroupPay))
                .ToList();
            int oldType = opData.TypeOperation;

            try
            {
                // A non-zero printer.PayType means this register accepts a single pay type. A mix
                // of types, or a different type, is refused before anything is sent.
                if (printer.PayType != 0)
                {
                    // Zero amounts don't count as a second pay type.
                    List<(int PayType, decimal Sum)> selected = pays.Where(pay => pay.Sum > 0).ToList();
                    if (selected.Count > 1)
                    {
                        AppLogs.ShowInfo("Эта касса не печатает чек сразу несколькими способами оплаты. Оставьте один способ.");
                        return false;
                    }

                    if (selected.Count == 1 && selected[0].PayType != printer.PayType)
                    {
                        AppLogs.ShowInfo("Эта касса принимает только оплату \"" + PayName(printer.PayType) + "\".");
                        return false;
                    }
                }

                // Print items are rebuilt from scratch for every piece.
                opData.PrintItems.Clear();
                opData.TypeOperation = (int)sign;
                foreach (CorrectionLine line in piece.Lines)
                {
                    // Matches the zero-sum cases of FiscalLineSum, so printed lines agree with the
                    // piece sum.
                    if (line.Current.Good == null || line.Current.Good.ID == 0 || line.Current.Quantity == 0)
                    {
                        continue;
                    }

                    var print = (Operation)line.Current.Clone();
                    // Marks are cleared on the printed copy only, and the line in the form keeps
                    // its own.
                    print.Marks = null;

                    if (paperValues || !chkPrice.Checked)
                    {
                        // The paper price already includes the discount, so PaperDiscount is
                        // normally 0 here.
                        print.PriceOut = line.PaperPrice;
                        print.Discount = line.PaperDiscount;
                    }
                    else
                    {
                        // The card price goes out without the old discount, as WillLineSum counts
                        // it.
                        print.PriceOut = CardPrice(print);
                        print.Discount = 0;
                    }

                    // When the current VAT is used instead, the clone keeps Current's VatOutGroup.
                    if (paperValues || !chkVat.Checked)
                    {
                        if (line.PaperVat != null)
                        {
                            print.VatOutGroup = (VAT)line.PaperVat.Clone();
                        }
                    }

                    bool greenCode = false;
                    ReceiptPrintItem.Add(opData, print, ref greenCode);
                    // The tax system of the piece is stamped on the print item that was added
                    // last.
                    if (opData.PrintItems.Count > 0)
                    {
                        opData.PrintItems[opData.PrintItems.Count - 1].TaxSystem = piece.Tax;
                    }
                }

                if (opData.PrintItems.Count == 0)
                {
                    AppLogs.ShowInfo("В чеке нет товаров для печати.");
                    return false;
                }

                // Type is the index of the correction type box: 0 for "Самостоятельно", 1 for "По
                // предписанию".
                opData.ReceiptCorrection = new ReceiptCorrection
                {
                    FiscalSign = fiscalSign ?? string.Empty,
                    Type = kcbCorrectionType.SelectedIndex,
                    Number = kcbCorrectionType.SelectedIndex == 1 ? ktbCorrectionNumer.Text.Trim() : string.Empty,
                    Date = kdtpCorrectionDate.Value.Date
                };

                var template = new DataTemplate
                {
                    opData = opData,
                    SelectedDevicePrint = printer,
                    PositionDevice = 0
                };

                // The payments must be set before the total and ReceiptDataCollection, which read
                // opData.
                ApplyPays(pays);
                decimal summ = pays.Where(pay => pay.Sum > 0).Sum(pay => pay.Sum);
                // The receipt total is taken from the entered payments. TryCollectPays has already
                // checked that they match the piece sum within 0.01.
                opData.Total(summ);
                PrinterService.ReceiptDataCollection(template, template.opData, selectedDocument.DocNumber, summ);

                var host = new DeviceResponseHost();
                if (!PrinterService.ReceiptCorrect(template, host))
                {
                    // Uses the printer's response as the log text when there is one.
                    AppLogs.MessageLog(string.IsNullOrWhiteSpace(template.Response) ? "Касса не напечатала чек коррекции." : template.Response, ELogStatus.Critical);
                    return false;
                }

                return true;
            }
            finally
            {
                // PrintItems and ReceiptCorrection are not restored; the next piece overwrites
                // them.
                opData.TypeOperation = oldType;
                opData.Payments.Clear();
                foreach ((Payment_v2 pay, decimal paySum, decimal groupSum) in oldValues)
                {
                    pay.PaySum = paySum;
                    pay.SumGroupPay = groupSum;
                    // The same Payment_v2 objects go back in their old order, including ones whose
                    // sums ApplyPays zeroed.
                    opData.Payments.Add(pay);
                }
            }
        }

        /// <summary>
        /// The payment list is reset to exactly the given mix. All sums are zeroed, the entered
        /// ones are set, and zero entries are removed. PrintCorrection restores the original list
        /// afterwards.
        /// </summary>
        private void ApplyPays(List<(int PayType, decimal Sum)> pays)
        {
            // Zeroing first means types left out of the mix carry no stale amount from an earlier
            // piece.
            foreach (Payment_v2 payment in opData.Payments)
            {
                payment.PaySum = 0;
                payment.SumGroupPay = 0;
            }

            foreach ((int payType, decimal sum) part in pays.Where(pay => pay.Sum > 0))
            {
                // A type not already in opData gets a new payment entry.
                Payment_v2 item = opData.Payments.FirstOrDefault(pay => pay.PayType == part.payType);
                if (item == null)
                {
                    item = new Payment_v2(part.payType);
                    opData.Payments.Add(item);
                }

                item.PaySum = part.sum;
                item.SumGroupPay = part.sum;
            }

            // ToList copies the matches first, so the list is not changed while it is being
            // enumerated.
            foreach (Payment_v2 payment in opData.Payments.Where(pay => pay.PaySum <= 0).ToList())
            {
                opData.Payments.Remove(payment);
            }
        }

        /// <summary>
        /// Example with a paper receipt: lines A and B on paper tax 1, with B moved to tax 2, give
        /// Cancel "c:1" with A and B, Correct "r:1:1" with A and Correct "r:1:2" with B, all in
        /// group 1.
        /// </summary>
        private List<PrintPiece> BuildPieces()
        {
            // WillTax must be settled before grouping, because the Correct and Plain pieces are
            // keyed by it.
            ApplyWillTax();

            var result = new List<PrintPiece>();
            if (!IsFix())
            {
                // Pieces are ordered by tax name, so the cards and print order stay stable between
                // renders.
                foreach (var group in lines.GroupBy(line => line.WillTax).OrderBy(group => TaxName(group.Key)))
                {
                    List<CorrectionLine> part = group.ToList();
                    result.Add(new PrintPiece
                    {
                        Kind = PieceKind.Plain,
                        Key = "p:" + group.Key,
                        PaperTax = group.Key,
                        Tax = group.Key,
                        Group = group.Key,
                        Lines = part,
                        Sum = part.Sum(WillLineSum)
                    });
                }

                return result;
            }

            foreach (int paperTax in lines.Select(line => line.PaperTax).Distinct().OrderBy(TaxName))
            {
                List<CorrectionLine> part = lines.Where(line => line.PaperTax == paperTax).ToList();
                // This never triggers, because paper taxes are taken from the lines themselves.
                if (part.Count == 0)
                {
                    continue;
                }

                // An unchanged receipt is neither cancelled nor reprinted.
                if (ChequeUnchanged(paperTax))
                {
                    result.Add(new PrintPiece
                    {
                        Kind = PieceKind.Untouched,
                        Key = "u:" + paperTax,
                        PaperTax = paperTax,
                        Tax = paperTax,
                        Group = paperTax,
                        Lines = part,
                        Sum = part.Sum(PaperLineSum)
                    });
                    continue;
                }

                result.Add(new PrintPiece
                {
                    Kind = PieceKind.Cancel,
                    Key = "c:" + paperTax,
                    PaperTax = paperTax,
                    Tax = paperTax,
                    Group = paperTax,
                    Lines = part,
                    Sum = part.Sum(PaperLineSum)
                });

                // Every line of a changed receipt is printed again, including lines that stayed on
                // the same tax system.
                foreach (var group in part.GroupBy(line => line.WillTax).OrderBy(group => TaxName(group.Key)))
                {
                    List<CorrectionLine> rightPart = group.ToList();
                    result.Add(new PrintPiece
                    {
                        Kind = PieceKind.Correct,
                        Key = "r:" + paperTax + ":" + group.Key,
                        PaperTax = paperTax,
                        Tax = group.Key,
                        Group = paperTax,
                        Lines = rightPart,
                        Sum = rightPart.Sum(WillLineSum)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// WillTax follows the current tax system when there was no receipt, or when "СНО менялась"
        /// is checked. Otherwise it stays on the paper tax. Lines moved by hand keep their WillTax.
        /// </summary>
        private void ApplyWillTax()
        {
            bool sno = !IsFix() || chkSno.Checked;
            foreach (CorrectionLine line in lines)
            {
                if (!line.WillManual)
                {
                    // Without the flag, lines stay on their paper tax system unless they were
                    // moved by hand.
                    line.WillTax = sno ? CurrentTax(line) : line.PaperTax;
                }
            }
        }

        /// <summary>
        /// A paper receipt counts as unchanged only if every line keeps its tax system, its sum
        /// within 0.01 and its VAT id. A missing VAT compares as id 0.
        /// </summary>
        private bool ChequeUnchanged(int paperTax)
        {
            List<CorrectionLine> part = lines.Where(line => line.PaperTax == paperTax).ToList();
            if (part.Count == 0)
            {
                // A tax system without lines counts as unchanged.
                return true;
            }

            foreach (CorrectionLine line in part)
            {
                if (line.WillTax != paperTax || !SameMoney(WillLineSum(line), PaperLineSum(line)))
                {
                    return false;
                }

                // With "НДС менялась" the line's current output VAT is compared, and otherwise the
                // paper VAT.
                int willVat = chkVat.Checked
                    ? line.Current.VatOutGroup == null ? 0 : line.Current.VatOutGroup.ID
                    : line.PaperVat == null ? 0 : line.PaperVat.ID;
                int paperVat = line.PaperVat == null ? 0 : line.PaperVat.ID;
                if (willVat != paperVat)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the tax name of the first piece without a register, or null when every piece has
        /// one.
        /// </summary>
        private string MissingPrinter(IEnumerable<PrintPiece> pieces)
        {
            foreach (PrintPiece piece in pieces)
            {
                if (FindPrinter(piece.Tax) == null)
                {
                    return TaxName(piece.Tax);
                }
            }

            return null;
        }

        /// <summary>
        /// Tax systems with no entered sign give an empty string.
        /// </summary>
        private string FiscalText(int paperTax)
        {
            return fiscalSigns.ContainsKey(paperTax) ? fiscalSigns[paperTax] : string.Empty;
        }

        /// <summary>
        /// Example key: "c:2|1|0" is the "Было" row of pay type 1 for cancel piece "c:2".
        /// </summary>
        private static string PayKey(string pieceKey, int payType, bool isNew)
        {
            return pieceKey + "|" + payType + "|" + (isNew ? "1" : "0");
        }

        /// <summary>
        /// Offers the enabled pay types plus any used in the document. Types 1 and 3 are kept in
        /// every case. When that filter leaves nothing, all collected types are shown.
        /// </summary>
        private IEnumerable<int> EditorPayTypes()
        {
            var result = new List<int>();
            // At this point opData.Payments holds the types set up by PreparingPayments, because
            // PrintCorrection restores the list after each piece.
            foreach (Payment_v2 payment in opData.Payments)
            {
                if (!result.Contains(payment.PayType))
                {
                    result.Add(payment.PayType);
                }
            }

            foreach (Payment_v2 payment in documentPayments)
            {
                if (!result.Contains(payment.PayType))
                {
                    result.Add(payment.PayType);
                }
            }

            // Types used in the document are always offered, even when the settings switch them
            // off.
            List<int> used = documentPayments.Select(pay => pay.PayType).ToList();
            if (used.Count == 0)
            {
                // Example: offered types 1, 2, 3 and 5 with no document payments give {1, 3}.
                List<int> basic = result.Where(type => type == 1 || type == 3).ToList();
                return basic.Count > 0 ? basic : result;
            }

            // Example: offered types 1, 2, 3 and 5 with a document payment of type 5 give {1, 3,
            // 5}.
            List<int> known = result.Where(type => used.Contains(type) || type == 1 || type == 3).ToList();
            return known.Count > 0 ? known : result;
        }

        /// <summary>
        /// The old payment mix is guessed only when it is certain. With one positive payment, the
        /// whole receipt sum goes to its type. With several payments, the mix is used only for a
        /// single tax system whose payments add up to this receipt. Otherwise the result is null
        /// and the cashier fills the amounts in.
        /// </summary>
        private List<(int PayType, decimal Sum)> KnownOldMix(decimal chequeSum)
        {
            List<Payment_v2> payments = documentPayments.Where(pay => pay.PaySum > 0).ToList();
            if (payments.Count == 1)
            {
                // Example: one card payment of 150 and a receipt sum of 90 give a card payment of
                // 90.
                return new List<(int, decimal)> { (payments[0].PayType, chequeSum) };
            }

            // The tax systems are counted on paper when there is a receipt, and on WillTax
            // otherwise.
            int taxes = IsFix()
                ? lines.Select(line => line.PaperTax).Distinct().Count()
                : lines.Select(line => line.WillTax).Distinct().Count();
            if (taxes == 1 && payments.Count > 1 && SameMoney(payments.Sum(pay => pay.PaySum), chequeSum))
            {
                return payments.Select(pay => (pay.PayType, pay.PaySum)).ToList();
            }

            return null;
        }

        /// <summary>
        /// Splits a payment mix in proportion to a new target. The last part takes the rounding
        /// remainder, so the parts always add up to the target. Example: 100 + 50 scaled to 100
        /// gives 66.67, then 100 − 66.67 = 33.33.
        /// </summary>
        private static List<(int PayType, decimal Sum)> ScaleMix(List<(int PayType, decimal Sum)> mix, decimal target)
        {
            List<(int PayType, decimal Sum)> real = mix.Where(pay => pay.Sum > 0).ToList();
            // An empty mix or a non-positive target gives an empty list, and the pay rows then
            // stay blank.
            if (real.Count == 0 || target <= 0)
            {
                return new List<(int, decimal)>();
            }

            // oldSum is positive, because only positive parts are kept.
            decimal oldSum = real.Sum(pay => pay.Sum);
            // Equal sums return the positive parts unchanged, with no rounding.
            if (SameMoney(oldSum, target))
            {
                return real.Select(pay => (pay.PayType, pay.Sum)).ToList();
            }

            var result = new List<(int, decimal)>();
            decimal left = 0;
            for (int i = 0; i < real.Count; i++)
            {
                decimal value = i == real.Count - 1
                    ? Math.Round(target - left, 2, MidpointRounding.AwayFromZero)
                    : Math.Round(real[i].Sum / oldSum * target, 2, MidpointRounding.AwayFromZero);
                left += value;
                result.Add((real[i].PayType, value));
            }

            return result;
        }

        /// <summary>
        /// The amount is formatted with N2 in the current culture, and zero shows as an empty box.
        /// </summary>
        private static string AmountText(List<(int PayType, decimal Sum)> mix, int payType)
        {
            // Several entries of the same type are added together.
            decimal value = mix.Where(pay => pay.PayType == payType).Sum(pay => pay.Sum);
            return value == 0 ? string.Empty : value.ToString("N2");
        }

        private static string DescribePays(IEnumerable<(int PayType, decimal Sum)> mix)
        {
            // Example: a card payment of 150 reads as the card type's name followed by 150.00.
            List<string> items = mix.Where(pay => pay.Sum > 0)
                                   .Select(pay => string.Format("{0} {1:N2}", PayName(pay.PayType), pay.Sum))
                                   .ToList();
            return items.Count == 0 ? "нет оплаты" : string.Join(", ", items);
        }

        /// <summary>
        /// Unknown ids, or a missing type list, show as "Оплата".
        /// </summary>
        private static string PayName(int payType)
        {
            PaymentsTypes.GetAll();
            return PaymentsTypes.AllTypes == null
                ? "Оплата"
                : PaymentsTypes.AllTypes.FirstOrDefault(type => type.ID == payType)?.Name ?? "Оплата";
        }

        /// <summary>
        /// Lets a TextBox take only digits, control keys and one decimal separator.
        /// </summary>
        private void MoneyKeyPress(object sender, KeyPressEventArgs e)
        {
            var box = sender as TextBox;
            if (box == null)
            {
                return;
            }

            // Both '.' and ',' turn into the configured separator, and a second separator is
            // refused.
            char separator = MoneySeparator();
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator;
                // Handled set to true drops the key when the box already holds a separator.
                e.Handled = box.Text.IndexOf(separator) >= 0;
                return;
            }

            // Control keys such as Backspace pass, so the text can still be edited.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// First character of the configured separator, or of the culture's decimal separator when
        /// none is set.
        /// </summary>
        private static char MoneySeparator()
        {
            return string.IsNullOrEmpty(CurrentSettings_v2.Separator)
                ? CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]
                : CurrentSettings_v2.Separator[0];
        }

        /// <summary>
        /// Spaces and non-breaking spaces are removed so N2 text with group separators parses back.
        /// Empty text is 0. ru-RU is tried first, then invariant with a comma turned into a dot.
        /// Example: "1 234,50" gives 1234.50.
        /// </summary>
        private static bool TryMoney(string text, out decimal value)
        {
            // Example: "1 234,50" becomes "1234,50" here.
            text = (text ?? string.Empty).Trim().Replace(" ", string.Empty).Replace("\u00A0", string.Empty);
            if (text.Length == 0)
            {
                value = 0;
                return true;
            }

            // ru-RU reads a comma as the decimal separator.
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.GetCultureInfo("ru-RU"), out value))
            {
                return true;
            }

            // Example: "12.5" fails under ru-RU and is read as 12.5 here.
            return decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Money counts as equal below one kopeck of difference. Example: 10.00 and 10.009 match,
        /// 10.00 and 10.01 do not.
        /// </summary>
        private static bool SameMoney(decimal left, decimal right)
        {
            return Math.Abs(left - right) < 0.01m;
        }

        /// <summary>
        /// Uses PaperPrice and PaperDiscount, which is normally 0 after EnsurePaper.
        /// </summary>
        private decimal PaperLineSum(CorrectionLine line)
        {
            return FiscalLineSum(line.Current, line.PaperPrice, line.PaperDiscount);
        }

        /// <summary>
        /// With "Цена менялась" the card price is used and the old discount is dropped.
        /// </summary>
        private decimal WillLineSum(CorrectionLine line)
        {
            if (chkPrice.Checked)
            {
                return FiscalLineSum(line.Current, CardPrice(line.Current), 0);
            }

            return PaperLineSum(line);
        }

        /// <summary>
        /// Sum of one line as it goes to the register. The discount applies to the main price only.
        /// Modifiers are added per unit at their own price, then multiplied by the quantity.
        /// Example: 100 at 10% is 90.00, plus a 5.00 modifier gives 95.00, times 3 is 285.00.
        /// </summary>
        private static decimal FiscalLineSum(Operation op, decimal priceOut, decimal discount)
        {
            // Lines with no good, good id 0 or zero quantity count as 0 here and are skipped when
            // printing.
            if (op == null || op.Good == null || op.Good.ID == 0 || op.Quantity == 0)
            {
                return 0;
            }

            // Example: 199.99 at 5% gives 189.99 per unit before modifiers are added.
            decimal oneMain = Math.Round(priceOut - priceOut / 100m * discount, 2, MidpointRounding.AwayFromZero);
            if (op.Modifiers != null && op.Modifiers.Count > 0)
            {
                // Each modifier adds its price times its own quantity to one unit of the main
                // good.
                oneMain += op.Modifiers.Sum(modifier => modifier.PriceOut * modifier.Quantity);
            }

            return Math.Round(oneMain * op.Quantity, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Card price order: the attribute price if above 0, then the good's price if above 0, then
        /// the price on the line.
        /// </summary>
        private static decimal CardPrice(Operation op)
        {
            if (op.AttributeID > 0)
            {
                GoodAttribute_v3 attribute = TeltaRexData.Attributes.FirstOrDefault(item => item.ID == op.AttributeID);
                if (attribute != null && attribute.PriceOut > 0)
                {
                    return attribute.PriceOut;
                }
            }

            return op.Good != null && op.Good.PriceOut > 0 ? op.Good.PriceOut : op.PriceOut;
        }

        /// <summary>
        /// Index 1 is "В чеке ошибка": a paper receipt exists and must be cancelled.
        /// </summary>
        private bool IsFix()
        {
            return kcbReason != null && kcbReason.SelectedIndex == 1;
        }

        /// <summary>
        /// Uses the tax system stored on the sale when there is one, and otherwise the good's tax
        /// system.
        /// </summary>
        private int PaperTax(CorrectionLine line)
        {
            if (line.Source != null && line.Source.TaxSystem != 0)
            {
                return line.Source.TaxSystem;
            }

            return GoodTax(line);
        }

        /// <summary>
        /// Gives 0 when the line, its good or the good's property is missing.
        /// </summary>
        private int GoodTax(CorrectionLine line)
        {
            return line.Current == null || line.Current.Good == null || line.Current.Good.Property == null
                ? 0
                : line.Current.Good.Property.TaxSystem;
        }

        /// <summary>
        /// The organization's tax system overrides the goods' own.
        /// </summary>
        private int CurrentTax(CorrectionLine line)
        {
            if (opData.Organization != null && opData.Organization.TaxSystemID != 0)
            {
                return opData.Organization.TaxSystemID;
            }

            return GoodTax(line);
        }

        /// <summary>
        /// Tax ids not found in the tax types show as "Без СНО".
        /// </summary>
        private static string TaxName(int taxSystem)
        {
            return ItemType.TaxTypes().FirstOrDefault(type => type.ID == taxSystem)?.Name ?? "Без СНО";
        }

        /// <summary>
        /// A tax system without a register shows its tax name followed by ", нет кассы".
        /// </summary>
        private static string KassaName(int taxSystem)
        {
            PrinterDevice printer = FindPrinter(taxSystem);
            return printer == null ? TaxName(taxSystem) + ", нет кассы" : printer.Name;
        }

        /// <summary>
        /// Returns the first active fiscal printer set to this tax system, or null.
        /// </summary>
        private static PrinterDevice FindPrinter(int taxSystem)
        {
            return PrinterService.ActiveFiscalPrinters().FirstOrDefault(printer => printer.TaxSystem == taxSystem);
        }

        /// <summary>
        /// Lists every tax type, labelled with its register name or the no-register text.
        /// </summary>
        private static List<ChequeTaxOption> TaxChoices()
        {
            return ItemType.TaxTypes()
                           .Select(type => new ChequeTaxOption { ID = type.ID, Name = KassaName(type.ID) })
                           .ToList();
        }

        /// <summary>
        /// Paper VATs missing from the loaded list are added, and id 0 is always present, so every
        /// paper value can be shown and picked.
        /// </summary>
        private List<VAT> VatChoices()
        {
            if (TeltaRexData.VATs == null || TeltaRexData.VATs.Count == 0)
            {
                // Loads the VAT list only when it is missing or empty.
                VAT.GetAll();
            }

            // A copy is returned, so adding paper VATs never changes TeltaRexData.VATs.
            var result = TeltaRexData.VATs == null ? new List<VAT>() : TeltaRexData.VATs.ToList();
            foreach (CorrectionLine line in lines)
            {
                if (line.PaperVat != null && !result.Any(vat => vat.ID == line.PaperVat.ID))
                {
                    result.Add(line.PaperVat);
                }
            }

            if (!result.Any(vat => vat.ID == 0))
            {
                result.Insert(0, VAT.Get(0));
            }

            return result;
        }

        /// <summary>
        /// The order number is editable only for "По предписанию".
        /// </summary>
        private void kcbCorrectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            kgbCorrectionNumber.Enabled = kcbCorrectionType.SelectedIndex == 1;
        }

        /// <summary>
        /// Disposes the designer components and then the form, together with the controls that are
        /// still on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// tlpForm holds the button bar, the header and the two group boxes; ShowStep later resizes
        /// its columns and the rows of tlpOperationData.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReceiptCorrection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.flpTop = new System.Windows.Forms.FlowLayoutPanel();
            this.kbBack = new Krypton.Toolkit.KryptonButton();
            this.kbPay = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbHelp = new Krypton.Toolkit.KryptonButton();
            this.kgbPositions = new Krypton.Toolkit.KryptonGroupBox();
            this.pnlCards = new System.Windows.Forms.FlowLayoutPanel();
            this.dgvPositions = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kgbOperationData = new Krypton.Toolkit.KryptonGroupBox();
            this.tlpOperationData = new System.Windows.Forms.TableLayoutPanel();
            this.kgbWhat = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbReason = new Krypton.Toolkit.KryptonComboBox();
            this.kgbCorrectionDate = new Krypton.Toolkit.KryptonGroupBox();
            this.kdtpCorrectionDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.kgbCorrectionType = new Krypton.Toolkit.KryptonGroupBox();
            this.kcbCorrectionType = new Krypton.Toolkit.KryptonComboBox();
            this.kgbCorrectionNumber = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbCorrectionNumer = new Krypton.Toolkit.KryptonTextBox();
            this.kgbOrganization = new Krypton.Toolkit.KryptonGroupBox();
            this.lblTaxSystem = new System.Windows.Forms.Label();
            this.pnlFlags = new System.Windows.Forms.Panel();
            this.chkPrice = new System.Windows.Forms.CheckBox();
            this.chkVat = new System.Windows.Forms.CheckBox();
            this.chkSno = new System.Windows.Forms.CheckBox();
            this.lblPayments = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.kgbFiscalSign = new Krypton.Toolkit.KryptonGroupBox();
            this.ktbFiscalSign = new Krypton.Toolkit.KryptonTextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpForm.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbPositions.Panel)).BeginInit();
            this.kgbPositions.Panel.SuspendLayout();
            this.kgbPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperationData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperationData.Panel)).BeginInit();
            this.kgbOperationData.Panel.SuspendLayout();
            this.kgbOperationData.SuspendLayout();
            this.tlpOperationData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbWhat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbWhat.Panel)).BeginInit();
            this.kgbWhat.Panel.SuspendLayout();
            this.kgbWhat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionDate.Panel)).BeginInit();
            this.kgbCorrectionDate.Panel.SuspendLayout();
            this.kgbCorrectionDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionType.Panel)).BeginInit();
            this.kgbCorrectionType.Panel.SuspendLayout();
            this.kgbCorrectionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kcbCorrectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionNumber.Panel)).BeginInit();
            this.kgbCorrectionNumber.Panel.SuspendLayout();
            this.kgbCorrectionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).BeginInit();
            this.kgbOrganization.Panel.SuspendLayout();
            this.kgbOrganization.SuspendLayout();
            this.pnlFlags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbFiscalSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbFiscalSign.Panel)).BeginInit();
            this.kgbFiscalSign.Panel.SuspendLayout();
            this.kgbFiscalSign.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 2;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.55334F));
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.44666F));
            this.tlpForm.Controls.Add(this.flpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgbPositions, 1, 2);
            this.tlpForm.Controls.Add(this.kgbOperationData, 0, 2);
            this.tlpForm.Controls.Add(this.lblHeader, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 3;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(994, 677);
            this.tlpForm.TabIndex = 0;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = System.Drawing.Color.Transparent;
            this.tlpForm.SetColumnSpan(this.flpTop, 2);
            this.flpTop.Controls.Add(this.kbBack);
            this.flpTop.Controls.Add(this.kbPay);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Controls.Add(this.kbHelp);
            this.flpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTop.Location = new System.Drawing.Point(0, 0);
            this.flpTop.Margin = new System.Windows.Forms.Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(994, 50);
            this.flpTop.TabIndex = 23;
            // 
            // kbBack
            // 
            this.kbBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbBack.Location = new System.Drawing.Point(3, 3);
            this.kbBack.Name = "kbBack";
            this.kbBack.Size = new System.Drawing.Size(110, 44);
            this.kbBack.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbBack.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbBack.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbBack.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbBack.StateCommon.Border.Rounding = 20F;
            this.kbBack.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F);
            this.kbBack.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbBack.StateTracking.Border.Rounding = 20F;
            this.kbBack.TabIndex = 24;
            this.kbBack.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbBack.Values.Text = "Назад";
            this.kbBack.Visible = false;
            this.kbBack.Click += new System.EventHandler(this.kbBack_Click);
            // 
            // kbPay
            // 
            this.kbPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbPay.Location = new System.Drawing.Point(119, 3);
            this.kbPay.Name = "kbPay";
            this.kbPay.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbPay.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbPay.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPay.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPay.Size = new System.Drawing.Size(200, 44);
            this.kbPay.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbPay.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbPay.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbPay.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPay.StateCommon.Border.Rounding = 20F;
            this.kbPay.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbPay.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPay.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbPay.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbPay.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbPay.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbPay.StateTracking.Border.Rounding = 20F;
            this.kbPay.TabIndex = 23;
            this.kbPay.Tag = "1";
            this.kbPay.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbPay.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbPay.Values.Image")));
            this.kbPay.Values.Text = "Печать чека";
            this.kbPay.Click += new System.EventHandler(this.kbCashPay_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.Location = new System.Drawing.Point(325, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new System.Drawing.Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new System.EventHandler(this.kbClose_Click);
            // 
            // kbHelp
            // 
            this.kbHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbHelp.Location = new System.Drawing.Point(425, 3);
            this.kbHelp.Name = "kbHelp";
            this.kbHelp.Size = new System.Drawing.Size(44, 44);
            this.kbHelp.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbHelp.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbHelp.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbHelp.StateCommon.Border.Rounding = 22F;
            this.kbHelp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 12F);
            this.kbHelp.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbHelp.StateTracking.Border.Rounding = 22F;
            this.kbHelp.TabIndex = 25;
            this.kbHelp.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbHelp.Values.Text = "?";
            this.kbHelp.Click += new System.EventHandler(this.kbHelp_Click);
            // 
            // kgbPositions
            // 
            this.kgbPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbPositions.Location = new System.Drawing.Point(376, 83);
            this.kgbPositions.Panel.Controls.Add(this.pnlCards);
            this.kgbPositions.Panel.Controls.Add(this.dgvPositions);
            this.kgbPositions.Size = new System.Drawing.Size(615, 591);
            this.kgbPositions.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbPositions.StateCommon.Content.LongText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbPositions.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbPositions.TabIndex = 24;
            this.kgbPositions.Values.Heading = "Чек";
            // 
            // pnlCards
            // 
            this.pnlCards.AutoScroll = true;
            this.pnlCards.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.pnlCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCards.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlCards.Location = new System.Drawing.Point(0, 0);
            this.pnlCards.Name = "pnlCards";
            this.pnlCards.Padding = new System.Windows.Forms.Padding(8);
            this.pnlCards.Size = new System.Drawing.Size(611, 566);
            this.pnlCards.TabIndex = 1;
            this.pnlCards.WrapContents = false;
            // 
            // dgvPositions
            // 
            this.dgvPositions.AllowUserToAddRows = false;
            this.dgvPositions.AllowUserToDeleteRows = false;
            this.dgvPositions.AllowUserToResizeColumns = false;
            this.dgvPositions.AllowUserToResizeRows = false;
            this.dgvPositions.BackgroundColor = System.Drawing.Color.White;
            this.dgvPositions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPositions.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.dgvPositions.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPositions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPositions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colQuantity,
            this.colMeasure,
            this.colPrice});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPositions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPositions.Location = new System.Drawing.Point(0, 0);
            this.dgvPositions.Name = "dgvPositions";
            this.dgvPositions.ReadOnly = true;
            this.dgvPositions.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPositions.RowHeadersVisible = false;
            this.dgvPositions.RowHeadersWidth = 51;
            this.dgvPositions.RowTemplate.Height = 44;
            this.dgvPositions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPositions.Size = new System.Drawing.Size(611, 566);
            this.dgvPositions.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "DisplayName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colName.HeaderText = "Наименование";
            this.colName.MinimumWidth = 6;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = null;
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.MinimumWidth = 6;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 87;
            // 
            // colMeasure
            // 
            this.colMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMeasure.DataPropertyName = "Measure";
            this.colMeasure.HeaderText = "Ед.изм.";
            this.colMeasure.MinimumWidth = 6;
            this.colMeasure.Name = "colMeasure";
            this.colMeasure.ReadOnly = true;
            this.colMeasure.Width = 87;
            // 
            // colPrice
            // 
            this.colPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPrice.DataPropertyName = "PriceOut";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPrice.HeaderText = "Цена";
            this.colPrice.MinimumWidth = 6;
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 74;
            // 
            // kgbOperationData
            // 
            this.kgbOperationData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOperationData.Location = new System.Drawing.Point(3, 83);
            this.kgbOperationData.Panel.Controls.Add(this.tlpOperationData);
            this.kgbOperationData.Size = new System.Drawing.Size(367, 591);
            this.kgbOperationData.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbOperationData.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbOperationData.TabIndex = 25;
            this.kgbOperationData.Values.Heading = "Данные операции";
            // 
            // tlpOperationData
            // 
            this.tlpOperationData.BackColor = System.Drawing.Color.Transparent;
            this.tlpOperationData.ColumnCount = 1;
            this.tlpOperationData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOperationData.Controls.Add(this.kgbWhat, 0, 0);
            this.tlpOperationData.Controls.Add(this.kgbCorrectionDate, 0, 1);
            this.tlpOperationData.Controls.Add(this.kgbCorrectionType, 0, 2);
            this.tlpOperationData.Controls.Add(this.kgbCorrectionNumber, 0, 3);
            this.tlpOperationData.Controls.Add(this.kgbOrganization, 0, 4);
            this.tlpOperationData.Controls.Add(this.pnlFlags, 0, 5);
            this.tlpOperationData.Controls.Add(this.lblPayments, 0, 6);
            this.tlpOperationData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOperationData.Location = new System.Drawing.Point(0, 0);
            this.tlpOperationData.Name = "tlpOperationData";
            this.tlpOperationData.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpOperationData.RowCount = 7;
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpOperationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOperationData.Size = new System.Drawing.Size(363, 566);
            this.tlpOperationData.TabIndex = 1;
            // 
            // kgbWhat
            // 
            this.kgbWhat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbWhat.Location = new System.Drawing.Point(6, 3);
            this.kgbWhat.Panel.Controls.Add(this.kcbReason);
            this.kgbWhat.Size = new System.Drawing.Size(351, 46);
            this.kgbWhat.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbWhat.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.kgbWhat.TabIndex = 3;
            this.kgbWhat.Values.Heading = "Что делаем";
            // 
            // kcbReason
            // 
            this.kcbReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbReason.DropDownWidth = 266;
            this.kcbReason.Items.AddRange(new object[] {
            "Чек не печатался",
            "В чеке ошибка"});
            this.kcbReason.Location = new System.Drawing.Point(0, 0);
            this.kcbReason.Name = "kcbReason";
            this.kcbReason.Size = new System.Drawing.Size(347, 21);
            this.kcbReason.TabIndex = 0;
            // 
            // kgbCorrectionDate
            // 
            this.kgbCorrectionDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCorrectionDate.Location = new System.Drawing.Point(6, 55);
            this.kgbCorrectionDate.Panel.Controls.Add(this.kdtpCorrectionDate);
            this.kgbCorrectionDate.Size = new System.Drawing.Size(351, 44);
            this.kgbCorrectionDate.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbCorrectionDate.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbCorrectionDate.TabIndex = 1;
            this.kgbCorrectionDate.Values.Heading = "Дата расчета";
            // 
            // kdtpCorrectionDate
            // 
            this.kdtpCorrectionDate.CalendarTodayText = "Сегодня:";
            this.kdtpCorrectionDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kdtpCorrectionDate.Location = new System.Drawing.Point(0, 0);
            this.kdtpCorrectionDate.Name = "kdtpCorrectionDate";
            this.kdtpCorrectionDate.Size = new System.Drawing.Size(347, 19);
            this.kdtpCorrectionDate.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kdtpCorrectionDate.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kdtpCorrectionDate.StateCommon.Content.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kdtpCorrectionDate.TabIndex = 1;
            // 
            // kgbCorrectionType
            // 
            this.kgbCorrectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCorrectionType.Location = new System.Drawing.Point(6, 105);
            this.kgbCorrectionType.Panel.Controls.Add(this.kcbCorrectionType);
            this.kgbCorrectionType.Size = new System.Drawing.Size(351, 44);
            this.kgbCorrectionType.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbCorrectionType.TabIndex = 1;
            this.kgbCorrectionType.Values.Heading = "Тип коррекции";
            // 
            // kcbCorrectionType
            // 
            this.kcbCorrectionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kcbCorrectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbCorrectionType.DropDownWidth = 266;
            this.kcbCorrectionType.IntegralHeight = false;
            this.kcbCorrectionType.Items.AddRange(new object[] {
            "Самостоятельно",
            "По предписанию"});
            this.kcbCorrectionType.Location = new System.Drawing.Point(0, 0);
            this.kcbCorrectionType.Name = "kcbCorrectionType";
            this.kcbCorrectionType.Size = new System.Drawing.Size(347, 16);
            this.kcbCorrectionType.StateCommon.ComboBox.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.kcbCorrectionType.StateCommon.ComboBox.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kcbCorrectionType.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kcbCorrectionType.TabIndex = 1;
            this.kcbCorrectionType.SelectedIndexChanged += new System.EventHandler(this.kcbCorrectionType_SelectedIndexChanged);
            // 
            // kgbCorrectionNumber
            // 
            this.kgbCorrectionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbCorrectionNumber.Location = new System.Drawing.Point(6, 155);
            this.kgbCorrectionNumber.Panel.Controls.Add(this.ktbCorrectionNumer);
            this.kgbCorrectionNumber.Size = new System.Drawing.Size(351, 44);
            this.kgbCorrectionNumber.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbCorrectionNumber.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbCorrectionNumber.TabIndex = 1;
            this.kgbCorrectionNumber.Values.Heading = "Номер предписания";
            // 
            // ktbCorrectionNumer
            // 
            this.ktbCorrectionNumer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbCorrectionNumer.Location = new System.Drawing.Point(0, 0);
            this.ktbCorrectionNumer.Name = "ktbCorrectionNumer";
            this.ktbCorrectionNumer.Size = new System.Drawing.Size(347, 25);
            this.ktbCorrectionNumer.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbCorrectionNumer.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbCorrectionNumer.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.ktbCorrectionNumer.TabIndex = 1;
            // 
            // kgbOrganization
            // 
            this.kgbOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbOrganization.Location = new System.Drawing.Point(6, 205);
            this.kgbOrganization.Panel.Controls.Add(this.lblTaxSystem);
            this.kgbOrganization.Size = new System.Drawing.Size(351, 44);
            this.kgbOrganization.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbOrganization.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbOrganization.TabIndex = 1;
            this.kgbOrganization.Values.Heading = "СНО организации";
            // 
            // lblTaxSystem
            // 
            this.lblTaxSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxSystem.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTaxSystem.Location = new System.Drawing.Point(0, 0);
            this.lblTaxSystem.Name = "lblTaxSystem";
            this.lblTaxSystem.Size = new System.Drawing.Size(347, 19);
            this.lblTaxSystem.TabIndex = 1;
            this.lblTaxSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFlags
            // 
            this.pnlFlags.BackColor = System.Drawing.Color.White;
            this.pnlFlags.Controls.Add(this.chkPrice);
            this.pnlFlags.Controls.Add(this.chkVat);
            this.pnlFlags.Controls.Add(this.chkSno);
            this.pnlFlags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFlags.Location = new System.Drawing.Point(6, 255);
            this.pnlFlags.Name = "pnlFlags";
            this.pnlFlags.Size = new System.Drawing.Size(351, 90);
            this.pnlFlags.TabIndex = 4;
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Font = new System.Drawing.Font("Century Gothic", 9.5F);
            this.chkPrice.Location = new System.Drawing.Point(8, 8);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(157, 25);
            this.chkPrice.TabIndex = 0;
            this.chkPrice.Text = "Цена менялась";
            // 
            // chkVat
            // 
            this.chkVat.AutoSize = true;
            this.chkVat.Font = new System.Drawing.Font("Century Gothic", 9.5F);
            this.chkVat.Location = new System.Drawing.Point(8, 36);
            this.chkVat.Name = "chkVat";
            this.chkVat.Size = new System.Drawing.Size(151, 25);
            this.chkVat.TabIndex = 1;
            this.chkVat.Text = "НДС менялась";
            // 
            // chkSno
            // 
            this.chkSno.AutoSize = true;
            this.chkSno.Font = new System.Drawing.Font("Century Gothic", 9.5F);
            this.chkSno.Location = new System.Drawing.Point(8, 64);
            this.chkSno.Name = "chkSno";
            this.chkSno.Size = new System.Drawing.Size(153, 25);
            this.chkSno.TabIndex = 2;
            this.chkSno.Text = "СНО менялась";
            // 
            // lblPayments
            // 
            this.lblPayments.AutoSize = true;
            this.lblPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPayments.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayments.Location = new System.Drawing.Point(6, 348);
            this.lblPayments.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblPayments.Name = "lblPayments";
            this.lblPayments.Size = new System.Drawing.Size(351, 215);
            this.lblPayments.TabIndex = 2;
            this.lblPayments.Text = "Проведённые оплаты:";
            this.lblPayments.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.tlpForm.SetColumnSpan(this.lblHeader, 2);
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.Location = new System.Drawing.Point(3, 50);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(988, 30);
            this.lblHeader.TabIndex = 27;
            this.lblHeader.Text = "Чек коррекции прихода";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kgbFiscalSign
            // 
            this.kgbFiscalSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgbFiscalSign.Location = new System.Drawing.Point(6, 3);
            this.kgbFiscalSign.Panel.Controls.Add(this.ktbFiscalSign);
            this.kgbFiscalSign.Size = new System.Drawing.Size(270, 44);
            this.kgbFiscalSign.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kgbFiscalSign.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kgbFiscalSign.TabIndex = 1;
            this.kgbFiscalSign.Values.Heading = "Фискальный признак";
            // 
            // ktbFiscalSign
            // 
            this.ktbFiscalSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ktbFiscalSign.Location = new System.Drawing.Point(0, 0);
            this.ktbFiscalSign.Name = "ktbFiscalSign";
            this.ktbFiscalSign.Size = new System.Drawing.Size(266, 25);
            this.ktbFiscalSign.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            this.ktbFiscalSign.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.ktbFiscalSign.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Наименование";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Кол-во";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 125;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Ед.изм.";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 125;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Цена";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 125;
            // 
            // FReceiptCorrection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(980, 660);
            this.Name = "FReceiptCorrection";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Чек коррекции";
            this.tlpForm.ResumeLayout(false);
            this.tlpForm.PerformLayout();
            this.flpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPositions.Panel)).EndInit();
            this.kgbPositions.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbPositions)).EndInit();
            this.kgbPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperationData.Panel)).EndInit();
            this.kgbOperationData.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOperationData)).EndInit();
            this.kgbOperationData.ResumeLayout(false);
            this.tlpOperationData.ResumeLayout(false);
            this.tlpOperationData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbWhat.Panel)).EndInit();
            this.kgbWhat.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbWhat)).EndInit();
            this.kgbWhat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionDate.Panel)).EndInit();
            this.kgbCorrectionDate.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionDate)).EndInit();
            this.kgbCorrectionDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionType.Panel)).EndInit();
            this.kgbCorrectionType.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionType)).EndInit();
            this.kgbCorrectionType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kcbCorrectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionNumber.Panel)).EndInit();
            this.kgbCorrectionNumber.Panel.ResumeLayout(false);
            this.kgbCorrectionNumber.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbCorrectionNumber)).EndInit();
            this.kgbCorrectionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization.Panel)).EndInit();
            this.kgbOrganization.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgbOrganization)).EndInit();
            this.kgbOrganization.ResumeLayout(false);
            this.pnlFlags.ResumeLayout(false);
            this.pnlFlags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbFiscalSign.Panel)).EndInit();
            this.kgbFiscalSign.Panel.ResumeLayout(false);
            this.kgbFiscalSign.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgbFiscalSign)).EndInit();
            this.kgbFiscalSign.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbBack;
        /// <summary>
        /// One button for both "Далее" and "Напечатать"; ShowStep and DoPrint set its text and
        /// Enabled state.
        /// </summary>
        private Krypton.Toolkit.KryptonButton kbPay;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbHelp;
        /// <summary>
        /// A top-down flow panel without wrapping; cards stack in it and FitCards sets their width.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlCards;
        private Krypton.Toolkit.KryptonGroupBox kgbWhat;
        /// <summary>
        /// Index 0 means no receipt was printed, index 1 means a receipt with an error; IsFix reads
        /// it.
        /// </summary>
        private Krypton.Toolkit.KryptonComboBox kcbReason;
        private System.Windows.Forms.Panel pnlFlags;
        /// <summary>
        /// Read by GridRow, WillLineSum and PrintCorrection at render and print time.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrice;
        /// <summary>
        /// Read by GridRow, ChequeUnchanged and PrintCorrection.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVat;
        /// <summary>
        /// Visible only when IsFix holds; ApplyWillTax reads it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSno;
        private Krypton.Toolkit.KryptonGroupBox kgbPositions;
        private Krypton.Toolkit.KryptonGroupBox kgbOperationData;
        /// <summary>
        /// Shown only on the data step; it is read-only, and its rows are 32 pixels high after
        /// WireUi.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPositions;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Seven rows that ShowStep shows or hides by height through SetRow.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpOperationData;

        #region COLUMNS

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        #endregion COLUMNS

        private Krypton.Toolkit.KryptonGroupBox kgbFiscalSign;
        private Krypton.Toolkit.KryptonTextBox ktbFiscalSign;
        /// <summary>
        /// Shows the document's payments on the data and payment steps.
        /// </summary>
        private System.Windows.Forms.Label lblPayments;
        private Krypton.Toolkit.KryptonGroupBox kgbOrganization;
        /// <summary>
        /// Shows the organization's tax system, or a note that the goods decide it.
        /// </summary>
        private System.Windows.Forms.Label lblTaxSystem;

        /// <summary>
        /// Bound to Operation.DisplayName.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMeasure;
        /// <summary>
        /// Bound to the document price, PriceOut, not the card price.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private Krypton.Toolkit.KryptonGroupBox kgbCorrectionType;
        /// <summary>
        /// Index 1 needs an order number, checked in ValidateStep and DoPrint.
        /// </summary>
        private Krypton.Toolkit.KryptonComboBox kcbCorrectionType;
        private Krypton.Toolkit.KryptonGroupBox kgbCorrectionNumber;
        /// <summary>
        /// Trimmed and sent as the order number only for index 1 of the correction type.
        /// </summary>
        private Krypton.Toolkit.KryptonTextBox ktbCorrectionNumer;
        private Krypton.Toolkit.KryptonGroupBox kgbCorrectionDate;
        /// <summary>
        /// Its date part goes into the correction data; it can't be later than today.
        /// </summary>
        private Krypton.Toolkit.KryptonDateTimePicker kdtpCorrectionDate;
    }
}
