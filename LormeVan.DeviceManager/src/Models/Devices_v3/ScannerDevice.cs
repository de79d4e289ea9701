using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Режим USB-HID сканера
    /// </summary>
    public enum ScannerHidMode
    {
        /// <summary>
        /// Любая клавиатура
        /// </summary>
        Auto = 0,

        /// <summary>
        /// Выбранное устройство
        /// </summary>
        SelectDevice = 2,
    }

    /// <summary>
    /// Сканер штрихкодов
    /// </summary>
    public class ScannerDevice : DeviceBase
    {
        public ScannerDevice()
        {
            GroupID = EDeviceType.ReaderScanner;
        }

        public ScannerHidMode HidMode { get; set; }
        public ushort HidVid { get; set; }
        public ushort HidPid { get; set; }
        public string HidDeviceName { get; set; }

        /// <summary>
        /// Клавиша, заменяющая символ GS
        /// </summary>
        public int KeyForGsSymbol { get; set; }

        /// <summary>
        /// Суффикс сканера
        /// </summary>
        public int Suffix { get; set; }
    }
}
