/*
 * Builds the consignee's JSON for accepting or refusing the cargo at form version 5.01, using the
 * same root, document and signer layout as the carrier titles. ReceivingOperation equal to 1
 * selects refusal, where only the refusal reason is filled in. Any other value selects acceptance,
 * which adds arrival and departure times, places, weights, volume and the unloading address.
 * CollectValidationErrors follows the same two branches, and ValidateRequired joins its messages
 * into one string. Build calls neither, so it serializes whatever it is given. Address chooses
 * between a structured Russian address and a free-text one, depending on which fields are filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalleDor.Models;
using Newtonsoft.Json.Linq;

namespace ZalleDor.Api
{
    /// <summary>
    /// JSON для приёмки груза (ON_TRNACLGRPO, v5.01).
    /// Здесь только «содИнфГП» и служебные поля.
    /// </summary>
    public static class EtrnT3JsonBuilder
    {
        private const string FormVersion = "5.01";
        private const string Knd = "1110341";
        private const string FactName =
            "Транспортная накладная (информация грузополучателя о приеме груза)";
        private const string OperAccept =
            "Лицом, управомоченным на получение груза, при указанных обстоятельствах принят от перевозчика груз с указанными характеристиками";
        private const string OperReject =
            "Лицом, управомоченным на получение груза, отказано в приёме груза";

        /// <summary>
        /// The optional T1 form is used only to derive the file id.
        /// </summary>
        public static string Build(EtrnT3FormData f, EtrnT1FormData t1 = null)
        {
            if (f == null)
            {
                throw new ArgumentNullException("f");
            }

            // One clock reading supplies the date, the time and the file id, so they cannot
            // disagree.
            DateTime now = DateTime.Now;
            string dateStr = now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            string timeStr = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            Guid waybillUid = f.WaybillUid;
            // Only the exact value 1 means refusal; 0, 2 or any other value is treated as
            // acceptance.
            bool reject = f.ReceivingOperation == 1;

            // The acceptance block and the refusal reason exclude each other: on refusal the
            // acceptance is null, and on acceptance the reason is null.
            JObject contentInfo = new JObject
            {
                ["уидтрН"] = waybillUid.ToString(),
                ["содОпПр"] = reject ? OperReject : OperAccept,
                ["приемГрузГП"] = reject ? null : Acceptance(f),
                ["причОтк"] = reject ? NullIfEmpty(f.RejectionReason) : null,
                ["отметГП"] = new JArray(),
                ["инфПол"] = new JArray(),
                ["номИспр"] = null,
                ["датаИспр"] = null
            };

            string fileId = EtrnFileId.Build(
                "ON_TRNACLGRPO",
                waybillUid,
                now,
                t1 != null ? t1.SourceFileId : null,
                t1);

            // A missing DocumentCreator is written as null here and is reported only by
            // CollectValidationErrors.
            JObject document = new JObject
            {
                ["кнд"] = Knd,
                ["поФактХЖ"] = FactName,
                ["датИнфГП"] = dateStr,
                ["врИнфГП"] = timeStr,
                ["наимЭкСубСост"] = NullIfEmpty(f.DocumentCreator),
                ["оснДовОргСост"] = null,
                ["подписант"] = new JObject
                {
                    ["статПодп"] = "1",
                    ["должн"] = NullIfEmpty(f.SignerPosition) ?? "Сотрудник",
                    ["идСистХран"] = null,
                    ["свДовер"] = null,
                    ["фио"] = new JObject
                    {
                        ["фамилия"] = f.SignerLastName?.Trim(),
                        ["имя"] = f.SignerFirstName?.Trim(),
                        ["отчество"] = NullIfEmpty(f.SignerMiddleName)
                    }
                },
                ["содИнфГП"] = contentInfo
            };

            JObject root = new JObject
            {
                ["версПрог"] = "TeltaRex ЭПД",
                ["версФорм"] = FormVersion,
                ["идПолИной"] = new JArray(),
                ["идФайл"] = fileId,
                ["документ"] = document
            };

            return root.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Returns null when there are no errors, otherwise one newline-separated message.
        /// </summary>
        public static string ValidateRequired(EtrnT3FormData f)
        {
            List<string> errors = CollectValidationErrors(f);
            return errors.Count > 0 ? string.Join(Environment.NewLine, errors) : null;
        }

        /// <summary>
        /// Never returns null. A null form yields a one-item list. For refusal, only the reason is
        /// checked and the method returns early, so quantity, state and address checks apply only
        /// to acceptance.
        /// </summary>
        public static List<string> CollectValidationErrors(EtrnT3FormData f)
        {
            List<string> errors = new List<string>();
            if (f == null)
            {
                errors.Add("Нет данных формы T3.");
                return errors;
            }

            if (f.WaybillUid == Guid.Empty)
            {
                errors.Add("Не указан УИД транспортной накладной (из T1).");
            }

            if (string.IsNullOrWhiteSpace(f.SignerLastName) || string.IsNullOrWhiteSpace(f.SignerFirstName))
            {
                errors.Add("Укажите ФИО подписанта.");
            }

            if (string.IsNullOrWhiteSpace(f.DocumentCreator))
            {
                errors.Add("Укажите наименование составителя (наимЭкСубСост).");
            }

            if (f.ReceivingOperation == 1)
            {
                if (string.IsNullOrWhiteSpace(f.RejectionReason))
                {
                    errors.Add("При отказе укажите причину отказа.");
                }

                return errors;
            }

            // Zero or negative places are reported here, although Acceptance would still write 1
            // for them.
            if (f.PlacesAccepted <= 0)
            {
                errors.Add("Количество принятых мест должно быть больше 0.");
            }

            if (f.GrossWeightKg < 0m)
            {
                errors.Add("Масса брутто не может быть отрицательной.");
            }

            if (string.IsNullOrWhiteSpace(f.CargoActualStatus))
            {
                errors.Add("Укажите фактическое состояние груза.");
            }

            if (string.IsNullOrWhiteSpace(f.DestRegionCode))
            {
                errors.Add("Укажите регион адреса выгрузки.");
            }

            // Either a settlement or a street is enough, which is the same condition Address uses
            // to choose the structured form.
            if (string.IsNullOrWhiteSpace(f.DestSettlement) && string.IsNullOrWhiteSpace(f.DestStreet))
            {
                errors.Add("Укажите населённый пункт или улицу адреса выгрузки.");
            }

            return errors;
        }

        /// <summary>
        /// The three coordinate flags are fixed at "0". A blank weighing method defaults to "01"
        /// and a blank cargo state defaults to "Без замечаний". Gross weight, net weight and volume
        /// are written as stored, without checks.
        /// </summary>
        private static JObject Acceptance(EtrnT3FormData f)
        {
            return new JObject
            {
                ["фдатВрПриб"] = EtrnFnsDate.Format(f.ActualArrivalAt),
                ["налКоорТочВрФПр"] = "0",
                ["фдатВрУбыт"] = EtrnFnsDate.Format(f.ActualDepartureAt),
                ["налКоорТочВрФУб"] = "0",
                ["заявДатВрПриб"] = EtrnFnsDate.Format(f.StatedArrivalAt),
                ["налКоорТочВрЗПр"] = "0",
                ["метОпрМасс"] = NullIfEmpty(f.WeighingMethod) ?? "01",
                ["колМестПриемЧ"] = f.PlacesAccepted <= 0 ? 1 : f.PlacesAccepted,
                ["общСвСост"] = NullIfEmpty(f.CargoActualStatus) ?? "Без замечаний",
                ["масБрутЗначПрием"] = f.GrossWeightKg,
                ["масНетЗначПрием"] = f.NetWeightKg,
                ["объем"] = f.VolumeM3,
                ["адрВыгруз"] = Address(f),
                ["инфПол"] = new JArray(),
                ["свПриемГруз"] = new JArray()
            };
        }

        /// <summary>
        /// With a region and either a settlement or a street, only адресРФ is filled. Otherwise a
        /// non-blank DestAddressText goes into адресИнф with a fixed country code. With neither,
        /// both are null. For example, a region plus a street gives the structured form even if
        /// free text is also entered.
        /// </summary>
        private static JObject Address(EtrnT3FormData f)
        {
            bool hasFields = !string.IsNullOrWhiteSpace(f.DestRegionCode)
                             && (!string.IsNullOrWhiteSpace(f.DestSettlement)
                                 || !string.IsNullOrWhiteSpace(f.DestStreet));

            string freeText = NullIfEmpty(f.DestAddressText);

            // The free text is used only when the structured fields are incomplete.
            return new JObject
            {
                ["адрКоммент"] = null,
                ["адресИнф"] = hasFields || freeText == null
                    ? null
                    : new JObject
                    {
                        ["кодСтр"] = "643",
                        ["адрТекст"] = freeText
                    },
                ["глн"] = null,
                ["кодГАР"] = null,
                ["коорд"] = null,
                ["адресРФ"] = hasFields ? AddressRfInner(f) : null
            };
        }

        /// <summary>
        /// The city, building and flat fields are always null; a settlement or street stands for
        /// the locality.
        /// </summary>
        private static JObject AddressRfInner(EtrnT3FormData f)
        {
            return new JObject
            {
                ["индекс"] = NullIfEmpty(f.DestIndex),
                ["кодРегион"] = NormalizeRegion(f.DestRegionCode),
                ["район"] = NullIfEmpty(f.DestDistrict),
                ["город"] = null,
                ["населПункт"] = NullIfEmpty(f.DestSettlement),
                ["улица"] = NullIfEmpty(f.DestStreet),
                ["дом"] = NullIfEmpty(f.DestHouse),
                ["корпус"] = null,
                ["кварт"] = null
            };
        }

        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        /// <summary>
        /// Keeps only the digits, pads a single digit with a leading zero and cuts longer runs to
        /// the first two. For example, "7" gives "07", "77 Москва" gives "77", "178" gives "17" and
        /// "abc" gives null.
        /// </summary>
        private static string NormalizeRegion(string region)
        {
            if (string.IsNullOrWhiteSpace(region))
            {
                return null;
            }

            string digits = Digits(region);
            if (string.IsNullOrEmpty(digits))
            {
                return null;
            }

            if (digits.Length == 1)
            {
                return "0" + digits;
            }

            return digits.Length <= 2 ? digits : digits.Substring(0, 2);
        }

        /// <summary>
        /// Collects the ASCII digits 0 to 9 in their original order; for example "RU-5a0" gives
        /// "50". The buffer has the input's length, which is enough because the count cannot exceed
        /// it.
        /// </summary>
        private static string Digits(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            char[] chars = new char[value.Length];
            int count = 0;
            foreach (char c in value)
            {
                if (c >= '0' && c <= '9')
                {
                    chars[count++] = c;
                }
            }

            // Input with no digits yields null rather than an empty string.
            return count > 0 ? new string(chars, 0, count) : null;
        }
    }
}
