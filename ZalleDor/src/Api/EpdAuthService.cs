/*
 * Obtains and caches a bearer token for the EPD API by signature login. A JSON nonce holding a
 * Unix timestamp and a random GUID is signed as an attached PKCS#7 message, using the certificate
 * found in CurrentUser\My by the thumbprint in the runtime context. The signature is then posted
 * as a grant_type=signature form to each candidate token URL in turn. The first token returned is
 * kept, with its expiry and URL, in instance fields until it expires or ClearToken runs.
 * LoadCertificate must succeed before SignAttached or GetCertificate have a certificate, and every
 * attempt is added to a text trail that ends up in the final error.
 */
using System;
using System.Net;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using LormeVan.BusinesLogic;
using ZalleDor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace ZalleDor.Api
{
    /// <summary>
    /// Авторизация ЭПД по Signature: nonce, подписанный сертификатом, → Bearer.
    /// </summary>
    public class EpdAuthService
    {
        private string _token;
        /// <summary>
        /// MinValue makes the first EnsureToken call always perform a login.
        /// </summary>
        private DateTime _tokenValidUntilUtc = DateTime.MinValue;
        private string _resolvedTokenUrl;
        private X509Certificate2 _certificate;

        public string AccessToken => _token;
        public string ResolvedTokenUrl => _resolvedTokenUrl;
        public DateTime? CertificateNotAfter => _certificate?.NotAfter;

        public EpdApiResult EnsureToken(bool forceRefresh = false)
        {
            // The cached token is reused only when no refresh is forced, the token is non-blank
            // and the stored expiry has not passed.
            if (!forceRefresh
                && !string.IsNullOrWhiteSpace(_token)
                && DateTime.UtcNow < _tokenValidUntilUtc)
                return EpdApiResult.Success(_token, _resolvedTokenUrl);

            var sig = LoginWithSignature();
            if (sig.Ok)
                return sig;

            // This failure carries no URL, only the signature error wrapped in a hint about the
            // certificate and the test or production contour.
            return EpdApiResult.Fail(
                "Нет access_token. Signature: " + (sig.Error ?? "fail") +
                ". Проверьте сертификат ЭПД и контур (тест/бой).");
        }

        /// <summary>Signature: подписанный nonce → POST по кандидатам URL токена.</summary>
        public EpdApiResult LoginWithSignature()
        {
            if (!LoadCertificate(out var certError))
                return EpdApiResult.Fail(certError);

            // These are process-wide ServicePointManager settings, so TLS 1.2 applies to every
            // later connection, not just the token requests.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var attempts = new StringBuilder();

            // URLs are tried in order and the first non-null result is returned. The attempts
            // trail accumulates across all URLs.
            foreach (var url in UrlEpd.SignatureTokenUrlCandidates)
            {
                var result = TrySignatureOnce(url, attempts);
                if (result != null)
                    return result;
            }

            return EpdApiResult.Fail(
                "Signature-токен не получен." + Environment.NewLine + attempts.ToString(),
                UrlEpd.ApiHost);
        }

        private EpdApiResult TrySignatureOnce(string url, StringBuilder attempts)
        {
            // At most two tries per URL, each with a freshly built nonce and signature. The second
            // try happens only when the response says the nonce was already utilized.
            for (var attempt = 1; attempt <= 2; attempt++)
            {
                string tsSource;
                var nonceJson = BuildNonceJson(out tsSource);
                var signature = SignAttached(Encoding.UTF8.GetBytes(nonceJson), _certificate);
                // A signing failure abandons this URL, returns null and lets the loop move on to
                // the next candidate.
                if (signature == null)
                {
                    attempts.AppendLine(url + ": не удалось подписать nonce (сертификат/ключ).");
                    return null;
                }

                var signaturePayloadBase64 = Convert.ToBase64String(signature);
                attempts.AppendLine("try#" + attempt + " ts_source=" + tsSource +
                                    " payload=" + nonceJson.Replace("\r", "").Replace("\n", " "));

                var result = PostSignatureToken(url, signaturePayloadBase64);
                attempts.AppendLine(((int)result.StatusCode) + " " + url);
                if (!string.IsNullOrWhiteSpace(result.Content))
                    attempts.AppendLine(result.Content);

                // A 200 counts only if its body deserializes and has an access_token and no error
                // field. Otherwise it falls through and is retried only on the utilized message.
                if (result.Ok)
                {
                    TokenAnswer answer = null;
                    try
                    {
                        answer = JsonConvert.DeserializeObject<TokenAnswer>(result.Content);
                    }
                    catch (JsonException)
                    {
                        attempts.AppendLine(url + ": ответ не является JSON.");
                    }
                    if (answer != null && string.IsNullOrWhiteSpace(answer.error) &&
                        !string.IsNullOrWhiteSpace(answer.access_token))
                        return ApplyTokenAnswer(answer, url);
                    if (answer != null && !string.IsNullOrWhiteSpace(answer.error))
                        attempts.AppendLine(answer.error + ": " + answer.error_description);
                }

                var text = result.Content ?? result.Error ?? "";
                var utilized = text.IndexOf("already utilized", StringComparison.OrdinalIgnoreCase) >= 0
                               || text.IndexOf("has been already utilized", StringComparison.OrdinalIgnoreCase) >= 0;
                if (!utilized || attempt >= 2)
                    break;

                attempts.AppendLine("Nonce already utilized → новый nonce и повтор…");
            }

            return null;
        }

        private EpdApiResult ApplyTokenAnswer(TokenAnswer answer, string source)
        {
            if (answer == null || string.IsNullOrWhiteSpace(answer.access_token))
                return EpdApiResult.Fail("Пустой TokenAnswer.");

            _token = answer.access_token.Trim();
            // With expires_in 300 the token is kept for 270 s. A missing or zero value uses 900
            // and keeps it 870 s, and expires_in 50 is raised to the 60 s floor.
            var ttl = answer.expires_in > 0 ? answer.expires_in : 900;
            _tokenValidUntilUtc = DateTime.UtcNow.AddSeconds(Math.Max(60, ttl - 30));
            _resolvedTokenUrl = source;
            return EpdApiResult.Success(_token, source);
        }

        public void ClearToken()
        {
            _token = null;
            _resolvedTokenUrl = null;
            _tokenValidUntilUtc = DateTime.MinValue;
        }

        public bool LoadCertificate(out string error)
        {
            // On success error stays null. A failure leaves any previously loaded certificate in
            // place.
            error = null;

            var thumbprint = EpdModule.CurrentContext?.CertificateThumbprint;
            if (string.IsNullOrWhiteSpace(thumbprint))
            {
                error = "Не задан отпечаток сертификата ЭПД.";
                return false;
            }

            try
            {
                // A successful lookup replaces the cached certificate on every call.
                var cert = EpdCertificateStore.FindByThumbprint(thumbprint);
                if (cert == null)
                {
                    error = "Сертификат с отпечатком " + EpdCertificateStore.NormalizeThumbprint(thumbprint) +
                            " не найден в CurrentUser\\My.";
                    return false;
                }

                _certificate = cert;
                return true;
            }
            catch (Exception ex)
            {
                error = "Ошибка чтения хранилища сертификатов: " + ex.Message;
                AppLogs.MessageLog(ex, "ЭПД: EpdAuthService.LoadCertificate", ELogStatus.Critical, false, true);
                return false;
            }
        }

        private static string BuildNonceJson(out string tsSource)
        {
            // The timestamp comes from FetchUnixTime, and tsSource reports which time source was
            // used so the attempts trail records it.
            var nowUnix = FetchUnixTime(out tsSource);
            return JsonConvert.SerializeObject(new AuthNonce
            {
                ts = nowUnix,
                nonce = Guid.NewGuid().ToString()
            }, Formatting.Indented);
        }

        private static long FetchUnixTime(out string source)
        {
            try
            {
                // 8-second timeout. The unixtime value does not depend on the zone named in the
                // path.
                var client = new RestClient(CurrentSettings_v2.HostWorldTime + "/api/timezone/Europe/London") { Timeout = 8000 };
                var req = new RestRequest(Method.GET);
                var resp = client.Execute(req);
                if (resp.StatusCode == HttpStatusCode.OK && !string.IsNullOrWhiteSpace(resp.Content))
                {
                    try
                    {
                        // Normal path: a positive unixtime field in the JSON body.
                        var jo = JObject.Parse(resp.Content);
                        var unix = jo["unixtime"]?.Value<long?>();
                        if (unix.HasValue && unix.Value > 0)
                        {
                            source = "worldtimeapi";
                            return unix.Value;
                        }
                    }
                    catch
                    {
                        // Used only when the body is not valid JSON. It takes the text after the
                        // word unixtime on the first matching line, strips a leading colon, quotes
                        // and spaces, and accepts it if it parses as a positive long.
                        foreach (var line in resp.Content.Split('\n'))
                        {
                            if (line.IndexOf("unixtime", StringComparison.OrdinalIgnoreCase) < 0) continue;
                            var v = line;
                            var ik = v.IndexOf("unixtime", StringComparison.OrdinalIgnoreCase);
                            if (ik >= 0) v = v.Substring(ik + "unixtime".Length);
                            v = v.Trim().TrimStart(':').Replace("\"", "").Trim();
                            if (long.TryParse(v, out var n) && n > 0)
                            {
                                source = "worldtimeapi-text";
                                return n;
                            }
                        }
                    }
                }
            }
            catch
            {
                // локальные часы
            }

            // Reached on any exception, non-200 reply or missing value, so nonce building never
            // fails for lack of time.
            source = "local-utc";
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// PKCS#7 attached signature.
        /// </summary>
        private static byte[] SignAttached(byte[] data, X509Certificate2 certificate)
        {
            try
            {
                // false means the content is embedded in the signed message, so the server
                // receives the nonce together with its signature.
                var cms = new SignedCms(new ContentInfo(data), false);
                var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate);
                cms.ComputeSignature(signer);
                return cms.Encode();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭПД: EpdAuthService.SignAttached", ELogStatus.Critical, false, true);
                return null;
            }
        }

        /// <summary>
        /// PKCS#7 detached signature.
        /// </summary>
        public static byte[] SignDetached(byte[] data, X509Certificate2 certificate)
        {
            try
            {
                // true leaves the content out; the receiver must supply the original bytes to
                // verify.
                var cms = new SignedCms(new ContentInfo(data), true);
                var signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate);
                cms.ComputeSignature(signer);
                return cms.Encode();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭПД: EpdAuthService.SignDetached", ELogStatus.Critical, false, true);
                return null;
            }
        }

        public X509Certificate2 GetCertificate()
        {
            return _certificate;
        }

        private static EpdApiResult PostSignatureToken(string url, string signatureB64)
        {
            try
            {
                // 30-second timeout. The signature goes as a form field alongside grant_type.
                var client = new RestClient(url) { Timeout = 30000 };
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                request.AddParameter("grant_type", "signature");
                request.AddParameter("signature", signatureB64);
                var started = DateTime.Now;
                var response = client.Execute(request);
                CurlHttpDump.TryLogRest("ЭПД auth POST " + url, client, request, response, started);
                // On 200 the body is replaced in this log entry because it contains the token.
                EpdLog.HttpResponse("POST", url, (int)response.StatusCode,
                    response.StatusCode == HttpStatusCode.OK ? "(ответ с токеном скрыт)" : response.Content,
                    response.ErrorMessage);
                // Success needs both a 200 status and a non-blank body. Anything else returns the
                // status with the body, or the transport error message when the body is null.
                if (response.StatusCode == HttpStatusCode.OK && !string.IsNullOrWhiteSpace(response.Content))
                    return EpdApiResult.Success(response.Content, url, response.StatusCode);

                return new EpdApiResult
                {
                    Ok = false,
                    StatusCode = response.StatusCode,
                    Content = response.Content ?? response.ErrorMessage,
                    UsedUrl = url,
                    Error = "HTTP " + (int)response.StatusCode
                };
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "ЭПД: EpdAuthService.PostSignatureToken " + url, ELogStatus.Critical, false, true);
                return EpdApiResult.Fail(ex.Message, url);
            }
        }
    }
}
