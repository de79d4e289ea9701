using System;
using Newtonsoft.Json;

namespace ZalleDor.Models
{
    /// <summary>
    /// ТрН № 3 «Грузополучатель».
    /// Заполняется на стороне получателя: дата/время прибытия, фактические данные груза.
    /// </summary>
    public class EtrnT3FormData
    {
        /// <summary>UID исходной накладной (ТрН №1).</summary>
        public Guid WaybillUid { get; set; }

        /// <summary>Дата и время заявленного прибытия у грузополучателя.</summary>
        public DateTime StatedArrivalAt { get; set; } = DateTime.Now;

        /// <summary>Фактическое время прибытия транспортного средства.</summary>
        public DateTime ActualArrivalAt { get; set; } = DateTime.Now;

        /// <summary>Фактическое время выбытия.</summary>
        public DateTime ActualDepartureAt { get; set; } = DateTime.Now;

        /// <summary>Фактическое количество принятых грузовых мест.</summary>
        public int PlacesAccepted { get; set; } = 1;

        /// <summary>Фактическое состояние груза.</summary>
        public string CargoActualStatus { get; set; } = "Без замечаний";

        public decimal GrossWeightKg { get; set; }
        public decimal? NetWeightKg { get; set; }
        public decimal? VolumeM3 { get; set; }

        public string WeighingMethod { get; set; } = "01";

        public int ReceivingOperation { get; set; }

        /// <summary>Причина отказа от приёмки.</summary>
        public string RejectionReason { get; set; } = "";

        /// <summary>
        /// Заполняет форму исходя из T1: места берутся из заявленных, без замечаний.
        /// Фактический адрес разгрузки — по умолчанию берём адрес разгрузки из T1 (можно поправить).
        /// </summary>
        public static EtrnT3FormData PrefillFromT1(EtrnT1FormData t1, string documentCreator = null)
        {
            // Null input gives a form with only default values and an empty WaybillUid.
            var d = new EtrnT3FormData();
            if (t1 == null)
                return d;

            d.WaybillUid = t1.TitleUid;
            d.StatedArrivalAt = DateTime.Now;
            d.ActualArrivalAt = DateTime.Now;
            d.ActualDepartureAt = DateTime.Now;
            // A non-positive declared place count is replaced by 1.
            d.PlacesAccepted = t1.CargoPlaces > 0 ? t1.CargoPlaces : 1;
            d.GrossWeightKg = t1.CargoWeightKg;
            // Net weight starts equal to gross weight, because T1 carries only one weight.
            d.NetWeightKg = t1.CargoWeightKg;
            // A volume of zero or less becomes null instead of 0.
            d.VolumeM3 = t1.CargoVolume > 0 ? t1.CargoVolume : (decimal?)null;
            d.CargoActualStatus = string.IsNullOrWhiteSpace(t1.CargoCondition) ? "Без замечаний" : t1.CargoCondition;

            // This reparses the address into the passed-in t1 and changes the caller's object
            // before its destination fields are copied.
            if (!string.IsNullOrWhiteSpace(t1.DestAddressText))
                EtrnAddressParser.ApplyToDestAddress(t1, t1.DestAddressText);

            d.DestIndex = t1.DestIndex ?? "";
            d.DestRegionCode = t1.DestRegionCode ?? "";
            d.DestDistrict = t1.DestDistrict ?? "";
            d.DestSettlement = t1.DestSettlement ?? "";
            d.DestStreet = t1.DestStreet ?? "";
            d.DestHouse = t1.DestHouse ?? "";
            d.DestAddressText = t1.DestAddressText ?? "";
            // If no creator is given, the consignee name from T1 (GpName) is used.
            d.DocumentCreator = string.IsNullOrWhiteSpace(documentCreator)
                ? (t1.GpName ?? "")
                : documentCreator;
            d.SignerPosition = "Сотрудник";

            return d;
        }

        // Фактический адрес разгрузки.
        public string DestIndex { get; set; } = "";
        public string DestRegionCode { get; set; } = "";
        public string DestDistrict { get; set; } = "";
        public string DestSettlement { get; set; } = "";
        public string DestStreet { get; set; } = "";
        public string DestHouse { get; set; } = "";
        public string DestAddressText { get; set; } = "";

        /// <summary>Кем составлен документ (название организации получателя по умолчанию).</summary>
        public string DocumentCreator { get; set; } = "";

        public string SignerLastName { get; set; } = "";
        public string SignerFirstName { get; set; } = "";
        public string SignerMiddleName { get; set; } = "";
        public string SignerPosition { get; set; } = "Сотрудник";
    }
}
