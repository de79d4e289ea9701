/*
 * Saves the form's operation document in two ways: a draft save that keeps the document open, and
 * a save-and-apply that writes the operation rows and can add payment, cash book, prepayment and
 * scheduler records before offering print documents. SaveApply checks the database connection and
 * the device that created a draft, asks for payment through FPay for most operation types, and
 * calls SaveApplyOperation. SaveApplyOperation collects rows and receipt data, can send a fiscal
 * receipt, marks shipping and calls SaveOperationDB. SaveOperationDB works inside one transaction
 * scope and passes payment saving to SavePayments, which either splits SumDefault amounts against
 * the total after a device request or records each PaySum as entered. The methods share the form's
 * opData, dtOperations, printData and data fields, and the isSaveClick and IsAutoSave flags
 * coordinate the save button with autosave.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager;
using LormeVan.Resources;
using LormeVan.UI.Components;
using LormeVan.UI.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static LormeVan.DeviceManager.Scripts;

namespace LormeVan.UI
{
    public partial class FOperations : ThemeForm
    {
        /// <summary>
        /// Records the payments of opData under docNumber and returns false at the first failed
        /// Payments.AddPayment, leaving what was already written to the caller's transaction scope.
        /// Without a device request it passes the work to SavePaymentsSimple. Otherwise it works on
        /// SumDefault values: the first card payment is placed first, then the rest of the document
        /// total is spread over the other payment types.
        /// </summary>
        private bool SavePayments(int docNumber, bool isRequestDevice)
        {
            if (!isRequestDevice)
                return SavePaymentsSimple(docNumber);

            // sum starts at the document total and goes down as amounts are recorded in full; the
            // non-card payments are compared against it.
            var sum = opData.TotalSum;
            var itemSum = default(decimal);

            // Если пришла оплата картой то записать эту сумму как первую
            foreach (var payment in opData.Payments)
            {
                itemSum = payment.SumDefault;
                if (payment.PayType != (int)ECodeTypePay.CreditCard) continue;
                // Only the first card payment is looked at: a zero amount stops the search, and a
                // non-zero one is recorded and ends the loop.
                if (itemSum == 0) break;
                // This AddPayment overload takes the note followed by an empty string; the card
                // amount then comes off the total, e.g. total 1000 with card 400 leaves 600 for
                // the other types.
                if (!Payments.AddPayment(opData, docNumber, itemSum, payment.PayType, payment.Note,"")) return false;
                sum -= itemSum;
                break;
            }

            foreach (var payment in opData.Payments)
            {
                itemSum = payment.SumDefault;
                // Card payments were handled by the first loop, and zero amounts record nothing.
                if (payment.PayType == (int)ECodeTypePay.CreditCard) continue;
                if (itemSum == 0) continue;

                // Three cases, by what the amount leaves of the remaining sum: it matches it
                // exactly, exceeds it, or falls short of it.
                if (sum - itemSum == 0)
                {
                    if (payment.PayType == (int)ECodeTypePay.Avans || payment.PayType == (int)ECodeTypePay.Credit)
                    {
                        // The whole remaining sum is recorded; Avans and Credit use the overload
                        // with an extra 0 before the note and get no cash book or prepayment
                        // record. sum is not reduced in this branch.
                        if (!Payments.AddPayment(opData, docNumber, sum, payment.PayType, 0, payment.Note)) return false;
                    }
                    else if (payment.PayType == (int)ECodeTypePay.Prepay)
                    {
                        if (!Payments.AddPayment(opData, docNumber, sum, payment.PayType, payment.Note)) return false;
                        // A prepayment spent on this document is logged as a negative Prepayment
                        // entry of the same amount; PartnerID falls back to 0 when opData has no
                        // partner.
                        new Prepayment()
                        {
                            OperType = opData.TypeOperation,
                            DocNumber = docNumber,
                            ObjectID = opData.Object.ID,
                            PartnerID = opData.Partner == null ? 0 : opData.Partner.ID,
                            Sum = -sum,
                            Transaction = Lang.ОплатаПредоплатойВБазовыхОперациях
                        }.Add();
                    }
                    else
                    {
                        // Any other payment type also gets a cash book record for the sum, with
                        // Sign derived from the operation type.
                        if (!Payments.AddPayment(opData, docNumber, sum, payment.PayType, payment.Note)) return false;
                        if (payment.PayType != (int)ECodeTypePay.CreditCard)
                            new CashBook()
                            {
                                CashType = opData.TypeOperation,
                                DocNumber = docNumber,
                                ObjectID = opData.Object.ID,
                                PaySum = sum,
                                PayType = payment.PayType,
                                Sign = GetSign.SignPay(opData.TypeOperation),
                                PartnerOffer = opData.Partner.ID
                            }.AddCashRecord();
                    }
                }
                else if (sum - itemSum < 0)
                {
                    if (payment.PayType == (int)ECodeTypePay.Avans || payment.PayType == (int)ECodeTypePay.Credit)
                    {
                        // The amount exceeds what remains, so the recorded amount is itemSum less
                        // opData.RestSum rather than sum, e.g. itemSum 700 with RestSum 100
                        // records 600; the same figure goes into every record of this branch.
                        if (!Payments.AddPayment(opData, docNumber, itemSum - opData.RestSum, payment.PayType, 0, payment.Note)) return false;
                    }
                    else if (payment.PayType == (int)ECodeTypePay.Prepay)
                    {
                        if (!Payments.AddPayment(opData, docNumber, itemSum - opData.RestSum, payment.PayType, payment.Note)) return false;
                        new Prepayment()
                        {
                            DocNumber = docNumber,
                            ObjectID = opData.Object.ID,
                            PartnerID = opData.Partner.ID,
                            OperType = opData.TypeOperation,
                            Sum = -(itemSum - opData.RestSum),
                            Transaction = Lang.ОплатаПредоплатойВБазовыхОперациях
                        }.Add();
                    }
                    else
                    {
                        if (!Payments.AddPayment(opData, docNumber, itemSum - opData.RestSum, payment.PayType, payment.Note)) return false;
                        new CashBook()
                        {
                            CashType = opData.TypeOperation,
                            DocNumber = docNumber,
                            ObjectID = opData.Object.ID,
                            PaySum = itemSum - opData.RestSum,
                            PayType = payment.PayType,
                            Sign = GetSign.SignPay(opData.TypeOperation),
                            PartnerOffer = opData.Partner.ID
                        }.AddCashRecord();
                    }
                }
                else // sum - itemSum > 0 Общая сумма больше чем сумма по типу оплаты
                {
                    if (payment.PayType == (int)ECodeTypePay.Avans || payment.PayType == (int)ECodeTypePay.Credit)
                    {
                        // The amount is smaller than what remains: it is recorded in full and
                        // taken off sum, e.g. 600 left and 250 paid leaves 350 for the next
                        // payment type.
                        if (!Payments.AddPayment(opData, docNumber, itemSum, payment.PayType, 0, payment.Note))
                            return false;
                        sum -= itemSum;
                    }
                    else if (payment.PayType == (int)ECodeTypePay.Prepay)
                    {
                        if (!Payments.AddPayment(opData, docNumber, itemSum, payment.PayType, payment.Note))
                            return false;
                        sum -= itemSum;
                        // The spent prepayment is logged as a negative entry for the full itemSum,
                        // after sum has already been reduced.
                        new Prepayment()
                        {
                            DocNumber = docNumber,
                            ObjectID = opData.Object.ID,
                            PartnerID = opData.Partner.ID,
                            OperType = opData.TypeOperation,
                            Sum = -itemSum,
                            Transaction = Lang.ОплатаПредоплатойВБазовыхОперациях
                        }.Add();
                    }
                    else
                    {
                        if (!Payments.AddPayment(opData, docNumber, itemSum, payment.PayType, payment.Note))
                            return false;
                        // Cash book record for the full amount; sum is reduced only after both the
                        // payment and the cash record have been written.
                        new CashBook()
                        {
                            CashType = opData.TypeOperation,
                            DocNumber = docNumber,
                            ObjectID = opData.Object.ID,
                            PaySum = itemSum,
                            PayType = payment.PayType,
                            Sign = GetSign.SignPay(opData.TypeOperation),
                            PartnerOffer = opData.Partner.ID
                        }.AddCashRecord();
                        sum -= itemSum;
                    }
                }
            }

            // Reached once every non-zero payment has been recorded; any part of the total that no
            // payment covered is left to the caller, which for Sale compares paid and total sums.
            return true;
        }

        /// <summary>
        /// Records each non-zero PaySum as entered, with no splitting against the document total,
        /// and adds the amounts up for the log entry. It returns false at the first failed
        /// AddPayment, before the log line is written.
        /// </summary>
        private bool SavePaymentsSimple(int docNumber)
        {
            decimal paySum = 0;
            foreach (var payment in opData.Payments)
            {
                if (payment.PaySum == 0) continue;

                // Avans and Credit use the overload with an extra 0; Prepay also logs a negative
                // Prepayment entry; every other type gets a plain payment record.
                if (payment.PayType == (int)ECodeTypePay.Avans || payment.PayType == (int)ECodeTypePay.Credit)
                {
                    if (!Payments.AddPayment(opData, docNumber, payment.PaySum, payment.PayType, 0, payment.Note)) return false;
                }
                else if (payment.PayType == (int)ECodeTypePay.Prepay)
                {
                    if (!Payments.AddPayment(opData, docNumber, payment.PaySum, payment.PayType, payment.Note)) return false;
                    new Prepayment()
                    {
                        OperType = opData.TypeOperation,
                        DocNumber = docNumber,
                        ObjectID = opData.Object.ID,
                        PartnerID = opData.Partner == null ? 0 : opData.Partner.ID,
                        Sum = -payment.PaySum,
                        Transaction = Lang.ОплатаПредоплатойВБазовыхОперациях
                    }.Add();
                }
                else
                {
                    if (!Payments.AddPayment(opData, docNumber, payment.PaySum, payment.PayType, payment.Note)) return false;
                }

                paySum += payment.PaySum;
                // Only Cash payments reach the cash book here. The record is dated with
                // opData.PayDate for the document, creation and edit times, and AddCashRecord is
                // asked to show its messages.
                if (payment.PayType == (int)ECodeTypePay.Cash)
                    new CashBook()
                    {
                        CashType = opData.TypeOperation,
                        DocNumber = docNumber,
                        ObjectID = opData.Object.ID,
                        PaySum = payment.PaySum,
                        PayType = payment.PayType,
                        Sign = GetSign.SignPay(opData.TypeOperation),
                        DateDoc = opData.PayDate,
                        CreatedDateTime = opData.PayDate,
                        EditedDateTime = opData.PayDate,
                        PartnerOffer = opData.Partner.ID
                    }.AddCashRecord(IsOpenMessage: true);
            }

            // paySum holds every recorded amount, e.g. 300 cash plus 200 by card logs 500.
            ApplicationLog.AddRecord(string.Format(Lang.ОплаченДокументНаСумму, docNumber, Text, paySum));
            return true;
        }

        /// <summary>
        /// Writes the operation inside the scope from TransactionBuilder.TransactionSuppress: first
        /// the rows of dtOperations, then payments by operation type, then draft removal, the
        /// attached file and excise statuses. Any false result returns before scr.Complete(), so
        /// the scope is disposed without being completed.
        /// </summary>
        private bool SaveOperationDB(int maxDocNumber, bool isRequestDevice)
        {
            using (var scr = TransactionBuilder.TransactionSuppress())
            {
                // The operation rows go first; if they fail, nothing else is attempted.
                if (!Operations.NewOperation(dtOperations)) return false;

                // Оплата и проверка долга
                switch (opData.OperType)
                {
                    // For Sale, payments are saved first. When the PaySum values add up to less
                    // than the total, a Deal task is created whose description lists both sums,
                    // e.g. total 1000 and paid 600.
                    case ECodeOperationType.Sale:
                        {
                            // Оплата
                            if (!SavePayments(maxDocNumber, isRequestDevice)) return false;

                            // Сумма всех оплат
                            decimal pay = opData.Payments.Sum(p => p.PaySum);
                            // Если сумма за продажу больше чем полученная сумма, то создавать задание Ожидание предоплаты
                            if (pay < opData.TotalSum)
                            {
                                // The task runs from opData.PayDate for one hour, is assigned to
                                // the active user and reads opData.Partner.DisplayName, so a
                                // partner must be set for this path.
                                new Scheduler()
                                {
                                    DocNumber = maxDocNumber,
                                    ObjectID = opData.Object.ID,
                                    Partner = opData.Partner,
                                    TypeID = (int)ETypeTask.Deal,
                                    Name = $"Ожидание оплаты [{opData.Partner.DisplayName}] по [{Text}:№{maxDocNumber}].",
                                    StartDate = opData.PayDate,
                                    EndDate = opData.PayDate.AddHours(1),
                                    Description =
                                        $"Сумма документа: {opData.TotalSum}\nБыло оплачено: {pay}\n{opData.Note}",
                                    Employee = CurrentSettings_v2.ActiveUser,
                                    Table = new Table()
                                }.AddTask();
                            }
                        }
                        break;
                    // These types save payments with no debt check; a type not listed in the
                    // switch writes no payments at all.
                    case ECodeOperationType.SaleForm:
                    case ECodeOperationType.Purchase:
                    case ECodeOperationType.InvoiceReturn:
                    case ECodeOperationType.RefundSupplier:
                        // Оплата
                        if (!SavePayments(maxDocNumber, isRequestDevice)) return false;
                        break;
                }

                // Если операция из черновика, то удалить его
                if (opData.CurrentDoc != 0 && DocStatus == (int)EDocStatusType.Draft)
                    if (!Operations.DeleteDrafts(opData)) return false;

                // The results of the file and excise updates are ignored, so neither can stop the
                // save.
                Operations.InsertUpdateFile(opData, maxDocNumber);
                Excises.UpdateStatusExcises(opData.Object.ID, 2, 4);

                // Logged just before scr.Complete(), which is reached only when every earlier step
                // returned true.
                ApplicationLog.AddRecord(string.Format(Lang.СохраненИПроведёнДокументДляОбъекта, maxDocNumber, Text, opData.Object?.DisplayName));
                scr.Complete();
            }
            return true;
        }

        /// <summary>
        /// Сохранить и провести документ
        /// </summary>
        /// <returns></returns>
        private bool SaveApplyOperation(bool isFiscalPrint)
        {
            // Rows and print items are emptied so the collection below starts from empty tables.
            dtOperations.Rows.Clear();
            opData.PrintItems.Clear();

            // OperationDataCollection fills the rows and yields the document number; 0 means no
            // number could be obtained, and nothing is saved.
            int maxDocNumber = OperationDataCollection();
            if (maxDocNumber == 0)
            {
                AppLogs.MessageLog(Lang.НеУдалосьПолучитьНомерДокументаДляСохраненияОперации, ELogStatus.Warning, true);
                return false;
            }

            // A fresh DataTemplate is created for each save and filled with the document number
            // and total; FiscalPrint receives it below.
            data = new DataTemplate();

            // Заполнение данных
            ReceiptDataCollection(data, opData, maxDocNumber, opData.TotalSum);

            // isRequestDevice becomes true only for SaleForm and InvoiceReturn when a fiscal print
            // was asked for, and it makes SavePayments take the SumDefault splitting path instead
            // of SavePaymentsSimple.
            bool isRequestDevice = false;
            // Если это чек продажи или возврата, и нужно печатать, то пробить чек на принтере
            if ((opData.TypeOperation == (int) ECodeOperationType.SaleForm ||
                 opData.TypeOperation == (int) ECodeOperationType.InvoiceReturn) ) 
            {
                if (isFiscalPrint)
                {
                    isRequestDevice = true;
                    // Создать слушатель
                    var hostEvent = new DeviceResponseHost();
                    // If the printer call fails, the operation is abandoned: rows and print items
                    // are cleared, every payment's amounts and note are reset, printData is
                    // cleared, and the device response is logged and shown, so nothing reaches the
                    // database.
                    if (!PrinterService.FiscalPrint(data, hostEvent))
                    {
                        dtOperations.Rows.Clear();
                        opData.PrintItems.Clear();
                        foreach (var p in opData.Payments)
                        {
                            p.SumDefault = 0;
                            p.PaySum = 0;
                            p.SumGroupPay = 0;
                            p.Note = string.Empty;
                        }

                        printData.Clear();
                        ApplicationLog.AddRecord(Lang.ВозниклаПроблемаПриПечатиЧека + data.Response, ELogStatus.Warning);
                        AppLogs.MessageLog(data.Response + "\n" + Lang.ЧекНеБылРаспечатанОперацияНеЗаписана, ELogStatus.Warning, true);
                        return false;
                    }
                }
            }

            // Если нужно отметить отгружено, то отметить
            CheckShipped();

            // Сохранить данные в БД
            if (!SaveOperationDB(maxDocNumber, isRequestDevice))
            {
                // On a database failure the collected rows and print items are dropped from the
                // form's tables before the warning is shown.
                dtOperations.Rows.Clear();
                opData.PrintItems.Clear();
                AppLogs.MessageLog(Lang.ВозниклаПроблемаССохранениемОперацииВБазуДанных, ELogStatus.Warning, true);
                return false;
            }

            // CurrentDoc and DocPrefix are set before PrintDocs, which puts CurrentDoc into the
            // preview title.
            opData.CurrentDoc = maxDocNumber;
            opData.DocPrefix = opData.Object.DocPrefix;

            // PrintDocs catches its own exceptions, so a printing problem cannot fail a save that
            // has already been written.
            PrintDocs();

            // The form is marked and cleared for the next document only after saving and printing
            // have read opData.
            IsNewOperation = true;
            ClearOperation();

            return true;
        }

        /// <summary>
        /// Если это продажа и включено автоматическое отгружено, то обновить значение [IsShipped] в коллекции операций
        /// отгружено, если сомтрим все добавленные товары, все отгружены
        /// </summary>
        private void CheckShipped()
        {
            // Applies only to SaleForm, and only when shipping handling is configured in the
            // current settings.
            if (opData.OperType != ECodeOperationType.SaleForm) return;
            if (CurrentSettings_v2.ShippedWork == (int)ShippedWorkEnum.NotConfigured) return;

            // проверить все товары, отгружены ли они, если хотя бы один не отгружен то - ложь
            opData.IsShipped = !bsCurrentOperation.List.OfType<Operation>().ToList().Any(s => !s.IsShipped);
            // IsShipped is true when no Operation in bsCurrentOperation is unshipped, which also
            // holds for an empty list; in that case the rows keep their type.
            if (opData.IsShipped) return;

            // Otherwise every row's OperType becomes SaleRecDelivery before SaveOperationDB writes
            // the rows, e.g. three goods with one unshipped turn all three rows into
            // SaleRecDelivery rows.
            foreach (DataRow dr in dtOperations.Rows)
                dr["OperType"] = ECodeOperationType.SaleRecDelivery;

        }

        private void PrintDocs()
        {
            try
            {
                // A checked bshgPrintDocs button means no documents are printed, and a false
                // printData.IsPrint also stops here.
                if (bshgPrintDocs.Checked == ButtonCheckState.Checked) return;

                if (!printData.IsPrint) return;

                // Выводить документы для типа операции, совпавшие по уникальному идентификатору пользователя или 0
                var listDocuments = PrintManager.GetListPrintDocuments.ListDocuments.Where(x => ((opData.TypeOperation != (int) ECodeOperationType.DocumentBinding && x.OperType == opData.TypeOperation) ||
                                (opData.TypeOperation == (int) ECodeOperationType.DocumentBinding && x.OperType == (int) ECodeOperationType.Invoice)) && (x.ID == 0 || x.ID == CurrentSettings_v2.ActiveUser.ID));

                // listDocuments is a deferred query: for DocumentBinding it takes Invoice
                // templates, otherwise templates of the operation type, each with ID 0 or the
                // active user's ID. It is evaluated again every time it is enumerated.
                if (listDocuments == null || !listDocuments.Any()) return;

                var filterList = new List<string>();
                // Вывод при печати на экран
                if (listDocuments.Count(x => x.ActionType == 2) > 0)
                {
                
                    // When any template has ActionType 2, the wait window is closed so the
                    // selection dialog is visible, and the list is narrowed to the GUIDs the
                    // dialog puts into filterList; cancelling or choosing none ends printing.
                    WaitPlease.Close();
                    // Меню выбора печатной формы, которые нужно распечатать
                    using (var fmsdp = new FSelectPrintDocument(listDocuments.ToList(), ref filterList))
                    {
                        if (fmsdp.ShowDialog(this) != DialogResult.OK) return;
                        // The filter reads filterList only when enumerated, after the dialog has
                        // filled it.
                        listDocuments = listDocuments.Where(x => filterList.Contains(x.GUID));
                        if (!listDocuments.Any()) return;
                    }
                }

                // IsPrint is set from whether the button is Unchecked, and the partner and its
                // email are handed to printData, so opData.Partner must be set here.
                printData.IsPrint = bshgPrintDocs.Checked == ButtonCheckState.Unchecked;
                printData.Email = opData.Partner.Email;
                printData.Partners.Add(opData.Partner);

                // The report is built from the chosen templates and shown in an embedded,
                // borderless preview titled with the operation name and number, with the designer
                // title when printData.IsDesign is set.
                var report = new FastReport.Report();
                Reporting.PreviewDocumens_v3(listDocuments.ToList(), printData, report);

                var cabReportForm = new FPreviewFastReport(report, printData.IsDesign)
                {
                    TopLevel = false,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill,
                    Text = (printData.IsDesign ? Lang.ДизайнерДокумента : "[П] ") + $" {opData.OperTypeName} №{opData.CurrentDoc}",
                    Visible = true
                };
                // The preview is handed to CommonUI.pageHandler only when mainForm is set;
                // otherwise the form is built but not shown.
                if (mainForm != null)
                    CommonUI.pageHandler(cabReportForm);
            }
            catch (Exception e1)
            {
                // Any failure while preparing or showing documents is logged as critical and not
                // rethrown.
                AppLogs.MessageLog(e1, "Method [FOperations.PrintDocs]", ELogStatus.Critical);
            }
        }

    
        /// <summary>
        /// isSaveClick gates the button: while it is false, a click only waits 300 ms and sets it,
        /// without saving; while it is true, it is cleared for the save and set again on both
        /// outcomes.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (!isSaveClick)
            {
                System.Threading.Thread.Sleep(300);
                isSaveClick = true;
                return;
            }
            isSaveClick = false;

            // Commits a cell still being edited so its value is in the data before saving.
            if (dgvOperation.IsCurrentCellDirty)
                dgvOperation.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Autosave is switched off during the manual save, so SaveNotApplyAsync returns false
            // instead of saving at the same time, and it is switched back on on both outcomes.
            IsAutoSave = false;
            WaitPlease.ShowAsync(Lang.СохранениеОперации);
            if (!SaveNotApply())
            {
                WaitPlease.Close();
                IsAutoSave = true;
                AppLogs.MessageLog(Lang.ВозниклаПроблемаССохранениемОперацииВБазуДанных, ELogStatus.Warning, true);
                isSaveClick = true;
                return;
            }
            WaitPlease.Close();

            // The title, label and heading show the name and number with a leading asterisk; Tag
            // joins type, number and object ID without separators, e.g. type 3, document 15,
            // object 2 gives "3152".
            Text = $"*{opData.OperTypeName} №{opData.CurrentDoc}";
            lblDocument.Text = Text;
            khgCommon.ValuesPrimary.Heading = Text;
            Tag = $"{opData.TypeOperation}{opData.CurrentDoc}{opData.Object.ID}";
            IsAutoSave = true;
            isSaveClick = true;
        }

        /// <summary>
        /// Saves without applying, after checking the connection, the creating device and, for
        /// transfers, the target object, and after securing a document number.
        /// </summary>
        private bool SaveNotApply()
        {
            // No message is shown from here when the connection test fails; the button handler
            // shows its own warning.
            if (!DatabaseManager.TestConnection()) return false;


            // Если документ создан на другом устройстве и настройки запрещают сохранять такие документы, то запрет сохранения
            if (!string.IsNullOrWhiteSpace(machineName) && machineName != Environment.MachineName 
                                                        && DocStatus == (int)EDocStatusType.Draft
                                                        && !Configuration_v2.GetBool("SaveDraftDocument", true))
            {
                // Blocks a draft made on another machine when the SaveDraftDocument setting, true
                // by default, is off; the wait window is closed first so the warning is visible.
                WaitPlease.Close();
                MessageExtra.ShowWarning(
                    this,
                    @"Сохранение запрещено",
                    @"Документ создан на устройстве [" + machineName + "].",
                    @"Сохранить документ возможно на том устройстве на котором он был создан или дать пользователю в правах доступа такое разрешение.");
                return false;
            }

            // Если это операция перемещения, то обязательно заполнить адресата
            switch (opData.OperType)
            {
                // Transfer and TransferIn need a target object with a non-zero ID, and focus moves
                // to its field when it is missing.
                case ECodeOperationType.Transfer:
                case ECodeOperationType.TransferIn:
                    if ((opData.ObjectTransfer == null || opData.ObjectTransfer.ID == 0))
                    {
                        AppLogs.MessageLog(Lang.НеВыбранОбъектДляПеремещения, ELogStatus.Warning, true);
                        ktbTransferObject.Focus();
                        return false;
                    }

                    break;
            }

            // An existing number is kept; a new document takes Operations.MaxDocNumber for its
            // object and type, and a 0 from that stops the save.
            opData.CurrentDoc = opData.CurrentDoc == 0 ? Operations.MaxDocNumber(opData.Object.ID, opData.TypeOperation) : opData.CurrentDoc;

            // получить сумму документа
            if (opData.CurrentDoc == 0)
            {
                AppLogs.MessageLog(Lang.НеУдалосьПолучитьНомерДокументаДляСохраненияОперации, ELogStatus.Warning, true);
                return false;
            }

            // The rest of the draft save is done by SaveOperation.
            return SaveOperation();
        }

        private Task<bool> SaveNotApplyAsync()
        {
            // Returns an already completed task: false while autosave is off, otherwise the result
            // of SaveNotApply run synchronously on the calling thread.
            if (!IsAutoSave) return Task.FromResult(false);
            // Saved on the UI thread, as the manual save does: the save reads the form's controls and rows and may show messages.
            return Task.FromResult(SaveNotApply());
        }


        /// <summary>
        /// Сохранить и провести документ
        /// </summary>
        /// <returns></returns>
        private bool SaveApply()
        {
            // saveComplete stays false when the payment dialog is cancelled, so the method then
            // returns false after closing the wait window.
            var saveComplete = false;


            // Правка: Если лиценизия демо, то проверка срока работы/
            if (CurrentSettings_v2.DemoLicense >= 2)
                AppLogs.MessageLog(
                    Lang.ВыВидитеДанноеСообщениеТакКакИспользуетеДемоПериодБольшеУстановленногоВремениОбратитесьКСпециалистуДляРешенияДанногоВопроса,
                    ELogStatus.Critical, true);

            // Если связи с базой нет, то запретить сохранить.
            if (!DatabaseManager.TestConnection()) return false;

            // Если документ создан на другом устройстве и настройки запрещают сохранять такие документы, то запрет сохранения
            if (!string.IsNullOrWhiteSpace(machineName) && machineName != Environment.MachineName
                                                        && DocStatus == (int)EDocStatusType.Draft
                                                        && !Configuration_v2.GetBool("SaveDraftDocument", true))
                {
                // The demo-license message and the connection test come before this device check;
                // the demo message does not stop the save.
                MessageExtra.ShowWarning(this,
                    @"Сохранение запрещено",
                    @"Документ создан на устройстве [" + machineName + "].",
                    @"Сохранить документ возможно на том устройстве на котором он был создан или дать пользователю в правах доступа такое разрешение.");
                return false;
            }

            // Если включен метод отправки чека
            if (bshgReceiptEmailSMS.Checked == ButtonCheckState.Unchecked)
            {
                // An unchecked bshgReceiptEmailSMS opens the receipt address dialog prefilled with
                // the partner's phone and email; only an OK result stores ClientAddress, and
                // cancelling still lets the save go on.
                using (var frm = new FReceiptEmailSMS())
                {
                    frm.PartnerPhone = opData.Partner.Phone;
                    frm.PartnerEmail = opData.Partner.Email;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                        opData.ClientAddress = frm.ClientAddress;
                }
            }


            // Операция проведения
            switch ((ECodeOperationType)opData.TypeOperation)
            {
                // These types are applied directly, with no payment dialog and no fiscal print.
                case ECodeOperationType.Invoice:
                case ECodeOperationType.PriceChange:
                case ECodeOperationType.Transfer:
                case ECodeOperationType.DocumentBinding:
                case ECodeOperationType.ChangeDocuments:
                case ECodeOperationType.WriteOff:
                case ECodeOperationType.Inventory:
                case ECodeOperationType.Production:
                case ECodeOperationType.ChangeDayClosingDocs:

                    WaitPlease.ShowAsync(Lang.СохранениеОперации);
                    saveComplete = SaveApplyOperation(false);

                    break;
                case ECodeOperationType.SimpleEntry:
                    WaitPlease.ShowAsync(Lang.СохранениеОперации);

                    // The partner is captured before SaveApplyOperation, which ends with
                    // ClearOperation, and the captured value is given to FChangePrepayment when
                    // bshgChangePrepay is unchecked; the dialog opens whether or not the save
                    // succeeded.
                    var savedPartner = opData.Partner;
                    saveComplete = SaveApplyOperation(false);

                    if (bshgChangePrepay.Checked == ButtonCheckState.Unchecked)
                    {
                        using (var frm = new DialogForms.FChangePrepayment(savedPartner))
                        {
                            frm.ShowDialog(this);
                        }
                    }
                    break;
                default:
                    // Every other type goes through FPay; the date picker value becomes
                    // opData.PayDate first, since the cash records and the sale task read it.
                    opData.PayDate = kdtpDateOperation.Value;
                    using (var fPay = new FPay(opData))
                    {
                        fPay.TotalSum = opData.TotalSum;
                        fPay.PaySum = DraftDocPaySum;
                        // With no paid amount carried from a draft, the whole total is prefilled
                        // on the payment of the last used type, falling back to Cash, e.g. a total
                        // of 1250 puts 1250 on that payment.
                        if (DraftDocPaySum == 0M)
                        {
                            var paymentModel = opData.Payments.FirstOrDefault(p => p.PayType == lastPayType);
                            paymentModel = paymentModel ?? opData.Payments.FirstOrDefault(p => p.PayType == (int) ECodeTypePay.Cash);
                            paymentModel.PaySum = opData.TotalSum;
                        }

                        fPay.TypeChange = 1;
                        if (fPay.ShowDialog(this) == DialogResult.OK)
                        {
                            // The first payment with an amount becomes lastPayType for the next
                            // document; FPay's fiscal print checkbox decides whether
                            // SaveApplyOperation may print a receipt.
                            var paymentModel = opData.Payments.FirstOrDefault(p => p.PaySum > 0);
                            if (paymentModel != null)
                                lastPayType = paymentModel.PayType;
                            
                            WaitPlease.ShowAsync(Lang.СохранениеОперации);
                            saveComplete = SaveApplyOperation(fPay.kcbPrintFP.Checked);
                        }
                    }
                    break;

            }


            // The wait window is closed on every path through the switch, including a cancelled
            // payment dialog where it was never shown.
            WaitPlease.Close();
            if (!saveComplete) return false;

            IsNewOperation = false;


            return true;
        }
    }
}
