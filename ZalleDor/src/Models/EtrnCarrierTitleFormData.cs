/*
 * Carries the fields of a carrier's ЭТрН title form, either T-2 acceptance or T-4 hand-over, and
 * prefills them from T-1 form data. Both prefill methods start from BaseFromT1, which copies the
 * waybill id and the document author. They then set the kind, the standard operation text and
 * cargo details. A null T-1 still yields a form with the property defaults.
 */
using System;
using System.Globalization;

namespace ZalleDor.Models
{
    /// <summary>
    /// Данные формы титула ЭТрН (Т-2 / Т-4).
    /// </summary>
    public class EtrnCarrierTitleFormData
    {
        /// <summary>
        /// Taken from the T-1 TitleUid; it stays Guid.Empty when no T-1 is given.
        /// </summary>
        public Guid WaybillUid { get; set; }

        /// <summary>Прикладывать примечания к титулу.</summary>
        public bool IncludeRemarks { get; set; }

        /// <summary>true — Т-2 «Приняты обязательства по перевозке»; false — Т-4 «Сдан ТС с грузом».</summary>
        public bool IsAcceptance { get; set; } = true;

        /// <summary>Текст операции.</summary>
        public string OperationText { get; set; } = "";

        /// <summary>Дата/время прибытия (по умолчанию текущее).</summary>
        public DateTime ArrivalAt { get; set; } = DateTime.Now;

        /// <summary>Начало операции.</summary>
        public DateTime ActionStartedAt { get; set; } = DateTime.Now;

        /// <summary>Конец операции.</summary>
        public DateTime ActionFinishedAt { get; set; } = DateTime.Now;

        /// <summary>Состояние груза.</summary>
        public string CargoCondition { get; set; } = "Без замечаний";

        /// <summary>
        /// Places and mass are kept as text so that a field can be left empty. Prefill leaves them
        /// empty for zero or negative values.
        /// </summary>
        public string PlacesText { get; set; } = "";

        public string MassText { get; set; } = "";

        /// <summary>Лица, осуществившие погрузку-выгрузку («нет» или перечень).</summary>
        public string LoadingOperations { get; set; } = "";

        /// <summary>ФИО/организация составившего документ.</summary>
        public string DocumentCreator { get; set; } = "";

        /// <summary>
        /// The signer name parts are not prefilled by either method and start empty.
        /// </summary>
        public string SignerLastName { get; set; } = "";
        public string SignerFirstName { get; set; } = "";
        public string SignerMiddleName { get; set; } = "";

        /// <summary>Должность подписанта.</summary>
        public string SignerPosition { get; set; } = "Сотрудник";

        public static string DefaultOperationT2 =>
            "Груз принят к перевозке водителем, уполномоченным перевозчиком на перевозку груза, от лица, осуществившего погрузку груза в транспортное средство";

        public static string DefaultOperationT4 =>
            "Груз с указанными характеристиками сдан водителем, уполномоченным перевозчиком на перевозку груза, лицу, управомоченному на получение груза";

        public static EtrnCarrierTitleFormData PrefillT2(EtrnT1FormData t1, string creator = null)
        {
            var f = BaseFromT1(t1, creator);
            f.IsAcceptance = true;
            f.OperationText = DefaultOperationT2;
            if (t1 != null)
            {
                f.PlacesText = t1.CargoPlaces > 0 ? t1.CargoPlaces.ToString() : "";
                // Mass uses the invariant culture, so 1234.5 kg becomes "1234.5" with a dot
                // whatever the system locale.
                f.MassText = t1.CargoWeightKg > 0
                    ? t1.CargoWeightKg.ToString(CultureInfo.InvariantCulture)
                    : "";
                // A blank T-1 condition falls back to "Без замечаний", the same value as the
                // property default.
                f.CargoCondition = string.IsNullOrWhiteSpace(t1.CargoCondition) ? "Без замечаний" : t1.CargoCondition;
            }
            return f;
        }

        /// <summary>
        /// T-4 leaves places and mass empty and carries over only the cargo condition.
        /// </summary>
        public static EtrnCarrierTitleFormData PrefillT4(EtrnT1FormData t1, string creator = null)
        {
            var f = BaseFromT1(t1, creator);
            f.IsAcceptance = false;
            f.OperationText = DefaultOperationT4;
            if (t1 != null)
            {
                f.CargoCondition = string.IsNullOrWhiteSpace(t1.CargoCondition) ? "Без замечаний" : t1.CargoCondition;
            }
            return f;
        }

        private static EtrnCarrierTitleFormData BaseFromT1(EtrnT1FormData t1, string creator)
        {
            var f = new EtrnCarrierTitleFormData();
            if (t1 == null) return f;

            f.WaybillUid = t1.TitleUid;
            // An explicit creator wins; otherwise the T-1 carrier name is used, or an empty string
            // when that name is null.
            f.DocumentCreator = string.IsNullOrWhiteSpace(creator) ? t1.CarrierName ?? "" : creator;
            f.SignerPosition = "Сотрудник";
            return f;
        }
    }
}
