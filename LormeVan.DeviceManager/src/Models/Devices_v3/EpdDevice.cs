/*
 * Settings of an EPD device, kept in the Epd list of the devices file; the constructor presets
 * GroupID to EDeviceType.EPD.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Рабочее место ЭПД
    /// </summary>
    public class EpdDevice : DeviceBase
    {
        public EpdDevice()
        {
            GroupID = EDeviceType.EPD;
        }

        public int ObjectID { get; set; }
        public string Sert { get; set; }
        public string InnOrg { get; set; }
        public bool IsMCHD { get; set; }
        public bool IsTestContur { get; set; }
    }
}
