/*
 * Copies a JSON document into an EtrnT1FormData. TryFillForm finds the document object and its
 * "содИнфГО" block, then passes each sub-object to a helper. FillParty and FillAddress return
 * their values through delegate callbacks, so one routine can serve several parties or addresses,
 * while the driver, vehicle, cargo and load helpers write to the form directly. Str and NumStr
 * turn tokens into trimmed strings, and ParseRuDate and ParseIso turn them into dates. Free-text
 * addresses are applied after the structured address fields, so anything EtrnAddressParser sets
 * replaces those values.
 */
using ZalleDor.Models;
using Newtonsoft.Json.Linq;
using System;

namespace ZalleDor.Api
{
    /// <summary>
    /// Разбор JSON ТрН → <see cref="EtrnT1FormData"/> для окна.
    /// </summary>
    public static class EtrnT1JsonParser
    {
        /// <summary>
        /// Returns false for a null form, blank JSON, a missing document or info block, or any
        /// exception. It returns true even when most sections are absent, and sections it does not
        /// find leave their form fields untouched.
        /// </summary>
        public static bool TryFillForm(string json, EtrnT1FormData f)
        {
            if (f == null || string.IsNullOrWhiteSpace(json))
                return false;

            try
            {
                var root = JToken.Parse(json);
                // The root may wrap the document under "документ" or be the document itself; any
                // other root shape ends in false.
                var doc = root["документ"] as JObject ?? root as JObject;
                if (doc == null)
                    return false;

                var info = doc["содИнфГО"] as JObject;
                if (info == null)
                    return false;

                f.Number = Str(info["номерТрН"]);
                // Dates that are missing or cannot be parsed keep the form's current value,
                // whereas string fields read through Str are overwritten with "" when their key is
                // absent.
                f.DocDate = ParseRuDate(info["датаТрН"]) ?? f.DocDate;
                f.OrderNumber = Str(info["номЗак"]);
                f.OrderDate = ParseRuDate(info["датаЗак"]) ?? f.OrderDate;
                // TitleUid changes only for a parsable, non-empty GUID.
                if (Guid.TryParse(Str(info["уидтрН"]), out var uid) && uid != Guid.Empty)
                    f.TitleUid = uid;

                // The file id is read from the root, so in the wrapped form it sits beside
                // "документ" rather than inside it.
                var fileId = Str(root["идФайл"]);
                if (!string.IsNullOrWhiteSpace(fileId))
                    f.SourceFileId = fileId;

                FillParty(info["свГО"]?["рекИдентГО"] as JObject, (n, inn, kpp, phone, email) =>
                {
                    f.GoName = n;
                    f.GoInn = inn;
                    f.GoKpp = kpp;
                    f.GoPhone = phone;
                    f.GoEmail = email;
                });

                // Consignee and carrier discard the email that FillParty extracts.
                FillParty(info["свГП"]?["рекИдентГП"] as JObject, (n, inn, kpp, phone, _) =>
                {
                    f.GpName = n;
                    f.GpInn = inn;
                    f.GpKpp = kpp;
                    f.GpPhone = phone;
                });

                FillParty(info["свПер"] as JObject, (n, inn, kpp, phone, _) =>
                {
                    f.CarrierName = n;
                    f.CarrierInn = inn;
                    f.CarrierKpp = kpp;
                    f.CarrierPhone = phone;
                });

                // Only the first listed driver is read.
                if (info["свВодит"] is JArray drivers && drivers.Count > 0)
                    FillDriver(drivers[0] as JObject, f);

                FillVehicle(info["свТС"]?["тс"] as JObject, f);

                FillCargo(info["свГруз"]?["опГруз"] as JArray, f);

                FillLoad(info["свПогруз"] as JObject, f);

                // Structured load and delivery address fields are filled first; the free-text
                // addresses below run afterwards so their results take precedence.
                FillAddress(info["свПогруз"]?["фадресПогр"]?["адресРФ"] as JObject, (i, r, d, s, st, h) =>
                {
                    f.LoadIndex = i;
                    f.LoadRegionCode = r;
                    f.LoadDistrict = d;
                    f.LoadSettlement = s;
                    f.LoadStreet = st;
                    f.LoadHouse = h;
                });

                FillAddress(info["свГП"]?["адресДостГр"]?["адресРФ"] as JObject, (i, r, d, s, st, h) =>
                {
                    f.DestIndex = i;
                    f.DestRegionCode = r;
                    f.DestDistrict = d;
                    f.DestSettlement = s;
                    f.DestStreet = st;
                    f.DestHouse = h;
                });

                var destTxt = Str((info["свГП"]?["адресДостГр"]?["адресИнф"] as JObject)?["адрТекст"]);
                if (!string.IsNullOrWhiteSpace(destTxt))
                    EtrnAddressParser.ApplyToDestAddress(f, destTxt);

                var loadTxt = Str((info["свПогруз"]?["фадресПогр"]?["адресИнф"] as JObject)?["адрТекст"]);
                if (!string.IsNullOrWhiteSpace(loadTxt))
                    EtrnAddressParser.ApplyToLoadAddress(f, loadTxt);

                // The signer is read from the document object, not from the info block.
                if (doc["подписант"] is JObject sign)
                {
                    f.SignerPosition = Str(sign["должн"]);
                    if (sign["фио"] is JObject sfio)
                    {
                        f.SignerLastName = Str(sfio["фамилия"]);
                        f.SignerFirstName = Str(sfio["имя"]);
                        f.SignerMiddleName = Str(sfio["отчество"]);
                    }
                }

                return true;
            }
            catch
            {
                // Fields assigned before the exception stay in the form, so a false result can
                // leave it partly filled.
                return false;
            }
        }

