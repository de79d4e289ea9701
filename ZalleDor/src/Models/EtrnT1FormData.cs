/*
 * Holds the fields of the T1 (shipper) waybill form, grouped by shipper, consignee, carrier,
 * driver and vehicle, cargo, load times and addresses, and signer. Strings default to "" so
 * callers need no null checks. The DateTime defaults are captured when the object is built. The
 * form is stored inside EtrnOutDoc's note JSON, where values present in the JSON overwrite these
 * defaults. T3 prefill reads the cargo, consignee-name and destination fields from it.
 */
using System;
using Newtonsoft.Json;

namespace ZalleDor.Models
{
    /// <summary>Данные формы ТрН. Чистый C# без UI-зависимостей.</summary>
    public class EtrnT1FormData
    {
        public string Number { get; set; } = "";
        /// <summary>
        /// DocDate and OrderDate default to the day the object is created, so a JSON note without
        /// these fields gets the loading day's date.
        /// </summary>
        public DateTime DocDate { get; set; } = DateTime.Today;
        public string OrderNumber { get; set; } = "";
        public DateTime OrderDate { get; set; } = DateTime.Today;
        /// <summary>
        /// Null means no value was entered.
        /// </summary>
        public DateTime? DriverLicenseDate { get; set; }
        public decimal? VehicleVolumeM3 { get; set;}
        public decimal CargoWeightKg { get; set; }
        /// <summary>
        /// When this is 0 or less, T3 prefill leaves its VolumeM3 null.
        /// </summary>
        public decimal CargoVolume { get; set; }
        /// <summary>
        /// Stays Guid.Empty until a platform uid is applied; FromPlatform skips empty uids.
        /// </summary>
        public Guid TitleUid { get; set; }

        public string GoName { get; set; } = "";
        public string GoInn { get; set; } = "";
        public string GoKpp { get; set; } = "";
        public string GoPhone { get; set; } = "";
        public string GoEmail { get; set; } = "";

        public string GpName { get; set; } = "";
        public string GpInn { get; set; } = "";
        public string GpKpp { get; set; } = "";
        public string GpPhone { get; set; } = "";

        public string CarrierName { get; set; } = "";
        public string CarrierInn { get; set; } = "";
        public string CarrierKpp { get; set; } = "";
        public string CarrierPhone { get; set; } = "";

        public string DriverLastName { get; set; } = "";
        public string DriverFirstName { get; set; } = "";
        public string DriverMiddleName { get; set; } = "";
        public string DriverInn { get; set; } = "";
        public string DriverPhone { get; set; } = "";
        public string DriverLicenseSeries { get; set; } = "";
        public string DriverLicenseNumber { get; set; } = "";
        public string VehicleRegNumber { get; set; } = "";
        public string VehicleBrand { get; set; } = "";
        public string VehicleType { get; set; } = "";
        public string VehicleVin { get; set; } = "";
        public string VehicleSts { get; set; } = "";
        public string VehicleCapacity { get; set; } = "";
        public string VehicleOwnershipType { get; set; } = "1";

        public string CargoName { get; set; } = "";
        /// <summary>
        /// When this is 0 or less, T3 prefill falls back to 1 accepted place.
        /// </summary>
        public int CargoPlaces { get; set; } = 1;
        /// <summary>
        /// T3 prefill copies this into its actual cargo status; only when it is blank does T3 use
        /// its own default text.
        /// </summary>
        public string CargoCondition { get; set; } = "Исправное";
        public string CargoPackaging { get; set; } = "";
        public string CargoContainerType { get; set; } = "23";
        public string CargoMarking { get; set; } = "Отсутствует";
        public bool CargoStateSystemTracked { get; set; } = true;
        public string CargoStateSystemName { get; set; } = "Честный ЗНАК";
        public string CargoStateSystemUnit { get; set; } = "";
        public string CargoStateSystemIds { get; set; } = "";

        /// <summary>
        /// Like the other load times, this defaults to the moment of construction.
        /// </summary>
        public DateTime LoadDeclaredAt { get; set; } = DateTime.Now;
        public DateTime LoadArrivedAt { get; set; } = DateTime.Now;
        public DateTime LoadDepartedAt { get; set; } = DateTime.Now;

        public string LoadIndex { get; set; } = "";
        public string LoadRegionCode { get; set; } = "";
        public string LoadDistrict { get; set; } = "";
        public string LoadSettlement { get; set; } = "";
        public string LoadStreet { get; set; } = "";
        public string LoadHouse { get; set; } = "";
        public string DestIndex { get; set; } = "";
        public string DestRegionCode { get; set; } = "";
        public string DestDistrict { get; set; } = "";
        public string DestSettlement { get; set; } = "";
        public string DestStreet { get; set; } = "";
        public string DestHouse { get; set; } = "";
        /// <summary>
        /// Free-text destination that the address parser splits into the Dest fields above;
        /// FromPlatform and T3 prefill both run it.
        /// </summary>
        public string DestAddressText { get; set; } = "";

        public string SourceFileId { get; set; } = "";

        public string SignerLastName { get; set; } = "";
        public string SignerFirstName { get; set; } = "";
        public string SignerMiddleName { get; set; } = "";
        public string SignerPosition { get; set; } = "Сотрудник";
    }
}
