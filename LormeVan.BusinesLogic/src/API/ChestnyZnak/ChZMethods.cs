/*
 * Talks to a product-marking REST API in two modes. In token mode GetAuth fetches a challenge,
 * GetCertificate picks a certificate, SignCsptest signs the challenge through the external
 * csptest.exe, and GetTocken posts the signature to get a token. That token is sent as a Bearer
 * header by the code-info, search, document and task calls. In key mode AuthKey goes in an
 * X-API-KEY header: GetCDN measures each listed host, the fastest is stored as the active host,
 * and GetExciseInfoKKT posts code checks to it, asking for new hosts after six hours. Instance
 * state links the calls: GetTocken must run before SendDoc and any Bearer call, and document must
 * be set before SendDoc, CreateDoc or CreateDocKKT.
 */
using Microsoft.Win32;
using LormeVan.Resources;
using NLog;
using Npgsql;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    /// <summary>
    /// The constructor picks the mode. The parameterless one requests a token at once; the other
    /// two only set AuthKey and request no token, so Bearer calls made on them send "Bearer "
    /// followed by an empty token.
    /// </summary>
    public class ChZMethods
    {
        /// <summary>
        /// Stays empty unless a key constructor sets it. It is sent as the X-API-KEY header and is
        /// also part of the configuration key "LastReqCdn;{AuthKey}", so each key keeps its own
        /// time of last host refresh.
        /// </summary>
        private string AuthKey = string.Empty;
        /// <summary>
        /// ИНН организации при работе через CDN (обязательный параметр)
        /// </summary>
        private string INN = CurrentSettings_v2.ChZ_INN;
        /// <summary>
        /// Токен авторизации
        /// </summary>
        public string tocken { get; set; }
        /// <summary>
        /// The document to sign and send. SendDoc reads its doc text and writes the signature back
        /// into it, and CreateDoc and CreateDocKKT then serialize the whole object as the request
        /// body.
        /// </summary>
        public CreateDoc document { get; set; }
        /// <summary>
        /// Set by GetTocken from GetCertificate and used only to build x509Certificate2.
        /// </summary>
        private X509Certificate x509Certificate;
        /// <summary>
        /// The certificate passed to the signing helpers, which take only its thumbprint for
        /// csptest. SendDoc relies on GetTocken having set it earlier on the same instance.
        /// </summary>
        private X509Certificate2 x509Certificate2;
        /// <summary>
        /// Set only by the parameterless constructor; instances made with a key leave it false.
        /// </summary>
        public bool isToken { get; set; }
        /// <summary>
        /// Starts from the setting. When it is empty, GetCertificate shows a picker and stores the
        /// chosen thumbprint here, so later token requests on the same instance go straight to the
        /// store search without asking again.
        /// </summary>
        public string thumbPrint { get; set; } = CurrentSettings_v2.ChZ_Certificate;
        /// <summary>
        /// Collects codes across every page fetched by the GetExciseList overloads. Nothing in this
        /// class clears it, so a second search on the same instance adds to the first.
        /// </summary>
        public List<ResultExcises> resultList = new List<ResultExcises>();
        /// <summary>
        /// CDN: /api/v4/true-api/cdn/info
        /// </summary>
        private const string CdnInfo = "/api/v4/true-api/cdn/info";
        /// <summary>
        /// CDN: /api/v4/true-api/cdn/health/check
        /// </summary>
        public const string CdnHealth = "/api/v4/true-api/cdn/health/check";
        /// <summary>
        /// CDN: /api/v4/true-api/codes/check
        /// </summary>
        private const string CdnCheckMark = "/api/v4/true-api/codes/check";
        /// <summary>
        /// Необходимость запросить (обновить) CDN площадки
        /// </summary>
        public bool IsNeedRequestCDN
        {
            // True means hosts must be fetched again: no active host is stored, no last request
            // time is stored for this key, or the last request is six hours old or more. Example:
            // a refresh at 10:00 returns false until 16:00 and true after.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(CurrentSettings_v2.ActiveCdnChz))
                        return true;

                    var lastReq = Configuration_v2.Get($"LastReqCdn;{AuthKey}", 0);
                    // A stored value of "NotConf" is treated the same as no value.
                    if (string.IsNullOrWhiteSpace(lastReq) || lastReq.Equals("NotConf"))
                        return true;

                    // When parsing fails, lastReqDT stays DateTime.MinValue; six hours later is
                    // still in the past, so the check below falls through to true.
                    DateTime.TryParse(lastReq, out DateTime lastReqDT);
                    if (lastReqDT.AddHours(6) > DateTime.Now)
                        return false;

                    return true;
                }
                catch (Exception e)
                {
                    // Any error is treated as needing a refresh, so a faulty setting leads to a
                    // new host request rather than to a stale host.
                    AppLogs.MessageLog(e, $"Method [{nameof(ChZMethods)}.{nameof(IsNeedRequestCDN)}]");
                    return true;
                }
            }
        }

        /// <summary>
        /// При создании контрактора для каждой организации рекомендуется сразу вызывать метод GetTocken
        /// </summary>
        public ChZMethods()
        {
            // Runs the whole token sequence during construction: a network call, perhaps the
            // certificate picker, and the external signer. A failure shows only as isToken being
            // false.
            isToken = GetTocken();
        }

        /// <summary>
        /// Работа через ККТ с ключом авторизации из настроек
        /// </summary>
        public ChZMethods(bool isKKt)
        {
            // Takes the key from the settings and requests no token, so this instance serves the
            // X-API-KEY calls only.
            AuthKey = CurrentSettings_v2.ChZ_AuthKey;
        }

        /// <summary>
        /// Работа с указанным ключом авторизации
        /// </summary>
        public ChZMethods(string authKey)
        {
            // The key is stored as given. A null or blank key makes GetExciseInfoKKT return false
            // at once, while the header calls send an empty string in its place.
            AuthKey = authKey;
        }

        /// <summary>
        /// Поиск сертификата, подписание данных и получение токена
        /// </summary>
        public bool GetTocken()
        {
            // Order: challenge, certificate, attached signature of the challenge data, POST of
            // uuid and base64 signature, then the token is read from the reply. Any step that
            // fails returns false with tocken left empty.
            try
            {
                // Cleared first, so on any failure the instance holds no token from an earlier
                // call.
                tocken = String.Empty;
                // The reply is JSON with uuid and data fields; an empty string means the GET got
                // no body.
                var certSingInResult = GetAuth();
                if (string.IsNullOrWhiteSpace(certSingInResult))
                {
                    AppLogs.MessageLog("Запрос токена невозможен. текущее время невозможно получить", ELogStatus.Warning, true);
                    return false;
                }

                x509Certificate = GetCertificate();

                if (x509Certificate == null)
                {
                    return false;
                }

                // csptest finds the key by thumbprint, so this wrapper only carries the
                // certificate to SignDoc.
                x509Certificate2 = new X509Certificate2(x509Certificate);
                dynamic res = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(certSingInResult);
                var uuid = res.uuid.ToString();
                var data = res.data.ToString();
                // The challenge text is signed as its UTF-8 bytes, with the content embedded in
                // the signature (attached mode, not detached).
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                var SignDetached = SignDoc(dataBytes, x509Certificate2);

                if (SignDetached == null)
                {
                    AppLogs.MessageLog("Запрос токена невозможен. Что-то с сертификатом. Возможно истек срок действия.", ELogStatus.Warning, true);
                    return false;
                }
                // When HTTP dumping is on, the raw signature is also saved as sign.p7s in the
                // application's HttpDump folder, overwriting the previous one.
                if (CurlHttpDump.IsEnabled)
                {
                    string dumpDir = Path.Combine(Paths.PathDataApp, "HttpDump");
                    Directory.CreateDirectory(dumpDir);
                    File.WriteAllBytes(Path.Combine(dumpDir, "sign.p7s"), SignDetached);
                }

                var url = string.Format(urlEdo.urlKeySession);
                var result = string.Empty;
                // The binary signature is sent as base64 text, matching the isBase64 flag set in
                // the body.
                var req = Convert.ToBase64String(SignDetached);

                var client = new RestClient(url);
                var request = new RestRequest();
                dynamic signObject = null;
                // The inn field is added only when an INN is configured. The value is read from
                // the settings here, not from the INN field taken at construction.
                if (string.IsNullOrWhiteSpace(CurrentSettings_v2.ChZ_INN))
                    signObject = new { uuid = uuid, data = req, isBase64 = true };
                else signObject = new { uuid = uuid, data = req, inn = CurrentSettings_v2.ChZ_INN, isBase64 = true };

                string jsonObject = Newtonsoft.Json.JsonConvert.SerializeObject(signObject);

                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", jsonObject, ParameterType.RequestBody);

                // These ServicePointManager settings are process-wide, so they also affect every
                // other HTTP client in the process.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                result = PostDump("ChZ.GetTocken POST simpleSignIn", client, request).Content;
                dynamic res2 = Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                // An error_message field in the reply means the server refused the signature; the
                // raw reply is logged quietly and a short message is shown.
                if (res2.error_message != null)
                {
                    AppLogs.MessageLog(result, ELogStatus.Information, false);
                    AppLogs.MessageLog($"Запрос токена невозможен:\n{res2.error_message}", ELogStatus.Warning, true);
                    return false;
                }

                string rawUuidToken = res2.uuidToken?.ToString();
                string rawToken = res2.token?.ToString();
                // uuidToken wins when both are present; otherwise token, which the log below calls
                // JWT, is used.
                tocken = !string.IsNullOrWhiteSpace(rawUuidToken) ? rawUuidToken : rawToken;

                if (string.IsNullOrWhiteSpace(tocken))
                {
                    AppLogs.MessageLog(result, ELogStatus.Information, false);
                    AppLogs.MessageLog("Запрос токена невозможен: в ответе нет uuidToken/token", ELogStatus.Warning, true);
                    return false;
                }

                // expireDate, when present, is only logged; nothing here stores it or renews the
                // token when it runs out.
                string expireDate = res2.expireDate?.ToString();
                if (!string.IsNullOrWhiteSpace(expireDate))
                    AppLogs.MessageLog($"Получен токен UUID, действует до {expireDate}", ELogStatus.Warning, false);
                else
                    AppLogs.MessageLog(string.IsNullOrWhiteSpace(rawUuidToken) ? "Получен токен (JWT)" : "Получен токен UUID", ELogStatus.Warning, false);
                return true;
            }
            catch (Exception e)
            {
                // Also catches JSON parse errors and a null reply body, because reading uuid or
                // data from a null dynamic value throws.
                AppLogs.MessageLog(e, $"fEDO.GetTocken \n {e.Message}", ELogStatus.Warning, false, true);
                return false;
            }
        }

        /// <summary>
        /// Подписание документа.
        /// </summary>
        public bool SendDoc()
        {
            // Without a document there is nothing to sign, so false is returned. Otherwise the
            // result is true once the signature is stored; SignDocDettached returns null when it
            // fails, and Convert.ToBase64String then throws, so that failure reaches the caller as
            // an exception.
            if (document == null)
                return false;
            // File.WriteAllText writes UTF-8 without a byte order mark, so the bytes read back
            // equal the UTF-8 encoding of doc.
            var filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.File.WriteAllText(filePath, document.doc);
            byte[] data = System.IO.File.ReadAllBytes(filePath);
            // Detached mode: the signature does not contain the document, which travels separately
            // in doc.
            var SignDetached = SignDocDettached(data, x509Certificate2);
            document.signature = Convert.ToBase64String(SignDetached);
            return true;
        }

        /// <summary>
        /// Подписание файлов сертификатом
        /// </summary>
        /// <param name="data"></param>
        /// <param name="certificate"></param>
        /// <returns></returns>
        private byte[] SignDoc(byte[] data, X509Certificate2 certificate)
        {
            // Attached mode, used for the token challenge.
            return SignCsptest(data, certificate, false);
        }

        /// <summary>
        /// Подписание файлов сертификатом
        /// </summary>
        /// <param name="data"></param>
        /// <param name="certificate"></param>
        /// <returns></returns>
        private byte[] SignDocDettached(byte[] data, X509Certificate2 certificate)
        {
            // Detached mode, used for documents in SendDoc.
            return SignCsptest(data, certificate, true);
        }

        /// <summary>
        /// Signs by running csptest.exe from the installed CSP folder with the data in a temporary
        /// file, then reads the signature file it writes. Returns null when the CSP is not
        /// installed, no output file appears, or an exception is thrown.
        /// </summary>
        private byte[] SignCsptest(byte[] data, X509Certificate2 certificate, bool detached)
        {
            // The CSP is looked up by exact display name, first the Russian one, then the English
            // one.
            var pathCryptoPro = IsSoftwareInstalled("КриптоПро CSP");
            if (string.IsNullOrWhiteSpace(pathCryptoPro))
                pathCryptoPro = IsSoftwareInstalled("CryptoPro CSP");

            if (string.IsNullOrWhiteSpace(pathCryptoPro))
            {
                AppLogs.MessageLog("SignCsptest: КриптоПро не найден", ELogStatus.Warning, true);
                return null;
            }

            // Both files sit in the system temp folder with a GUID-based name, e.g. chz_<32
            // hex>.bin and chz_<32 hex>.bin.sig, so parallel calls do not clash.
            var inPath = Path.Combine("C:\\Windows\\Temp", "chz_" + Guid.NewGuid().ToString("N") + ".bin");
            var outPath = inPath + ".sig";

            try
            {
                File.WriteAllBytes(inPath, data);

                var thumb = certificate.Thumbprint.Replace(" ", "");
                // Includes its trailing space so the command still has one space before -in when
                // detached is false.
                var detParam = detached ? "-detached " : "";
                // With /c the shell closes once csptest finishes, whether signing succeeds or fails.
                // The thumbprint has its spaces stripped so it passes as a single -my argument.
                var argument = $"cmd /c cd \"{pathCryptoPro}\" & csptest.exe -sfsign -sign -add {detParam}-in \"{inPath}\" -out \"{outPath}\" -my {thumb} && Exit";

                var proc = new Process
                { StartInfo = { UseShellExecute = true, FileName = "cmd.exe", WorkingDirectory = pathCryptoPro, Arguments = argument, CreateNoWindow = true } };
                proc.Start();
                // Blocks with no timeout until cmd exits, so a csptest run that waits for input
                // holds this thread.
                proc.WaitForExit();

                // The exit code is not read; success is judged only by whether the output file
                // exists.
                if (!File.Exists(outPath))
                {
                    AppLogs.MessageLog("SignCsptest: файл подписи не создан", ELogStatus.Warning, false);
                    return null;
                }

                // Подпись читается как BASE64-текст и декодируется в байты
                try
                {
                    // Line breaks are removed before decoding, so base64 split over many lines
                    // decodes as one block.
                    return Convert.FromBase64String(File.ReadAllText(outPath).Trim().Replace("\r", "").Replace("\n", ""));
                }
                catch
                {
                    // Если файл подписи не в BASE64 — возвращаются байты файла как есть
                    return File.ReadAllBytes(outPath);
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "SignCsptest", ELogStatus.Warning, false, true);
                return null;
            }
            finally
            {
                // Both temporary files are removed on every path, including success and errors,
                // and delete errors are ignored so they never replace the result.
                try { if (File.Exists(inPath)) File.Delete(inPath); } catch { }
                try { if (File.Exists(outPath)) File.Delete(outPath); } catch { }
            }
        }

        /// <summary>
        /// Поиск програмного обеспечения в реестре по искомому параметру.
        /// </summary>
        /// <param name="name">Искомое название программы.</param>
        /// <returns>Путь к каталогу установки или NULL.</returns>
        private string IsSoftwareInstalled(string name)
        {
            // Searches the Uninstall keys under HKLM, first in the 64-bit view, then in the 32-bit
            // view. The name must match DisplayName exactly, and case counts. Returns the
            // InstallLocation of the last match in the first view that has one, an empty string
            // when none matches, and null on error.
            try
            {
                var path = string.Empty;
                foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    using (var localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    {
                        using (var key = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                        {
                            // A view without this key is skipped rather than treated as an error.
                            if (key == null)
                                continue;

                            foreach (var subkeyName in key.GetSubKeyNames())
                            {
                                using (var subkey = key.OpenSubKey(subkeyName))
                                {
                                    if (subkey?.GetValue("DisplayName")?.ToString() == name)
                                    {
                                        // No break here: when several entries share the name, the
                                        // last one listed wins. A missing or non-string
                                        // InstallLocation gives null.
                                        path = subkey.GetValue("InstallLocation") as string;
                                    }
                                }
                            }
                        }
                    }
                    // A match in the 64-bit view stops the search, so the 32-bit view is read only
                    // when the first one gives nothing.
                    if (!string.IsNullOrEmpty(path))
                        return path;
                }
                return path;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "IsSoftwareInstalled", ELogStatus.Warning, false, true);
                return null;
            }
        }

        /// <summary>
        /// Поиск сертификата
        /// </summary>
        /// <returns>Найденный сертификат</returns>
        private X509Certificate GetCertificate()
        {
            // With no thumbprint set, the user picks from the certificates valid now; otherwise
            // the CurrentUser personal store is searched for the configured thumbprint. Returns
            // null on cancel, on no match, or on error.
            try
            {
                if (string.IsNullOrWhiteSpace(thumbPrint))
                {
                    var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    store.Open(OpenFlags.ReadOnly);
                    // Only certificates valid at this moment (NotBefore <= now <= NotAfter) are
                    // offered; expired ones never reach the picker.
                    var collextion = ZalleDor.UI.EpdCertificatePicker.SelectFromCollection(new X509Certificate2Collection(
                        store.Certificates.Cast<X509Certificate2>().Where(cert => cert.NotBefore <= DateTime.Now && cert.NotAfter >= DateTime.Now).ToList().ToArray()),
                        "Сертификаты",
                        "Выберите сертификат пользователя для продолжения",
                        null);

                    // An empty selection, as when the dialog is cancelled, gives null, and
                    // GetTocken then returns false without logging a message.
                    if (collextion.Count == 0 || collextion[0] == null)
                        return null;

                    // Stored so a later call on this instance finds the certificate without the
                    // dialog.
                    thumbPrint = collextion[0].Thumbprint;
                    return collextion[0];
                }
                else
                {
                    // null is returned when no certificate in the store matches the configured
                    // thumbprint.
                    var cert = new X509Certificate();
                    var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    store.Open(OpenFlags.ReadOnly);
                    foreach (X509Certificate2 cert1 in store.Certificates)
                    {
                        if (cert1.SubjectName.Name != null)
                        {
                            cert1.SubjectName.Format(true);
                            // The thumbprint is compared only for certificates whose subject
                            // contains "CN="; one without a CN is skipped even if its thumbprint
                            // matches.
                            int start = cert1.SubjectName.Name.IndexOf("CN=", 0, StringComparison.InvariantCulture);
                            if (start != -1)
                            {
                                start += 3;
                                var length = cert1.SubjectName.Name.IndexOf(",", start, StringComparison.InvariantCulture);
                                if (length == -1)
                                {
                                    length = cert1.SubjectName.Name.Length;
                                }
                                // X509Certificate2.Thumbprint is uppercase hex with no spaces, so
                                // the setting is uppercased to match. A setting that contains
                                // spaces never matches.
                                if (cert1.Thumbprint == thumbPrint.ToUpper())
                                {
                                    return cert1;
                                }
                                else
                                {
                                    // The last certificate that has a CN is remembered here, but
                                    // it is not returned when nothing matches.
                                    cert = cert1;
                                }
                            }
                        }
                    }
                    store.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                // Store or picker errors give null, which GetTocken treats as no certificate.
                AppLogs.MessageLog(e, $"fEDO.GetCertificate \n {e.Message}", ELogStatus.Warning, false, true);
                return null;
            }
        }


        /// <summary>
        /// Локатор сервиса получения токена.
        /// </summary>
        /// <returns>Данные для подписания (uuid и data).</returns>
        private string GetAuth()
        {
            // GETs the challenge and returns the raw body without checking the status. A failed
            // request usually gives an empty body, which GetTocken reports as a failure.
            var url = string.Format(urlEdo.urlAuth);

            var client = new RestClient(url);
            var request = new RestRequest();
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            return ExecDump("ChZ.GetAuth GET auth/key", client, request, Method.GET).Content;
        }

        /// <summary>
        /// Выполняет HTTP-запрос и передаёт его в журнал CurlHttpDump.
        /// </summary>
        private static IRestResponse ExecDump(string title, RestClient client, RestRequest request, Method? method = null)
        {
            // With no method given, the request runs with its own method, which the callers set
            // when they create it. The dump gets the time measured from start.
            var start = DateTime.Now;
            var response = method.HasValue
                ? client.Execute(request, method.Value)
                : client.Execute(request);
            CurlHttpDump.TryLogRest(title, client, request, response, start);
            return response;
        }

        /// <summary>
        /// Same as ExecDump but always sends a POST.
        /// </summary>
        private static IRestResponse PostDump(string title, RestClient client, RestRequest request)
        {
            var start = DateTime.Now;
            var response = client.Post(request);
            CurlHttpDump.TryLogRest(title, client, request, response, start);
            return response;
        }

        /// <summary>
        /// Async form used by the static health check; the cancellation token is passed through to
        /// RestSharp.
        /// </summary>
        private static async Task<IRestResponse> ExecDumpAsync(string title, RestClient client, RestRequest request, CancellationToken cancellationToken)
        {
            var start = DateTime.Now;
            var response = await client.ExecuteTaskAsync(request, cancellationToken);
            CurlHttpDump.TryLogRest(title, client, request, response, start);
            return response;
        }

        /// <summary>
        /// Метод получения информации о кизах
        /// </summary>
        /// <param name="excise"></param>
        /// <returns></returns>
        public string GetExciseInfo(string excise)
        {
            // Sends the single code as a one-element JSON array, e.g. ["code1"]. The status is not
            // checked, so an error body is returned the same as a good one.
            var client = new RestClient(urlEdo.urlGetExciseInfo);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);
            var boby = Newtonsoft.Json.JsonConvert.SerializeObject(new List<string>() { excise });

            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", boby, ParameterType.RequestBody);
            IRestResponse response = ExecDump("ChZ.GetExciseInfo POST cises/info", client, request);
            return response.Content;
        }

        /// <summary>
        /// Получить информацию о CDN площадках
        /// </summary>
        /// <param name="activeCdn">Активная CDN площадка</param>
        public bool GetCDN(out string activeCdn)
        {
            // activeCdn is empty unless a host answered; the caller stores it only when the result
            // is true.
            activeCdn = string.Empty;
            try
            {
                var cdnHost = new Dictionary<string, long>();

                // The host list comes from the configured base host, not from the active host.
                var client = new RestClient($"{CurrentSettings_v2.HostCdnChz}{CdnInfo}");
                client.Timeout = CurrentSettings_v2.ChZTimeoutCDN;
                var request = new RestRequest(Method.GET);

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("X-API-KEY", AuthKey ?? "");

                IRestResponse response = ExecDump("ChZ.GetCDN GET cdn/info", client, request, Method.GET);
                // Any status other than 200 fails, logging the code, URL and body.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog(string.Format("Запрос CDN площадок завершился с ошибкой.\nКод ошибки: {0}. {1}\nОтвет сервера ({2}): {3}",
                        (int)response.StatusCode, response.StatusCode, CurrentSettings_v2.HostCdnChz + CdnInfo, response.Content), ELogStatus.Warning, false);
                    return false;
                }

                // A body that does not parse into ResponseHost gives null and fails here.
                var cdns = Serializing_v2.ToDeSerializeJson<ResponseHost>(response.Content);
                if (cdns == null)
                {
                    AppLogs.MessageLog($"Запрос CDN площадок завершился с ошибкой. Не удалось сформировать список CDN площадок.", ELogStatus.Warning, false);
                    return false;
                }
                AppLogs.MessageLog($"Получен список CDN площадок:\n{response.Content}", ELogStatus.Information, false);

                // Hosts are probed one after another, each with the CDN timeout, so the worst-case
                // wait grows with the host count. Hosts that fail the probe are left out; if one
                // URL appears twice, Add throws and the catch returns false.
                foreach (var host in cdns.Hosts)
                {
                    if (GetHealthCDN(host.Value, out var responseTime))
                        cdnHost.Add(host.Value, responseTime);
                }

                // No healthy host means failure, and the caller keeps the previous active host.
                if (cdnHost.Count == 0)
                    return false;

                //Если запрос CDN выполнен успешно, то Хост с наименьшим временем отклика присваивается активный CDN площадки
                var rtMin = cdnHost.Aggregate((x, y) => x.Value < y.Value ? x : y);
                activeCdn = rtMin.Key;

                AppLogs.MessageLog($"Выбрана CDN площадка [{rtMin.Key}] с откликом {rtMin.Value} мс.", ELogStatus.Information, false);
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, $"Method [{nameof(ChZMethods)}.{nameof(GetCDN)}]");
                return false;
            }
        }

        /// <summary>
        /// Статус доступности API CDN площадки
        /// </summary>
        /// <param name="urlCDN">CDN площадка</param>
        /// <param name="responseTime">Время отклика</param>
        private bool GetHealthCDN(string urlCDN, out long responseTime)
        {
            // Returns true with the time in milliseconds only on HTTP 200; otherwise responseTime
            // stays -1. The stopwatch covers ExecDump as a whole, so the dump logging is counted
            // in the time.
            responseTime = -1;
            try
            {
                var client = new RestClient($"{urlCDN}{CdnHealth}");
                client.Timeout = CurrentSettings_v2.ChZTimeoutCDN;
                var request = new RestRequest(Method.GET);

                request.AddHeader("X-API-KEY", AuthKey ?? "");
                request.AddHeader("Content-Type", "application/json");

                var sw = Stopwatch.StartNew();
                IRestResponse response = ExecDump("ChZ.GetHealthCDN GET cdn/health", client, request, Method.GET);
                sw.Stop();

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog(string.Format("Запрос состояния CDN площадок завершился с ошибкой.\nКод ошибки: {0}. {1}\nОтвет сервера ({2}): {3}",
                        (int)response.StatusCode, response.StatusCode, urlCDN + CdnHealth, response.Content), ELogStatus.Warning, false);
                    return false;
                }

                responseTime = sw.ElapsedMilliseconds;
                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, $"Method [{nameof(ChZMethods)}.{nameof(GetHealthCDN)}]");
                return false;
            }

        }

        /// <summary>
        /// Статус доступности API активной площадки CDN
        /// </summary>
        /// <param name="itemService">Обновляемый статус сервиса</param>
        public static async Task<bool> GetHealthActiveCDN(ItemService itemService)
        {
            // Static check of the stored active host using the key from the settings, not an
            // instance key. It writes Response and IsStatus into itemService and calls
            // LogIfChanged in every branch; an exception is logged only when LogIfChanged returns
            // true.
            try
            {
                var client = new RestClient($"{CurrentSettings_v2.ActiveCdnChz}{CdnHealth}");
                var cancellationTokenSource = new CancellationTokenSource();
                client.Timeout = CurrentSettings_v2.ChZTimeoutCDN;
                var request = new RestRequest(Method.GET);

                request.AddHeader("X-API-KEY", CurrentSettings_v2.ChZ_AuthKey ?? "");
                request.AddHeader("Content-Type", "application/json");

                IRestResponse response = await ExecDumpAsync("ChZ.GetHealthActiveCDN GET cdn/health", client, request, cancellationTokenSource.Token);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // The status text is added only when the server gave one, e.g. "Не доступен
                    // [Not Found](404)".
                    itemService.Response = string.IsNullOrWhiteSpace(response.StatusDescription) ?
                        $"Не доступен" : $"Не доступен [{response.StatusDescription}]({(int)response.StatusCode})";
                    itemService.IsStatus = false;
                    itemService.LogIfChanged();
                    return false;
                }
                itemService.Response = "Доступен";
                itemService.IsStatus = true;
                itemService.LogIfChanged();
                return true;
            }
            catch (Exception e)
            {
                itemService.Response = "Ошибка проверки";
                itemService.IsStatus = false;
                if (itemService.LogIfChanged())
                    AppLogs.MessageLog(e, $"Method [{nameof(ChZMethods)}.{nameof(GetHealthActiveCDN)}]");
                return false;
            }
        }

        /// <summary>
        /// Метод проверки проверки выбранного списка кодов маркировки
        /// </summary>
        /// <param name="excises"></param>
        /// <param name="responseStr"></param>
        /// <param name="isErrorService"></param>
        /// <returns></returns>
        public bool GetExciseInfoKKT(List<string> excises, out string responseStr, out bool isErrorService, OperationData opData = null)
        {
            // Both outputs are reset first, so every early return leaves them at an empty string
            // and false.
            responseStr = string.Empty;
            isErrorService = false;
            try
            {
                // Without a key the check cannot run; false is returned before any network call.
                if (string.IsNullOrWhiteSpace(AuthKey))
                    return false;

                // An empty list returns false. A null list throws here and the catch below returns
                // false.
                if (excises.Count == 0)
                    return false;

                // Hosts are refreshed at most once per six hours per key. If the refresh fails the
                // check is abandoned rather than sent to an old host.
                if (IsNeedRequestCDN)
                {
                    opData?.SetResponse($"{Lang.ЧестныйЗнак}. Получение CDN площадок.");
                    if (!GetCDN(out var newCdn))
                        return false;

                    // The time is saved with DateTime.Now.ToString() in the current culture, the
                    // same format IsNeedRequestCDN parses back with DateTime.TryParse.
                    Configuration_v2.AddUpdate($"LastReqCdn;{AuthKey}", DateTime.Now.ToString(), 0, false);
                    CurrentSettings_v2.SetSetting("ActiveCdnChz", newCdn, true);
                    CurrentSettings_v2.ActiveCdnChz = newCdn;
                }

                // Uses the general ChZTimeout, not the CDN probe timeout.
                var client = new RestClient($"{CurrentSettings_v2.ActiveCdnChz}{CdnCheckMark}") { Timeout = CurrentSettings_v2.ChZTimeout };
                var request = new RestRequest(Method.POST);
                request.AddHeader("X-API-KEY", AuthKey ?? "");

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // participantInn is the INN from the settings, taken when the instance is made.
                var body = Newtonsoft.Json.JsonConvert.SerializeObject(new { participantInn = INN, cisList = excises });
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", body, ParameterType.RequestBody);
                IRestResponse response = ExecDump("ChZ.GetExciseInfoKKT POST codes/check", client, request);

                switch (response.StatusCode)
                {
                    // Status 0 means no HTTP reply came back at all (timeout, refused connection,
                    // DNS failure), so it is logged as the server not answering.
                    case 0:
                        var strLog = string.Format($"{Lang.ЧестныйЗнак}. " +
                            $"{Lang.НеУдалосьПолучитьСостояние}" +
                            "Ответ: {0} (Сервер не отвечает){1}", (int)response.StatusCode, response.Content);
                        ApplicationLog.AddRecord(strLog, ELogStatus.Warning, Lang.ЧестныйЗнак);
                        AppLogs.MessageLog(strLog);
                        ApplicationLog.AddRecord($"Проверка марок завершилась с ошибкой. " +
                            $"Ответ сервера: {(int)response.StatusCode}(Сервер не отвечает)", ELogStatus.Information, "TeltaRex Commerce");
                        return false;
                    case HttpStatusCode.OK:
                        responseStr = response.Content;
                        // A 200 with an empty body still counts as a failure.
                        return !string.IsNullOrWhiteSpace(responseStr);
                    default:
                        // Every other status is logged with its number, description and body, and
                        // the check fails.
                        strLog = string.Format($"{Lang.ЧестныйЗнак}. " +
                            $"{Lang.НеУдалосьПолучитьСостояние}" +
                            "Ответ: {0} ({1}){2}", (int)response.StatusCode, response.StatusDescription, response.Content);
                        ApplicationLog.AddRecord(strLog, ELogStatus.Warning, Lang.ЧестныйЗнак);
                        AppLogs.MessageLog(strLog);
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including from the host refresh or the settings writes, ends in
                // false with the outputs as reset above.
                AppLogs.MessageLog(e);
                return false;
            }
        }

        /// <summary>
        /// Метод получения информации о кизах
        /// </summary>
        /// <param name="excises"></param>
        /// <returns></returns>
        public string GetExciseInfo(List<string> excises)
        {
            // The list is sent as given, e.g. ["c1","c2"]. The status is not checked and the body
            // is returned as is.
            var client = new RestClient(urlEdo.urlGetExciseInfo);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);
            var boby = Newtonsoft.Json.JsonConvert.SerializeObject(excises);

            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", boby, ParameterType.RequestBody);
            IRestResponse response = ExecDump("ChZ.GetExciseInfo(list) POST cises/info", client, request);
            return response.Content;
        }

        /// <summary>
        /// Метод получения кизов от Честного знака
        /// Записываем в объект для продолжения работы
        /// </summary>
        /// <returns></returns>
        public string GetExciseList()
        {
            // Requests the first page of codes in status INTRODUCED for three fixed product
            // groups, 100 per page, adds them to resultList, then follows the pages through the
            // cursor overload. Returns the body of the last page, or an empty string if any page
            // fails.
            var client = new RestClient(urlEdo.urlListExcises);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);

            var obj = new
            {
                filter = new
                {
                    productGroups = new[] { 
                        "tobacco", //ТАБАК
                        "milk",//МОЛОКО
                        "beer",//ПИВО И ПИВНЫЕ НАПИТКИ
                    },
                    states = new[] { new { status = "INTRODUCED" } }
                },
                pagination = new { perPage = 100 }
            };
            var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", jsonString, ParameterType.RequestBody);
            IRestResponse response = ExecDump("ChZ.GetExciseList POST cises/search", client, request);

            // An empty body ends the search; codes already added to resultList stay there.
            if (string.IsNullOrWhiteSpace(response.Content))
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            // A body that is not valid JSON throws here; this method has no catch, so the
            // exception reaches the caller.
            var res = Newtonsoft.Json.JsonConvert.DeserializeObject<IncomingDocument>(response.Content);
            if (res.result == null)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }

            // Results are added to the shared resultList, which the caller empties before a new search.
            resultList.AddRange(res.result);


            // When more pages remain, the emission date and sgtin of the last item on this page
            // serve as the cursor for the next request.
            if (res.isLastPage)
                return response.Content;
            else
            {
                var lastitem = res.result.Last();
                DateTime lastemissiondate = lastitem.emissionDate;
                string sgtin = lastitem.sgtin;
                return GetExciseList(lastemissiondate, sgtin);
            }

        }

        /// <summary>
        /// Метод получения списка ИЗ
        /// </summary>
        public string GetExciseList(DateTime lastemissiondate, string sgtin)
        {
            // Fetches one page after the given cursor and calls itself for the next page, so each
            // page adds one stack frame: 10,000 codes at 100 per page means 100 nested calls. Only
            // the last page's body is returned; the codes from all pages are in resultList.
            var client = new RestClient(urlEdo.urlListExcises);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);

            var obj = new
            {
                filter = new
                {
                    productGroups = new[]
                    { 
                        "tobacco", //ТАБАК
                        "milk",//МОЛОКО
                        "beer",//ПИВО И ПИВНЫЕ НАПИТКИ
                    },
                    states = new[] { new { status = "INTRODUCED" } },
                },
                pagination = new
                {
                    perPage = 100,
                    lastEmissionDate = lastemissiondate.ToString("yyyy-MM-ddTHH:mm:ssZ"),
                    sgtin = sgtin,
                },
            };
            var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", jsonString, ParameterType.RequestBody);
            IRestResponse response = ExecDump("ChZ.GetExciseList(page) POST cises/search", client, request);
            if (string.IsNullOrWhiteSpace(response.Content))
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }

            var res = Newtonsoft.Json.JsonConvert.DeserializeObject<IncomingDocument>(response.Content);
            if (res.result == null)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }


            // Added before the last-page check, so the final page is collected too.
            resultList.AddRange(res.result);
            if (res.isLastPage)
                return response.Content;
            else
            {
                // Needs a non-empty result; an empty page that is not marked last makes Last()
                // throw.
                var lastitem = res.result.Last();
                DateTime lastemissiondate1 = lastitem.emissionDate;
                sgtin = lastitem.sgtin;
                return GetExciseList(lastemissiondate1, sgtin);
            }
        }


        /// <summary>
        /// Метод выставления в честный знак документа постановки товара на учёт
        /// </summary>
        /// <returns></returns>
        public string CreateDoc(string productGroup)
        {

            // Posts the whole document, doc plus signature, with the product group as the pg query
            // parameter, e.g. ?pg=beer. 200 and 201 count as success and return the body; any
            // other status is logged and gives an empty string.
            var client = new RestClient(urlEdo.urlCreateDoc);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);

            var body = Newtonsoft.Json.JsonConvert.SerializeObject(document);

            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", body, ParameterType.RequestBody);
            request.AddParameter("pg", productGroup, ParameterType.QueryString);
            IRestResponse response = ExecDump("ChZ.CreateDoc POST documents/create", client, request);
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            return response.Content;
        }

        /// <summary>
        /// Содание документа выполнения операции
        /// </summary>
        /// <returns></returns>
        public string CreateDocKKT()
        {
            // Key-mode variant of CreateDoc: it sends X-API-KEY instead of a Bearer token, always
            // uses pg=beer, logs the full body, and accepts only 200.
            var client = new RestClient(urlEdo.urlCreateDoc);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("X-API-KEY", AuthKey ?? "");

            var body = Newtonsoft.Json.JsonConvert.SerializeObject(document);
            AppLogs.MessageLog(body);

            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", body, ParameterType.RequestBody);
            request.AddParameter("pg", "beer", ParameterType.QueryString);
            IRestResponse response = ExecDump("ChZ.CreateDocBeer POST documents/create", client, request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            return response.Content;
        }

        /// <summary>
        /// Подготовка и отправка запроса нанесения марок на краны
        /// </summary>
        /// <returns>Результат своих действий.</returns>
        public UniversalResponse SendDocTapConnect(Object_v3 curObject, bool isCreateShop = false)
        {
            // Flow: validate the object and its organization, load the codes to send, save an XML
            // copy as an in-progress record, build and sign the tap-connection JSON, post it, then
            // mark the record as processed and each code as sent. Every failure returns IsResult
            // false with a Note; having no codes counts as success.
            var result = new UniversalResponse { IsResult = false, Note = string.Empty };

            try
            {
                if (curObject == null)
                {
                    result.IsResult = false;
                    result.Note = "Объект не определён. Создание и отправка документа [Постановка на кран] невозможны";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                // Reloads the organization list before the lookup, so an organization added
                // elsewhere is found.
                Organization_v3.GetOrganizations();
                var currentOrg = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == curObject.OrganizationID);
                if (currentOrg == null)
                {
                    result.IsResult = false;
                    result.Note = "Организация не определена. Создание и отправка документа [Постановка на кран] невозможны";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                if (!CheckData(currentOrg, curObject))
                {
                    result.IsResult = false;
                    result.Note = "Данные объекта или органиазации неверны. Создание и отправка документа [Постановка на кран] невозможны";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                // No codes to send is not an error: IsResult is true and nothing is saved or
                // posted.
                var exciseList = DocsChZ.SelectExcise(curObject.ID);
                if (exciseList == null || !exciseList.Any())
                {
                    result.IsResult = true;
                    result.Note = "Нет марок, подходящих для отправки в ГИС МТ. Создание и отправка документа [Постановка на кран] не выполнены";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                #region Формирование строки Json объекта отправки

                // The XML copy is taken before the dates are reformatted below, so the stored
                // record keeps the original values.
                var seriz = new XmlSerializer(typeof(TeltaRexBindingList<WriteBeer>));
                string xml;
                using (var stringWriter = new StringWriter())
                {
                    using (var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
                    {
                        seriz.Serialize(writer, exciseList);
                    }

                    xml = stringWriter.ToString();
                }

                // An empty XML string returns the default result, IsResult false with an empty
                // Note, and nothing is logged.
                if (string.IsNullOrWhiteSpace(xml))
                    return result;

                // DateWithStatus has the form "{created}_{status}_{changed}". The update below
                // keeps the first part and replaces the status and the change time.
                var chZLog = new DocumentChZ()
                {
                    OperType = (int)ECodeOperationType.BeerTapOnDocChZ,
                    ObjectID = curObject.ID,
                    FileData = Encoding.Default.GetBytes(xml),
                    DateWithStatus = $"{DateTime.Now}_{(int)EProcessing.Меняется}_{DateTime.Now}",
                    Response = string.Empty,
                };
                // The record is saved before sending, so a send that fails later leaves it in the
                // in-progress status.
                if (!chZLog.Add())
                {
                    result.IsResult = false;
                    result.Note = "Ошибка сохранения документа  [Постановка на кран] в базу данных. Отправка документа не выполнена.";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                // Dates are sent as yyyy-MM-dd. ExpirationDate is sent only when the setting
                // allows it and is null otherwise; ConnectDate is always sent.
                foreach (var row in exciseList)
                {
                    var expirationDate = Convert.ToDateTime(row.ExpirationDate);
                    row.ExpirationDate = CurrentSettings_v2.IsSendExpirationDateBeerTapChZ
                        ? expirationDate.ToString("yyyy-MM-dd") : null;
                    row.ConnectDate = Convert.ToDateTime(row.ConnectDate).ToString("yyyy-MM-dd");
                }

                var connectedTap = new ConnectedTap();
                connectedTap.participantInn = currentOrg.IdentityNumber;
                // A 10-digit INN (organization) sends the object's KPP; any other length, which
                // after CheckData can only be 12, sends the FIAS id instead.
                if (currentOrg.IdentityNumber.Length == 10)
                    connectedTap.participantKpp = curObject.TaxNumber;
                else connectedTap.fiasId = curObject.AddressCode;
                connectedTap.codes = exciseList;

                var postJsonObject = Newtonsoft.Json.JsonConvert.SerializeObject(connectedTap);

                // Replaces any earlier document on this instance, so SendDoc and CreateDoc below
                // act on this one.
                var createShopDoc = new CreateDoc() { doc = postJsonObject };
                document = createShopDoc;
                #endregion

                //Подписание документа сертификатом пользователя
                if (!SendDoc())
                {
                    result.IsResult = false;
                    result.Note = "Ошибка отправки документа [Постановка на кран].";
                    AppLogs.MessageLog(result.Note);
                }

                // document was just set, so SendDoc cannot return false here; a signing failure
                // throws from SendDoc instead and ends in the catch below, before anything is
                // posted.
                var response = this.CreateDoc("beer");

                AppLogs.MessageLog($"Ответ ГИС МТ на документ [Постановка на кран]:\n {response}");
                if (string.IsNullOrWhiteSpace(response))
                {
                    result.IsResult = false;
                    result.Note = "Отправка документа  [Постановка на кран] завершилась с ошибкой. ";
                    AppLogs.MessageLog(result.Note);
                    return result;
                }

                // Only the first part, the creation time, is kept from the old value; this relies
                // on that time having no underscore in it.
                var dateWithStatus = chZLog.DateWithStatus.Split('_');
                chZLog.DateWithStatus = $"{dateWithStatus[0]}_{(int)EProcessing.Обработан}_{DateTime.Now}";
                chZLog.Update();

                // Each code sent gets a WriteBeerTap status record for this object and its good.
                foreach (var curExcise in exciseList)
                {
                    AppLogs.MessageLog($"Марка [{curExcise.Cis}]. Изменён статус на [{(int)EStatusExcise.WriteBeerTap}] - [Отправлено в ЧЗ]");
                    Excises.AddExcise(curExcise.Cis, EStatusExcise.WriteBeerTap, curObject.ID, curExcise.GoodID, 0m, "", "", 0);
                }

                result.IsResult = true;
                result.Note = "Документ [Постановка на кран] успешно отправлен в ГИС МТ. Статус марок изменён на [Отправлено в ЧЗ].";

                return result;
            }
            catch (Exception e)
            {
                // Any exception, including a signing failure, gives a generic note; the record
                // saved above stays in the in-progress status.
                result.IsResult = false;
                result.Note = "Отправка документа  [Постановка на кран] завершилась с ошибкой. Рекомендуем обратиться к специалисту.";
                AppLogs.MessageLog(result.Note);
                AppLogs.MessageLog(e);
                return result;
            }
        }

        /// <summary>
        /// Rules: the INN must be present and 10 or 12 characters long; 10 requires the object's
        /// KPP, 12 requires its FIAS id. Example: a 10-character INN with no KPP fails at the KPP
        /// check, before the length check runs. Only the length is checked, not the characters.
        /// </summary>
        private bool CheckData(Organization_v3 curOrganization, Object_v3 curObject)
        {
            if (string.IsNullOrWhiteSpace(curOrganization.IdentityNumber))
            {
                AppLogs.MessageLog("Не заполнен ИНН организации! Продолжение невозможно");
                return false;
            }

            if (curOrganization.IdentityNumber.Length == 10 && string.IsNullOrWhiteSpace(curObject.TaxNumber))
            {
                AppLogs.MessageLog("Не заполнен КПП объекта! Продолжение невозможно");
                return false;
            }

            if (curOrganization.IdentityNumber.Length != 10 && curOrganization.IdentityNumber.Length != 12)
            {
                AppLogs.MessageLog("Неверно заполнен ИНН организации! Продолжение невозможно");
                return false;
            }

            if (curOrganization.IdentityNumber.Length == 12 && string.IsNullOrWhiteSpace(curObject.AddressCode))
            {
                AppLogs.MessageLog("Не заполнен ФИАС ИД объекта! Продолжение невозможно");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts the serialized query to the tasks endpoint with the Bearer token. Only 200 counts
        /// as success and returns the body; anything else is logged and gives an empty string.
        /// </summary>
        public string SendQueryViolation(object ViolationQuery)
        {
            var taskEdoCRPT = urlEdo.urlTasks;
            var client = new RestClient(taskEdoCRPT);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Bearer {tocken}");
            var body = Newtonsoft.Json.JsonConvert.SerializeObject(ViolationQuery);

            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", body, ParameterType.RequestBody);
            IRestResponse response = ExecDump("ChZ.SendQueryViolation POST tasks", client, request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            return response.Content;
        }

        public string GetStatusQueryViolation(string id, int productGroupCode)
        {
            // Example: id "abc" and group 5 give "{urlTasks}/abc?pg=5".
            var taskEdoCRPT = string.Format("{0}/{1}?pg={2}", urlEdo.urlTasks, id, productGroupCode);
            var client = new RestClient(taskEdoCRPT);
            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", $"Bearer {tocken}");

            // No method is passed, so the GET set on the request is used.
            IRestResponse response = ExecDump("ChZ.GetStatusQueryViolation GET tasks", client, request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            return response.Content;
        }

        public string GetIDFileQueryViolation(string id)
        {
            // Asks for the first 100 results of that task only; later pages are never requested.
            var taskEdoCRPT = urlEdo.urlResults + "?page=0&size=100&task_ids=" + id;
            var client = new RestClient(taskEdoCRPT);
            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", "Bearer " + tocken);

            IRestResponse response = ExecDump("ChZ.GetIDFileQueryViolation GET results", client, request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            return response.Content;
        }

        /// <summary>
        /// Downloads a task result and saves the raw bytes as downloadedFile{id}.zip in the temp
        /// folder, overwriting an earlier file with the same id. Returns that path, or an empty
        /// string on any status other than 200.
        /// </summary>
        public string GetFileQueryViolation(string id)
        {
            var taskEdoCRPT = urlEdo.urlResults + "/" + id + "/file";
            var client = new RestClient(taskEdoCRPT);
            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", "Bearer " + tocken);

            IRestResponse response = ExecDump("ChZ.GetFileQueryViolation GET results/file", client, request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.MessageLog("Отправка документа завершилась с ошибкой", ELogStatus.Information, false);
                AppLogs.MessageLog(string.Format("Код ошибки: {0}. {1}", (int)response.StatusCode, response.StatusCode), ELogStatus.Information, false);
                AppLogs.MessageLog("Ответ сервера: " + response.Content, ELogStatus.Information, false);
                return string.Empty;
            }
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "downloadedFile" + id + ".zip");
            System.IO.File.WriteAllBytes(path, response.RawBytes);
            return path;
        }

        public CisSearchResult SearchCises(string jsonBody)
        {
            var client = new RestClient(urlEdo.urlListExcises);
            // Two minutes, longer than the other calls here that set a timeout, because searches
            // can be slow.
            client.Timeout = 120000; // 2 минуты ожидания сервера

            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + tocken);
            request.AddHeader("Content-Type", "application/json");
            // The caller supplies the whole search JSON; null is sent as an empty object.
            request.AddParameter("application/json", jsonBody ?? "{}", ParameterType.RequestBody);

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // No status check and no retry: the status code (0 when no reply came) and the body go
            // to the caller as they are.
            IRestResponse response = ExecDump("ChZ.SearchCises POST cises/search", client, request);
            return new CisSearchResult
            {
                StatusCode = (int)response.StatusCode,
                Content = response.Content ?? string.Empty
            };
        }
    }
}
