/*
 * Settings of a LocalChz device, kept in the LocalChz list of the devices file; the constructor
 * presets GroupID to EDeviceType.LocalChz.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Локальный модуль Честного знака
    /// </summary>
    public class LocalChzDevice : DeviceBase
    {
        public LocalChzDevice()
        {
            GroupID = EDeviceType.LocalChz;
        }

        public int OrganizationID { get; set; }
        public string Token { get; set; }
        public int VersionType { get; set; }
    }
}
