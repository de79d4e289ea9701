/*
 * Turns an EtrnT1FormData form into a compact JSON string for the shipper's title of a transport
 * waybill, and separately lists the form's missing or invalid required fields. Build reads the
 * clock once and builds the header object. It then fills the document body by calling private
 * builders for the parties, driver, vehicle, cargo, loading and directions, each reading the form
 * directly. All of them share the small normalizers Digits, NullIfEmpty, NormalizeKpp and
 * NormalizeRegion. Validation is independent of Build: Build never rejects incomplete data and
 * falls back to defaults or nulls, so callers get readable error text only by calling
 * ValidateRequired or CollectValidationErrors.
 */
using System;
using Newtonsoft.Json.Linq;
using ZalleDor.Models;

namespace ZalleDor.Api
{
    /// <summary>
    /// Сборка JSON сообщения ON_TRNACLGROT (КНД 1110339) по структуре 5.01 — титул грузоотправителя транспортной накладной.
    /// </summary>
    public static class EtrnT1JsonBuilder
    {
        /// <summary>
        /// FormVersion goes into the header's версФорм and Knd into the document's кнд; both are
        /// fixed for every message this class produces.
        /// </summary>
        private const string FormVersion = "5.01";
        private const string Knd = "1110339";
        private const string FactName = "Транспортная накладная, информация грузоотправителя";
        /// <summary>
        /// Fixed operation text written verbatim to содОпер; it does not depend on form data.
        /// </summary>
        private const string OperText = "Лицом, осуществляющим погрузку груза, при указанных обстоятельствах передан водителю груз с указанными характеристиками";

        public static string Build(EtrnT1FormData f)
        {
            // Only a null form is rejected here; empty fields are not checked and pass through as
            // nulls or defaults.
            if (f == null) throw new ArgumentNullException("f");

            // The clock is read once so the information time (врИнфГО) and any loading timestamps
            // left at default in LoadInfo share the same instant.
            var now = DateTime.Now;
            var docDate = f.DocDate.Date;
            // The title date comes from DocDate, but the title time comes from the current clock,
            // so date and time can belong to different days.
            var dattir = docDate.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
            var vrtir = now.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // An empty TitleUid is replaced by a fresh Guid on each call, so two Build calls on
            // the same unsaved form produce different ids. Within one call the same value feeds
            // both идФайл and уидтрН.
            var titleUid = f.TitleUid == Guid.Empty ? Guid.NewGuid() : f.TitleUid;

            // Header object; its properties are serialized in insertion order, with документ
            // appended last at the end of Build.
            var ekv = new JObject
            {
                ["версПрог"] = "TeltaRex ЭПД",
                ["версФорм"] = FormVersion,
                ["идПолИной"] = new JArray(),
                ["идФайл"] = EtrnFileId.Build("ON_TRNACLGROT", titleUid, docDate, null, f)
            };

            // Explicit null entries are kept as JSON nulls rather than omitted, so every key of
            // the structure is always present in the output.
            var zapis = new JObject
            {
                ["кнд"] = Knd,
                ["поФактХЖ"] = FactName,
                ["датИнфГО"] = dattir,
                ["врИнфГО"] = vrtir,
                ["наимЭкСубСост"] = null,
                ["оснДовОргСост"] = null
            };
            // Подписант: для транспортной накладной грузоотправителя — «Сотрудник».
            zapis["подписант"] = new JObject
            {
                ["статПодп"] = "1",
                ["должн"] = NullIfEmpty(f.SignerPosition) ?? "Сотрудник",
                ["идСистХран"] = null,
                ["свДовер"] = null,
                ["фио"] = Fio(f.SignerLastName, f.SignerFirstName, f.SignerMiddleName)
            };
            // Number and OrderNumber fall back to "Без номера" when blank, so the output always
            // has a value even though validation reports them as missing.
            zapis["содИнфГО"] = new JObject
            {
                ["уидтрН"] = titleUid.ToString(),
                ["номерТрН"] = NullIfEmpty(f.Number) ?? "Без номера",
                ["датаТрН"] = dattir,
                ["номЗак"] = NullIfEmpty(f.OrderNumber) ?? "Без номера",
                ["датаЗак"] = f.OrderDate.Date.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture),
                ["идЗак"] = null,
                ["испрТрН"] = null,
                ["инфПол"] = new JArray(),
                ["отметГО"] = new JArray(),
                ["содОпер"] = OperText,
                ["сопрДок"] = null,
                ["свЗак"] = null,
                ["свГО"] = PartyGo(f),
                ["свГП"] = PartyGp(f),
                ["свПер"] = PartyCarrier(f),
                ["свВодит"] = new JArray { Driver(f) },
                ["свТС"] = Vehicle(f),
                ["свГруз"] = Cargo(f),
                ["свПогруз"] = LoadInfo(f, now),
                ["указГО"] = Directions(f)
            };
            // Attaching the body only after it is complete keeps документ as the last header
            // property.
            ekv["документ"] = zapis;
            // Formatting.None yields a single-line JSON string with no indentation.
            return ekv.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Проверяет обязательные поля документа ТрН.
        /// Возвращает текст ошибок либо null, если всё заполнено.
        /// </summary>
        public static string ValidateRequired(EtrnT1FormData f)
        {
            // Returns null rather than an empty string when nothing is wrong, so callers can test
            // for null; otherwise messages are joined one per line.
            var errors = CollectValidationErrors(f);
            return errors.Count == 0 ? null : string.Join(Environment.NewLine, errors);
        }

