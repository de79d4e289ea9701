namespace LormeVan.BusinesLogic
{
    using System;
    /// <summary>
    /// Информация о лицензии (статична так как используется в XmlSerialization)
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// These are static, process-wide values. Every reader sees the last value written, and
        /// LastCheck starts at 1 January 1900 until a check records a real time.
        /// </summary>
        public static bool IsNFR { get; set; } = false;
        public static bool IsStatus { get; set; } = true;
        public static string Name { get; set; } = string.Empty;
        public static string Type { get; set; } = "Стандартная лицензия";
        public static DateTime LastCheck { get; set; } = new DateTime(1900, 1, 1);
        public static bool IsActive { get; set; } = true;
    }
}
