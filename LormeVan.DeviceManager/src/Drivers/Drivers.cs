/*
 * Provides the driver objects used to set up fiscal printers and scales. Each driver's
 * ShowProperties returns the device's logical number and falls back to "1" when no ID is given.
 * The VendorDriver subclasses take the ID either from a FiscalPrinterContext's printer or
 * directly, and the static helpers work it out on each call. SaveSettings leaves the printer
 * unchanged, and OplatiBy.GetTocken always reports no connection.
 */
using LormeVan.DeviceManager.Models.Devices_v3;
using System;
using System.Windows.Forms;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Устройство для драйвера фискального регистратора
    /// </summary>
    public class FiscalPrinterContext
    {
        public PrinterDevice Printer { get; }

        public FiscalPrinterContext(PrinterDevice printer)
        {
            Printer = printer;
        }
    }

    /// <summary>
    /// Драйвер производителя: окно свойств драйвера недоступно, логическое устройство остаётся прежним (по умолчанию "1")
    /// </summary>
    public abstract class VendorDriver : IDisposable
    {
        /// <summary>
        /// Never null or blank after construction.
        /// </summary>
        protected string deviceId;

        protected VendorDriver(string deviceId)
        {
            // A null, empty or whitespace ID becomes "1"; for example, " " gives "1" and "5" stays
            // "5".
            this.deviceId = string.IsNullOrWhiteSpace(deviceId) ? "1" : deviceId;
        }

        /// <summary>
        /// Свойства драйвера; возвращает номер логического устройства
        /// </summary>
        public string ShowProperties()
        {
            return deviceId;
        }

        /// <summary>
        /// Nothing is held, so disposal does nothing.
        /// </summary>
        public void Dispose() { }
    }

    public class ShtrihM : VendorDriver
    {
        /// <summary>
        /// A null context or printer passes null, which the base constructor turns into "1".
        /// </summary>
        public ShtrihM(FiscalPrinterContext context) : base(context?.Printer?.ID) { }
    }

    public class ShtrihSmartpos : VendorDriver
    {
        public ShtrihSmartpos(FiscalPrinterContext context) : base(context?.Printer?.ID) { }
    }

    public class R2Electro : VendorDriver
    {
        public R2Electro(FiscalPrinterContext context) : base(context?.Printer?.ID) { }
    }

    public class ShtrihPrint : VendorDriver
    {
        public ShtrihPrint(string deviceId) : base(deviceId) { }
    }

    public class ShtrihPrintWeight : VendorDriver
    {
        public ShtrihPrintWeight(string deviceId) : base(deviceId) { }
    }

    public class MassaR : VendorDriver
    {
        /// <summary>
        /// Takes no ID, so its logical device is always "1".
        /// </summary>
        public MassaR() : base(null) { }
    }

    public static class NEVA
    {
        public static string ShowProperties(PrinterDevice printer) => string.IsNullOrWhiteSpace(printer?.ID) ? "1" : printer.ID;

        public static void SaveSettings(PrinterDevice printer) { }
    }

    public static class ATOLDTO10
    {
        public static string ShowProperties(PrinterDevice printer, IWin32Window owner) => string.IsNullOrWhiteSpace(printer?.ID) ? "1" : printer.ID;

        public static void SaveSettings(PrinterDevice printer) { }
    }

    public static class ATOLDTO8
    {
        public static string ShowProperties() => "1";
    }

    public static class SHTRIH_T_D3
    {
        /// <summary>
        /// Returns the number as an int, unlike the helpers that return strings.
        /// </summary>
        public static int ShowProperties() => 1;
    }

    /// <summary>
    /// Сервис Оплати: получение токена кассы (сервис недоступен)
    /// </summary>
    public static class OplatiBy
    {
        /// <summary>
        /// comment always receives the no-connection message, and the result is always false.
        /// </summary>
        public static bool GetTocken(PosDevice device, out string comment)
        {
            comment = "Нет связи с сервисом Оплати";
            return false;
        }
    }
}
