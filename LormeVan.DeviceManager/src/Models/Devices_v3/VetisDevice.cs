/*
 * Connection settings of a VETIS device, kept in the Vetis list of the devices file; the
 * constructor presets GroupID to EDeviceType.VETIS, and the rest are plain strings.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Подключение к ВЕТИС
    /// </summary>
    public class VetisDevice : DeviceBase
    {
        public VetisDevice()
        {
            GroupID = EDeviceType.VETIS;
        }

        public string Login { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
        public string IssuerId { get; set; }
        public string VetisLogin { get; set; }
        public string CompanyGuid { get; set; }
    }
}