        /// <summary>
        /// Callbacks that let one extraction routine write into different sets of form fields.
        /// </summary>
        private delegate void PartySink(string name, string inn, string kpp, string phone, string email);

        private delegate void AddrSink(string index, string region, string district,
            string settlement, string street, string house);

        /// <summary>
        /// Reads a legal-entity block first and falls back to an individual-entrepreneur block,
        /// leaving KPP as "" for the latter. An entrepreneur without "иныеСвед" gets a built name:
        /// "Иванов", "Иван" and an empty middle name give "ИП Иванов Иван", with Trim removing the
        /// trailing space. Contacts may sit under "контакт" or "конт", and only the first phone and
        /// email are taken. The sink always runs once the id object exists, even when every value
        /// is empty.
        /// </summary>
        private static void FillParty(JObject id, PartySink sink)
        {
            if (id == null || sink == null)
                return;

            var idSv = id["идСв"] as JObject;
            string name = "", inn = "", kpp = "";

            if (idSv != null)
            {
                if (idSv["свЮЛУч"] is JObject ul)
                {
                    name = Str(ul["наимОрг"]);
                    inn = Str(ul["иннюл"]);
                    kpp = Str(ul["кпп"]);
                }
                else if (idSv["свИП"] is JObject ip)
                {
                    name = Str(ip["иныеСвед"]);
                    inn = Str(ip["иннфл"]);
                    if (string.IsNullOrWhiteSpace(name) && ip["фио"] is JObject fio)
                    {
                        var ln = Str(fio["фамилия"]);
                        var fn = Str(fio["имя"]);
                        var mn = Str(fio["отчество"]);
                        name = $"ИП {ln} {fn} {mn}".Trim();
                    }
                }
            }

            string phone = "", email = "";
            var contact = id["контакт"] as JObject ?? id["конт"] as JObject;
            if (contact?["тлф"] is JArray phones && phones.Count > 0)
                phone = Str(phones[0]);
            if (contact?["элПочта"] is JArray mails && mails.Count > 0)
                email = Str(mails[0]);

            sink(name, inn, kpp, phone, email);
        }

        /// <summary>
        /// Unlike the document dates, the licence date is overwritten with null when it is absent
        /// or unparsable.
        /// </summary>
        private static void FillDriver(JObject d, EtrnT1FormData f)
        {
            if (d == null)
                return;

            if (d["фио"] is JObject fio)
            {
                f.DriverLastName = Str(fio["фамилия"]);
                f.DriverFirstName = Str(fio["имя"]);
                f.DriverMiddleName = Str(fio["отчество"]);
            }

            f.DriverInn = Str(d["иннфл"]);
            if (d["тлф"] is JArray ph && ph.Count > 0)
                f.DriverPhone = Str(ph[0]);

            // The licence series and number may be nested under "серНомВУ" or stored directly on
            // the driver. A nested object that lacks a key falls back to the driver level, and
            // without a nested object both lookups read the driver itself.
            var vu = d["серНомВУ"] as JObject ?? d;
            f.DriverLicenseSeries = Str(vu["серВУ"] ?? d["серВУ"]);
            f.DriverLicenseNumber = Str(vu["номВУ"] ?? d["номВУ"]);
            f.DriverLicenseDate = ParseRuDate(d["датаВыдВУ"]);
        }

        private static void FillVehicle(JObject ts, EtrnT1FormData f)
        {
            if (ts == null)
                return;

            f.VehicleRegNumber = Str(ts["регНомер"]);
            f.VehicleVin = Str(ts["номерВИН"]);
            f.VehicleSts = Str(ts["номСТС"]);
            f.VehicleOwnershipType = Str(ts["типВлад"]);

            if (ts["парТС"] is JObject pr)
            {
                f.VehicleBrand = Str(pr["марка"]);
                f.VehicleType = Str(pr["тип"]);
                f.VehicleCapacity = Str(pr["грузопод"]);
                // Volume is assigned only when parsing succeeds, so a bad value keeps the previous
                // one.
                if (decimal.TryParse(NumStr(pr["вместим"]),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out var vol))
                    f.VehicleVolumeM3 = vol;
            }
        }