        /// <summary>Перечень всех незаполненных / неверных обязательных полей.</summary>
        public static System.Collections.Generic.List<string> CollectValidationErrors(EtrnT1FormData f)
        {
            // The list is never null; a null form yields exactly one message and skips all other
            // checks.
            var errors = new System.Collections.Generic.List<string>();
            if (f == null) { errors.Add("Нет данных формы."); return errors; }

            // Each check appends its own message, so one call reports every problem in the form,
            // in the fixed order of the checks below.
            if (string.IsNullOrWhiteSpace(f.Number)) errors.Add("Порядковый номер транспортной накладной — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.OrderNumber)) errors.Add("Номер заказа (заявки) — это поле должно быть заполнено.");

            // Грузоотправитель
            if (string.IsNullOrWhiteSpace(f.GoName)) errors.Add("Грузоотправитель: полное наименование организации — это поле должно быть заполнено.");
            // The else-if chain gives at most one INN/KPP message per party: an empty INN hides
            // checksum and KPP checks, and KPP is demanded only once the INN is a valid 10-digit
            // one. A valid 12-digit INN needs no KPP.
            if (string.IsNullOrWhiteSpace(f.GoInn)) errors.Add("Грузоотправитель: ИНН — это поле должно быть заполнено.");
            else if (!IsValidInn(f.GoInn)) errors.Add("Грузоотправитель: ИНН — некорректный ИНН.");
            else if (IsLegalEntityInn(f.GoInn) && !IsValidKpp(f.GoKpp)) errors.Add("Грузоотправитель: КПП — обязателен для юрлица (9 символов).");
            // Phones are only checked for non-blank text; their format is not validated.
            if (string.IsNullOrWhiteSpace(f.GoPhone)) errors.Add("Грузоотправитель: номер телефона — это поле должно быть заполнено.");

            // Грузополучатель
            if (string.IsNullOrWhiteSpace(f.GpName)) errors.Add("Грузополучатель: полное наименование организации — это поле должно быть заполнено.");
            // Same INN/KPP chain as for the shipper, applied to the consignee fields.
            if (string.IsNullOrWhiteSpace(f.GpInn)) errors.Add("Грузополучатель: ИНН — это поле должно быть заполнено.");
            else if (!IsValidInn(f.GpInn)) errors.Add("Грузополучатель: ИНН — некорректный ИНН.");
            else if (IsLegalEntityInn(f.GpInn) && !IsValidKpp(f.GpKpp)) errors.Add("Грузополучатель: КПП — обязателен для юрлица (9 символов).");
            if (string.IsNullOrWhiteSpace(f.GpPhone)) errors.Add("Грузополучатель: номер телефона — это поле должно быть заполнено.");

            // Перевозчик
            if (string.IsNullOrWhiteSpace(f.CarrierName)) errors.Add("Перевозчик: полное наименование организации — это поле должно быть заполнено.");
            // Same INN/KPP chain, applied to the carrier fields.
            if (string.IsNullOrWhiteSpace(f.CarrierInn)) errors.Add("Перевозчик: ИНН — это поле должно быть заполнено.");
            else if (!IsValidInn(f.CarrierInn)) errors.Add("Перевозчик: ИНН — некорректный ИНН.");
            else if (IsLegalEntityInn(f.CarrierInn) && !IsValidKpp(f.CarrierKpp)) errors.Add("Перевозчик: КПП — обязателен для юрлица (9 символов).");
            if (string.IsNullOrWhiteSpace(f.CarrierPhone)) errors.Add("Перевозчик: номер телефона — это поле должно быть заполнено.");

            // Водитель
            if (string.IsNullOrWhiteSpace(f.DriverLastName)) errors.Add("Водитель: фамилия — это поле должно быть заполнено.");
            // Middle name is optional for the driver; only last and first names are required.
            if (string.IsNullOrWhiteSpace(f.DriverFirstName)) errors.Add("Водитель: имя — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.DriverPhone)) errors.Add("Водитель: номер телефона — это поле должно быть заполнено.");
            // The driver's INN must be a 12-digit personal number with both check digits correct;
            // a valid 10-digit legal-entity INN is rejected here.
            if (string.IsNullOrWhiteSpace(f.DriverInn)) errors.Add("Водитель: ИНН — это поле должно быть заполнено.");
            else if (!IsValidInn(f.DriverInn, personOnly: true)) errors.Add("Водитель: ИНН — некорректный ИНН.");
            // The series, number and issue date are reported together as one message if any of
            // them is missing.
            if (string.IsNullOrWhiteSpace(f.DriverLicenseSeries) || string.IsNullOrWhiteSpace(f.DriverLicenseNumber) || !f.DriverLicenseDate.HasValue)
                errors.Add("Водительское удостоверение: серия, номер и дата выдачи — обязательны.");

            // Транспорт
            if (string.IsNullOrWhiteSpace(f.VehicleRegNumber)) errors.Add("Государственный рег. номер — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.VehicleBrand)) errors.Add("Марка ТС — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.VehicleType)) errors.Add("Тип ТС — это поле должно быть заполнено.");
            // Ownership type must be exactly one character from '1' to '5' after trimming; "3"
            // passes, while "03" and "6" fail.
            if (string.IsNullOrWhiteSpace(f.VehicleOwnershipType) || f.VehicleOwnershipType.Trim().Length != 1
                || f.VehicleOwnershipType.Trim()[0] < '1' || f.VehicleOwnershipType.Trim()[0] > '5')
                errors.Add("Тип владения — это поле должно быть заполнено (1–5).");
            // capN is only needed as the out target; the parsed value is not used here, and
            // Vehicle parses the capacity again on its own.
            decimal capN;
            if (!TryParsePositiveDecimal(f.VehicleCapacity, out capN)) errors.Add("Грузоподъёмность — это поле должно быть заполнено.");
            // A null volume and a zero or negative volume both count as unfilled.
            if (!f.VehicleVolumeM3.HasValue || f.VehicleVolumeM3.Value <= 0) errors.Add("Вместимость — это поле должно быть заполнено.");

            // Груз
            if (string.IsNullOrWhiteSpace(f.CargoName)) errors.Add("Отгрузочное наименование груза — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.CargoCondition)) errors.Add("Состояние груза — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.CargoPackaging)) errors.Add("Способ упаковки — это поле должно быть заполнено.");
            if (string.IsNullOrWhiteSpace(f.CargoContainerType)) errors.Add("Вид тары — это поле должно быть заполнено.");
            // Marking must be non-blank here, although Cargo itself would substitute "Отсутствует"
            // if it were blank.
            if (string.IsNullOrWhiteSpace(f.CargoMarking)) errors.Add("Метки груза — укажите хотя бы «Отсутствует».");
            if (f.CargoPlaces <= 0) errors.Add("Количество грузовых мест — это поле должно быть заполнено.");
            if (f.CargoWeightKg <= 0) errors.Add("Масса брутто груза — это поле должно быть заполнено.");
            // The system name is required only when the tracked flag is set.
            if (f.CargoStateSystemTracked && string.IsNullOrWhiteSpace(f.CargoStateSystemName))
                errors.Add("Госсистема: укажите наименование (обычно Честный ЗНАК).");

            // Погрузка / адреса
            if (!IsValidPostalIndex(f.LoadIndex) || string.IsNullOrWhiteSpace(f.LoadRegionCode))
                errors.Add("Адрес погрузки — необходимо заполнить минимум индекс и код региона.");
            if (!IsValidPostalIndex(f.DestIndex) || string.IsNullOrWhiteSpace(f.DestRegionCode))
                errors.Add("Адрес доставки — необходимо заполнить минимум индекс и код региона.");
            // Unset timestamps are default(DateTime), the minimum value. If both are unset no
            // error is raised, but an arrival set with departure left unset makes departure
            // earlier and reports an error.
            if (f.LoadDepartedAt < f.LoadArrivedAt) errors.Add("Погрузка: время убытия не может быть раньше прибытия.");

            // Подписант
            if (string.IsNullOrWhiteSpace(f.SignerLastName) || string.IsNullOrWhiteSpace(f.SignerFirstName))
                errors.Add("Подписант: фамилия и имя — обязательны.");

            return errors;
        }

