/*
 * Device record for the Dmdk list; its constructor only sets GroupID to EDeviceType.DMDK.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Транспортный модуль ДМДК
    /// </summary>
    public class DmdkDevice : DeviceBase
    {
        public DmdkDevice()
        {
            GroupID = EDeviceType.DMDK;
        }
    }
}
