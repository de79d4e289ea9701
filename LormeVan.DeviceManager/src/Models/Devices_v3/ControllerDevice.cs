using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Контроллер (управление столами/оборудованием)
    /// </summary>
    public class ControllerDevice : DeviceBase
    {
        public ControllerDevice()
        {
            GroupID = EDeviceType.Controller;
        }

        /// <summary>
        /// Группы столов (через запятую)
        /// </summary>
        public string TableGroups { get; set; }
    }
}
