namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Параметры подключения для формы настройки подключения (адрес в одной строке "ip:port")
    /// </summary>
    public class Connection
    {
        public int ConnectType { get; set; } = e_ConnectType.Serial;
        public string COM { get; set; }
        public int BaudRate { get; set; } = 115200;
        public string IPPort { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int TimeOut { get; set; } = 5000;

        /// <summary>
        /// Идентификатор устройства в драйвере
        /// </summary>
        public string DeviceID { get; set; }
    }
}
