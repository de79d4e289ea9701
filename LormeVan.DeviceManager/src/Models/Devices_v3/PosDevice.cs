using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Банковский (POS) терминал
    /// </summary>
    public class PosDevice : DeviceBase
    {
        public PosDevice()
        {
            GroupID = EDeviceType.POS;
        }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Код валюты ISO
        /// </summary>
        public string CurrencyCode { get; set; } = "643";

        /// <summary>
        /// Кодировка ответа терминала
        /// </summary>
        public int DcResponseEncoding { get; set; }

        /// <summary>
        /// Печатать контрольную ленту
        /// </summary>
        public bool IsControlReport { get; set; }

        /// <summary>
        /// Реквизиты СБП
        /// </summary>
        public string MerchantId { get; set; }
        public string QrcId { get; set; }

        /// <summary>
        /// Терминал для оплаты через СБП
        /// </summary>
        public bool IsSbp { get; set; }
    }
}
