/*
 * Talks to a remote licensing service over REST and checks the signed license code that the
 * service issues. Login stores a bearer token and user id in static fields, and GetClient and
 * GetStandartLicense then send that token. The cabinet methods take or return a token through
 * their arguments instead and leave the static state alone. License codes from the service are
 * written as text to a file under Paths.PathDataApp; IsActive and CheckLicense read it back,
 * Base64-decode it and load it with Standard.Licensing. CheckLicense and IsCheckVersion publish
 * their verdict through the static LicenseInfo properties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using ZalvaLio.SpecialMethods;
using Standard.Licensing;
using Standard.Licensing.Validation;

namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Has only static members, so the token and user id below are shared by every caller in the
    /// process.
    /// </summary>
    public class LicenseAPI
    {
        /// <summary>
        /// Name of the license file kept under Paths.PathDataApp. The demo request and both checks
        /// use this constant, while GetStandartLicense writes the same name as a literal.
        /// </summary>
        public const string LICENSE_FILE_NAME = "uno.lic";

        /// <summary>
        /// Public key given to the Signature validation in CheckLicense; a license passes that step
        /// only if it was signed with the matching private key.
        /// </summary>
        private const string PUBLIC_LICENSE_KEY = "MFkwEwEFRwXJrw3RHHYPImNKlh9ABVhWTvZRhqQ5iKCDAtYoZtIPCMhmJ835RbidK4yL5OVlen8gdQ+JR8w0Vrv/LLhETtn01mufDfFRn3QCC1Ppy2WYSM0Bqk==";

        public const string TOKEN_DEMO_LICENSE = "<demo-license-token>";

        private const string ENTRY_POINT = "https://licensing.example";

        private const string ENTRY_POINT_LICENSE_DEMO = "/api/license/demo";

        private const string ENTRY_POINT_LICENSE = "/api/license";

        private const string ENTRY_POINT_STATUS_LICENSE = "/api/checkStatus";

        private const string ENTRY_POINT_TOKEN = "/api/token";

        private const string ENTRY_POINT_CLIENT = "/api/client";

        /// <summary>
        /// Bearer token set by a successful Login and sent by GetClient and GetStandartLicense;
        /// empty after ClearToken and at the start of every Login.
        /// </summary>
        private static string token;

        /// <summary>
        /// Account id taken from the Login response and sent as UserId when a standard license is
        /// requested; zero when no session is open.
        /// </summary>
        private static int userId;

        private const string ENTRY_POINT_UNO_SUPPORT_STATUS = "/api/uno/support-status";

        private const string ENTRY_POINT_UNO_SUPPORT_TICKETS = "/api/uno/support-tickets";

        /// <summary>
        /// Ends the static session, so later GetClient or GetStandartLicense calls go out with an
        /// empty bearer token and UserId 0.
        /// </summary>
        public static void ClearToken()
        {
            LicenseAPI.token = string.Empty;
            LicenseAPI.userId = 0;
        }

        // Авторизация в личном кабинете (email/пароль) без активации лицензии.
        public static bool TryRequestCabinetToken(string login, string password, out string bearerToken, out string errorMessage)
        {
            // Unlike Login, this hands the token back through bearerToken and never touches the
            // static token or userId, so an earlier Login session stays intact. Every failure path
            // returns false with a user-facing errorMessage instead of writing to the log, except
            // for the exception path, which does both.
            string str;
            bearerToken = string.Empty;
            errorMessage = string.Empty;
            bool flag;
            try
            {
                // A blank login or password is rejected before any network call is made.
                if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(password))
                {
                    errorMessage = "Укажите логин и пароль личного кабинета.";
                    flag = false;
                }
                else
                {
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/token");
                    // Only the login is trimmed; the password is sent exactly as typed, so leading
                    // or trailing spaces in it are kept.
                    restRequest.AddQueryParameter("email", login.Trim());
                    restRequest.AddQueryParameter("password", password);
                    // These ServicePointManager settings are process-wide and apply to every later
                    // .NET HTTP connection, not only this request, which is why each method here
                    // sets them again before executing.
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // RestSharp's Execute reports transport errors through the response rather
                    // than throwing; when no HTTP response arrives at all the status code is 0,
                    // which the first branch treats as no connection.
                    IRestResponse restResponse = restClient.Execute(restRequest);
                    HttpStatusCode statusCode = restResponse.StatusCode;
                    if (statusCode == (HttpStatusCode)0)
                    {
                        errorMessage = "Нет связи с сервисом. Проверьте интернет и повторите попытку.";
                        flag = false;
                    }
                    else if (statusCode == HttpStatusCode.Unauthorized)
                    {
                        errorMessage = "Неверный логин или пароль личного кабинета.";
                        flag = false;
                    }
                    else if (statusCode != HttpStatusCode.OK)
                    {
                        // Any other status is reported with its enum name followed by the raw
                        // body, with a null body shown as empty text.
                        object statusCode1 = restResponse.StatusCode;
                        if (restResponse.Content == null)
                        {
                            str = "";
                        }
                        else
                        {
                            str = restResponse.Content;
                        }
                        errorMessage = string.Concat("Ответ сервиса: ", statusCode1, ". ", str);
                        flag = false;
                    }
                    else
                    {
                        // A 200 reply counts as success only if the body parses and carries a
                        // non-blank Token; an empty body deserializes to null and ends in the
                        // message below.
                        LicenseRequest licenseRequest = JsonConvert.DeserializeObject<LicenseRequest>(restResponse.Content);
                        if (licenseRequest == null || string.IsNullOrWhiteSpace(licenseRequest.Token))
                        {
                            errorMessage = "Сервис не вернул токен авторизации.";
                            flag = false;
                        }
                        else
                        {
                            bearerToken = licenseRequest.Token;
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                // Exceptions, such as a body that is not valid JSON, are logged and replaced by a
                // generic message, so the caller only ever sees true or false.
                AppLogs.MessageLog(exception, "Method [LicenseAPI.TryRequestCabinetToken]", ELogStatus.Information, false, true);
                errorMessage = "Ошибка авторизации в личном кабинете.";
                flag = false;
            }
            return flag;
        }

        // Проверка тарифа поддержки в личном кабинете.
        public static bool TryGetUnoSupportStatus(string bearerToken, out bool hasSupportTariff, out bool hasCompany, out string errorMessage)
        {
            // Both flags start false and stay false on every failure path. The bearer token is
            // sent as given, for example one returned by TryRequestCabinetToken.
            hasSupportTariff = false;
            hasCompany = false;
            errorMessage = string.Empty;
            try
            {
                RestClient restClient = new RestClient("https://licensing.example");
                RestRequest restRequest = new RestRequest("/api/uno/support-status", Method.GET);
                restRequest.AddHeader("Authorization", string.Concat("Bearer ", bearerToken));
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                IRestResponse restResponse = restClient.Execute(restRequest, Method.GET);
                HttpStatusCode statusCode = restResponse.StatusCode;
                // Status 0 means no HTTP response was received, the same convention as in the
                // other methods.
                if (statusCode == (HttpStatusCode)0)
                {
                    errorMessage = "Нет связи с сервисом. Проверьте интернет и повторите попытку.";
                    return false;
                }
                // A 401 here means the service rejected the token passed in, which the message
                // presents as wrong cabinet credentials.
                if (statusCode == HttpStatusCode.Unauthorized)
                {
                    errorMessage = "Сессия личного кабинета отклонена. Проверьте логин и пароль.";
                    return false;
                }
                if (statusCode != HttpStatusCode.OK)
                {
                    if (string.IsNullOrWhiteSpace(restResponse.Content))
                    {
                        errorMessage = string.Concat("Ответ сервиса: ", restResponse.StatusCode);
                    }
                    else
                    {
                        // A non-OK body is shown with surrounding double quotes removed, so a body
                        // that is a bare JSON string reads as plain text.
                        errorMessage = restResponse.Content.Trim(new char[] { '\"' });
                    }
                    return false;
                }
                // An OK reply with an empty body or a missing field still returns true, with the
                // missing flag read as false; for example a body holding only hasCompany true
                // yields hasSupportTariff false and hasCompany true.
                JObject jObjects = JsonConvert.DeserializeObject<JObject>(restResponse.Content);
                hasSupportTariff = (jObjects == null ? false : jObjects.Value<bool?>("hasSupportTariff") ?? false);
                hasCompany = (jObjects == null ? false : jObjects.Value<bool?>("hasCompany") ?? false);
                return true;
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.TryGetUnoSupportStatus]", ELogStatus.Information, false, true);
                errorMessage = "Не удалось проверить тариф поддержки.";
                return false;
            }
        }

        // Отправка обращения в поддержку с архивом вложений.
        public static bool TrySendUnoSupportTicket(string bearerToken, string subject, string description, string planFixTaskId, string zipPath, out int planFixTaskIdResult, out string errorMessage)
        {
            // Sends one multipart POST with text fields and a single zip archive. Success means
            // the service returned a positive planFixTaskId, which comes back through
            // planFixTaskIdResult.
            planFixTaskIdResult = 0;
            errorMessage = string.Empty;
            try
            {
                // The archive must exist locally; a blank or missing path fails before any network
                // call.
                if (string.IsNullOrWhiteSpace(zipPath) || !System.IO.File.Exists(zipPath))
                {
                    errorMessage = "Архив вложений не найден.";
                    return false;
                }
                RestClient restClient = new RestClient("https://licensing.example");
                RestRequest restRequest = new RestRequest("/api/uno/support-tickets", Method.POST);
                restRequest.AddHeader("Authorization", string.Concat("Bearer ", bearerToken));
                // Forces multipart encoding so the text fields travel as form parts next to the
                // file.
                restRequest.AlwaysMultipartFormData = true;
                // subject and planFixTaskId are sent only when non-blank, while description is
                // always sent, with null turned into an empty string.
                if (!string.IsNullOrWhiteSpace(subject))
                {
                    restRequest.AddParameter("subject", subject, ParameterType.GetOrPost);
                }
                restRequest.AddParameter("description", description ?? string.Empty, ParameterType.GetOrPost);
                if (!string.IsNullOrWhiteSpace(planFixTaskId))
                {
                    restRequest.AddParameter("planFixTaskId", planFixTaskId.Trim(), ParameterType.GetOrPost);
                }
                // The archive goes under the form field name files, with no explicit content type.
                restRequest.AddFile("files", zipPath, null);
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                IRestResponse restResponse = restClient.Execute(restRequest, Method.POST);
                HttpStatusCode statusCode = restResponse.StatusCode;
                if (statusCode == (HttpStatusCode)0)
                {
                    errorMessage = "Нет связи с сервисом. Проверьте интернет и повторите попытку.";
                    return false;
                }
                if (statusCode == HttpStatusCode.Unauthorized)
                {
                    errorMessage = "Сессия личного кабинета отклонена. Проверьте логин и пароль.";
                    return false;
                }
                if (statusCode != HttpStatusCode.OK)
                {
                    if (string.IsNullOrWhiteSpace(restResponse.Content))
                    {
                        errorMessage = string.Concat("Ответ сервиса: ", restResponse.StatusCode);
                    }
                    else
                    {
                        // Unlike the support-status method, whitespace is trimmed before the
                        // quotes, so a trailing newline after a quoted body does not stop the
                        // closing quote from being removed.
                        errorMessage = restResponse.Content.Trim().Trim(new char[] { '\"' });
                    }
                    return false;
                }
                // The id is read as a nullable int. A missing field or an empty body gives 0, and
                // the method then returns false with an empty errorMessage even though the status
                // was OK. A body with planFixTaskId 42 gives 42 and true.
                JObject jObjects = JsonConvert.DeserializeObject<JObject>(restResponse.Content);
                int? nullable = (jObjects == null ? new int?() : jObjects.Value<int?>("planFixTaskId"));
                planFixTaskIdResult = nullable.GetValueOrDefault();
                return planFixTaskIdResult > 0;
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.TrySendUnoSupportTicket]", ELogStatus.Information, false, true);
                errorMessage = "Ошибка отправки обращения в личный кабинет.";
                return false;
            }
        }

        /// <summary>
        /// Opens the session used by GetClient and GetStandartLicense. The token and userId are
        /// cleared first, so a failed attempt never leaves an earlier session behind. Problems go
        /// to AppLogs as user-visible warnings, and the return value only says whether the login
        /// worked.
        /// </summary>
        public static bool Login(string login, string password)
        {
            bool flag;
            LicenseAPI.token = string.Empty;
            LicenseAPI.userId = 0;
            try
            {
                if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(password))
                {
                    AppLogs.MessageLog("Убедитесь, что логин и пароль заполнены", ELogStatus.Warning, true);
                    flag = false;
                }
                else
                {
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/token");
                    // Unlike TryRequestCabinetToken, the email is sent without trimming.
                    restRequest.AddQueryParameter("email", login);
                    restRequest.AddQueryParameter("password", password);
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    IRestResponse restResponse = restClient.Execute(restRequest);
                    HttpStatusCode statusCode = restResponse.StatusCode;
                    // Status 0 means no HTTP response was received at all.
                    if ((long)statusCode == (long)0)
                    {
                        AppLogs.MessageLog("Нет связи с сервисом лицензированием. Проверьте подключение к интернету и повторите попытку.", ELogStatus.Warning, true);
                        flag = false;
                    }
                    else
                    {
                        if (statusCode == HttpStatusCode.Unauthorized)
                        {
                            AppLogs.MessageLog("Проверьте правильно ли указан логин или пароль.", ELogStatus.Warning, true);
                            flag = false;
                        }
                        else
                        {
                            if (statusCode != HttpStatusCode.OK)
                            {
                                // Other statuses log the status name and body joined by a dot.
                                AppLogs.MessageLog(string.Concat("Ответ сервиса: ", restResponse.StatusCode, ".", restResponse.Content), ELogStatus.Warning, true);
                                flag = false;
                            }
                            else
                            {
                                // Token and User.Id both come from this body; a body without them
                                // throws here, and the catch logs it and returns false.
                                LicenseRequest licenseRequest = JsonConvert.DeserializeObject<LicenseRequest>(restResponse.Content);
                                LicenseAPI.token = licenseRequest.Token;
                                LicenseAPI.userId = licenseRequest.User.Id;
                                flag = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.Login]", ELogStatus.Information, false, true);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Looks up a client by email using the token from Login and returns the client's name
        /// through name. name stays empty on every failure path.
        /// </summary>
        public static bool GetClient(string email, out string name)
        {
            bool flag;
            name = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(email))
                {
                    AppLogs.MessageLog("Для поиска укажите email клиента.", ELogStatus.Warning, true);
                    flag = false;
                }
                else
                {
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/client", Method.GET);
                    // The token is whatever the last Login left. After ClearToken or a failed
                    // Login the header is just the Bearer prefix, and a 401 reply lands in the
                    // expired-session branch.
                    restRequest.AddHeader("Authorization", string.Concat("Bearer ", LicenseAPI.token));
                    restRequest.AddQueryParameter("email", email);
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    IRestResponse restResponse = restClient.Execute(restRequest, Method.GET);
                    HttpStatusCode statusCode = restResponse.StatusCode;
                    if ((long)statusCode == (long)0)
                    {
                        AppLogs.MessageLog("Нет связи с сервисом лицензированием. Проверьте подключение к интернету и повторите попытку.", ELogStatus.Warning, true);
                        flag = false;
                    }
                    else
                    {
                        if (statusCode == HttpStatusCode.Unauthorized)
                        {
                            AppLogs.MessageLog("Сессия истекла. Выполните авторизацию для продолжения работы.", ELogStatus.Warning, true);
                            flag = false;
                        }
                        else
                        {
                            if (statusCode == HttpStatusCode.NotFound)
                            {
                                // For 404 the response body itself is shown as the warning text.
                                AppLogs.MessageLog(restResponse.Content, ELogStatus.Warning, true);
                                flag = false;
                            }
                            else
                            {
                                if (statusCode != HttpStatusCode.OK)
                                {
                                    AppLogs.MessageLog(string.Concat("Ответ сервиса: ", restResponse.StatusCode, ".", restResponse.Content), ELogStatus.Warning, true);
                                    flag = false;
                                }
                                else
                                {
                                    // The name is read from the Client object of the reply; a
                                    // reply without Client throws and is caught below.
                                    LicenseRequest licenseRequest = JsonConvert.DeserializeObject<LicenseRequest>(restResponse.Content);
                                    name = licenseRequest.Client.Name;
                                    flag = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.GetClient]", ELogStatus.Information, false, true);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Requests a standard license for deviceId under the logged-in account and saves it as the
        /// license file. The request carries userId from Login, the client name and email, the
        /// running SoftwareVersion, this machine's name and Status 1. It is sent at most twice: a
        /// second attempt happens only when the service answers 409 asking for reactivation to be
        /// confirmed and the user agrees in a dialog.
        /// </summary>
        public static bool GetStandartLicense(string deviceId, string name, string email)
        {
            bool flag;
            try
            {
                // Only name and email are checked here; deviceId is sent as given.
                if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(email))
                {
                    AppLogs.MessageLog("Имя клиента и email обязательны для заполнения при выдаче лицензии.", ELogStatus.Warning, true);
                    flag = false;
                }
                else
                {
                    LicenseRequest licenseRequest = new LicenseRequest()
                    {
                        UserId = new int?((int)LicenseAPI.userId),
                        Client = new LicenseClientAPI()
                        {
                            Name = name,
                            Email = email
                        },
                        License = new License()
                        {
                            Version = CurrentSettings_v2.SoftwareVersion,
                            DeviceID = deviceId,
                            MachineName = Environment.MachineName,
                            Status = 1
                        }
                    };
                    // The TLS settings are set once before the loop because they are process-wide
                    // and do not change between attempts.
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The request object is serialized inside the loop so that the second attempt
                    // carries the ConfirmReactivation value set by the conflict branch.
                    for (var attempt = 0; attempt < 2; attempt++)
                    {
                    string str = JsonConvert.SerializeObject(licenseRequest);
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/license", Method.POST);
                    restRequest.AddHeader("Authorization", string.Concat("Bearer ", LicenseAPI.token));
                    restRequest.AddJsonBody(str);
                    IRestResponse restResponse = restClient.Execute(restRequest, Method.POST);
                    HttpStatusCode statusCode = restResponse.StatusCode;
                    // When no response is received the status is 0, which falls into the default
                    // branch and is logged with the status and body.
                    switch (statusCode)
                    {
                        case HttpStatusCode.OK:
                            {
                                LicenseRequest licenseRequest1 = JsonConvert.DeserializeObject<LicenseRequest>(restResponse.Content);
                                // An existing license file is first copied to a backup whose name
                                // starts with two-digit year, month, day, hour and minute and an
                                // underscore, then the file is overwritten. Because the copy
                                // overwrites, two activations in the same minute keep only the
                                // later backup.
                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(Paths.PathDataApp + "uno.lic");
                                if (fileInfo.Exists)
                                {
                                    fileInfo.CopyTo(string.Concat(Paths.PathDataApp, string.Format("{0:yyMMddHHmm}_", DateTime.Now), "uno.lic"), true);
                                }
                                // The Code field is written exactly as received; CheckLicense
                                // later passes this text through ConvertString.Base64Decode before
                                // loading it.
                                System.IO.File.WriteAllText(Paths.PathDataApp + "uno.lic", licenseRequest1.Code, System.Text.Encoding.UTF8);
                                // The extra log entries are written only when this success came
                                // from a confirmed reactivation attempt.
                                if (licenseRequest.ConfirmReactivation)
                                {
                                    var reactLog = string.Format(
                                        "Повторная активация выполнена. DeviceID=[{0}], ПК=[{1}], клиент=[{2} / {3}], UserId ЛК=[{4}].",
                                        deviceId,
                                        Environment.MachineName,
                                        name,
                                        email,
                                        LicenseAPI.userId);
                                    AppLogs.MessageLog(reactLog, ELogStatus.Information, false);
                                    ApplicationLog.AddWithSource(reactLog, "TeltaRex License");
                                }
                                AppLogs.MessageLog("Лицензия успешно получена.", ELogStatus.Information, true);
                                return true;
                            }
                        // A 401 ends the attempt immediately; the user has to log in again before
                        // retrying.
                        case HttpStatusCode.Unauthorized:
                            {
                                AppLogs.MessageLog("Сессия истекла. Выполните авторизацию для продолжения работы.", ELogStatus.Warning, true);
                                return false;
                            }
                        case HttpStatusCode.Conflict:
                            {
                                // A 409 body may not match LicenseRequest; a parse failure leaves
                                // conflictResponse null and leads to the generic conflict message
                                // below.
                                LicenseRequest conflictResponse = null;
                                try
                                {
                                    conflictResponse = JsonConvert.DeserializeObject<LicenseRequest>(restResponse.Content);
                                }
                                catch
                                {
                                    // fall through to generic message
                                }
                                // The dialog can appear only once. After the user confirms,
                                // ConfirmReactivation is true, so a second 409 takes the generic
                                // path and returns false.
                                if (conflictResponse != null
                                    && (conflictResponse.NeedsReactivationConfirm ?? false)
                                    && !licenseRequest.ConfirmReactivation)
                                {
                                    // The service's Message, trimmed, is shown as the reason, with
                                    // a fixed text when it is blank.
                                    string reason = string.IsNullOrWhiteSpace(conflictResponse.Message)
                                        ? "Лицензия для данного устройства отключена."
                                        : conflictResponse.Message.Trim();
                                    string question = reason +
                                        "\n\nПолучить новую лицензию на это устройство? С баланса будет списана 1 лицензия.";
                                    var reactivationRequested = string.Format(
                                        "Запрос повторной активации лицензии. DeviceID=[{0}], ПК=[{1}]. Причина: {2}",
                                        deviceId,
                                        Environment.MachineName,
                                        reason);
                                    AppLogs.MessageLog(reactivationRequested, ELogStatus.Information, false);
                                    ApplicationLog.AddWithSource(reactivationRequested, "TeltaRex License");
                                    // Any answer other than Yes counts as a refusal. It is logged,
                                    // and no second request is sent.
                                    if (MessageBox.Show(
                                            question,
                                            "Лицензия отключена",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) != DialogResult.Yes)
                                    {
                                        var reactivationDeclined = string.Format(
                                            "Повторная активация отклонена пользователем. DeviceID=[{0}], ПК=[{1}].",
                                            deviceId,
                                            Environment.MachineName);
                                        AppLogs.MessageLog(reactivationDeclined, ELogStatus.Warning, false);
                                        ApplicationLog.AddWithSource(reactivationDeclined, "TeltaRex License");
                                        return false;
                                    }
                                    var reactivationConfirmed = string.Format(
                                        "Пользователь подтвердил повторную активацию (списание 1 лицензии с баланса). DeviceID=[{0}], ПК=[{1}], клиент=[{2} / {3}], UserId ЛК=[{4}].",
                                        deviceId,
                                        Environment.MachineName,
                                        name,
                                        email,
                                        LicenseAPI.userId);
                                    AppLogs.MessageLog(reactivationConfirmed, ELogStatus.Information, false);
                                    ApplicationLog.AddWithSource(reactivationConfirmed, "TeltaRex License");
                                    // Setting the flag and continuing sends the same request again
                                    // with the confirmation. The dialog has warned the user that
                                    // one license will be deducted from the balance.
                                    licenseRequest.ConfirmReactivation = true;
                                    continue;
                                }
                                // A 409 that is not a reactivation request shows the raw body, or
                                // a fixed text when the body is blank.
                                AppLogs.MessageLog(
                                    string.IsNullOrWhiteSpace(restResponse.Content)
                                        ? "Конфликт при выдаче лицензии."
                                        : restResponse.Content,
                                    ELogStatus.Warning,
                                    true);
                                return false;
                            }
                        case HttpStatusCode.BadRequest:
                            {
                                // For 400 the body is shown as is, and as empty text when it is
                                // null.
                                AppLogs.MessageLog(restResponse.Content ?? "", ELogStatus.Warning, true);
                                return false;
                            }
                        default:
                            {
                                string message = restResponse.Content;
                                AppLogs.MessageLog(string.Format("Ответ сервиса: {0}.{1}", restResponse.StatusCode, message), ELogStatus.Warning, true);
                                return false;
                            }
                    }
                    }

                    // Reached only when the loop finishes without returning from a branch.
                    return false;
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.GetStandartLicense]", ELogStatus.Information, false, true);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Requests a demo license without a bearer token, so no Login is needed. A blank deviceId,
        /// or one equal to the fixed value compared below, is rejected before anything is sent. On
        /// success the returned Code replaces the license file without a backup, unlike
        /// GetStandartLicense.
        /// </summary>
        public static bool GetDemoLicense(string deviceId, string version)
        {
            bool flag;
            try
            {
                if (string.IsNullOrWhiteSpace(deviceId) || deviceId.Equals("0000000000000000000000000000000000000000"))
                {
                    AppLogs.MessageLog("Код оборудования отсутствует или некорректный.", ELogStatus.Warning, true);
                    flag = false;
                }
                else
                {
                    // The body is built with Serializing_v2 in indented form and holds only
                    // License, with DeviceID, the caller's version, AppID 1 and the machine name.
                    string str = Serializing_v2.ToSerializeJson(new LicenseRequest()
                    {
                        License = new License()
                        {
                            DeviceID = deviceId,
                            Version = version,
                            AppID = 1,
                            MachineName = Environment.MachineName
                        }
                    }, Newtonsoft.Json.Formatting.Indented);
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/license/demo", Method.POST);
                    // A parameter named application/json with type RequestBody makes RestSharp
                    // send str as the raw body with that content type.
                    restRequest.AddParameter("application/json", str, ParameterType.RequestBody);
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    IRestResponse restResponse = restClient.Execute(restRequest, Method.POST);
                    HttpStatusCode statusCode = restResponse.StatusCode;
                    if ((long)statusCode == (long)0)
                    {
                        AppLogs.MessageLog("Нет связи с сервисом лицензирования. Проверьте подключение к интернету и повторите попытку.", ELogStatus.Warning, true);
                        flag = false;
                    }
                    else
                    {
                        if (statusCode == HttpStatusCode.BadRequest)
                        {
                            // For 400 the body text goes straight to the log as the warning.
                            AppLogs.MessageLog(restResponse.Content, ELogStatus.Warning, true);
                            flag = false;
                        }
                        else
                        {
                            if (statusCode != HttpStatusCode.OK)
                            {
                                AppLogs.MessageLog(string.Concat("Ответ сервиса: ", restResponse.StatusCode, ".", restResponse.Content), ELogStatus.Warning, true);
                                flag = false;
                            }
                            else
                            {
                                LicenseRequest licenseRequest = Serializing_v2.ToDeSerializeJson<LicenseRequest>(restResponse.Content);
                                // The licensed version is whatever the caller passed, not
                                // SoftwareVersion, so IsCheckVersion later compares against that
                                // value.
                                System.IO.File.WriteAllText(Paths.PathDataApp + LICENSE_FILE_NAME, licenseRequest.Code, System.Text.Encoding.UTF8);
                                // The service's Message is appended to the success text shown to
                                // the user.
                                AppLogs.MessageLog(string.Concat("Сформирована: ", licenseRequest.Message), ELogStatus.Information, true);
                                flag = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                AppLogs.MessageLog(exception, "Method [LicenseAPI.GetDemoLicense]", ELogStatus.Information, false, true);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns true when the process runs inside a terminal services session and puts the
        /// number of active sessions on this machine into quantitySession; returns false with 0
        /// otherwise. CheckLicense uses both values to decide whether RDP use is allowed and
        /// whether there are enough seats.
        /// </summary>
        public static bool IsCheckRDP(out int quantitySession)
        {
            bool flag;
            quantitySession = 0;
            try
            {
                if (SystemInformation.TerminalServerSession)
                {
                    // Only sessions in the Active state are counted; for example two connected
                    // users and one disconnected session give 2.
                    var sessionDatas = TermServicesManager.ListSessions(Environment.MachineName).Where<TerminalSessionData>((TerminalSessionData s) => s.ConnectionState == TermServicesManager.WTS_CONNECTSTATE_CLASS.Active);
                    quantitySession = sessionDatas.Count<TerminalSessionData>();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                // On failure the error is logged and the method reports no RDP with zero sessions.
                AppLogs.MessageLog(exception, "Возникла неопознанная ошибка при проверке RDP. Рекомендуем обратиться к специалисту.", ELogStatus.Information, false, true);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Passes when the licensed version is at least the running SoftwareVersion, comparing
        /// major, minor and patch in that order. With SoftwareVersion 3.2.5, a license for 3.1.9
        /// fails on minor and 3.2.4 fails on patch, while 3.2.5, 3.3.0 and 4.0.0 pass. Every
        /// failure marks LicenseInfo as an inactive standard license naming the customer and the
        /// licensed version and logs the same warning. Both strings need at least three
        /// dot-separated parts, otherwise indexing throws to the caller.
        /// </summary>
        private static bool IsCheckVersion(Standard.Licensing.License license, string version)
        {
            string[] strArrays = version.Split(new char[] { '.' });
            // The current version's parts go through ConvertString.ToInt, while the licensed parts
            // use Convert.ToInt32, which throws on non-numeric text.
            int num = ConvertString.ToInt(CurrentSettings_v2.SoftwareVersion.Split(new char[] { '.' })[0], false);
            int num1 = ConvertString.ToInt(CurrentSettings_v2.SoftwareVersion.Split(new char[] { '.' })[1], false);
            int num2 = ConvertString.ToInt(CurrentSettings_v2.SoftwareVersion.Split(new char[] { '.' })[2], false);
            if (Convert.ToInt32(strArrays[0]) < num)
            {
                LicenseInfo.IsStatus = false;
                LicenseInfo.Type = "Стандартная лицензия";
                LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ") на версию [", version, "]");
                AppLogs.MessageLog(string.Concat("Имеющаяся лицензия выдана на версию [", version, "] и не подходит для текущей версии [", CurrentSettings_v2.SoftwareVersion, "]. При обновлении версии требуется получить код обновления."), ELogStatus.Warning, true);
                return false;
            }
            if (Convert.ToInt32(strArrays[0]) == num && Convert.ToInt32(strArrays[1]) < num1)
            {
                LicenseInfo.IsStatus = false;
                LicenseInfo.Type = "Стандартная лицензия";
                LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ") на версию [", version, "]");
                AppLogs.MessageLog(string.Concat("Имеющаяся лицензия выдана на версию [", version, "] и не подходит для текущей версии [", CurrentSettings_v2.SoftwareVersion, "]. При обновлении версии требуется получить код обновления."), ELogStatus.Warning, true);
                return false;
            }
            // By this point a lower major, or an equal major with a lower minor, has already
            // failed. Any remaining difference in major or minor means the license is newer and
            // passes; otherwise the patch decides.
            if (Convert.ToInt32(strArrays[0]) != num || Convert.ToInt32(strArrays[1]) != num1 || Convert.ToInt32(strArrays[2]) >= num2)
            {
                return true;
            }
            LicenseInfo.IsStatus = false;
            LicenseInfo.Type = "Стандартная лицензия";
            LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ") на версию [", version, "]");
            AppLogs.MessageLog(string.Concat("Имеющаяся лицензия выдана на версию [", version, "] и не подходит для текущей версии [", CurrentSettings_v2.SoftwareVersion, "]. При обновлении версии требуется получить код обновления."), ELogStatus.Warning, true);
            return false;
        }

        /// <summary>
        /// Online status check with a seven-day cache. The last result and its date live in the
        /// settings RknIsActive and RknLastCheck and are copied into LicenseInfo. Within seven days
        /// of a check that found the license active, it returns true without contacting the
        /// service. Otherwise it reads the DeviceID from the license, asks the status endpoint,
        /// stores the answer and the date, and saves the settings. Any failure falls back to the
        /// cached LicenseInfo.IsActive.
        /// </summary>
        public static bool IsActive(string licenseCode = "")
        {
            try
            {
                // Missing settings leave the current LicenseInfo values as they are.
                Setting setting = CurrentSettings_v2.All.FirstOrDefault<Setting>((Setting s) => s.Name.Equals("RknLastCheck"));
                Setting setting1 = CurrentSettings_v2.All.FirstOrDefault<Setting>((Setting s) => s.Name.Equals("RknIsActive"));
                LicenseInfo.LastCheck = (setting == null ? LicenseInfo.LastCheck : Convert.ToDateTime(setting.Value));
                LicenseInfo.IsActive = (setting1 == null ? LicenseInfo.IsActive : ConvertString.ToBool(setting1.Value));
                // LastCheck is stored as a date without time, so a check made at any hour of a day
                // stays valid until midnight seven days later. An inactive cached result always
                // goes back to the service. Both operands are plain reads, so the
                // non-short-circuit & behaves like &&.
                if (LicenseInfo.LastCheck.AddDays(7) > DateTime.Now & LicenseInfo.IsActive)
                {
                    return true;
                }
                else if (string.IsNullOrWhiteSpace(licenseCode))
                    {
                        // With no argument and no license file the method returns false and leaves
                        // the cached values untouched.
                        if (!(new System.IO.FileInfo(Paths.PathDataApp + LICENSE_FILE_NAME)).Exists)
                        {
                            return false;
                        }
                        licenseCode = System.IO.File.ReadAllText(Paths.PathDataApp + LICENSE_FILE_NAME);
                    }
                    licenseCode = ConvertString.Base64Decode(licenseCode);
                    Standard.Licensing.License license = null;
                    string item = null;
                    try
                    {
                        license = Standard.Licensing.License.Load(licenseCode);
                    }
                    catch (Exception exception)
                    {
                        // The decoded code is included in the warning text, and the method returns
                        // false without contacting the service.
                        AppLogs.MessageLog(exception, string.Concat("Код лицензирования содержит не допустимые данные [", licenseCode, "]."), ELogStatus.Warning, true, true);
                        return false;
                    }
                    item = license.AdditionalAttributes.Get("DeviceID");
                    RestClient restClient = new RestClient("https://licensing.example");
                    RestRequest restRequest = new RestRequest("/api/checkStatus", Method.POST);
                    // The JSON body is built by hand from the DeviceID stored in the license, not
                    // the current hardware id, with AppID 1 as in the demo request.
                    string str = string.Concat(new string[] { "{\"DeviceID\":\"", item, "\",\"AppID\":1}" });
                    restRequest.AddParameter("application/json", str, ParameterType.RequestBody);
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    IRestResponse restResponse = restClient.Execute(restRequest, Method.POST);
                    // An empty or missing reply keeps the cached value and does not update
                    // LastCheck, so the next call tries the service again.
                    if (string.IsNullOrWhiteSpace((restResponse != null ? restResponse.Content : null)))
                    {
                        return LicenseInfo.IsActive;
                    }
                    // The reply body is converted with ConvertString.ToBool, and that value
                    // becomes the new cached state.
                    LicenseInfo.IsActive = ConvertString.ToBool(restResponse.Content);
                    DateTime now = DateTime.Now;
                    LicenseInfo.LastCheck = now.Date;
                    CurrentSettings_v2.SetSetting("RknIsActive", LicenseInfo.IsActive, false);
                    string str1 = "RknLastCheck";
                    now = LicenseInfo.LastCheck;
                    // The date is saved as its string form and read back with Convert.ToDateTime
                    // at the start of the next call.
                    CurrentSettings_v2.SetSetting(str1, now.Date.ToString(), false);
                    Setting.Save();
                    return LicenseInfo.IsActive;
            }
            catch
            {
                // Any exception, including a failure to parse the stored date above, returns the
                // last known value.
                return LicenseInfo.IsActive;
            }
        }

        /// <summary>
        /// Offline validation of the license code passed in or read from the license file, which
        /// sets LicenseInfo.IsStatus, IsNFR, Type and Name. Standard licenses must carry a valid
        /// signature and match this device. In an RDP session they must allow RDP with enough
        /// seats, and they must cover the running version unless NFR rules skip that check. Other
        /// types are demo licenses or subscriptions, told apart by the Subscribe attribute, and
        /// fail on expiry or a bad signature. IsStatus and IsNFR are cleared first, so every early
        /// return leaves the license marked invalid.
        /// </summary>
        public static bool CheckLicense(string licenseCode = "")
        {
            try
            {
                LicenseInfo.IsStatus = false;
                LicenseInfo.IsNFR = false;
                if (string.IsNullOrWhiteSpace(licenseCode))
                {
                    if (!(new System.IO.FileInfo(Paths.PathDataApp + LICENSE_FILE_NAME)).Exists)
                    {
                        return false;
                    }
                    licenseCode = System.IO.File.ReadAllText(Paths.PathDataApp + LICENSE_FILE_NAME);
                }
                // The stored text is decoded before Standard.Licensing parses it; a code that does
                // not load is logged and rejected.
                licenseCode = ConvertString.Base64Decode(licenseCode);
                IEnumerable<IValidationFailure> validationFailures;
                Standard.Licensing.License license;
                try
                {
                    license = Standard.Licensing.License.Load(licenseCode);
                }
                catch (Exception exception1)
                {
                    Exception exception = exception1;
                    AppLogs.MessageLog(exception, string.Concat("Код лицензирования содержит не допустимые данные [", licenseCode, "]."), ELogStatus.Warning, true, true);
                    return false;
                }
                // Version, DeviceID and Subscribe come from the license's additional attributes;
                // Subscribe only matters in the non-standard branch.
                string str = license.AdditionalAttributes.Get("Version");
                string value = license.AdditionalAttributes.Get("DeviceID");
                bool flag1 = ConvertString.ToBool(license.AdditionalAttributes.Get("Subscribe"));
                // HardwareInfo.GetDeviceId fills HardwareInfo.deviceId, which is read on the next
                // line; without it no device comparison is possible, so the check stops.
                if (!HardwareInfo.GetDeviceId())
                {
                    AppLogs.MessageLog("Не удалось получить код оборудования. Возможна проблема с службами WMI в Windows.", ELogStatus.Warning, true);
                    return false;
                }
                string str1 = HardwareInfo.deviceId;
                int quantitySession;
                // The RDP state and session count are taken once here and used only in the
                // standard branch.
                bool flag2 = LicenseAPI.IsCheckRDP(out quantitySession);
                if (license.Type == LicenseType.Standard)
                {
                    // For standard licenses, expiry is checked only when the type is Standard,
                    // together with the signature. Any failure rejects the license with a single
                    // authenticity message.
                    validationFailures = (license.Validate().ExpirationDate().When((Standard.Licensing.License lic) => lic.Type == LicenseType.Standard).And()
                        .Signature(PUBLIC_LICENSE_KEY)).AssertValidLicense();
                    if (validationFailures.Any<IValidationFailure>())
                    {
                        LicenseInfo.IsStatus = false;
                        AppLogs.MessageLog("Данная лицензия не проходит проверку подлинности!", ELogStatus.Warning, true);
                        return false;
                    }
                    // The license's DeviceID must equal the current hardware id exactly.
                    if (!value.Equals(str1))
                    {
                        LicenseInfo.IsStatus = false;
                        AppLogs.MessageLog("Данная лицензия привязано к другому устройству. Использование на текущем устройстве не возможно.", ELogStatus.Warning, true);
                        return false;
                    }
                    bool flag3 = ConvertString.ToBool(license.AdditionalAttributes.Get("RDP"));
                    bool flag4 = ConvertString.ToBool(license.AdditionalAttributes.Get("NFR"));
                    if (flag2)
                    {
                        if (!flag3)
                        {
                            LicenseInfo.IsStatus = false;
                            LicenseInfo.Type = "Стандартная лицензия";
                            LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ") на версию [", str, "]");
                            AppLogs.MessageLog("Текущая лицензия не предусматривает работу по RDP. Пожалуйста получите специальную лицензию под RDP с необходимым количеством сессий.", ELogStatus.Warning, true);
                            return false;
                        }
                        LicenseInfo.IsNFR = flag4;
                        // An NFR license used in exactly one RDP session skips the version check;
                        // with two or more sessions, or without NFR, the version must still pass.
                        if (!flag4 || quantitySession != 1)
                        {
                            if (!LicenseAPI.IsCheckVersion(license, str))
                            {
                                return false;
                            }
                        }
                        // Quantity is the number of RDP sessions allowed. For example, Quantity 3
                        // with 4 active sessions fails, while 3 active sessions pass.
                        if (license.Quantity < quantitySession)
                        {
                            LicenseInfo.IsStatus = false;
                            LicenseInfo.Type = (!flag4 ? string.Format("Стандартная лицензия (RDP:[{0}])", license.Quantity) : "Партнёрская лицензия [НЕ ДЛЯ ПРОДАЖИ]");
                            LicenseInfo.Name = string.Format("{0} ({1}) на версию [{2}] для RDP:[{3}])", new object[] { license.Customer.Name, license.Customer.Email, str, license.Quantity });
                            AppLogs.MessageLog(string.Format("Текущая лицензия имеет недостаточное количество [{0}] сессий для RDP (активных сессий: {1}). Пожалуйста получите лицензию под RDP с необходимым количеством сессий.", license.Quantity, quantitySession), ELogStatus.Warning, true);
                            return false;
                        }
                        LicenseInfo.IsStatus = true;
                        LicenseInfo.Type = (!flag4 ? string.Format("Стандартная лицензия (RDP:[{0}])", license.Quantity) : "Партнёрская лицензия [НЕ ДЛЯ ПРОДАЖИ]");
                        LicenseInfo.Name = string.Format("{0} ({1}) на версию [{2}] для RDP:[{3}])", new object[] { license.Customer.Name, license.Customer.Email, str, license.Quantity });
                        return true;
                    }
                    // Outside RDP, an NFR license passes without any version check.
                    if (flag4)
                    {
                        LicenseInfo.IsStatus = true;
                        LicenseInfo.IsNFR = true;
                        LicenseInfo.Type = "Партнёрская лицензия [НЕ ДЛЯ ПРОДАЖИ]";
                        LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ")");
                        return true;
                    }
                    if (!LicenseAPI.IsCheckVersion(license, str))
                    {
                        return false;
                    }
                    LicenseInfo.IsStatus = true;
                    LicenseInfo.Type = "Стандартная лицензия";
                    LicenseInfo.Name = string.Concat(license.Customer.Name, " (", license.Customer.Email, ") на версию [", str, "]");
                    return true;
                }
                // For other types, expiry is checked when the type is Trial, together with the
                // signature. The failures are collected here but looked at only after the device
                // check below.
                validationFailures = (license.Validate().ExpirationDate().When((Standard.Licensing.License lic) => lic.Type == LicenseType.Trial).And()
                    .Signature(PUBLIC_LICENSE_KEY)).AssertValidLicense();
                // A device mismatch is reported first, even if the license has also expired or
                // fails the signature check.
                if (!value.Equals(str1))
                {
                    LicenseInfo.IsStatus = false;
                    if (flag1)
                    {
                        AppLogs.MessageLog("Данная подписка привязана к другому устройству. Использование на текущем устройстве не возможно.", ELogStatus.Warning, true);
                    }
                    else
                    {
                        AppLogs.MessageLog("Данная демо лицензия привязана к другому устройству. Использование на текущем устройстве не возможно.", ELogStatus.Warning, true);
                    }
                    return false;
                }
                else if (flag1)
                {
                    // Only the first failure decides, since both branches return. An expiry
                    // failure, matched by its type name, gives the subscription-ended message;
                    // anything else gives the authenticity message.
                    foreach (IValidationFailure validationFailure in validationFailures)
                    {
                        if (validationFailure.GetType().Name == "LicenseExpiredValidationFailure")
                        {
                            LicenseInfo.IsStatus = false;
                            AppLogs.MessageLog(string.Format("Срок действия подписки [{0:dd.MM.yyyy}]. Для продолжения работы пожалуйста приобретите подписку.", license.Expiration), ELogStatus.Warning, true);
                            return false;
                        }
                        else
                        {
                            LicenseInfo.IsStatus = false;
                            AppLogs.MessageLog("Данная подписка не проходит проверку подлинности!", ELogStatus.Warning, true);
                            return false;
                        }
                    }
                    // A subscription that expires within seven days still passes, with an advance
                    // warning logged.
                    if (license.Expiration < DateTime.Now.AddDays(7))
                    {
                        AppLogs.MessageLog(string.Format("Действие подписки скоро [{0:dd.MM.yyyy}] подойдёт к концу. Пожалуйста не забудьте заблаговременно приобрести продление подписки.", license.Expiration), ELogStatus.Information, true);
                    }
                    LicenseInfo.IsStatus = true;
                    // Type and Name show the expiry date in day.month.year form.
                    LicenseInfo.Type = string.Format("Подписка [{0:dd.MM.yyyy}]", license.Expiration);
                    LicenseInfo.Name = string.Format("{0} ({1}) до [{2:dd.MM.yyyy}].", license.Customer.Name, license.Customer.Email, license.Expiration);
                    return true;
                }
                else
                {
                    // Demo licenses follow the same first-failure rule, with demo wording in the
                    // messages.
                    foreach (IValidationFailure validationFailure1 in validationFailures)
                    {
                        if (validationFailure1.GetType().Name == "LicenseExpiredValidationFailure")
                        {
                            LicenseInfo.IsStatus = false;
                            AppLogs.MessageLog("К сожалению время использования демо-периода подошло к концу. Для продолжения работы пожалуйста приобретите лицензию.", ELogStatus.Warning, true);
                            return false;
                        }
                        else
                        {
                            LicenseInfo.IsStatus = false;
                            AppLogs.MessageLog("Данная лицензия не проходит проверку подлинности!", ELogStatus.Warning, true);
                            return false;
                        }
                    }
                    // The same seven-day warning applies to demo licenses, but here the date is
                    // printed with default formatting.
                    if (license.Expiration < DateTime.Now.AddDays(7))
                    {
                        AppLogs.MessageLog(string.Format("Демо-период использования скоро [{0}] подойдёт к концу. Пожалуйста не забудьте заблаговременно приобрести лицензию.", license.Expiration), ELogStatus.Information, true);
                    }
                    LicenseInfo.IsStatus = true;
                    LicenseInfo.Type = "Демо лицензия";
                    LicenseInfo.Name = string.Format("{0} ({1}) до [{2}].", license.Customer.Name, license.Customer.Email, license.Expiration);
                    return true;
                }
            }
            catch (Exception exception)
            {
                // Unexpected errors mark the license invalid and log a generic message with the
                // exception.
                LicenseInfo.IsStatus = false;
                AppLogs.MessageLog(exception, "Возникла неопознанная ошибка при проверке лицензии. Рекомендуем обратиться к специалисту.", ELogStatus.Warning, true, true);
                return false;
            }
        }
    }
}
