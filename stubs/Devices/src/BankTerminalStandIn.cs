// Stands in for a bank (POS) terminal: approves payments, refunds and reports, or declines when a test asks it to.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DeviceStandIns
{
    /// <summary>
    /// Answer of the terminal.
    /// </summary>
    public class BankResult
    {
        public bool Approved { get; set; }
        public string Message { get; set; }
        public string Rrn { get; set; }
        public string AuthCode { get; set; }
        public List<string> Slip { get; set; } = new List<string>();
    }

    /// <summary>
    /// A bank terminal: approves every operation, except the next one after <see cref="DeclineNext"/>.
    /// </summary>
    public static class BankTerminalStandIn
    {
        private static readonly object sync = new object();
        private static string declineMessage;
        private static int rrn;

        /// <summary>
        /// The next payment or refund is declined with this message.
        /// </summary>
        public static void DeclineNext(string message)
        {
            lock (sync) declineMessage = message ?? "ОТКАЗ";
        }

        private static BankResult Operation(string terminal, string title, decimal amount)
        {
            lock (sync)
            {
                var result = new BankResult();
                string money = amount.ToString("0.00", CultureInfo.InvariantCulture);
                if (declineMessage != null)
                {
                    result.Message = declineMessage;
                    declineMessage = null;
                    result.Slip.AddRange(new[] { title, "СУММА: " + money, "ОТКАЗ: " + result.Message });
                    StandInOutput.Write(terminal, result.Slip);
                    return result;
                }
                rrn++;
                result.Approved = true;
                result.Message = "ОДОБРЕНО";
                result.Rrn = DateTime.Now.ToString("yyMMdd") + rrn.ToString("000000");
                result.AuthCode = (rrn % 1000000).ToString("000000");
                result.Slip.AddRange(new[] { title, "СУММА: " + money, "ОДОБРЕНО", "RRN: " + result.Rrn, "КОД АВТ.: " + result.AuthCode, DateTime.Now.ToString("dd.MM.yyyy HH:mm") });
                StandInOutput.Write(terminal, result.Slip);
                return result;
            }
        }

        public static BankResult Pay(string terminal, decimal amount) => Operation(terminal, "ОПЛАТА", amount);

        public static BankResult Refund(string terminal, decimal amount) => Operation(terminal, "ВОЗВРАТ", amount);

        /// <summary>
        /// Reports: "X" (short), "Z" (settlement), "CONTROL" (full).
        /// </summary>
        public static BankResult Report(string terminal, string kind)
        {
            var result = new BankResult { Approved = true, Message = "ОДОБРЕНО" };
            result.Slip.AddRange(new[] { kind == "Z" ? "СВЕРКА ИТОГОВ" : kind == "X" ? "КРАТКИЙ ОТЧЁТ" : "ПОЛНЫЙ ОТЧЁТ", "ИТОГИ СОВПАЛИ", DateTime.Now.ToString("dd.MM.yyyy HH:mm") });
            StandInOutput.Write(terminal, result.Slip);
            return result;
        }
    }
}
