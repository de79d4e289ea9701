using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Дисплей покупателя
    /// </summary>
    public class DisplayClientDevice : DeviceBase
    {
        public DisplayClientDevice()
        {
            GroupID = EDeviceType.DisplayClient;
        }

        /// <summary>
        /// Рекламная строка
        /// </summary>
        public string Advertising { get; set; }

        /// <summary>
        /// Яркость
        /// </summary>
        public int Brightness { get; set; }

        /// <summary>
        /// Шрифт загружен в дисплей
        /// </summary>
        public bool IsLoadFont { get; set; }
    }
}
