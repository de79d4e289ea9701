/*
 * Settings of a UTM device, saved and loaded through the Utm list of the devices file. The
 * constructor presets GroupID to EDeviceType.UTM, and every other property is a plain value read
 * or written as is.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// УТМ ЕГАИС
    /// </summary>
    public class UtmDevice : DeviceBase
    {
        public UtmDevice()
        {
            GroupID = EDeviceType.UTM;
        }

        public string FsrarId { get; set; }
        public int ObjectID { get; set; }
        public int OrganizationID { get; set; }
        public int TaxSystem { get; set; }
        public int VatGroupID { get; set; }
        public string NewGoodGroup { get; set; }

        /// <summary>
        /// Использовать УТМ для продаж
        /// </summary>
        public bool UseUTMSale { get; set; }
    }
}
