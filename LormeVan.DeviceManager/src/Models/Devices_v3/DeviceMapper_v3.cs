using System;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Преобразование параметров подключения между формами и устройствами
    /// </summary>
    public static class DeviceMapper_v3
    {
        /// <summary>
        /// Разбор строки "ip:port". Без порта или с неверным портом - port = 0
        /// </summary>
        public static void ParseIpPort(string value, out string ip, out int port)
        {
            ip = null;
            port = 0;
            if (string.IsNullOrWhiteSpace(value)) { return; }
            value = value.Trim();
            int index = value.LastIndexOf(':');
            // Двоеточие схемы ("http://host") портом не является
            int schemeEnd = value.IndexOf("://", StringComparison.Ordinal);
            if (index < 0 || index == schemeEnd)
            {
                ip = value;
                return;
            }
            ip = value.Substring(0, index);
            int.TryParse(value.Substring(index + 1), out port);
        }
    }
}
