/*
 * Holds the data shapes used when talking to the electronic transport-document platform and when
 * listing those documents, plus a small parser that splits a Russian address string into postal
 * fields. EtrnAddressParser.Parse normalizes the text, then cuts pieces out of it in a fixed
 * order: index, region (looked up in the OkatoRegions catalog), house, street, district and
 * settlement. After that, fallbacks assign any unprefixed leftovers. The Apply methods run Parse
 * and copy parts only into form fields that are still blank, so values already entered are kept.
 * EtrnListRow merges a local EtrnOutDoc with platform data and derives direction and status text
 * through EtrnTitleCatalog and EtrnStatusText. EpdApiResult carries the outcome of an API call,
 * built through its Fail and Success factories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LormeVan.BusinesLogic;
using Newtonsoft.Json;

namespace ZalleDor.Models
{
    public class AuthNonce
    {
        public long ts { get; set; }
        public string nonce { get; set; }
    }

    public class EdoSubscriberInfo
    {
        [JsonProperty("type")] public string Type { get; set; }
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("gid")] public string Gid { get; set; }
        [JsonProperty("subscriberId")] public string SubscriberId { get; set; }
        [JsonProperty("details")] public EdoSubscriberDetails Details { get; set; }
    }

    public class EdoSubscriberDetails
    {
        [JsonProperty("inn")] public string Inn { get; set; }
        [JsonProperty("kpp")] public string Kpp { get; set; }
        /// <summary>
        /// Typed as object, so the JSON deserializer accepts whatever shape the name value has
        /// instead of forcing a string.
        /// </summary>
        [JsonProperty("name")] public object Name { get; set; }
    }

    public class EpdApiResult
    {
        public bool Ok { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public string Content { get; set; }
        public byte[] RawBytes { get; set; }
        public string Error { get; set; }
        public string UsedUrl { get; set; }

        /// <summary>
        /// Content is set to an empty string so callers can read it without a null check. The
        /// status code defaults to 0, which is not a defined HTTP status; it stands for no status
        /// being known.
        /// </summary>
        public static EpdApiResult Fail(string error, string url = null, HttpStatusCode code = 0)
        {
            return new EpdApiResult { Ok = false, Error = error, UsedUrl = url, StatusCode = code, Content = string.Empty };
        }

        /// <summary>
        /// Error and RawBytes stay null on success; Ok is the flag callers should test.
        /// </summary>
        public static EpdApiResult Success(string content, string url, HttpStatusCode code = HttpStatusCode.OK)
        {
            return new EpdApiResult { Ok = true, Content = content, UsedUrl = url, StatusCode = code };
        }
    }

    /// <summary>
    /// Adds a deserialized payload; the Fail and Success factories build only the non-generic base,
    /// so Data is filled by whoever creates this subtype.
    /// </summary>
    public class EpdApiResult<T> : EpdApiResult
    {
        public T Data { get; set; }
    }

    public class EpdRuntimeContext
    {
        public string CertificateThumbprint { get; set; }
        public Object_v3 Object { get; set; }
        public bool IsMCHD { get; set; }
        public string Inn { get; set; }
        public string SubscriberGid { get; set; }
        public bool IsTestContour { get; set; }
    }

    /// <summary>
    /// Парсит строку адреса РФ (например «123456, Тверская обл., г. Тверь, ул. Ленина, д. 1») в поля ТТН/ЭТрН.
    /// Упрощённый парсер для автоподстановки.
    /// </summary>
    public static class EtrnAddressParser
    {
        /// <summary>
        /// Every part defaults to an empty string, so Parse can return an unfilled instance and
        /// callers can test parts with IsNullOrWhiteSpace without null checks.
        /// </summary>
        public sealed class ParsedAddress
        {
            public string Index { get; set; } = "";
            public string RegionCode { get; set; } = "";
            public string District { get; set; } = "";
            public string Settlement { get; set; } = "";
            public string Street { get; set; } = "";
            public string House { get; set; } = "";
        }

        /// <summary>
        /// The word boundaries keep a longer run of digits from yielding six of them; a seven-digit
        /// number does not match at all.
        /// </summary>
        private static readonly Regex IndexRx = new Regex(@"\b(\d{6})\b", RegexOptions.Compiled);
        /// <summary>
        /// The type word must start the text or follow a space or comma, and a digit must follow
        /// it, so words that merely begin with "д" are not taken as houses. Group 1 keeps letter,
        /// slash and dash suffixes such as 12А or 5/2.
        /// </summary>
        private static readonly Regex HouseRx = new Regex(@"(?:^|[\s,])(?:д\.?|дом)\s*([0-9]+[А-Яа-яA-Za-z/\-]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Captures the street up to the next comma; Parse stores the whole match, type word
        /// included.
        /// </summary>
        private static readonly Regex StreetRx = new Regex(@"(?:ул\.?|улица|пр-?кт\.?|проспект|пер\.?|переулок|ш\.?|шоссе|б-?р\.?|бульвар|наб\.?|набережная|пл\.?|площадь)\s+([^,]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Group 1 must start with a character other than a comma, space or dot, so a lone type
        /// abbreviation with nothing after it does not match.
        /// </summary>
        private static readonly Regex SettlementRx = new Regex(@"(?:^|[\s,])(?:г\.?|город|пгт\.?|пос\.?|поселок|посёлок|с\.?|село|дер\.?|деревня|рп\.?)\s*([^,\s.][^,]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Handles the "Name г." form, where the city word comes after the name and must be
        /// followed by a comma or the end of the text.
        /// </summary>
        private static readonly Regex SettlementSuffixRx = new Regex(@"(?:^|[\s,])([^,]+?)\s+г\.?(?=,|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Lazy match, so the district is the shortest comma-free run that ends in the district
        /// word.
        /// </summary>
        private static readonly Regex DistrictRx = new Regex(@"([^,]+?\s(?:р-н|район))", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches only when the whole remaining text is a bare house number, optionally wrapped in
        /// commas or spaces.
        /// </summary>
        private static readonly Regex TrailingHouseRx = new Regex(@"^[,\s]*(\d+[А-Яа-яA-Za-z/\-]*)\s*$", RegexOptions.Compiled);

        /// <summary>
        /// Example "ул. Ленина, 5": no index or region is found, HouseRx fails without "д.",
        /// StreetRx takes "ул. Ленина" and leaves "5", and TrailingHouseRx then sets House to "5".
        /// Returns an all-empty result for null or blank input.
        /// </summary>
        public static ParsedAddress Parse(string address)
        {
            var r = new ParsedAddress();
            if (string.IsNullOrWhiteSpace(address))
                return r;

            var text = address.Trim();
            // Collapsing whitespace first lets the single-space patterns and the comma-based
            // splitting work on user-typed text.
            text = Regex.Replace(text, @"\s+", " ");

            var idx = IndexRx.Match(text);
            if (idx.Success)
            {
                r.Index = idx.Groups[1].Value;
                // Each recognized piece is removed from text, so later patterns only see what is
                // left and cannot match the same words twice.
                text = text.Remove(idx.Index, idx.Length).Trim(' ', ',');
            }

            string regionSpan;
            // The region is removed before the house and street so a region name cannot be read as
            // part of a street or settlement.
            r.RegionCode = TryMatchRegion(text, out regionSpan);
            if (!string.IsNullOrEmpty(regionSpan))
                text = RemoveFirst(text, regionSpan);

            var hm = HouseRx.Match(text);
            if (hm.Success)
            {
                r.House = hm.Groups[1].Value.Trim();
                text = text.Remove(hm.Index, hm.Length).Trim(' ', ',');
            }

            // The street is removed before settlement matching; otherwise a short settlement type
            // such as "с" at the start of a street name (" Садовая") would match SettlementRx.
            var sm = StreetRx.Match(text);
            if (sm.Success)
            {
                r.Street = (sm.Value ?? "").Trim(' ', ',');
                text = text.Remove(sm.Index, sm.Length).Trim(' ', ',');
            }

            var dm = DistrictRx.Match(text);
            if (dm.Success)
            {
                // Group 1 keeps the district word itself, for example "Х р-н".
                r.District = dm.Groups[1].Value.Trim(' ', ',');
                text = text.Remove(dm.Index, dm.Length).Trim(' ', ',');
            }

            var stm = SettlementRx.Match(text);
            if (stm.Success)
            {
                r.Settlement = stm.Value.Trim(' ', ',');
                text = text.Remove(stm.Index, stm.Length).Trim(' ', ',');
            }
            else
            {
                // Tried only when no prefixed settlement was found; unlike the prefix form, group
                // 1 stores the name without the trailing "г.".
                var sum = SettlementSuffixRx.Match(text);
                if (sum.Success)
                {
                    r.Settlement = sum.Groups[1].Value.Trim(' ', ',');
                    text = text.Remove(sum.Index, sum.Length).Trim(' ', ',');
                }
            }

            // Дом без префикса «д.»: после удаления остальных частей остаётся только номер.
            if (string.IsNullOrWhiteSpace(r.House))
            {
                // Clearing text here stops the tail and remainder fallbacks below from reusing the
                // number.
                var trailingHouse = TrailingHouseRx.Match(text);
                if (trailingHouse.Success)
                {
                    r.House = trailingHouse.Groups[1].Value.Trim();
                    text = "";
                }
            }

            // Хвост без подходящего шаблона StreetRx: последний элемент — дом, остальное — улица
            if ((string.IsNullOrWhiteSpace(r.Street) || string.IsNullOrWhiteSpace(r.House))
                && text.IndexOf(',') >= 0)
            {
                // Example "Лесная, 12" with no region match: split gives "Лесная" and "12", "12"
                // matches TrailingHouseRx and becomes House, and the rejoined "Лесная" becomes
                // Street.
                var tail = text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (tail.Length >= 1)
                {
                    var last = tail[tail.Length - 1].Trim();
                    if (string.IsNullOrWhiteSpace(r.House) && TrailingHouseRx.IsMatch(last))
                    {
                        r.House = last;
                        // Rejoins everything except the last part with ", " as the new remainder.
                        text = string.Join(", ", tail, 0, tail.Length - 1).Trim(' ', ',');
                    }
                    if (string.IsNullOrWhiteSpace(r.Street) && !string.IsNullOrWhiteSpace(text))
                    {
                        r.Street = text.Trim(' ', ',');
                        text = "";
                    }
                }
            }

            // Остаток — вероятно населённый пункт, если ничего конкретного не нашли
            if (string.IsNullOrWhiteSpace(r.Settlement) && !string.IsNullOrWhiteSpace(text))
            {
                // The remainder becomes the settlement only if it is non-empty, shorter than 80
                // characters and has no comma, so an unparsed multi-part tail is not stored as one
                // settlement.
                var rest = text.Trim(' ', ',');
                if (rest.Length > 0 && rest.Length < 80 && rest.IndexOf(',') < 0)
                    r.Settlement = rest;
            }

            return r;
        }

        /// <summary>
        /// Подставляет части адреса в поля пункта погрузки, если соответствующие поля ещё пусты.
        /// </summary>
        public static void ApplyToLoadAddress(EtrnT1FormData form, string addressText)
        {
            // Parsed parts fill only blank fields, so values already on the form are never
            // overwritten.
            if (form == null || string.IsNullOrWhiteSpace(addressText))
                return;
            var p = Parse(addressText);
            if (string.IsNullOrWhiteSpace(form.LoadIndex) && !string.IsNullOrWhiteSpace(p.Index))
                form.LoadIndex = p.Index;
            if (string.IsNullOrWhiteSpace(form.LoadRegionCode) && !string.IsNullOrWhiteSpace(p.RegionCode))
                form.LoadRegionCode = p.RegionCode;
            if (string.IsNullOrWhiteSpace(form.LoadDistrict) && !string.IsNullOrWhiteSpace(p.District))
                form.LoadDistrict = p.District;
            if (string.IsNullOrWhiteSpace(form.LoadSettlement) && !string.IsNullOrWhiteSpace(p.Settlement))
                form.LoadSettlement = p.Settlement;
            if (string.IsNullOrWhiteSpace(form.LoadStreet) && !string.IsNullOrWhiteSpace(p.Street))
                form.LoadStreet = p.Street;
            if (string.IsNullOrWhiteSpace(form.LoadHouse) && !string.IsNullOrWhiteSpace(p.House))
                form.LoadHouse = p.House;

            // When none of settlement, street or index ends up set, the raw trimmed text goes into
            // the settlement field so the address is still shown somewhere.
            if (string.IsNullOrWhiteSpace(form.LoadSettlement) && string.IsNullOrWhiteSpace(form.LoadStreet) && string.IsNullOrWhiteSpace(form.LoadIndex))
                form.LoadSettlement = addressText.Trim();
        }

        /// <summary>
        /// Подставляет адрес в поля адреса получателя, если соответствующие поля ещё пусты.
        /// </summary>
        public static void ApplyToDestAddress(EtrnT1FormData form, string addressText)
        {
            if (form == null || string.IsNullOrWhiteSpace(addressText))
                return;
            // The raw text is kept in DestAddressText, and the parsed parts below fill only the
            // fields that are still blank.
            if (string.IsNullOrWhiteSpace(form.DestAddressText))
                form.DestAddressText = addressText.Trim();
            var p = Parse(addressText);
            if (string.IsNullOrWhiteSpace(form.DestIndex) && !string.IsNullOrWhiteSpace(p.Index))
                form.DestIndex = p.Index;
            if (string.IsNullOrWhiteSpace(form.DestRegionCode) && !string.IsNullOrWhiteSpace(p.RegionCode))
                form.DestRegionCode = p.RegionCode;
            if (string.IsNullOrWhiteSpace(form.DestDistrict) && !string.IsNullOrWhiteSpace(p.District))
                form.DestDistrict = p.District;
            if (string.IsNullOrWhiteSpace(form.DestSettlement) && !string.IsNullOrWhiteSpace(p.Settlement))
                form.DestSettlement = p.Settlement;
            if (string.IsNullOrWhiteSpace(form.DestStreet) && !string.IsNullOrWhiteSpace(p.Street))
                form.DestStreet = p.Street;
            if (string.IsNullOrWhiteSpace(form.DestHouse) && !string.IsNullOrWhiteSpace(p.House))
                form.DestHouse = p.House;
        }

        /// <summary>
        /// Same fill-if-blank rule for the T3 form, including the raw-text fallback into the
        /// settlement when settlement, street and index all stay blank.
        /// </summary>
        public static void ApplyToT3DestAddress(EtrnT3FormData form, string addressText)
        {
            if (form == null || string.IsNullOrWhiteSpace(addressText))
                return;
            if (string.IsNullOrWhiteSpace(form.DestAddressText))
                form.DestAddressText = addressText.Trim();
            var p = Parse(addressText);
            if (string.IsNullOrWhiteSpace(form.DestIndex) && !string.IsNullOrWhiteSpace(p.Index))
                form.DestIndex = p.Index;
            if (string.IsNullOrWhiteSpace(form.DestRegionCode) && !string.IsNullOrWhiteSpace(p.RegionCode))
                form.DestRegionCode = p.RegionCode;
            if (string.IsNullOrWhiteSpace(form.DestDistrict) && !string.IsNullOrWhiteSpace(p.District))
                form.DestDistrict = p.District;
            if (string.IsNullOrWhiteSpace(form.DestSettlement) && !string.IsNullOrWhiteSpace(p.Settlement))
                form.DestSettlement = p.Settlement;
            if (string.IsNullOrWhiteSpace(form.DestStreet) && !string.IsNullOrWhiteSpace(p.Street))
                form.DestStreet = p.Street;
            if (string.IsNullOrWhiteSpace(form.DestHouse) && !string.IsNullOrWhiteSpace(p.House))
                form.DestHouse = p.House;
            if (string.IsNullOrWhiteSpace(form.DestSettlement) && string.IsNullOrWhiteSpace(form.DestStreet) && string.IsNullOrWhiteSpace(form.DestIndex))
                form.DestSettlement = addressText.Trim();
        }

        /// <summary>
        /// Returns the catalog code of the first region found and, through matchedSpan, the exact
        /// substring of the original text so the caller can remove it. Returns "" with an empty
        /// span when nothing matches.
        /// </summary>
        private static string TryMatchRegion(string text, out string matchedSpan)
        {
            matchedSpan = "";
            if (string.IsNullOrWhiteSpace(text))
                return "";
            var hay = text.ToLowerInvariant();

            // Longest names are tried first, so a region whose name contains a shorter region's
            // name wins over the shorter one.
            foreach (var r in OkatoRegions.Items.OrderByDescending(i => i.Name.Length))
            {
                var nm = r.Name.ToLowerInvariant();
                var idx = hay.IndexOf(nm, StringComparison.Ordinal);
                if (idx < 0)
                {
                    // A shortened name is tried only when the full name is absent and shortening
                    // actually changed it.
                    var shortName = ShortRegionName(nm);
                    if (string.IsNullOrEmpty(shortName) || shortName == nm)
                        continue;
                    idx = hay.IndexOf(shortName, StringComparison.Ordinal);
                    // The shortened name is skipped when it sits inside a street name, such as a
                    // street named after a region.
                    if (idx < 0 || IsInsideStreet(text, idx))
                        continue;
                    // The span is cut from the original text at the index found in the lower-cased
                    // copy, so the removed text keeps its original casing.
                    matchedSpan = text.Substring(idx, shortName.Length);
                    return r.Code;
                }
                matchedSpan = text.Substring(idx, nm.Length);
                return r.Code;
            }
            return "";
        }

        /// <summary>
        /// Removes the city prefix and a trailing region-type word from an already lower-cased
        /// name; the result can equal the input when there is nothing to remove.
        /// </summary>
        private static string ShortRegionName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "";
            name = name.Replace("г. ", "").Replace("город ", "");
            name = Regex.Replace(name, @"\s+(область|край|республика|автономный округ|ао — югра|ао)$", "", RegexOptions.IgnoreCase).Trim();
            return name;
        }

        /// <summary>
        /// Finds the comma-delimited segment around idx and reports whether StreetRx matches there
        /// with its captured name starting at or before idx. That means the hit lies within the
        /// street name rather than before its type word.
        /// </summary>
        private static bool IsInsideStreet(string text, int idx)
        {
            // LastIndexOf returns -1 when no comma precedes idx, so start becomes 0 and the
            // segment begins at the start of the text.
            var start = text.LastIndexOf(',', idx) + 1;
            var end = text.IndexOf(',', idx);
            if (end < 0)
                end = text.Length;
            var sm = StreetRx.Match(text.Substring(start, end - start));
            return sm.Success && sm.Groups[1].Index <= idx - start;
        }

        /// <summary>
        /// Removes only the first case-insensitive occurrence, then trims commas and spaces left at
        /// the ends; text is returned unchanged when span is empty or absent.
        /// </summary>
        private static string RemoveFirst(string text, string span)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(span))
                return text;
            var i = text.IndexOf(span, StringComparison.OrdinalIgnoreCase);
            if (i < 0)
                return text;
            return text.Remove(i, span.Length).Trim(' ', ',');
        }
    }

    /// <summary>ЭТрН (ответ с сервера).</summary>
    public class EtrnInfo
    {
        public long id { get; set; }
        public string uid { get; set; }
        public string status { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? modifiedAt { get; set; }
        public long? shipperId { get; set; }
        public long? carrierId { get; set; }
        public long? consigneeId { get; set; }
        public string number { get; set; }
        public EtrnAddress destAddress { get; set; }
        public EtrnCargo cargo { get; set; }
        public EtrnVehicle vehicle { get; set; }
    }

    public class EtrnAddress
    {
        public string postCode { get; set; }
        public string regionCode { get; set; }
        public string district { get; set; }
        public string settlement { get; set; }
        public string street { get; set; }
        public string building { get; set; }
        public string countryCode { get; set; }
        public string text { get; set; }
    }

    public class EtrnCargo
    {
        public decimal? weight { get; set; }
        public int? placeCount { get; set; }
    }

    public class EtrnVehicle
    {
        public string licenseNumber { get; set; }
    }

    /// <summary>Строка списка ЭТрН: локальный EtrnOutDoc и/или только платформа.</summary>
    public class EtrnListRow
    {
        public int LocalId { get; set; }
        public int DocNumber { get; set; }
        public string Number { get; set; }
        public long? PlatformEtrnId { get; set; }
        public int LocalStatus { get; set; }
        public string PlatformStatus { get; set; }
        /// <summary>Дата создания локального документа.</summary>
        public DateTime? CreatedDateTime { get; set; }
        /// <summary>Дата создания с платформы (createdAt).</summary>
        public DateTime? PlatformCreatedAt { get; set; }
        public int SaleDocNumber { get; set; }
        public bool IsPlatformOnly { get; set; }
        public EtrnPartyRole OurRole { get; set; }
        public long? ShipperId { get; set; }
        public long? CarrierId { get; set; }
        public long? ConsigneeId { get; set; }
        public EtrnOutDoc LocalDoc { get; set; }

        /// <summary>
        /// An empty string rather than null when the document has no platform id, for display.
        /// </summary>
        public string PlatformIdText => PlatformEtrnId.HasValue ? PlatformEtrnId.Value.ToString() : "";

        public string RoleText => EtrnTitleCatalog.RoleText(OurRole);

        /// <summary>Входящая: наша организация — получатель.</summary>
        public bool IsIncomingListItem
        {
            get
            {
                // Checks run in order: the platform role first, then a saved local document's
                // incoming flag, then platform-only rows with an unknown role.
                if (EtrnTitleCatalog.IsIncomingRole(OurRole))
                    return true;
                if (LocalDoc != null && LocalDoc.ID > 0 && LocalDoc.IsIncoming)
                    return true;
                if (IsPlatformOnly && OurRole == EtrnPartyRole.Unknown)
                    return true; // роль на платформе не определена
                return false;
            }
        }

        /// <summary>Исходящая: наша организация — отправитель.</summary>
        public bool IsOutgoingListItem
        {
            get
            {
                if (EtrnTitleCatalog.IsOutgoingRole(OurRole))
                    return true;
                // A saved local outgoing document counts only if the role does not mark it as
                // incoming. The role check at the top can still make a row report both directions
                // at once.
                if (LocalDoc != null && LocalDoc.ID > 0 && !LocalDoc.IsIncoming && !EtrnTitleCatalog.IsIncomingRole(OurRole))
                    return true;
                return false;
            }
        }

        public string StatusText
        {
            get
            {
                // The platform status takes precedence whenever it is present; the local status is
                // used only as a fallback.
                if (!string.IsNullOrWhiteSpace(PlatformStatus))
                    return EtrnStatusText.FormatPlatform(PlatformStatus);
                // A throwaway EtrnOutDoc is built only to reuse its StatusText mapping for the
                // local status code.
                var tmp = new EtrnOutDoc { Status = LocalStatus };
                return tmp.StatusText;
            }
        }

        /// <summary>
        /// Prefers the platform creation time and falls back to the local one.
        /// </summary>
        public DateTime? DisplayCreated => PlatformCreatedAt ?? CreatedDateTime;
    }

    public static class EtrnStatusText
    {
        /// <summary>
        /// Keys are compared case-insensitively, so "done" and "DONE" give the same label.
        /// </summary>
        private static readonly Dictionary<string, string> PlatformMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "CARGO_PREPARATION", "Подготовка груза" },
            { "CARGO_READY", "Груз готов" },
            { "CARGO_ON_WAY", "Груз в пути" },
            { "CARGO_RECEIVED", "Груз получен" },
            { "CARGO_DELIVERED", "Груз доставлен" },
            { "DONE", "Завершено" },
            { "DRAFT", "Черновик" },
            { "PENDING", "В ожидании" },
            { "AWAIT_PAYMENT", "Ожидание оплаты" },
            { "SIGNED", "Подписан" },
            { "ACCEPTED", "Принят" },
            { "PAYMENT_ERROR", "Ошибка оплаты" },
            { "ERROR", "Ошибка" },
        };

        public static string FormatPlatform(string status)
        {
            if (string.IsNullOrWhiteSpace(status)) return "";
            // The input is trimmed before lookup. An unknown status is returned as given,
            // untrimmed, so new platform codes still show up.
            return PlatformMap.TryGetValue(status.Trim(), out var label) ? label : status;
        }

        /// <summary>
        /// Only DONE, CARGO_DELIVERED and CARGO_RECEIVED count as completed, matched regardless of
        /// case or surrounding spaces. Blank input is treated as not completed.
        /// </summary>
        public static bool IsCompleted(string platformStatus)
        {
            if (string.IsNullOrWhiteSpace(platformStatus)) return false;
            var s = platformStatus.Trim().ToUpperInvariant();
            return s == "DONE" || s == "CARGO_DELIVERED" || s == "CARGO_RECEIVED";
        }
    }
}
