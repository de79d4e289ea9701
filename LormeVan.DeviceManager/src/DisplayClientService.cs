/*
 * Drives customer displays attached to ports, and controller outputs. DevicesCOM tracks whether
 * its port is open and writes lines only while it is. DisplayClientService and DeviceDisplay push
 * text to lists of these displays; DeviceDisplay holds a shared static list that
 * CancelRequestDisplayClient closes and empties. ModelDisplayClient and Controllers turn enums
 * into item lists. ControllerService.Test sends an ON or OFF command and reports the outcome to a
 * DeviceResponseHost.
 */
using DeviceStandIns;
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Дисплей покупателя, подключённый к порту
    /// </summary>
    public class DevicesCOM
    {
        public string COM { get; }
        public int BaudRate { get; }
        public int TimeOut { get; }
        public int Model { get; }
        public int DeviceID { get; }
        public bool IsLoadFont { get; set; }
        /// <summary>
        /// Set only by OpenPortSpecial and ClosePort; Show refuses to write while it is false.
        /// </summary>
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Chains to the full constructor with font loading off and device ID 0.
        /// </summary>
        public DevicesCOM(string com, int baudRate, int timeOut, int model)
            : this(com, baudRate, timeOut, model, false, 0) { }

        public DevicesCOM(string com, int baudRate, int timeOut, int model, bool isLoadFont, int deviceId)
        {
            COM = com;
            BaudRate = baudRate;
            TimeOut = timeOut;
            Model = model;
            IsLoadFont = isLoadFont;
            DeviceID = deviceId;
        }

        /// <summary>
        /// Открыть порт дисплея
        /// </summary>
        public bool OpenPortSpecial()
        {
            // Opening always succeeds and can be repeated; it only marks the port open.
            IsOpen = true;
            return true;
        }

        public void ClosePort()
        {
            IsOpen = false;
        }

        internal bool Show(params string[] lines)
        {
            // A closed port yields false without writing, so callers can tell which displays took
            // the text.
            if (!IsOpen) { return false; }
            // The shared output folder is reassigned on every call, before writing.
            StandInOutput.Folder = Paths.GetPathPrintReceipt;
            // The target name uses the port and falls back to the model number when COM is null.
            // For example, "COM3" gives "Display_COM3", and model 2 with no port gives
            // "Display_2".
            return CustomerDisplayStandIn.Show("Display_" + (COM ?? Model.ToString()), lines);
        }
    }

    /// <summary>
    /// Модели дисплеев покупателя и вывод QR-кода
    /// </summary>
    public static class DisplayClientService
    {
        /// <summary>
        /// Built anew on each access: one DeviceItem per enum value, holding its integer value and
        /// description.
        /// </summary>
        public static List<DeviceItem> ModelDisplayClient => Enum.GetValues(typeof(EModelDisplayClient)).Cast<EModelDisplayClient>()
            .Select(m => new DeviceItem((int)m, m.GetDescription())).ToList();

        /// <summary>
        /// Вывести текст (QR-код) на дисплеи до отмены
        /// </summary>
        public static bool SendTextDisplayQR(List<DevicesCOM> devices, CancellationToken token, string message, bool isQr)
        {
            // Results are OR-ed, so the method returns true if at least one display accepted the
            // text, and false for an empty list.
            bool result = false;
            foreach (var device in devices)
            {
                // Cancellation is checked before each device, so it stops the displays not yet
                // reached but not the one already written.
                if (token.IsCancellationRequested) { break; }
                // In QR mode the message gets a "[QR] " prefix, so "abc" becomes "[QR] abc".
                result |= device.Show(isQr ? "[QR] " + message : message);
            }
            return result;
        }
    }

    /// <summary>
    /// Вывод строк на дисплеи покупателя
    /// </summary>
    public class DeviceDisplay
    {
        /// <summary>
        /// Подключённые дисплеи
        /// </summary>
        public static List<DevicesCOM> devices = new List<DevicesCOM>();

        /// <summary>
        /// Replaced by each RequestDisplayClient call, so CancelRequestDisplayClient cancels only
        /// the latest one.
        /// </summary>
        private static CancellationTokenSource request;

        /// <summary>
        /// Есть открытые дисплеи
        /// </summary>
        public bool IsAvailable => devices.Any(d => d.IsOpen);

        /// <summary>
        /// Вывести две строки на все дисплеи
        /// </summary>
        public static void RequestDisplayClient(string line1, string line2)
        {
            request = new CancellationTokenSource();
            // Iterates over a copy, so the shared list can change during output without breaking
            // the loop.
            foreach (var device in devices.ToList())
            {
                device.Show(line1, line2);
            }
        }

        /// <summary>
        /// Прервать вывод и закрыть дисплеи
        /// </summary>
        public void CancelRequestDisplayClient()
        {
            request?.Cancel();
            // The shared list is cleared after closing, so later output reaches no display until
            // new ones are added.
            foreach (var device in devices) { device.ClosePort(); }
            devices.Clear();
        }

        /// <summary>
        /// Загрузить шрифт в дисплей
        /// </summary>
        public static Task<bool> LoadFontDisplayClientAsync(DevicesCOM device)
        {
            // Succeeds only for a non-null, open device, and completes synchronously.
            return Task.FromResult(device != null && device.IsOpen);
        }
    }

    /// <summary>
    /// Контроллеры: модели и проверка включения/выключения
    /// </summary>
    public static class ControllerService
    {
        public static List<DeviceItem> Controllers => Enum.GetValues(typeof(EModelController)).Cast<EModelController>()
            .Select(m => new DeviceItem((int)m, m.GetDescription())).ToList();

        /// <summary>
        /// Включить (выключить) выход контроллера
        /// </summary>
        public static bool Test(ControllerDevice device, bool isOn, DeviceResponseHost response)
        {
            StandInOutput.Folder = Paths.GetPathPrintReceipt;
            // The command target is the device name, or its GUID when the name is blank.
            bool result = ControllerStandIn.Send(string.IsNullOrWhiteSpace(device.Name) ? device.GUID : device.Name, isOn ? "ON" : "OFF");
            // The message is reported whatever the send result was; response may be null.
            response?.SetResponse(device.Name + ": " + (isOn ? "включено" : "выключено"));
            return result;
        }
    }
}