        private static bool IsValidPostalIndex(string index)
        {
            // Counts only digits, so separators and spaces inside the index are tolerated.
            var d = Digits(index);
            return d != null && d.Length == 6;
        }

        private static bool TryParsePositiveDecimal(string value, out decimal number)
        {
            // number is zeroed first so it is 0 on every false return, as an out parameter must be
            // assigned.
            number = 0;
            if (string.IsNullOrWhiteSpace(value)) return false;
            // A comma is turned into a dot before the invariant-culture parse, so "2,5" and "2.5"
            // both give 2.5. Zero or negative values count as not filled.
            if (!decimal.TryParse(value.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out number)) return false;
            return number > 0;
        }

        private static bool IsLegalEntityInn(string inn)
        {
            var d = Digits(inn);
            // Classifies by digit count alone, without checksum: exactly 10 digits means legal
            // entity. Null, empty and 12-digit input all return false.
            return d != null && d.Length == 10;
        }

        private static bool IsValidKpp(string kpp)
        {
            if (string.IsNullOrWhiteSpace(kpp)) return false;
            // After trimming and upper-casing, the KPP must be 9 characters: two digits that are
            // not both zero, two digits, two digits or Latin capitals, then three digits. "00" as
            // the first pair fails, "1234AB567" passes.
            return System.Text.RegularExpressions.Regex.IsMatch(
                kpp.Trim().ToUpperInvariant(),
                "^([0-9][1-9]|[1-9][0-9])[0-9]{2}[0-9A-Z]{2}[0-9]{3}$");
        }

