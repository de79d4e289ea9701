/*
 * Settings of an EDO device, saved and loaded by DevicesRegistry through the Edo list of the
 * devices file. The constructor presets GroupID to EDeviceType.EDO, and every other property,
 * credentials included, is a plain value stored as given without checks.
 */
using LormeVan.BusinesLogic;

namespace LormeVan.DeviceManager.Models.Devices_v3
{
    /// <summary>
    /// Оператор ЭДО
    /// </summary>
    public class EdoDevice : DeviceBase
    {
        public EdoDevice()
        {
            GroupID = EDeviceType.EDO;
        }

        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Отпечаток сертификата
        /// </summary>
        public string Sert { get; set; }
        public string InnOrg { get; set; }
        public bool IsMCHD { get; set; }
        public bool IsTestContur { get; set; }
        public int MarkType { get; set; }
        public int TaxSystem { get; set; }
        public int VatGroupID { get; set; }
        public int ObjectID { get; set; }
        public string NewGoodGroup { get; set; }
        public bool GroupAllocate { get; set; }
        public string EdoGuid { get; set; }
    }
}
