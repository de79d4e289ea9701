using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Банковские (POS) терминалы: оплата и возврат по карте, сверка итогов и отчёты
    /// </summary>
    public static class PosService
    {
        /// <summary>
        /// Модели терминалов
        /// </summary>
        public static List<DeviceItem> PosTerminals => Enum.GetValues(typeof(EPosModel)).Cast<EPosModel>()
            .Select(m => new DeviceItem((int)m, m.ToString())).ToList();

        /// <summary>
        /// Используемые терминалы для оплаты картой
        /// </summary>
        public static List<PosDevice> ActiveCardTerminals()
        {
            return DevicesRegistry.OfTypeActive<PosDevice>().Where(d => !d.IsSbp).ToList();
        }

        /// <summary>
        /// Используемые терминалы СБП
        /// </summary>
        public static List<PosDevice> ActiveSbpTerminals()
        {
            return DevicesRegistry.OfTypeActive<PosDevice>().Where(d => d.IsSbp).ToList();
        }

        private static string Terminal(PosDevice device)
        {
            StandInOutput.Folder = Paths.GetPathPrintReceipt;
            return string.IsNullOrWhiteSpace(device.Name) ? device.GUID : device.Name;
        }

        /// <summary>
        /// Оплата (возврат) безналичной части чека через терминал: карта - на терминале для карт,
        /// QR (СБП) - на терминале СБП. Без терминала оплата считается проведённой вне программы.
        /// При отказе терминала - false и текст отказа в data.Response.
        /// </summary>
        internal static bool PayForReceipt(OperationData opData, bool isRefund, DataTemplate data, IDeviceResponse host)
        {
            foreach (var pay in opData.Payments.Where(p => p.PaySum > 0 && !p.IsFiscalOnly))
            {
                PosDevice terminal;
                switch ((ECodeTypePay)pay.PayType)
                {
                    case ECodeTypePay.CreditCard:
                        terminal = ActiveCardTerminals().FirstOrDefault();
                        break;
                    case ECodeTypePay.PayQR:
                        terminal = ActiveSbpTerminals().FirstOrDefault();
                        break;
                    default:
                        continue;
                }
                if (terminal == null) { continue; }

                host?.SetResponse(terminal.Name + ": следуйте указаниям на терминале");
                BankResult result = isRefund
                    ? BankTerminalStandIn.Refund(Terminal(terminal), pay.PaySum)
                    : BankTerminalStandIn.Pay(Terminal(terminal), pay.PaySum);
                data.Slip.AddRange(result.Slip);
                if (!result.Approved)
                {
                    data.Response = terminal.Name + ": " + result.Message;
                    host?.SetResponse(data.Response);
                    return false;
                }
                pay.Note = "RRN " + result.Rrn;
                host?.SetResponse(terminal.Name + ": " + result.Message);
            }
            return true;
        }

        private static bool Report(PosDevice device, DataTemplate data, string kind)
        {
            if (device == null)
            {
                data.Response = "Терминал не выбран";
                return false;
            }
            BankResult result = BankTerminalStandIn.Report(Terminal(device), kind);
            data.Slip.AddRange(result.Slip);
            data.Response = device.Name + ": " + result.Message;
            return result.Approved;
        }

        /// <summary>
        /// Сверка итогов (закрытие дня) на терминале; слип - в data.Slip
        /// </summary>
        public static bool TerminalReportZ(PosDevice device, DataTemplate data) => Report(device, data, "Z");

        /// <summary>
        /// Краткий отчёт терминала
        /// </summary>
        public static bool TerminalReportX(PosDevice device, DataTemplate data) => Report(device, data, "X");

        /// <summary>
        /// Полный (контрольный) отчёт терминала
        /// </summary>
        public static bool TerminalControlReport(PosDevice device, DataTemplate data) => Report(device, data, "CONTROL");

        public static Task<bool> TerminalReportZAsync(PosDevice device, DataTemplate data) => Task.Run(() => TerminalReportZ(device, data));

        public static Task<bool> TerminalReportXAsync(PosDevice device, DataTemplate data) => Task.Run(() => TerminalReportX(device, data));

        public static Task<bool> TerminalControlReportAsync(PosDevice device, DataTemplate data) => Task.Run(() => TerminalControlReport(device, data));

        /// <summary>
        /// Привязка кассы к QR-коду (Оплати): номер кассы записывается в SerialNumber терминала
        /// </summary>
        public static bool BindCashRegisterQrc(PosDevice device, out string result)
        {
            if (device == null || string.IsNullOrWhiteSpace(device.QrcId))
            {
                result = "Не указан идентификатор QR-кода";
                return false;
            }
            device.SerialNumber = device.QrcId + "-" + Environment.MachineName;
            result = "Касса привязана к QR-коду " + device.QrcId;
            return true;
        }
    }
}