        private static string NormalizeKpp(string kpp)
        {
            // Blank input gives null, so an empty KPP becomes a JSON null.
            if (string.IsNullOrWhiteSpace(kpp)) return null;
            var s = kpp.Trim().ToUpperInvariant();
            // A valid KPP is returned trimmed and upper-cased; anything else falls back to its
            // digits only, or null if it has none.
            return IsValidKpp(s) ? s : Digits(kpp);
        }

        private static bool IsValidInn(string inn, bool personOnly = false)
        {
            // Non-digits are stripped first, so spaces or dashes inside the INN do not fail the
            // check.
            var d = Digits(inn);
            if (string.IsNullOrEmpty(d)) return false;
            // personOnly accepts only 12-digit numbers; otherwise both 10 and 12 digits are
            // allowed, each with its own checksum, and any other length fails.
            if (personOnly) return d.Length == 12 && CheckInn12(d);
            if (d.Length == 10) return CheckInn10(d);
            if (d.Length == 12) return CheckInn12(d);
            return false;
        }

        /// <summary>Проверка контрольной суммы ИНН 10 (юрлицо).</summary>
        private static bool CheckInn10(string d)
        {
            // Weighted sum of the first nine digits, reduced mod 11 then mod 10, must equal the
            // tenth digit. For "1000000002": sum = 1·2 = 2, 2 mod 11 mod 10 = 2, which matches the
            // last digit.
            int[] w = { 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (d[i] - '0') * w[i];
            return (sum % 11) % 10 == d[9] - '0';
        }

        /// <summary>Проверка контрольных сумм ИНН 12 (ИП / физлицо).</summary>
        private static bool CheckInn12(string d)
        {
            // Two check digits are checked in order: the 11th against the first ten digits with
            // w1, then the 12th against the first eleven with w2. The second sum therefore
            // includes the first check digit.
            int[] w1 = { 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            int[] w2 = { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            int s1 = 0;
            for (int i = 0; i < 10; i++) s1 += (d[i] - '0') * w1[i];
            // For "100000000074": s1 = 1·7 = 7, giving 7, which matches d[10]. Then s2 = 1·3 + 7·8
            // = 59, and 59 mod 11 = 4, which matches d[11].
            if ((s1 % 11) % 10 != d[10] - '0') return false;
            int s2 = 0;
            for (int i = 0; i < 11; i++) s2 += (d[i] - '0') * w2[i];
            return (s2 % 11) % 10 == d[11] - '0';
        }

        private static JObject PartyGo(EtrnT1FormData f)
        {
            // Only the shipper's identity carries an e-mail; the consignee and carrier builders
            // pass null for it.
            return new JObject
            {
                ["гоэксп"] = "0",
                ["оснРасчИным"] = null,
                ["рекИдентГО"] = Identity(f.GoName, f.GoInn, f.GoKpp, f.GoPhone, f.GoEmail)
            };
        }

        private static JObject PartyGp(EtrnT1FormData f)
        {
            // The consignee block also carries the delivery address built from the Dest* fields.
            return new JObject
            {
                ["рекИдентГП"] = Identity(f.GpName, f.GpInn, f.GpKpp, f.GpPhone, null),
                ["адресДостГр"] = AddressRf(f.DestIndex, f.DestRegionCode, f.DestDistrict, f.DestSettlement, f.DestStreet, f.DestHouse)
            };
        }

        private static JObject PartyCarrier(EtrnT1FormData f)
        {
            // Unlike the other parties, the carrier identity is returned without a wrapping
            // object.
            return Identity(f.CarrierName, f.CarrierInn, f.CarrierKpp, f.CarrierPhone, null);
        }

        private static JObject Identity(string name, string inn, string kpp, string phone, string email)
        {
            // Phone and e-mail become arrays holding one trimmed value, or empty arrays when
            // blank, never null.
            var tel = new JArray();
            if (!string.IsNullOrWhiteSpace(phone)) tel.Add(phone.Trim());
            var mail = new JArray();
            if (!string.IsNullOrWhiteSpace(email)) mail.Add(email.Trim());
            // Digits is applied to the INN, so the output INN holds digits only, or null when the
            // input has none.
            var digits = Digits(inn);
            // Fields for other participant kinds are always null; only one of свИП and свЮЛУч gets
            // an object below.
            var identity = new JObject
            {
                ["свИнНеУч"] = null,
                ["свФЛУчаст"] = null
            };
            // Exactly 12 digits selects the individual-entrepreneur branch. Every other case,
            // including a missing INN or a wrong length, goes to the legal-entity branch.
            if (!string.IsNullOrEmpty(digits) && digits.Length == 12)
            {
                identity["свЮЛУч"] = null;
                // In this branch the organization name is written as free text in иныеСвед, and
                // ФИО and ОГРНИП stay null.
                identity["свИП"] = new JObject
                {
                    ["иннфл"] = digits,
                    ["огрнип"] = null,
                    ["иныеСвед"] = name != null ? name.Trim() : null,
                    ["фио"] = null
                };
            }
            else
            {
                identity["свИП"] = null;
                // KPP passes through NormalizeKpp, so a malformed KPP is written as its digits
                // only.
                identity["свЮЛУч"] = new JObject
                {
                    ["наимОрг"] = name != null ? name.Trim() : null,
                    ["иннюл"] = digits,
                    ["кпп"] = NormalizeKpp(kpp)
                };
            }
            return new JObject
            {
                ["адрес"] = null,
                ["инфДляУчаст"] = null,
                ["идСв"] = identity,
                ["контакт"] = new JObject
                {
                    ["инКонт"] = null,
                    ["тлф"] = tel,
                    ["элПочта"] = mail
                }
            };
        }

        private static JObject Driver(EtrnT1FormData f)
        {
            var tel = new JArray();
            // The driver gets a phone array in the same way as Identity: one trimmed value or
            // empty.
            if (!string.IsNullOrWhiteSpace(f.DriverPhone)) tel.Add(f.DriverPhone.Trim());
            return new JObject
            {
                ["фио"] = Fio(f.DriverLastName, f.DriverFirstName, f.DriverMiddleName),
                ["иннфл"] = NullIfEmpty(Digits(f.DriverInn)),
                ["серВУ"] = NullIfEmpty(f.DriverLicenseSeries),
                ["номВУ"] = NullIfEmpty(f.DriverLicenseNumber),
                ["датаВыдВУ"] = f.DriverLicenseDate.HasValue
                    ? f.DriverLicenseDate.Value.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture)
                    : null,
                ["тлф"] = tel,
                ["путевойЛист"] = new JArray(),
                ["свСпИдПодп"] = null
            };
        }

        private static JObject Vehicle(EtrnT1FormData f)
        {
            decimal capacity;
            // The parse result is ignored: on failure, or for null input (treated as ""), capacity
            // stays 0 and is written as null. "7,5" becomes 7.5.
            decimal.TryParse((f.VehicleCapacity ?? "").Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out capacity);
            // A blank ownership type defaults to "1"; any other value is written trimmed as
            // entered, without the 1–5 range check done in validation.
            var owner = string.IsNullOrWhiteSpace(f.VehicleOwnershipType) ? "1" : f.VehicleOwnershipType.Trim();
            return new JObject
            {
                ["инфПол"] = new JArray(),
                ["прицеп"] = new JArray(),
                ["спецУслДвиж"] = new JArray(),
                ["тс"] = new JObject
                {
                    ["регНомер"] = f.VehicleRegNumber != null ? f.VehicleRegNumber.Trim() : null,
                    ["номерВИН"] = NullIfEmpty(f.VehicleVin),
                    ["номСТС"] = NullIfEmpty(f.VehicleSts),
                    ["типВлад"] = owner,
                    ["оснАрЛиз"] = new JArray(),
                    ["парТС"] = new JObject
                    {
                        ["марка"] = NullIfEmpty(f.VehicleBrand),
                        ["тип"] = NullIfEmpty(f.VehicleType),
                        ["грузопод"] = capacity > 0 ? (JToken)capacity : null,
                        ["вместим"] = f.VehicleVolumeM3.HasValue && f.VehicleVolumeM3.Value > 0 ? (JToken)f.VehicleVolumeM3.Value : null
                    }
                }
            };
        }

        private static JObject Cargo(EtrnT1FormData f)
        {
            // Blank marking becomes "Отсутствует". Otherwise it is split into one entry per
            // non-empty trimmed line, so "A\r\n  \r\nB" gives ["A","B"].
            var marking = NullIfEmpty(f.CargoMarking) ?? "Отсутствует";
            var markArr = new JArray();
            foreach (var line in marking.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var t = line.Trim();
                if (t.Length > 0) markArr.Add(t);
            }
            // Guards the case where every line trimmed to nothing, so the array is never empty.
            if (markArr.Count == 0) markArr.Add("Отсутствует");

            // The state-system object is built only when tracked; otherwise свГосСист is null and
            // учГосСист is "0".
            var tracked = f.CargoStateSystemTracked;
            JToken gs = null;
            if (tracked)
            {
                gs = new JObject
                {
                    ["наимГосСист"] = NullIfEmpty(f.CargoStateSystemName) ?? "Честный ЗНАК",
                    ["учетЕд"] = null,
                    ["инаяИнф"] = null,
                    ["идНомУчетЕд"] = new JArray()
                };
            }

            return new JObject
            {
                ["инфПол"] = new JArray(),
                ["обЦеннГр"] = null,
                ["опГруз"] = new JArray
                {
                    new JObject
                    {
                        // Cargo name is trimmed but, like the registration number, is not turned
                        // into null when blank.
                        ["наимГруз"] = f.CargoName != null ? f.CargoName.Trim() : null,
                        ["колМестГр"] = f.CargoPlaces <= 0 ? 1 : f.CargoPlaces,
                        ["объем"] = f.CargoVolume > 0 ? (JToken)f.CargoVolume : null,
                        ["видТар"] = NullIfEmpty(f.CargoContainerType) ?? "23",
                        ["состГруз"] = NullIfEmpty(f.CargoCondition) ?? "Исправное",
                        ["спУпак"] = NullIfEmpty(f.CargoPackaging),
                        ["марк"] = markArr,
                        ["учГосСист"] = tracked ? "1" : "0",
                        ["свГосСист"] = gs,
                        ["свКонтейн"] = new JArray(),
                        ["свОпГруз"] = new JArray(),
                        ["кодТовНом"] = null,
                        ["дрОГруз"] = null,
                        ["закУсл"] = null,
                        ["габар"] = null,
                        ["плотн"] = null,
                        ["ценнГруз"] = null,
                        ["плМасГруз"] = new JObject
                        {
                            ["масБрутЗнач"] = f.CargoWeightKg,
                            ["масНетЗнач"] = f.CargoWeightKg,
                            ["колПалл"] = null
                        }
                    }
                }
            };
        }

        private static JObject LoadInfo(EtrnT1FormData f, DateTime when)
        {
            // Timestamps left at default(DateTime) are replaced by the instant Build captured, so
            // all three can equal "now". Set values are used as given, without ordering checks.
            var declaredAt = f.LoadDeclaredAt == default(DateTime) ? when : f.LoadDeclaredAt;
            var arrivedAt = f.LoadArrivedAt == default(DateTime) ? when : f.LoadArrivedAt;
            var departedAt = f.LoadDepartedAt == default(DateTime) ? when : f.LoadDepartedAt;
            return new JObject
            {
                ["фадресПогр"] = AddressRf(f.LoadIndex, f.LoadRegionCode, f.LoadDistrict, f.LoadSettlement, f.LoadStreet, f.LoadHouse),
                ["заявПогр"] = EtrnFnsDate.Format(declaredAt),
                ["фдатВрПриб"] = EtrnFnsDate.Format(arrivedAt),
                ["фдатВрУбыт"] = EtrnFnsDate.Format(departedAt),
                ["колМестПрием"] = f.CargoPlaces <= 0 ? 1 : f.CargoPlaces,
                ["масБрутОтгр"] = f.CargoWeightKg.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ["метОпрМасс"] = "01",
                ["налКоорТочВрЗаяв"] = "0",
                ["налКоорТочВрФПогр"] = "0",
                ["налКоорТочВрФУбыт"] = "0",
                ["фсостКуз"] = "Исправное",
                ["фсостТар"] = "Исправное",
                ["фсостУп"] = "Исправное",
                ["инфПол"] = new JArray(),
                ["оснДостОбИнфрДок"] = null,
                ["оснДостОбИнфрТекст"] = null,
                ["владИнфр"] = new JObject
                {
                    ["совпГОВ"] = "1",
                    ["обНетИнфОВлад"] = null,
                    ["рекВладИнф"] = null,
                    ["идентРекГО"] = new JObject
                    {
                        ["иннюл"] = IsLegalEntityInn(f.GoInn) ? Digits(f.GoInn) : null,
                        ["иннфл"] = IsLegalEntityInn(f.GoInn) ? null : Digits(f.GoInn),
                        ["даннИно"] = null,
                        ["наимОИВ"] = null
                    }
                },
                ["свЛицПогрГр"] = new JObject
                {
                    ["совпГОП"] = "1",
                    ["оснПогрГр"] = null,
                    ["рабЛицПогрГр"] = null,
                    ["рекЛицПогрГр"] = null,
                    ["идентРекГО"] = new JObject
                    {
                        ["иннюл"] = IsLegalEntityInn(f.GoInn) ? Digits(f.GoInn) : null,
                        ["иннфл"] = IsLegalEntityInn(f.GoInn) ? null : Digits(f.GoInn),
                        ["даннИно"] = null,
                        ["наимОИВ"] = null
                    }
                }
            };
        }

        private static JObject Directions(EtrnT1FormData f)
        {
            // All directions are fixed values, except that the carrier phone is reused as the
            // redirection contact.
            return new JObject
            {
                ["запрПерегруз"] = "0",
                ["датВрДостГр"] = null,
                ["налКоорТочВрДост"] = null,
                ["срокДостГр"] = null,
                ["огрСкор"] = "Отсутствуют",
                ["свПломба"] = "Отсутствуют",
                ["укНормПрвз"] = "Отсутствуют",
                ["мршПрвз"] = null,
                ["инфПол"] = new JArray(),
                ["климРеж"] = null,
                ["свПА"] = new JObject
                {
                    ["лицоПА"] = "Грузоотправитель",
                    ["спосПерУкПА"] = "Электронное уведомление перевозчика о переадресовке",
                    ["докПерПолнПА"] = null,
                    ["контПА"] = new JObject
                    {
                        ["инКонт"] = null,
                        ["тлф"] = string.IsNullOrWhiteSpace(f.CarrierPhone) ? new JArray() : new JArray(f.CarrierPhone.Trim()),
                        ["элПочта"] = new JArray()
                    }
                }
            };
        }

        private static JObject AddressRf(string index, string region, string district, string settlement,
            string street, string house)
        {
            // Only the Russian-address sub-object carries data; the other address forms are always
            // null.
            return new JObject
            {
                ["адрКоммент"] = null,
                ["адресИнф"] = null,
                ["глн"] = null,
                ["кодГАР"] = null,
                ["коорд"] = null,
                ["адресРФ"] = new JObject
                {
                    ["индекс"] = NullIfEmpty(index),
                    ["кодРегион"] = NormalizeRegion(region),
                    ["район"] = NullIfEmpty(district),
                    ["город"] = null,
                    ["населПункт"] = NullIfEmpty(settlement),
                    ["улица"] = NullIfEmpty(street),
                    ["дом"] = NullIfEmpty(house),
                    ["корпус"] = null,
                    ["кварт"] = null
                }
            };
        }

        private static JObject Fio(string last, string first, string middle)
        {
            // Last and first names are trimmed but kept as empty strings when blank; middle name
            // becomes null when blank.
            return new JObject
            {
                ["фамилия"] = last != null ? last.Trim() : null,
                ["имя"] = first != null ? first.Trim() : null,
                ["отчество"] = NullIfEmpty(middle)
            };
        }

        private static string NormalizeRegion(string region)
        {
            // Non-digits are dropped, so "7" and "Регион 7" both become "07"; "77" stays "77".
            var d = Digits(region);
            // Text with no digits is kept as trimmed text rather than dropped; blank input gives
            // null.
            if (string.IsNullOrEmpty(d)) return NullIfEmpty(region);
            // Only one-digit codes are padded; three or more digits pass through unchanged.
            if (d.Length == 1) d = "0" + d;
            return d;
        }

        private static string Digits(string value)
        {
            // Returns null both for blank input and for text with no digits, never an empty
            // string, so callers only need a null check before testing Length.
            if (string.IsNullOrWhiteSpace(value)) return null;
            // Keeps every char that char.IsDigit accepts, in original order, so "+7 (900) 1-2"
            // becomes "790012".
            var chars = Array.FindAll(value.ToCharArray(), char.IsDigit);
            return chars.Length == 0 ? null : new string(chars);
        }

        private static string NullIfEmpty(string value)
        {
            // Blank or whitespace-only text becomes null; any other text is returned trimmed.
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }
    }
}
