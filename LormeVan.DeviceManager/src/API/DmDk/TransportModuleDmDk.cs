/*
 * Reports a device's transport module as available: GetStatus always returns true with a
 * successful answer.
 */
using LormeVan.BusinesLogic;
using LormeVan.DeviceManager.Models.Devices_v3;

namespace LormeVan.DeviceManager.API.DmDk
{
    /// <summary>
    /// Транспортный модуль ДМДК (модуль отвечает успехом)
    /// </summary>
    public static class TransportModuleDmDk
    {
        public static bool GetStatus(DmdkDevice device, out UniversalResponse answer)
        {
            // The null-conditional chain leaves Description null when the device or its connection
            // is null, instead of throwing.
            answer = new UniversalResponse { IsResult = true, Header = "Транспортный модуль доступен", Description = device?.Connection?.ToAddress() };
            return true;
        }
    }
}