        private static void FillCargo(JArray arr, EtrnT1FormData f)
        {
            if (arr == null || arr.Count == 0)
                return;

            if (!(arr[0] is JObject g))
                return;

            f.CargoName = Str(g["наимГруз"]);
            if (int.TryParse(Str(g["колМестГр"]), out var places))
                f.CargoPlaces = places;
            if (decimal.TryParse(NumStr(g["объем"]),
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out var vol))
                f.CargoVolume = vol;
            f.CargoContainerType = Str(g["видТар"]);
            f.CargoCondition = Str(g["состГруз"]);
            f.CargoPackaging = Str(g["спУпак"]);

            // Multiple markings become one newline-separated string.
            if (g["марк"] is JArray marks && marks.Count > 0)
                f.CargoMarking = string.Join(Environment.NewLine, marks.Values<string>());

            // The tracked flag is true only for the exact string "1".
            f.CargoStateSystemTracked = Str(g["учГосСист"]) == "1";
            if (g["свГосСист"] is JObject sys)
            {
                f.CargoStateSystemName = Str(sys["наимГосСист"]);
                f.CargoStateSystemUnit = Str(sys["учетЕд"]);
                if (sys["идНомУчетЕд"] is JArray ids)
                    f.CargoStateSystemIds = string.Join(Environment.NewLine,
                        ids.Values<string>());
            }

            // Gross weight is set only when the weight object exists and its value parses.
            if (g["плМасГруз"] is JObject w
                && decimal.TryParse(NumStr(w["масБрутЗнач"]),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out var kg))
                f.CargoWeightKg = kg;
        }

        private static void FillLoad(JObject load, EtrnT1FormData f)
        {
            if (load == null)
                return;

            // Each timestamp keeps its existing value when missing or unparsable.
            f.LoadDeclaredAt = ParseIso(load["заявПогр"]) ?? f.LoadDeclaredAt;
            f.LoadArrivedAt = ParseIso(load["фдатВрПриб"]) ?? f.LoadArrivedAt;
            f.LoadDepartedAt = ParseIso(load["фдатВрУбыт"]) ?? f.LoadDepartedAt;
        }

        private static void FillAddress(JObject a, AddrSink sink)
        {
            if (a == null || sink == null)
                return;

            // The settlement falls back to the city when "населПункт" is blank.
            sink(
                Str(a["индекс"]),
                Str(a["кодРегион"]),
                Str(a["район"]),
                FirstNonEmpty(Str(a["населПункт"]), Str(a["город"])),
                Str(a["улица"]),
                Str(a["дом"]));
        }

        /// <summary>
        /// Returns a unless it is null or whitespace, otherwise b, with a null b becoming "".
        /// </summary>
        private static string FirstNonEmpty(string a, string b)
            => string.IsNullOrWhiteSpace(a) ? b ?? "" : a;

        /// <summary>
        /// Missing tokens and JSON null both become "". String values come back unquoted, while
        /// objects and arrays come back as their JSON text.
        /// </summary>
        private static string Str(JToken t)
            => t == null || t.Type == JTokenType.Null ? "" : (t.ToString() ?? "").Trim();

        /// <summary>
        /// Like <see cref="Str"/>, but JSON values are written with the invariant culture.
        /// </summary>
        private static string NumStr(JToken t)
            => t is JValue v && v.Type != JTokenType.Null
                ? (v.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "").Trim()
                : Str(t);

        /// <summary>
        /// Blank input yields null. The exact "dd.MM.yyyy" form is tried first, so "05.03.2024"
        /// gives 5 March 2024. Other formats go through a general invariant-culture parse and keep
        /// only the date part, so "2024-03-05T10:00:00" also gives 5 March 2024.
        /// </summary>
        private static DateTime? ParseRuDate(JToken t)
        {
            var s = Str(t);
            if (s.Length == 0)
                return null;
            if (DateTime.TryParseExact(s, "dd.MM.yyyy",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var dt))
                return dt;
            if (DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeLocal, out dt))
                return dt.Date;
            return null;
        }

        /// <summary>
        /// Blank input yields null; anything else is handed to EtrnFnsDate, whose result is
        /// returned unchanged.
        /// </summary>
        private static DateTime? ParseIso(JToken t)
        {
            var s = Str(t);
            if (s.Length == 0)
                return null;
            return EtrnFnsDate.TryParse(s);
        }
    }
}
