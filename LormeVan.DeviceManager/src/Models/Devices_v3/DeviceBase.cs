using LormeVan.BusinesLogic;
using System;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Общие свойства устройства из файла устройств
    /// </summary>
    public class DeviceBase
    {
        /// <summary>
        /// Уникальный идентификатор устройства
        /// </summary>
        public string GUID { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Идентификатор устройства в драйвере (логическое устройство)
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Имя устройства
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Модель (драйвер) устройства
        /// </summary>
        public int Driver { get; set; }

        /// <summary>
        /// Тип устройства
        /// </summary>
        public EDeviceType GroupID { get; set; }

        /// <summary>
        /// Устройство используется
        /// </summary>
        public bool Status { get; set; } = true;

        /// <summary>
        /// Приоритет устройства
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Параметры подключения
        /// </summary>
        public ConnectionSettings Connection { get; set; } = new ConnectionSettings();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Параметры подключения устройства
    /// </summary>
    public class ConnectionSettings
    {
        public int ConnectType { get; set; } = e_ConnectType.Serial;
        public string COM { get; set; }
        public int BaudRate { get; set; } = 115200;
        public string IP { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int TimeOut { get; set; } = 5000;

        /// <summary>
        /// Адрес в виде "ip:port" (пустая строка, если IP не задан)
        /// </summary>
        public string ToAddress()
        {
            if (string.IsNullOrWhiteSpace(IP)) { return string.Empty; }
            return Port > 0 ? IP + ":" + Port : IP;
        }
    }
}
