/*
 * Works out which EDO subscriber the current user is, and reads the EPD license summary for that
 * subscriber. ResolveIdentity gets an INN from the runtime context in MCHD mode, or otherwise from
 * the certificate subject. If the shared EpdAuthService yields a token, it queries the subscribers
 * endpoint first by INN and then by a GUID-shaped configured gid; failing both, it falls back to
 * the configured SubscriberGid itself. ResolveSubscriberId reduces that identity to its numeric
 * id, and FetchTariffText turns the license array for a gid into one display line. Every GET goes
 * through ExecuteGet, which does not obtain a token itself, so each public method calls
 * EnsureToken before its requests.
 */
using System;
using System.Linq;
using LormeVan.BusinesLogic;
using ZalleDor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace ZalleDor.Api
{
    /// <summary>Идентификация абонента в ЭДО (aka ИД / subscriberId).</summary>
    public class EdoSubscriberClient
    {
        private readonly EpdAuthService _auth;

        public EdoSubscriberClient(EpdAuthService auth)
        {
            // The auth service is shared state: it supplies the bearer token for every GET and the
            // certificate that ResolveInn reads the INN from.
            _auth = auth ?? throw new ArgumentNullException(nameof(auth));
        }

        /// <summary>Числовой subscriberId абонента ЭДО.</summary>
        public EpdApiResult<long> ResolveSubscriberId()
        {
            var identity = ResolveIdentity();
            // Any lookup failure, and any identity without a positive numeric id, ends here. A
            // settings fallback built from a GUID-only gid has Id 0, so it also comes out as Ok
            // false.
            if (!identity.Ok || identity.Data == null || identity.Data.Id <= 0)
            {
                return new EpdApiResult<long>
                {
                    Ok = false,
                    Error = identity.Error,
                    UsedUrl = identity.UsedUrl,
                    StatusCode = identity.StatusCode,
                    Content = identity.Content
                };
            }

            return new EpdApiResult<long>
            {
                Ok = true,
                Data = identity.Data.Id,
                UsedUrl = identity.UsedUrl,
                StatusCode = identity.StatusCode,
                Content = identity.Content
            };
        }

        /// <summary>ЭДО ИД (gid) и subscriberId абонента.</summary>
        public EpdApiResult<EdoSubscriberIdentity> ResolveIdentity()
        {
            var inn = ResolveInn();
            var ctx = EpdModule.CurrentContext;
            // With no runtime context this is an empty string, so both values below end up null.
            var configuredGid = (ctx?.SubscriberGid ?? "").Trim();
            // The same setting is read two ways. A value like "12345" gives id 12345 and no gid,
            // while a hyphenated 36-character GUID gives a gid and no id.
            var configuredId = EpdSubscriberResolver.ParseSubscriberId(configuredGid);
            var configuredGuidGid = LooksLikeGuid(configuredGid) ? configuredGid : null;

            // The token is fetched once here, and both lookups below rely on it because ExecuteGet
            // passes ensureToken false. Without a token the remote lookups are skipped and only
            // the settings fallback can succeed.
            var lookup = _auth.EnsureToken(false);
            if (lookup.Ok)
            {
                if (!string.IsNullOrWhiteSpace(inn))
                {
                    // The INN is both the query and the tie-breaker that PickSubscriber uses when
                    // the response lists several subscribers.
                    var byInn = LookupIdentity("inn=" + Uri.EscapeDataString(inn), inn);
                    if (byInn.Ok && byInn.Data != null)
                        return byInn;
                }

                if (!string.IsNullOrWhiteSpace(configuredGuidGid))
                {
                    // Only a GUID-shaped setting is sent as gid; a purely numeric setting is never
                    // queried and only feeds the fallback below.
                    var byGid = LookupIdentity("gid=" + Uri.EscapeDataString(configuredGuidGid), inn);
                    if (byGid.Ok && byGid.Data != null)
                        return byGid;
                }
            }

            // Fallback built purely from settings. UsedUrl holds a label naming that setting
            // rather than a URL, so the caller can see where the identity came from.
            if (!string.IsNullOrWhiteSpace(configuredGuidGid) || configuredId.HasValue)
            {
                return new EpdApiResult<EdoSubscriberIdentity>
                {
                    Ok = true,
                    Data = new EdoSubscriberIdentity
                    {
                        Id = configuredId ?? 0,
                        Gid = configuredGuidGid
                    },
                    UsedUrl = "settings:EpdRuntimeContext.SubscriberGid"
                };
            }

            // The message depends on whether a token was obtained. With a token, neither lookup
            // found the subscriber; without one, the auth error is passed on, or "Нет токена." if
            // it is null.
            return new EpdApiResult<EdoSubscriberIdentity>
            {
                Ok = false,
                Error = lookup.Ok
                    ? "Не удалось определить ЭДО ИД / subscriberId." + Environment.NewLine +
                      "Проверьте сертификат (ИНН в субъекте) или ИНН в настройках ЭПД."
                    : lookup.Error ?? "Нет токена.",
                UsedUrl = lookup.Ok ? UrlEpd.EdoSubscribers : lookup.UsedUrl
            };
        }
        /// <summary>«Лицензия ЭПД»: остаток из ответа эдо … </summary>
        public EpdApiResult<string> FetchTariffText(string subscriberGid)
        {
            // A blank gid is rejected before any token or network work is done.
            if (string.IsNullOrWhiteSpace(subscriberGid))
                return new EpdApiResult<string>
                {
                    Ok = false,
                    Error = "Нет ЭДО ИД (gid) для запроса лицензии ЭПД."
                };

            var authResult = _auth.EnsureToken(false);
            if (!authResult.Ok)
                return new EpdApiResult<string>
                {
                    Ok = false,
                    Error = authResult.Error,
                    UsedUrl = authResult.UsedUrl
                };

            // The gid is trimmed and URL-escaped into the gids query parameter.
            var licenseUrl = UrlEpd.EpdLicense + "?gids=" + Uri.EscapeDataString(subscriberGid.Trim());
            var response = ExecuteGet(licenseUrl);
            if (!response.Ok)
            {
                // HTTP 403 is turned into a successful result whose text explains the missing
                // rights, so callers display it as the license line instead of an error.
                if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                    return new EpdApiResult<string>
                    {
                        Ok = true,
                        Data = "У пользователя отсутствуют права для просмотра лицензии ЭПД",
                        UsedUrl = licenseUrl,
                        StatusCode = response.StatusCode
                    };

                return new EpdApiResult<string>
                {
                    Ok = false,
                    Error = response.Error,
                    UsedUrl = licenseUrl,
                    StatusCode = response.StatusCode,
                    Content = response.Content
                };
            }

            try
            {
                // Null content is treated as an empty array and so yields "Нет активного тарифа".
                // A body that is not a JSON array throws and is handled by the catch below.
                var arr = JArray.Parse(response.Content ?? "[]");
                var license = PickEpdLicense(arr);
                if (license == null)
                {
                    return new EpdApiResult<string>
                    {
                        Ok = true,
                        Data = "Нет активного тарифа",
                        UsedUrl = licenseUrl,
                        StatusCode = response.StatusCode
                    };
                }

                // Missing fields fall back to defaults: the generic license name, and "?" for the
                // balance and the limit.
                var typeName = license["type"]?["name"]?.ToString() ?? "Лицензия ЭПД";
                var balance = license["documentBalance"]?.ToString() ?? "?";
                var limit = license["type"]?["documentLimit"]?.ToString() ?? "?";
                var deactivation = license["deactivationInstant"]?.ToString();
                var deactivationDate = deactivation;
                // TryParse uses the current culture. If it fails, the raw value is shown; if the
                // field is absent, the date part stays empty.
                if (DateTime.TryParse(deactivation, out var dt))
                    deactivationDate = dt.ToString("dd-MM-yyyy");

                var status = license["status"]?.ToString() ?? "";
                // A blank status and "ACTIVE" (any case) both display as АКТИВЕН; any other status
                // is shown exactly as received.
                var by = string.Equals(status, "ACTIVE", StringComparison.OrdinalIgnoreCase)
                    ? "АКТИВЕН"
                    : string.IsNullOrWhiteSpace(status) ? "АКТИВЕН" : status;

                // For a type name of Лицензия ЭПД, balance 40 and limit 100, this reads "Лицензия
                // ЭПД АКТИВЕН. Остаток документов 40 из 100. Действие до: " followed by the
                // dd-MM-yyyy date.
                var text =
                    $"{typeName} {by}. Остаток документов {balance} из {limit}. Действие до: {deactivationDate}";

                return new EpdApiResult<string>
                {
                    Ok = true,
                    Data = text,
                    UsedUrl = licenseUrl,
                    StatusCode = response.StatusCode,
                    Content = response.Content
                };
            }
            catch (Exception ex)
            {
                // A parse failure is logged as Critical and returned as Ok false, with the raw
                // body kept in Content for diagnosis.
                AppLogs.MessageLog(ex, "ЭПД: FetchTariffText", ELogStatus.Critical, false, true);
                return new EpdApiResult<string>
                {
                    Ok = false,
                    Error = "Не удалось разобрать лицензию ЭПД: " + ex.Message,
                    UsedUrl = licenseUrl,
                    Content = response.Content
                };
            }
        }

        /// <summary>
        /// Chooses a license in three tiers: the first ACTIVE entry with product EPD, then the
        /// first ACTIVE entry of any product, then the last element. For example, [EDO ACTIVE, EPD
        /// ACTIVE] picks the second entry, and [EPD EXPIRED, EDO ACTIVE] also picks the second. If
        /// nothing is active and the last element is not an object, the result is null.
        /// </summary>
        private static JObject PickEpdLicense(JArray arr)
        {
            if (arr == null || arr.Count == 0)
                return null;

            // Scans in array order and returns the first object that matches; non-object elements
            // are skipped.
            JObject Prefer(Func<JObject, bool> pred)
            {
                foreach (var t in arr)
                {
                    if (t is JObject jo && pred(jo))
                        return jo;
                }

                return null;
            }

            var active = Prefer(jo =>
                string.Equals(jo["status"]?.ToString(), "ACTIVE", StringComparison.OrdinalIgnoreCase) &&
                string.Equals(jo["product"]?.ToString(), "EPD", StringComparison.OrdinalIgnoreCase));
            if (active != null)
                return active;

            var anyActive = Prefer(jo =>
                string.Equals(jo["status"]?.ToString(), "ACTIVE", StringComparison.OrdinalIgnoreCase));
            if (anyActive != null)
                return anyActive;

            return arr.Last as JObject;
        }

        /// <summary>
        /// Runs the subscribers query and maps the result. On an HTTP failure it passes on the
        /// response's own UsedUrl; when no usable subscriber is found, it puts the whole raw body
        /// into the error text.
        /// </summary>
        private EpdApiResult<EdoSubscriberIdentity> LookupIdentity(string query, string preferInn)
        {
            var url = UrlEpd.EdoSubscribers + "?" + query;
            var response = ExecuteGet(url);
            if (!response.Ok)
            {
                return new EpdApiResult<EdoSubscriberIdentity>
                {
                    Ok = false,
                    Error = response.Error,
                    UsedUrl = response.UsedUrl,
                    StatusCode = response.StatusCode,
                    Content = response.Content
                };
            }

            var abonent = PickSubscriber(response.Content, preferInn);
            if (abonent == null)
            {
                return new EpdApiResult<EdoSubscriberIdentity>
                {
                    Ok = false,
                    Error = "Абонент не найден в ответе ЭДО: " + (response.Content ?? "(пусто)"),
                    UsedUrl = url,
                    StatusCode = response.StatusCode,
                    Content = response.Content
                };
            }

            return new EpdApiResult<EdoSubscriberIdentity>
            {
                Ok = true,
                Data = new EdoSubscriberIdentity { Id = abonent.Id, Gid = abonent.Gid },
                UsedUrl = url,
                StatusCode = response.StatusCode,
                Content = response.Content
            };
        }

        /// <summary>
        /// Returns null for a blank body, a body that does not deserialize to a list, an empty
        /// list, or a list with no candidates, so LookupIdentity treats all of these as "not
        /// found".
        /// </summary>
        private static EdoSubscriberInfo PickSubscriber(string json, string preferInn)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;

            System.Collections.Generic.List<EdoSubscriberInfo> list;
            try
            {
                list = JsonConvert.DeserializeObject<System.Collections.Generic.List<EdoSubscriberInfo>>(json);
            }
            catch
            {
                return null;
            }

            if (list == null || list.Count == 0)
                return null;

            // A candidate needs a positive Id or a non-blank Gid, and must not have type ExLE or
            // ExSP (compared case-insensitively).
            var candidates = list
                .Where(s => s != null && (s.Id > 0 || !string.IsNullOrWhiteSpace(s.Gid)))
                .Where(s => !string.Equals(s.Type, "ExLE", StringComparison.OrdinalIgnoreCase))
                .Where(s => !string.Equals(s.Type, "ExSP", StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (candidates.Count == 0)
                return null;

            if (!string.IsNullOrWhiteSpace(preferInn))
            {
                // Both sides are normalized, so a 12-character INN starting with "00" matches its
                // 10-digit form. When nothing matches, the first candidate in response order is
                // used.
                var exact = candidates.FirstOrDefault(s =>
                    string.Equals(NormalizeInn(s.Details?.Inn), NormalizeInn(preferInn), StringComparison.Ordinal));
                if (exact != null)
                    return exact;
            }

            return candidates[0];
        }

        private string ResolveInn()
        {
            // In MCHD mode the INN comes from the context and the certificate is never loaded.
            if (EpdModule.CurrentContext?.IsMCHD == true)
                return NormalizeInn(EpdModule.CurrentContext.Inn);

            if (!_auth.LoadCertificate(out _))
                return null;

            // LoadCertificate also stores the certificate inside the auth service, which is what
            // GetCertificate then returns.
            return ExtractInnFromCertificate(_auth.GetCertificate());
        }

        public static string ExtractInnFromCertificate(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            if (cert == null)
                return null;

            // Format(true) puts each RDN on its own line, and the line-break search in
            // ExtractInnFromSubject relies on that; the plain Subject string is the fallback.
            var subject = cert.SubjectName?.Format(true) ?? cert.Subject ?? "";
            return ExtractInnFromSubject(subject);
        }

        public static string ExtractInnFromSubject(string subject)
        {
            if (string.IsNullOrWhiteSpace(subject))
                return null;

            // Markers are matched case-insensitively and tried in this order. The first marker
            // present whose value normalizes to non-empty wins; an empty value moves on to the
            // next marker.
            foreach (var marker in new[] { "ИНН=", "INN=", "ИНН ЮЛ=", "1.2.643.100.4=" })
            {
                var idx = subject.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
                if (idx < 0)
                    continue;

                idx += marker.Length;
                // The value runs to the next CR, or failing that the next LF, or else to the end
                // of the string.
                var end = subject.IndexOf('\r', idx);
                if (end < 0)
                    end = subject.IndexOf('\n', idx);
                if (end < 0)
                    end = subject.Length;

                var inn = NormalizeInn(subject.Substring(idx, end - idx));
                if (!string.IsNullOrEmpty(inn))
                    return inn;
            }

            return null;
        }

        /// <summary>CN= из субъекта сертификата.</summary>
        public static string ExtractOrganizationFromSubject(string subject)
        {
            if (string.IsNullOrWhiteSpace(subject))
                return null;

            // Only the first CN= occurrence is used. Its value is cut at the same line ends as
            // above and trimmed, and a blank result becomes null.
            var cnIdx = subject.IndexOf("CN=", StringComparison.OrdinalIgnoreCase);
            if (cnIdx < 0)
                return null;

            cnIdx += "CN=".Length;
            var end = subject.IndexOf('\r', cnIdx);
            if (end < 0) end = subject.IndexOf('\n', cnIdx);
            if (end < 0) end = subject.Length;

            var cn = subject.Substring(cnIdx, end - cnIdx).Trim();
            return string.IsNullOrWhiteSpace(cn) ? null : cn;
        }

        private static string NormalizeInn(string inn)
        {
            if (string.IsNullOrWhiteSpace(inn))
                return null;

            inn = inn.Trim();
            // This maps "001234567890" to "1234567890". Any other length or prefix is returned
            // only trimmed.
            if (inn.Length == 12 && inn.StartsWith("00", StringComparison.Ordinal))
                inn = inn.Substring(2, 10);

            return inn;
        }

        private static bool LooksLikeGuid(string value)
        {
            // A shape check, not a GUID parse: any text of at least 32 characters that contains a
            // hyphen passes.
            return !string.IsNullOrWhiteSpace(value)
                   && value.IndexOf('-') >= 0
                   && value.Length >= 32;
        }

        private EpdApiResult ExecuteGet(string url)
        {
            // ensureToken is false, so the request uses whatever token the auth service already
            // holds. The dump label carries the full URL, query included.
            return EpdRestClient.Execute(
                _auth,
                Method.GET,
                url,
                contentType: "application/json",
                ensureToken: false,
                dumpLabel: "ЭПД subscriber GET " + url);
        }
    }
}
