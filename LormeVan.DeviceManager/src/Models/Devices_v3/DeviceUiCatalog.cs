using LormeVan.BusinesLogic;
using System.Collections.Generic;
using System.Linq;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Списки значений для форм настройки устройств
    /// </summary>
    public static class DeviceUiCatalog
    {
        /// <summary>
        /// Кодовая страница по умолчанию (cp866)
        /// </summary>
        public const int DefaultCodePage = 866;

        /// <summary>
        /// COM-порты COM1..COM64
        /// </summary>
        public static object[] ComPorts => Enumerable.Range(1, 64).Select(i => (object)("COM" + i)).ToArray();

        /// <summary>
        /// Скорости порта
        /// </summary>
        public static object[] BaudRates => new object[] { 1200, 2400, 4800, 9600, 14400, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Кодовые страницы
        /// </summary>
        public static List<ItemType> CodePages => new List<ItemType>
        {
            new ItemType(866, "cp866 (DOS)"),
            new ItemType(1251, "cp1251 (Windows)"),
            new ItemType(65001, "UTF-8"),
            new ItemType(437, "cp437 (US)"),
        };
    }
}
