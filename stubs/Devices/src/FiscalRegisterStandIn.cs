// Stands in for a fiscal register (KKT): keeps the fiscal document counter and the shift, prints to a text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeviceStandIns
{
    /// <summary>
    /// One line of a fiscal receipt as sent to the register.
    /// </summary>
    public class FiscalLine
    {
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Sum { get; set; }
        public int VatCode { get; set; }
        public int TaxSystem { get; set; }
        public string Mark { get; set; }
    }

    /// <summary>
    /// A fiscal receipt as sent to the register.
    /// </summary>
    public class FiscalReceipt
    {
        /// <summary>
        /// "Приход", "Возврат прихода", "Расход", "Возврат расхода", with "Коррекция" for corrections.
        /// </summary>
        public string Kind { get; set; } = "Приход";
        public bool IsRefund { get; set; }
        public string Cashier { get; set; }
        public string CashierInn { get; set; }
        public string ClientAddress { get; set; }
        public List<string> Header { get; set; } = new List<string>();
        public List<FiscalLine> Lines { get; set; } = new List<FiscalLine>();
        public decimal Cash { get; set; }
        public decimal Card { get; set; }
        public decimal Prepaid { get; set; }
        public decimal Other { get; set; }
        public List<string> Footer { get; set; } = new List<string>();

        public decimal Total => Lines.Sum(l => l.Sum);
        public decimal Paid => Cash + Card + Prepaid + Other;
    }

    /// <summary>
    /// Answer of the register.
    /// </summary>
    public class FiscalResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int DocumentNumber { get; set; }
        public int ReceiptNumber { get; set; }
        public int ShiftNumber { get; set; }
        public decimal Change { get; set; }
        public FiscalShift Shift { get; set; }
    }

    /// <summary>
    /// Counters of one shift.
    /// </summary>
    public class FiscalShift
    {
        public int Number { get; set; }
        public bool IsOpen { get; set; }
        public DateTime Opened { get; set; }
        public DateTime Closed { get; set; }
        public int CountSales { get; set; }
        public int CountRefunds { get; set; }
        public int CountMoneyIn { get; set; }
        public int CountMoneyOut { get; set; }
        public int FirstReceipt { get; set; }
        public int LastReceipt { get; set; }
        public decimal TotalSale { get; set; }
        public decimal TotalRefund { get; set; }
        public decimal TotalMoneyIn { get; set; }
        public decimal TotalMoneyOut { get; set; }
        public decimal SaleCash { get; set; }
        public decimal SaleCard { get; set; }
        public decimal RefundCash { get; set; }
        public decimal RefundCard { get; set; }

        /// <summary>
        /// Cash in the drawer: cash sales minus cash refunds plus money in minus money out.
        /// </summary>
        public decimal CashInDrawer => SaleCash - RefundCash + TotalMoneyIn - TotalMoneyOut;

        public FiscalShift Copy() => (FiscalShift)MemberwiseClone();
    }

    /// <summary>
    /// A fiscal register: takes what it is sent, counts fiscal documents, opens and closes the shift and
    /// writes what it would print to "&lt;name&gt;.txt"; its counters live in "&lt;name&gt;.state".
    /// </summary>
    public class FiscalRegisterStandIn
    {
        private static readonly Dictionary<string, FiscalRegisterStandIn> registers = new Dictionary<string, FiscalRegisterStandIn>();
        private readonly object sync = new object();

        public string Name { get; }
        /// <summary>
        /// A real register reports its factory serial number. This one is built from the name's
        /// hash code, and .NET does not promise that a string's hash code stays the same between
        /// runtimes or processes, so the serial can change from run to run.
        /// </summary>
        public string SerialNumber => "0000000000" + Math.Abs(Name.GetHashCode() % 1000000).ToString("000000");
        public int DocumentNumber { get; private set; }
        public FiscalShift Shift { get; private set; } = new FiscalShift();

        private FiscalRegisterStandIn(string name)
        {
            Name = name;
            LoadState();
        }

        /// <summary>
        /// The register known by this name (one per name, as a physical device).
        /// </summary>
        public static FiscalRegisterStandIn Get(string name)
        {
            lock (registers)
            {
                if (!registers.TryGetValue(name ?? string.Empty, out var register))
                {
                    register = new FiscalRegisterStandIn(name ?? string.Empty);
                    registers[register.Name] = register;
                }
                return register;
            }
        }

        /// <summary>
        /// A real register keeps these counters in its fiscal drive. Here they live in a text file
        /// next to the printout, so deleting that file starts the document and shift numbers again
        /// from zero.
        /// </summary>
        private string StatePath => Path.ChangeExtension(StandInOutput.FileFor(Name), ".state");

        private void LoadState()
        {
            if (!File.Exists(StatePath)) return;
            var values = File.ReadAllLines(StatePath).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            DocumentNumber = Int(values, "DocumentNumber");
            Shift.Number = Int(values, "ShiftNumber");
            Shift.IsOpen = values.TryGetValue("ShiftOpen", out string open) && open == "1";
            if (values.TryGetValue("Opened", out string opened)) Shift.Opened = DateTime.Parse(opened, CultureInfo.InvariantCulture);
            Shift.CountSales = Int(values, "CountSales");
            Shift.CountRefunds = Int(values, "CountRefunds");
            Shift.CountMoneyIn = Int(values, "CountMoneyIn");
            Shift.CountMoneyOut = Int(values, "CountMoneyOut");
            Shift.FirstReceipt = Int(values, "FirstReceipt");
            Shift.LastReceipt = Int(values, "LastReceipt");
            Shift.TotalSale = Dec(values, "TotalSale");
            Shift.TotalRefund = Dec(values, "TotalRefund");
            Shift.TotalMoneyIn = Dec(values, "TotalMoneyIn");
            Shift.TotalMoneyOut = Dec(values, "TotalMoneyOut");
            Shift.SaleCash = Dec(values, "SaleCash");
            Shift.SaleCard = Dec(values, "SaleCard");
            Shift.RefundCash = Dec(values, "RefundCash");
            Shift.RefundCard = Dec(values, "RefundCard");
        }

        private static int Int(Dictionary<string, string> v, string key) => v.TryGetValue(key, out string s) ? int.Parse(s, CultureInfo.InvariantCulture) : 0;
        private static decimal Dec(Dictionary<string, string> v, string key) => v.TryGetValue(key, out string s) ? decimal.Parse(s, CultureInfo.InvariantCulture) : 0;

        private void SaveState()
        {
            var c = CultureInfo.InvariantCulture;
            File.WriteAllLines(StatePath, new[]
            {
                "DocumentNumber=" + DocumentNumber.ToString(c),
                "ShiftNumber=" + Shift.Number.ToString(c),
                "ShiftOpen=" + (Shift.IsOpen ? "1" : "0"),
                "Opened=" + Shift.Opened.ToString("o", c),
                "CountSales=" + Shift.CountSales.ToString(c),
                "CountRefunds=" + Shift.CountRefunds.ToString(c),
                "CountMoneyIn=" + Shift.CountMoneyIn.ToString(c),
                "CountMoneyOut=" + Shift.CountMoneyOut.ToString(c),
                "FirstReceipt=" + Shift.FirstReceipt.ToString(c),
                "LastReceipt=" + Shift.LastReceipt.ToString(c),
                "TotalSale=" + Shift.TotalSale.ToString(c),
                "TotalRefund=" + Shift.TotalRefund.ToString(c),
                "TotalMoneyIn=" + Shift.TotalMoneyIn.ToString(c),
                "TotalMoneyOut=" + Shift.TotalMoneyOut.ToString(c),
                "SaleCash=" + Shift.SaleCash.ToString(c),
                "SaleCard=" + Shift.SaleCard.ToString(c),
                "RefundCash=" + Shift.RefundCash.ToString(c),
                "RefundCard=" + Shift.RefundCard.ToString(c),
            });
        }

        private static string Money(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);

        private List<string> OpenShiftBase(string cashier)
        {
            Shift = new FiscalShift { Number = Shift.Number + 1, IsOpen = true, Opened = DateTime.Now };
            DocumentNumber++;
            return new List<string>
            {
                "ОТЧЁТ ОБ ОТКРЫТИИ СМЕНЫ",
                "Смена: " + Shift.Number,
                "Кассир: " + cashier,
                "ФД: " + DocumentNumber,
                Shift.Opened.ToString("dd.MM.yyyy HH:mm"),
            };
        }

        /// <summary>
        /// Prints a fiscal receipt. The shift is opened first when it is closed; a receipt whose payments do
        /// not cover the total, or with no lines, is refused.
        /// </summary>
        public FiscalResult PrintReceipt(FiscalReceipt receipt)
        {
            lock (sync)
            {
                if (receipt.Lines.Count == 0) return new FiscalResult { Message = "Чек без позиций" };
                if (receipt.Paid < receipt.Total) return new FiscalResult { Message = "Сумма оплаты меньше суммы чека" };
                decimal change = receipt.Paid - receipt.Total;
                if (change > receipt.Cash) return new FiscalResult { Message = "Сдача больше суммы наличных" };

                // The stub lets an open shift last any length of time. A real register refuses
                // receipts once the shift is more than 24 hours old, until a Z report closes it.
                if (!Shift.IsOpen) StandInOutput.Write(Name, OpenShiftBase(receipt.Cashier));
                DocumentNumber++;
                int receiptNumber = Shift.LastReceipt + 1;
                if (Shift.FirstReceipt == 0) Shift.FirstReceipt = receiptNumber;
                Shift.LastReceipt = receiptNumber;
                decimal cash = receipt.Cash - change;
                // Only IsRefund picks the counters. Kind is printed but never counted, so a
                // "Расход" or correction receipt adds to the sales totals. A real register keeps
                // separate counters for income, expense and correction receipts.
                if (receipt.IsRefund)
                {
                    Shift.CountRefunds++;
                    Shift.TotalRefund += receipt.Total;
                    Shift.RefundCash += cash;
                    Shift.RefundCard += receipt.Card;
                }
                else
                {
                    Shift.CountSales++;
                    Shift.TotalSale += receipt.Total;
                    Shift.SaleCash += cash;
                    Shift.SaleCard += receipt.Card;
                }

                var lines = new List<string>();
                lines.AddRange(receipt.Header);
                lines.Add("КАССОВЫЙ ЧЕК / " + receipt.Kind.ToUpperInvariant());
                foreach (var line in receipt.Lines)
                {
                    lines.Add(line.Name);
                    lines.Add($"  {line.Quantity.ToString("0.###", CultureInfo.InvariantCulture)} x {Money(line.Price)} = {Money(line.Sum)}  НДС:{line.VatCode} СНО:{line.TaxSystem}" + (string.IsNullOrEmpty(line.Mark) ? "" : " [М]"));
                }
                lines.Add("ИТОГ: " + Money(receipt.Total));
                if (receipt.Cash != 0) lines.Add("НАЛИЧНЫМИ: " + Money(receipt.Cash));
                if (receipt.Card != 0) lines.Add("БЕЗНАЛИЧНЫМИ: " + Money(receipt.Card));
                if (receipt.Prepaid != 0) lines.Add("ПРЕДОПЛАТА: " + Money(receipt.Prepaid));
                if (receipt.Other != 0) lines.Add("ИНАЯ ФОРМА: " + Money(receipt.Other));
                if (change != 0) lines.Add("СДАЧА: " + Money(change));
                if (!string.IsNullOrWhiteSpace(receipt.ClientAddress)) lines.Add("ПОКУПАТЕЛЬ: " + receipt.ClientAddress);
                lines.Add("Кассир: " + receipt.Cashier);
                // A real fiscal receipt carries the fiscal drive number and the document's fiscal
                // sign. This printout has only the shift, receipt and document numbers.
                lines.Add($"Смена: {Shift.Number} Чек: {receiptNumber} ФД: {DocumentNumber}");
                lines.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
                lines.AddRange(receipt.Footer);
                StandInOutput.Write(Name, lines);
                SaveState();
                return new FiscalResult { Success = true, DocumentNumber = DocumentNumber, ReceiptNumber = receiptNumber, ShiftNumber = Shift.Number, Change = change, Shift = Shift.Copy() };
            }
        }

        /// <summary>
        /// Money in (positive sum) or out (negative sum). Money out above the cash in the drawer is refused.
        /// </summary>
        public FiscalResult CashInOut(decimal sum, string cashier)
        {
            lock (sync)
            {
                if (sum == 0) return new FiscalResult { Message = "Сумма равна нулю" };
                if (sum < 0 && -sum > Shift.CashInDrawer) return new FiscalResult { Message = "Недостаточно наличных в кассе" };
                if (!Shift.IsOpen) StandInOutput.Write(Name, OpenShiftBase(cashier));
                DocumentNumber++;
                if (sum > 0) { Shift.CountMoneyIn++; Shift.TotalMoneyIn += sum; }
                else { Shift.CountMoneyOut++; Shift.TotalMoneyOut += -sum; }
                StandInOutput.Write(Name, new[]
                {
                    sum > 0 ? "ВНЕСЕНИЕ" : "ВЫПЛАТА",
                    "СУММА: " + Money(Math.Abs(sum)),
                    "Кассир: " + cashier,
                    $"Смена: {Shift.Number} ФД: {DocumentNumber}",
                });
                SaveState();
                return new FiscalResult { Success = true, DocumentNumber = DocumentNumber, ShiftNumber = Shift.Number, Shift = Shift.Copy() };
            }
        }

        private List<string> ShiftLines(string title, string cashier)
        {
            return new List<string>
            {
                title,
                "Смена: " + Shift.Number,
                "Продаж: " + Shift.CountSales + " на " + Money(Shift.TotalSale),
                "Возвратов: " + Shift.CountRefunds + " на " + Money(Shift.TotalRefund),
                "Внесений: " + Shift.CountMoneyIn + " на " + Money(Shift.TotalMoneyIn),
                "Выплат: " + Shift.CountMoneyOut + " на " + Money(Shift.TotalMoneyOut),
                "Наличных в кассе: " + Money(Shift.CashInDrawer),
                "Кассир: " + cashier,
                "ФД: " + DocumentNumber,
            };
        }

        /// <summary>
        /// X report: the shift counters; the shift stays as it is. With no open shift it reports an empty shift.
        /// </summary>
        public FiscalResult ReportX(string cashier)
        {
            lock (sync)
            {
                StandInOutput.Write(Name, ShiftLines("X-ОТЧЁТ", cashier));
                return new FiscalResult { Success = true, DocumentNumber = DocumentNumber, ShiftNumber = Shift.Number, Shift = Shift.Copy() };
            }
        }

        /// <summary>
        /// Z report: closes the shift. With no open shift the register refuses.
        /// </summary>
        public FiscalResult ReportZ(string cashier)
        {
            lock (sync)
            {
                if (!Shift.IsOpen) return new FiscalResult { Message = "Смена закрыта" };
                DocumentNumber++;
                Shift.IsOpen = false;
                Shift.Closed = DateTime.Now;
                StandInOutput.Write(Name, ShiftLines("ОТЧЁТ О ЗАКРЫТИИ СМЕНЫ (Z)", cashier));
                var closed = Shift.Copy();
                Shift = new FiscalShift { Number = closed.Number };
                SaveState();
                return new FiscalResult { Success = true, DocumentNumber = DocumentNumber, ShiftNumber = closed.Number, Shift = closed };
            }
        }

        /// <summary>
        /// Non-fiscal text (service documents, reports, slips).
        /// </summary>
        public FiscalResult PrintText(IEnumerable<string> lines)
        {
            StandInOutput.Write(Name, lines);
            return new FiscalResult { Success = true, DocumentNumber = DocumentNumber, ShiftNumber = Shift.Number };
        }

        public FiscalResult OpenDrawer()
        {
            StandInOutput.Write(Name, new[] { "[ДЕНЕЖНЫЙ ЯЩИК ОТКРЫТ]" });
            return new FiscalResult { Success = true };
        }
    }
}
