/*
 * Connects the till to the SamoSale bonus service through IBonusService: it finds or registers a
 * client, computes how many bonuses may be spent on the current operation, and spends them. Every
 * call builds a RestSharp request to an endpoint under CurrentSettings_v2.HostSamoSale with the
 * key in a Basic Authorization header. Only an HTTP 200 whose JSON status does not contain "error"
 * counts as success, and everything else is logged and returned as a failure value. Exceptions
 * never escape a method. GetBalance and ChangeBonuses read the shared opData, so GetPartner or
 * Registration must first set the client's UniqueCode, and ChangeBonuses also needs opData.Partner
 * set.
 */
using LormeVan.BusinesLogic.API.SamoSale;
using LormeVan.Resources;
using RestSharp;
using System;
using System.Net;

namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Класс для работы c API SamoSale
    /// </summary>
    public class SamoSale_api : IBonusService
    {
        /// <summary>
        /// This name appears only in log messages.
        /// </summary>
        private const string API_NAME = "app.samosale.ru";
        /// <summary>
        /// The URLs are properties recomputed on each access, so a change to HostSamoSale applies
        /// to the next request, unlike apiKey.
        /// </summary>
        private static string API_URL_SEARCH_CLIENT => CurrentSettings_v2.HostSamoSale + "/api/cash-box/search";
        private static string API_URL_CREATE_CLIENT => CurrentSettings_v2.HostSamoSale + "/api/cash-box/create-client";
        private static string API_URL_CALCULATE_PAYMENT => CurrentSettings_v2.HostSamoSale + "/api/cash-box/calculate-payment";
        private static string API_URL_PREPARE_PAYMENT => CurrentSettings_v2.HostSamoSale + "/api/cash-box/prepare-payment";
        private static string API_URL_CONFIRM_PAYMENT => CurrentSettings_v2.HostSamoSale + "/api/cash-box/confirm-payment";
        /// <summary>
        /// The key goes into the header exactly as stored after "Basic ", with no encoding here.
        /// </summary>
        private readonly string apiKey;
        /// <summary>
        /// The operation whose TotalSum and Partner feed the balance and payment requests.
        /// </summary>
        private readonly OperationData opData;

        public SamoSale_api(OperationData opData)
        {
            // The key is read once at construction, so a settings change takes effect only for new
            // instances.
            apiKey = CurrentSettings_v2.BonusesServiceAPIKey;
            this.opData = opData;
        }

        /// <summary>
        /// Looks up a client by the search text. On success the text itself becomes the phone
        /// number, and the total and maximum bonuses both start from the available sum.
        /// </summary>
        public UniversalResponse GetPartner(string text, out ClientCommon clientCommon)
        {
            // The out parameter is always a new object, so on failure the caller gets an empty
            // client rather than its old one.
            clientCommon = new ClientCommon();
            // Early returns for a missing response or a non-200 status send this back with its
            // default StatusCode. Only the NotFound and Error paths set a code explicitly.
            UniversalResponse response = new UniversalResponse();
            try
            {
                var client = new RestClient(API_URL_SEARCH_CLIENT);
                var request = new RestRequest();
                request.Method = Method.GET;
                request.AddHeader("Authorization", $"Basic {apiKey}");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                // The search text goes as the "value" query parameter and is not normalised first,
                // unlike the phone in Registration.
                request.AddParameter("value", text, ParameterType.QueryString);

                var restResponse = client.Get(request);
                // This guards against a null response object separately from the HTTP status
                // checks below.
                if (restResponse == null)
                {
                    AppLogs.Warning($"Не удалось получить информацию от {API_NAME}");
                    return response;
                }
                switch (restResponse.StatusCode)
                {
                    // Status 0 is what RestSharp reports when no HTTP response arrived at all, for
                    // example on a timeout or a refused connection.
                    case 0:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} (Сервер не отвечает){restResponse.Content}");
                        return response;
                    case HttpStatusCode.OK:
                        break;
                    default:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} ({restResponse.StatusDescription}){restResponse.Content}");
                        return response;
                }
                // The body is read as ResponseClient. A body that does not deserialize, or one
                // without Client or Loyalty, throws into the catch and yields Error.
                var result = restResponse.Content.ToDeSerializeJson<ResponseClient>();
                // The JSON status field is checked even after HTTP 200; a status containing
                // "error" means not found. A missing status field makes Status null and this
                // throws.
                if (result.Status.Contains("error"))
                {
                    AppLogs.Warning($"{API_NAME}. Не удалось получить информацию. Ответ сервера: {restResponse.Content}");
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                response.IsResult = true;
                response.StatusCode = EStatusCode.Success;
                // The numeric id is stored as a string, and GetBalance and ChangeBonuses turn it
                // back with ToInt.
                clientCommon.UniqueCode = result.Client.Id.ToString();
                clientCommon.DisplayName = result.Client.FullName;
                clientCommon.Email = result.Client.Email;
                clientCommon.Phone = text;
                // Both values start equal here, and only GetBalance narrows MaxBonuses to the
                // limit for the operation's sum. For example, an available sum of 500 gives
                // TotalBonuses 500 and MaxBonuses 500.
                clientCommon.TotalBonuses = (decimal)result.Loyalty.AvailableBonusSum;
                clientCommon.MaxBonuses = (decimal)result.Loyalty.AvailableBonusSum;

                return response;
            }
            catch (Exception ex)
            {
                // The exception is logged at Information level and becomes an Error status. This
                // includes the case where Status is null.
                AppLogs.MessageLog(ex, "Method [SamoSale_api.GetPartner]", ELogStatus.Information, false, true);
                response.StatusCode = EStatusCode.Error;
                return response;
            }
        }

        /// <summary>
        /// Creates a client with the given phone, then calls GetBalance so MaxBonuses reflects the
        /// current operation total instead of the raw available sum.
        /// </summary>
        public UniversalResponse Registration(ClientCommon clientCommon)
        {
            UniversalResponse response = new UniversalResponse();
            try
            {
                // The international prefix becomes the domestic one: "+79001234567" is sent as
                // "89001234567". A null Phone throws and ends as Error. The phone stored in
                // clientCommon is not changed.
                var dataToSend = new RequestCreateClient
                {
                    Phone = clientCommon.Phone.Replace("+7", "8")
                };

                var client = new RestClient(API_URL_CREATE_CLIENT);
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", $"Basic {apiKey}");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                // The JSON body is passed as a request-body parameter named by its content type.
                request.AddParameter("application/json", dataToSend.ToSerializeJson(), ParameterType.RequestBody);

                var restResponse = client.Post(request);
                if (restResponse == null)
                {
                    AppLogs.Warning($"Не удалось получить информацию от {API_NAME}");
                    return response;
                }
                switch (restResponse.StatusCode)
                {
                    case 0:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} (Сервер не отвечает){restResponse.Content}");
                        return response;
                    case HttpStatusCode.OK:
                        break;
                    default:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} ({restResponse.StatusDescription}){restResponse.Content}");
                        return response;
                }
                var result = restResponse.Content.ToDeSerializeJson<ResponseClient>();
                // The same status check as in GetPartner applies, and the same NotFound result
                // follows.
                if (result.Status.Contains("error"))
                {
                    AppLogs.Warning($"{API_NAME}. Не удалось получить информацию. Ответ сервера: {restResponse.Content}");
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                response.IsResult = true;
                response.StatusCode = EStatusCode.Success;
                clientCommon.UniqueCode = result.Client.Id.ToString();
                clientCommon.DisplayName = result.Client.FullName;
                clientCommon.Email = result.Client.Email;
                clientCommon.MaxBonuses = (decimal)result.Loyalty.AvailableBonusSum;
                clientCommon.TotalBonuses = (decimal)result.Loyalty.AvailableBonusSum;
                // The result of GetBalance is ignored, so registration still counts as successful
                // when the calculation fails and MaxBonuses keeps the available sum.
                GetBalance(clientCommon);
                return response;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SamoSale_api.Registration]", ELogStatus.Information, false, true);
                response.StatusCode = EStatusCode.Error;
                return response;
            }
        }

        /// <summary>
        /// Sets MaxBonuses to the most bonuses the service allows to be spent on opData.TotalSum.
        /// It returns false without changing anything on any failure.
        /// </summary>
        public bool GetBalance(ClientCommon clientCommon)
        {
            // This needs UniqueCode from a prior lookup or registration and a filled opData. A
            // null UniqueCode or opData throws and returns false.
            try
            {
                var dataToSend = new RequestCalculate
                {
                    ClientId = clientCommon.UniqueCode.ToInt(),
                    TotalSum = opData.TotalSum,
                };

                var client = new RestClient(API_URL_CALCULATE_PAYMENT);
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", $"Basic {apiKey}");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", dataToSend.ToSerializeJson(), ParameterType.RequestBody);

                // The service receives the client and the operation total and answers with the
                // most bonuses that may be spent on that total.
                var restResponse = client.Post(request);
                if (restResponse == null)
                {
                    AppLogs.Warning($"Не удалось получить информацию от {API_NAME}");
                    return false;
                }
                switch (restResponse.StatusCode)
                {
                    case 0:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} (Сервер не отвечает){restResponse.Content}");
                        return false;
                    case HttpStatusCode.OK:
                        break;
                    default:
                        AppLogs.Warning($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} ({restResponse.StatusDescription}){restResponse.Content}");
                        return false;
                }
                var result = restResponse.Content.ToDeSerializeJson<ResponseCalculate>();
                if (result.Status.Contains("error"))
                {
                    AppLogs.Warning($"{API_NAME}. Не удалось получить информацию. Ответ сервера: {restResponse.Content}");
                    return false;
                }

                // Only MaxBonuses changes; TotalBonuses keeps the available sum. For example, with
                // 500 available and a total of 1500 for which the service allows 300, MaxBonuses
                // becomes 300.
                clientCommon.MaxBonuses = (decimal)result.TotalMaxBonusOutlay;
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SamoSale_api.GetBalance]", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Spends paySum bonuses on the current operation in two steps, prepare then confirm. True
        /// only when both steps succeed.
        /// </summary>
        public bool ChangeBonuses(decimal paySum)
        {
            // The client is taken from opData.Partner, not from clientCommon, so the partner must
            // be attached to the operation before bonuses are spent.
            try
            {
                var dataToSend = new RequestPayment
                {
                    ClientId = opData.Partner.UniqueCode.ToInt(),
                    TotalSum = opData.TotalSum,
                    TotalBonusOutlay = paySum.ToInt()
                };

                var client = new RestClient(API_URL_PREPARE_PAYMENT);
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", $"Basic {apiKey}");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", dataToSend.ToSerializeJson(), ParameterType.RequestBody);

                // Step one is prepare. Its response carries the PaymentId that step two needs.
                var restResponse = client.Post(request);
                if (restResponse == null)
                {
                    AppLogs.Warning($"Не удалось получить информацию от {API_NAME}");
                    return false;
                }
                switch (restResponse.StatusCode)
                {
                    case 0:
                        // In the prepare and confirm steps, HTTP failures go through MessageLog at
                        // Information level, while the other methods use Warning.
                        AppLogs.MessageLog($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} (Сервер не отвечает){restResponse.Content}", ELogStatus.Information, false);
                        return false;
                    case HttpStatusCode.OK:
                        break;
                    default:
                        AppLogs.MessageLog($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} ({restResponse.StatusDescription}){restResponse.Content}", ELogStatus.Information, false);
                        return false;
                }
                // A status containing "error" stops the payment before the confirm step, so
                // nothing is confirmed.
                var result = restResponse.Content.ToDeSerializeJson<ResponsePayment>();
                if (result.Status.Contains("error"))
                {
                    AppLogs.Warning($"{API_NAME}. Не удалось получить информацию. Ответ сервера: {restResponse.Content}");
                    return false;
                }

                // If confirmation fails, the prepared payment is not cancelled here.
                return ConfirmPayment(result.PaymentId);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [SamoSale_api.ChangeBonuses]", ELogStatus.Information, false, true);
                return false;
            }
        }
        /// <summary>
        /// Second step of a bonus payment: confirms the payment id returned by the prepare step.
        /// </summary>
        private bool ConfirmPayment(int paymentId)
        {
            // This is called only from ChangeBonuses, with the id returned by a successful prepare
            // step.
            try
            {
                // ResponsePayment serves as the request body too, since it carries the PaymentId
                // field.
                var dataToSend = new ResponsePayment
                {
                    PaymentId = paymentId,
                };

                var client = new RestClient(API_URL_CONFIRM_PAYMENT);
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", $"Basic {apiKey}");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", dataToSend.ToSerializeJson(), ParameterType.RequestBody);

                // The same headers and key as in the prepare step are sent; only the URL and the
                // body differ.
                var restResponse = client.Post(request);
                if (restResponse == null)
                {
                    AppLogs.Warning($"Не удалось получить информацию от {API_NAME}");
                    return false;
                }
                switch (restResponse.StatusCode)
                {
                    case 0:
                        AppLogs.MessageLog($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} (Сервер не отвечает){restResponse.Content}", ELogStatus.Information, false);
                        return false;
                    case HttpStatusCode.OK:
                        break;
                    default:
                        AppLogs.MessageLog($"{API_NAME}. {Lang.НеУдалосьПолучитьСостояние}Ответ: {(int)restResponse.StatusCode} ({restResponse.StatusDescription}){restResponse.Content}", ELogStatus.Information, false);
                        return false;
                }
                // Only the Status field of the confirm response is checked; its other fields are
                // not read.
                var result = restResponse.Content.ToDeSerializeJson<ResponsePayment>();
                if (result.Status.Contains("error"))
                {
                    AppLogs.Warning($"{API_NAME}. Не удалось получить информацию. Ответ сервера: {restResponse.Content}");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and reported as false, which ChangeBonuses passes on as
                // its own result.
                AppLogs.MessageLog(ex, "Method [SamoSale_api.ConfirmPayment]", ELogStatus.Information, false, true);
                return false;
            }
        }
    }
}
