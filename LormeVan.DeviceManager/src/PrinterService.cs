/*
 * Drives printing on the PrinterDevice entries held in DevicesRegistry: sale, refund, advance and
 * correction receipts, X and Z reports, cash in and out, drawer opening and service documents.
 * Each operation picks a device, builds a FiscalReceipt or text lines, hands them to the register
 * returned by Register, and reports the outcome as text in DataTemplate.Response, and also to the
 * host when one is given. FiscalPrint is the main path: it checks that payments cover the total,
 * runs card payment through PosService, groups lines by register according to tax system, and
 * spreads the payment sums over the resulting receipts. Exceptions are caught, logged and turned
 * into a false result.
 */
using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Сведения о фискальном регистраторе
    /// </summary>
    public class FiscalInfo
    {
        /// <summary>
        /// Defaults to true; GetInfo sets only the serial, model, version and shift fields, so this
        /// and the other fields keep their initial values.
        /// </summary>
        public bool IsSupported { get; set; } = true;
        public string Message { get; set; }
        public string SerialNumber { get; set; }
        public string ModelName { get; set; }
        public string VersionFirmware { get; set; }
        public string VersionFfd { get; set; }
        public bool IsInfoValidityFn { get; set; }
        public int ValidityDaysFn { get; set; }
        public int NotSentDocsCount { get; set; }
        public DateTime FirstNotSentDoc { get; set; }
        public bool IsShiftOpen { get; set; }
        public int ShiftNumber { get; set; }
    }

    /// <summary>
    /// Печать на фискальных регистраторах и принтерах чеков: чеки, отчёты, внесения/выплаты, служебные документы
    /// </summary>
    public static class PrinterService
    {
        /// <summary>
        /// Модели фискальных регистраторов
        /// </summary>
        public static List<DeviceItem> ModelFP => Enum.GetValues(typeof(EModelDevice)).Cast<EModelDevice>()
            .Select(m => new DeviceItem((int)m, m.ToString())).ToList();

        /// <summary>
        /// Используемые фискальные регистраторы по приоритету
        /// </summary>
        public static List<PrinterDevice> ActiveFiscalPrinters()
        {
            // Active printers in priority order, narrowed to GroupID FiscalPrint; the result is a
            // fresh list, and FiscalPrint uses its index as a printer's 1-based position.
            return DevicesRegistry.OfTypeActive<PrinterDevice>().Where(d => d.GroupID == EDeviceType.FiscalPrint).ToList();
        }

        /// <summary>
        /// Фискальный регистратор по GUID
        /// </summary>
        public static PrinterDevice FindByGuid(string guid)
        {
            return DevicesRegistry.FindByGuid<PrinterDevice>(guid);
        }

        /// <summary>
        /// Шаблоны печати, назначенные устройству (файлы в папке шаблонов чеков)
        /// </summary>
        public static List<TemplateReceipt> ResolveTemplates(PrinterDevice device)
        {
            var result = new List<TemplateReceipt>();
            // A null device yields an empty list.
            if (device == null) { return result; }
            var assigned = new List<(string Guid, EReceiptTemplateType Type)>
            {
                (device.Template, EReceiptTemplateType.Common),
                (device.TemplateNotFiscal, EReceiptTemplateType.NotFiscal),
                (device.TemplateService, EReceiptTemplateType.Service),
                (device.TemplateFixation, EReceiptTemplateType.Fixation),
                (device.TemplateGoodReceipt, EReceiptTemplateType.GoodReceipt),
                (device.TemplatePrecheque, EReceiptTemplateType.PreReceipt),
            };
            // Reads every template file from disk on each call, so changes in the template folder
            // are seen by the next call.
            List<TemplateReceipt> templates = LoadTemplates();
            foreach (var (guid, type) in assigned)
            {
                // Empty slots and GUIDs with no matching file are skipped silently; a template
                // assigned to two slots yields two copies with different Type values.
                if (string.IsNullOrWhiteSpace(guid)) { continue; }
                var template = templates.FirstOrDefault(t => t.Guid == guid);
                if (template == null) { continue; }
                // Type is set on the clone, so the loaded template object keeps its own Type.
                var copy = (TemplateReceipt)template.Clone();
                copy.Type = type;
                result.Add(copy);
            }
            return result;
        }

        private static List<TemplateReceipt> LoadTemplates()
        {
            var list = new List<TemplateReceipt>();
            try
            {
                // Only .json files in the receipt template folder are read; a file that
                // deserializes to null is skipped.
                foreach (var file in Directory.GetFiles(Paths.GetPathTemplateReceipt, "*.json"))
                {
                    if (Serializing_v2.ToDeSerializeJson<TemplateReceipt>(File.ReadAllText(file)) is TemplateReceipt template)
                    {
                        list.Add(template);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the scan; templates read before it are still returned.
                AppLogs.MessageLog(ex, "Method [PrinterService.LoadTemplates]", ELogStatus.Warning, false);
            }
            return list;
        }

        /// <summary>
        /// Регистратор-заменитель для устройства: чеки пишутся в папку печати чеков
        /// </summary>
        internal static FiscalRegisterStandIn Register(DeviceBase device)
        {
            // Sets the shared output folder on every call, before the register is fetched, so
            // output goes to the print receipt folder.
            StandInOutput.Folder = Paths.GetPathPrintReceipt;
            // Registers are keyed by device name, or by GUID when the name is blank.
            return FiscalRegisterStandIn.Get(string.IsNullOrWhiteSpace(device.Name) ? device.GUID : device.Name);
        }

        private static string Cashier(PrinterDevice device, DataTemplate data)
        {
            // Cashier name precedence: the device's CashierName, then the user in the data, then
            // the active user's print name, which is null when there is no active user.
            if (!string.IsNullOrWhiteSpace(device.CashierName)) { return device.CashierName; }
            if (!string.IsNullOrWhiteSpace(data.User)) { return data.User; }
            return CurrentSettings_v2.ActiveUser?.PrintName;
        }

        private static string CashierInn(PrinterDevice device, DataTemplate data)
        {
            // The device's CashierInn wins when not blank; otherwise data.UserUCode is used, which
            // may itself be blank.
            return string.IsNullOrWhiteSpace(device.CashierInn) ? data.UserUCode : device.CashierInn;
        }

        private static void Respond(DataTemplate data, IDeviceResponse host, string response)
        {
            // The message is stored in data even when host is null, so callers without a host can
            // still read the last status.
            data.Response = response;
            host?.SetResponse(response);
        }

        /// <summary>
        /// Заполнение данных чека из операции
        /// </summary>
        public static void ReceiptDataCollection(DataTemplate data, OperationData opData, int docNumber, decimal sum)
        {
            // All field mapping is done by Scripts.ReceiptDataCollection; this method only
            // forwards its arguments.
            Scripts.ReceiptDataCollection(data, opData, docNumber, sum);
        }

        /// <summary>
        /// Виды оплат чека: наличные, безналичные (карта, банк, QR), предоплата (аванс) и иные
        /// </summary>
        private class PaymentSplit
        {
            public decimal Cash;
            public decimal Card;
            public decimal Prepaid;
            public decimal Other;

            /// <summary>
            /// Sums payments by kind, and a null list gives all zeros. Example: cash 300, card 500
            /// and QR 200 give Cash 300 and Card 700; any pay type not listed lands in Other.
            /// </summary>
            public static PaymentSplit From(IEnumerable<Payment_v2> payments)
            {
                var split = new PaymentSplit();
                foreach (var pay in payments ?? Enumerable.Empty<Payment_v2>())
                {
                    switch ((ECodeTypePay)pay.PayType)
                    {
                        case ECodeTypePay.Cash: split.Cash += pay.PaySum; break;
                        case ECodeTypePay.Bank:
                        case ECodeTypePay.CreditCard:
                        case ECodeTypePay.PayQR: split.Card += pay.PaySum; break;
                        case ECodeTypePay.Prepay:
                        case ECodeTypePay.Avans: split.Prepaid += pay.PaySum; break;
                        default: split.Other += pay.PaySum; break;
                    }
                }
                return split;
            }
        }

        private static bool IsRefund(OperationData opData)
        {
            // A null operation counts as a sale.
            return opData != null && opData.OperType == ECodeOperationType.RefundClient;
        }

        /// <summary>
        /// Устройство для строк чека: выбранное, иначе регистратор с той же системой налогообложения (или без неё)
        /// </summary>
        private static PrinterDevice ChoosePrinter(List<PrinterDevice> printers, int taxSystem)
        {
            // Tries an exact tax system match first, then a printer with TaxSystem 0, then simply
            // the first one. Example: with printers A (tax 1) and B (tax 0), an item with tax 1
            // goes to A and one with tax 2 goes to B; without B, tax 2 falls to A. The result is
            // null only for an empty list, which FiscalPrint rules out beforehand.
            return printers.FirstOrDefault(p => p.TaxSystem == taxSystem)
                   ?? printers.FirstOrDefault(p => p.TaxSystem == 0)
                   ?? printers.FirstOrDefault();
        }

        private static FiscalLine ToLine(ReceiptPrintItem item)
        {
            int vat = 0;
            // If reading VatGroupCode throws NullReferenceException, the line is sent with VAT
            // code 0.
            try { vat = item.VatGroupCode; }
            catch (NullReferenceException) { }
            return new FiscalLine
            {
                Name = item.PrintName,
                Quantity = item.Quantity,
                Price = item.PriceOut,
                Sum = item.Total,
                VatCode = vat,
                TaxSystem = item.TaxSystem,
                Mark = item.ItemMark?.Value,
            };
        }

        /// <summary>
        /// Печать фискального чека продажи/возврата по данным чека: строки делятся по регистраторам,
        /// оплата картой проводится через банковский терминал, чек записывается в журнал чеков
        /// </summary>
        public static bool FiscalPrint(DataTemplate data, DeviceResponseHost host)
        {
            try
            {
                OperationData opData = data.opData;
                // Missing operation data is a failure, and the message goes to both data and host.
                if (opData == null)
                {
                    Respond(data, host, "Нет данных чека");
                    return false;
                }

                // An explicitly selected printer is used alone, even if it is inactive or flagged
                // not fiscal; otherwise all active fiscal printers except those with
                // IsNotFiscalPrint are used.
                List<PrinterDevice> printers = data.SelectedDevicePrint != null
                    ? new List<PrinterDevice> { data.SelectedDevicePrint }
                    : ActiveFiscalPrinters().Where(p => !p.IsNotFiscalPrint).ToList();
                if (printers.Count == 0)
                {
                    // Без фискальных регистраторов чек не печатается, операция продолжается
                    Respond(data, host, "Нет активных фискальных регистраторов");
                    return true;
                }

                // PrintItems is copied once, so the total, the grouping and the line building all
                // see the same items.
                var items = opData.PrintItems.ToList();
                if (items.Count == 0)
                {
                    Respond(data, host, "В чеке нет позиций");
                    return false;
                }

                bool isRefund = IsRefund(opData);
                var split = PaymentSplit.From(opData.Payments);
                // Payments may exceed the total but must not fall short, and this check runs
                // before any money goes through the bank terminal. Example: a total of 1000 paid
                // with cash 1200 passes, and the surplus ends up in the last receipt's cash.
                decimal total = items.Sum(i => i.Total);
                if (split.Cash + split.Card + split.Prepaid + split.Other < total)
                {
                    Respond(data, host, $"Сумма оплаты {split.Cash + split.Card + split.Prepaid + split.Other:F2} меньше суммы чека {total:F2}");
                    return false;
                }

                // Безналичная оплата через банковский терминал до печати чека
                if (!PosService.PayForReceipt(opData, isRefund, data, host))
                {
                    // A failed card payment stops here, before anything is printed.
                    return false;
                }

                // Lines are grouped by the printer ChoosePrinter assigns, in order of first
                // appearance, so one sale may produce several receipts on different registers.
                var groups = items.GroupBy(i => ChoosePrinter(printers, i.TaxSystem)).ToList();
                // Running remainders of each payment kind, consumed group by group.
                decimal cardLeft = split.Card, prepaidLeft = split.Prepaid, otherLeft = split.Other, cashLeft = split.Cash;
                for (int g = 0; g < groups.Count; g++)
                {
                    PrinterDevice printer = groups[g].Key;
                    // groupTotal covers only this group's lines and drives both the payment split
                    // and the journal record.
                    decimal groupTotal = groups[g].Sum(i => i.Total);
                    var receipt = new FiscalReceipt
                    {
                        Kind = isRefund ? "Возврат прихода" : "Приход",
                        IsRefund = isRefund,
                        Cashier = Cashier(printer, data),
                        CashierInn = CashierInn(printer, data),
                        ClientAddress = opData.ClientAddress,
                    };
                    receipt.Lines.AddRange(groups[g].Select(ToLine));
                    bool isLast = g == groups.Count - 1;
                    // A group that is not last takes card first, then prepaid, then other, each
                    // capped by what the group still lacks, and cash fills the rest; the last
                    // group takes every remainder. Example: groups of 600 and 400 paid with card
                    // 700 and cash 300: the first receipt gets card 600 and cash 0, and the last
                    // gets card 100 and cash 300.
                    receipt.Card = isLast ? cardLeft : Math.Min(cardLeft, groupTotal);
                    receipt.Prepaid = isLast ? prepaidLeft : Math.Min(prepaidLeft, groupTotal - receipt.Card);
                    receipt.Other = isLast ? otherLeft : Math.Min(otherLeft, groupTotal - receipt.Card - receipt.Prepaid);
                    receipt.Cash = isLast ? cashLeft : groupTotal - receipt.Card - receipt.Prepaid - receipt.Other;
                    cardLeft -= receipt.Card;
                    prepaidLeft -= receipt.Prepaid;
                    otherLeft -= receipt.Other;
                    cashLeft -= receipt.Cash;

                    // Only the Common template is used; its header and footer are rendered and
                    // placed around the lines.
                    var template = ResolveTemplates(printer).FirstOrDefault(t => t.Type == EReceiptTemplateType.Common);
                    if (template != null)
                    {
                        // Wrapping each part in its own TemplateReceipt renders header and footer
                        // independently, so neither part's lines mix into the other.
                        receipt.Header.AddRange(Scripts.RenderTemplate(new TemplateReceipt { Header = template.Header }, data));
                        receipt.Footer.AddRange(Scripts.RenderTemplate(new TemplateReceipt { Footer = template.Footer }, data));
                    }

                    host?.SetResponse(printer.Name + ": печать чека");
                    FiscalResult result = Register(printer).PrintReceipt(receipt);
                    if (!result.Success)
                    {
                        Respond(data, host, printer.Name + ": " + result.Message);
                        // A failure on one register stops the loop; receipts already printed on
                        // earlier registers stay printed and recorded.
                        return false;
                    }

                    // Overwritten for each group, so after several receipts data holds the last
                    // register's document number and position.
                    data.ReceiptNumber = result.DocumentNumber;
                    // The printer's 1-based position among active fiscal printers; a selected
                    // printer outside that list gets position 1.
                    data.PositionDevice = ActiveFiscalPrinters().FindIndex(p => p.GUID == printer.GUID) + 1;
                    if (data.PositionDevice == 0) { data.PositionDevice = 1; }

                    // One Receipt record per printed group, carrying the group total rather than
                    // the whole check; PaymentTypeSign is -1 for refunds.
                    var record = new Receipt(opData.OperType, data.DocNumber, opData.Object?.ID, groupTotal, printer.Name)
                    {
                        Note = opData.ClientAddress ?? string.Empty,
                        PaymentTypeSign = isRefund ? -1 : 1
                    };
                    record.Add((int)EReceiptType.Fiscal, result.DocumentNumber);
                }

                Respond(data, host, "Чек напечатан");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from PosService or template rendering, ends as
                // false with the exception message as the response.
                Respond(data, host, ex.Message);
                AppLogs.MessageLog(ex, "Method [PrinterService.FiscalPrint]", ELogStatus.Warning, false);
                return false;
            }
        }

        /// <summary>
        /// Чек предоплаты (аванса) на сумму оплат без товаров
        /// </summary>
        public static bool FiscalPrintAdv(DataTemplate data, DeviceResponseHost host)
        {
            OperationData opData = data.opData;
            // Example: payments of 300 and 200 give one line named Предоплата for 500, replacing
            // any lines already in the operation, so the payment check in FiscalPrint passes
            // exactly.
            decimal sum = opData.Payments.Sum(p => p.PaySum);
            int taxSystem = opData.Organization?.TaxSystemID ?? 0;
            opData.PrintItems.Clear();
            opData.PrintItems.Add(ReceiptPrintItem.PaymentLine("Предоплата", sum, taxSystem));
            // An operation without a type is treated as a sale; TotalSum is filled only while it
            // is still zero.
            if (opData.TypeOperation == (int)ECodeOperationType.None) { opData.TypeOperation = (int)ECodeOperationType.Sale; }
            if (data.TotalSum == 0) { data.TotalSum = sum; }
            return FiscalPrint(data, host);
        }

        /// <summary>
        /// Чек коррекции по данным opData.ReceiptCorrection на выбранном (или первом) регистраторе
        /// </summary>
        public static bool ReceiptCorrect(DataTemplate data, DeviceResponseHost host)
        {
            try
            {
                OperationData opData = data.opData;
                // Uses the selected printer, or else the first active fiscal printer without
                // IsNotFiscalPrint; a correction goes to one register only, with no tax-system
                // split.
                PrinterDevice printer = data.SelectedDevicePrint ?? ActiveFiscalPrinters().FirstOrDefault(p => !p.IsNotFiscalPrint);
                if (printer == null)
                {
                    Respond(data, host, "Нет активных фискальных регистраторов");
                    return false;
                }
                bool isRefund = IsRefund(opData);
                var split = PaymentSplit.From(opData.Payments);
                // Missing correction data falls back to a new ReceiptCorrection with its default
                // values.
                var correction = opData.ReceiptCorrection ?? new ReceiptCorrection();
                // In the kind text, Type 1 means a correction by order and appends its Number, and
                // any other Type reads as a correction made independently. Payments are taken as
                // given, with no check against the line total.
                var receipt = new FiscalReceipt
                {
                    Kind = (isRefund ? "Возврат прихода" : "Приход") + " / Коррекция" + (correction.Type == 1 ? " по предписанию " + correction.Number : " самостоятельно"),
                    IsRefund = isRefund,
                    Cashier = Cashier(printer, data),
                    CashierInn = CashierInn(printer, data),
                    Cash = split.Cash,
                    Card = split.Card,
                    Prepaid = split.Prepaid,
                    Other = split.Other,
                };
                // The header carries the settlement date and, when present, the fiscal sign of the
                // receipt being corrected.
                receipt.Header.Add("Дата расчёта: " + correction.Date.ToString("dd.MM.yyyy"));
                if (!string.IsNullOrWhiteSpace(correction.FiscalSign)) { receipt.Header.Add("ФП исправляемого чека: " + correction.FiscalSign); }
                receipt.Lines.AddRange(opData.PrintItems.Select(ToLine));
                FiscalResult result = Register(printer).PrintReceipt(receipt);
                if (!result.Success)
                {
                    Respond(data, host, printer.Name + ": " + result.Message);
                    return false;
                }
                data.ReceiptNumber = result.DocumentNumber;
                // Position is always 1 here, whichever printer was used.
                data.PositionDevice = 1;
                // Recorded with receipt.Total and marked through Correct with the register's
                // document number.
                new Receipt(opData.OperType, data.DocNumber, opData.Object?.ID, receipt.Total, printer.Name).Correct(result.DocumentNumber);
                Respond(data, host, "Чек коррекции напечатан");
                return true;
            }
            catch (Exception ex)
            {
                Respond(data, host, ex.Message);
                AppLogs.MessageLog(ex, "Method [PrinterService.ReceiptCorrect]", ELogStatus.Warning, false);
                return false;
            }
        }

        /// <summary>
        /// X или Z отчёт. Итоги смены - в data.Receipts, наличные в кассе - в data.ReportCashSum, номер документа - в data.ReceiptNumber
        /// </summary>
        public static bool PrintReport(PrinterDevice device, DataTemplate data, EReceiptType receiptType)
        {
            try
            {
                if (device == null)
                {
                    data.Response = "Устройство не выбрано";
                    return false;
                }
                // ReportFront prints the report name and text as plain lines; no fiscal document,
                // receipt number or shift totals are produced.
                if (receiptType == EReceiptType.ReportFront)
                {
                    var lines = new List<string>();
                    if (!string.IsNullOrWhiteSpace(data.ReportFrontName)) { lines.Add(data.ReportFrontName); }
                    lines.AddRange(data.ReportFrontText ?? new string[0]);
                    Register(device).PrintText(lines);
                    data.Response = device.Name + ": отчёт напечатан";
                    return true;
                }

                string cashier = Cashier(device, data);
                bool isZ = receiptType == EReceiptType.ReportZ;
                // Z closes the shift on the register, while X only reads totals; both use the
                // cashier resolved from device and data.
                FiscalResult result = isZ ? Register(device).ReportZ(cashier) : Register(device).ReportX(cashier);
                if (!result.Success)
                {
                    data.Response = device.Name + ": " + result.Message;
                    return false;
                }
                data.ReceiptNumber = result.DocumentNumber;
                data.ReportCashSum = result.Shift.CashInDrawer;
                // For Z, ShiftClose is the register's close time; for X the shift is still open,
                // so the current time is used.
                data.Receipts = new Receipts
                {
                    CountSales = result.Shift.CountSales,
                    CountRefunds = result.Shift.CountRefunds,
                    CountMoneyIn = result.Shift.CountMoneyIn,
                    CountMoneyOut = result.Shift.CountMoneyOut,
                    FirstReceiptNumber = result.Shift.FirstReceipt,
                    LastReceiptNumber = result.Shift.LastReceipt,
                    TotalSale = result.Shift.TotalSale,
                    TotalRefund = result.Shift.TotalRefund,
                    TotalMoneyIn = result.Shift.TotalMoneyIn,
                    TotalMoneyOut = result.Shift.TotalMoneyOut,
                    ShiftOpen = result.Shift.Opened,
                    ShiftClose = isZ ? result.Shift.Closed : DateTime.Now,
                };
                // Unlike FiscalPrint, the report and cash methods write status only to
                // data.Response, since they take no host.
                data.Response = device.Name + ": " + (isZ ? "Z-отчёт снят, смена закрыта" : "X-отчёт снят");
                return true;
            }
            catch (Exception ex)
            {
                data.Response = ex.Message;
                AppLogs.MessageLog(ex, "Method [PrinterService.PrintReport]", ELogStatus.Warning, false);
                return false;
            }
        }

        public static Task<bool> PrintReportAsync(PrinterDevice device, DataTemplate data, EReceiptType receiptType)
        {
            // Runs on a thread-pool thread and fills data from that thread, so read data only
            // after awaiting.
            return Task.Run(() => PrintReport(device, data, receiptType));
        }

        /// <summary>
        /// Внесение (data.SumMoneyInOut &gt; 0) или выплата (&lt; 0) наличных
        /// </summary>
        public static bool MoneyInOut(PrinterDevice device, DataTemplate data)
        {
            try
            {
                // The signed sum is passed unchanged: a positive value deposits and a negative
                // value withdraws.
                FiscalResult result = Register(device).CashInOut(data.SumMoneyInOut, Cashier(device, data));
                if (!result.Success)
                {
                    data.Response = device.Name + ": " + result.Message;
                    return false;
                }
                data.ReceiptNumber = result.DocumentNumber;
                data.ReportCashSum = result.Shift.CashInDrawer;
                // A zero sum is reported with the withdrawal message.
                data.Response = device.Name + ": " + (data.SumMoneyInOut > 0 ? "внесение выполнено" : "выплата выполнена");
                return true;
            }
            catch (Exception ex)
            {
                data.Response = ex.Message;
                AppLogs.MessageLog(ex, "Method [PrinterService.MoneyInOut]", ELogStatus.Warning, false);
                return false;
            }
        }

        /// <summary>
        /// Открыть денежный ящик
        /// </summary>
        public static bool OpenDrawer(PrinterDevice device)
        {
            if (device == null) { return false; }
            // A null device returns false; otherwise the result is the register's own success
            // flag.
            return Register(device).OpenDrawer().Success;
        }

        /// <summary>
        /// Сведения о регистраторе
        /// </summary>
        public static FiscalInfo GetInfo(PrinterDevice device, DataTemplate data)
        {
            if (device == null) { return null; }
            var register = Register(device);
            // ModelName is the EModelDevice name when Driver is a defined value, else the raw
            // number; VersionFfd defaults to 1.2 when device.VersionFFD is blank.
            return new FiscalInfo
            {
                SerialNumber = register.SerialNumber,
                ModelName = Enum.IsDefined(typeof(EModelDevice), device.Driver) ? ((EModelDevice)device.Driver).ToString() : device.Driver.ToString(),
                VersionFirmware = "1.0",
                VersionFfd = string.IsNullOrWhiteSpace(device.VersionFFD) ? "1.2" : device.VersionFFD,
                IsShiftOpen = register.Shift.IsOpen,
                ShiftNumber = register.Shift.Number,
            };
        }

        /// <summary>
        /// Служебный документ по шаблону устройства указанного типа (или без шаблона - данные слипа/отчёта)
        /// </summary>
        public static Task<bool> PrintServiceDocAsync(PrinterDevice device, DataTemplate data, EReceiptTemplateType templateType)
        {
            // The template is resolved on the caller's thread by reading template files from disk;
            // a device without a template of this type passes null, so only slip lines are
            // printed.
            var template = ResolveTemplates(device).FirstOrDefault(t => t.Type == templateType);
            return Task.Run(() => PrintServiceDoc(device, data, template));
        }

        /// <summary>
        /// Служебный документ по шаблону
        /// </summary>
        public static Task<bool> PrintServiceDocAsync(PrinterDevice device, DataTemplate data, TemplateReceipt template)
        {
            // The given template is printed as is, without checking which device it is assigned
            // to.
            return Task.Run(() => PrintServiceDoc(device, data, template));
        }

        private static bool PrintServiceDoc(PrinterDevice device, DataTemplate data, TemplateReceipt template)
        {
            try
            {
                if (device == null)
                {
                    data.Response = "Устройство не выбрано";
                    return false;
                }
                // Rendered template lines come first, then the slip lines from data; either may be
                // absent.
                var lines = template != null ? Scripts.RenderTemplate(template, data) : new List<string>();
                if (data.Slip != null) { lines.AddRange(data.Slip); }
                // Having nothing to print is reported as a failure, not a silent success.
                if (lines.Count == 0)
                {
                    data.Response = device.Name + ": нечего печатать";
                    return false;
                }
                Register(device).PrintText(lines);
                data.Response = device.Name + ": документ напечатан";
                return true;
            }
            catch (Exception ex)
            {
                data.Response = ex.Message;
                AppLogs.MessageLog(ex, "Method [PrinterService.PrintServiceDoc]", ELogStatus.Warning, false);
                return false;
            }
        }
    }
}
