/*
 * Talks to the bonus service at HostUDS over RestSharp for the IBonusService interface: it looks
 * up a buyer by code or phone, registers an operation with spent points, and reads company
 * settings. Each request authenticates with Basic credentials built in a constructor from the
 * company id and API key, and carries a fresh request id and UTC timestamp. Failures are logged
 * through AppLogs and turned into null, which GetPartner maps to a NotFound response. GetCustomer
 * reads opData, so only an instance built from OperationData can look up a buyer.
 */
using LormeVan.BusinesLogic.API.UDS;
using LormeVan.Resources;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace LormeVan.BusinesLogic.API
{
    public class UDSGame_api : IBonusService
    {
        /// <summary>
        /// Expression-bodied, so each URL is rebuilt from HostUDS on every call and follows
        /// settings changes; the other URLs extend this base.
        /// </summary>
        private static string ApiURL => CurrentSettings_v2.HostUDS + "/partner/v2";
        private static string ApiURLSettings => ApiURL + "/settings";
        private static string ApiURLOperations => ApiURL + "/operations";
        private static string ApiURLCustomers => ApiURL + "/customers/find";
        private static string ApiURLOperationsCalc => ApiURL + "/operations/calc";

        /// <summary>
        /// Holds the encoded credentials, not the raw key: the constructors store Base64Encode of
        /// "companyID:apiKey", which is sent after "Basic " in the Authorization header.
        /// </summary>
        private string apiKey = "";
        /// <summary>
        /// Set only by the OperationData constructor; GetCustomer sends its TotalSum, so with the
        /// other constructor the lookup throws inside its try and returns null.
        /// </summary>
        private OperationData opData;

        public UDSGame_api(string apiKey, string companyID)
        {
            this.apiKey = ConvertString.Base64Encode(companyID + ":" + apiKey);
        }

        /// <summary>
        /// Takes the credentials from CurrentSettings_v2 rather than from parameters, in the same
        /// "companyID:apiKey" order.
        /// </summary>
        public UDSGame_api(OperationData opData)
        {
            apiKey = ConvertString.Base64Encode(CurrentSettings_v2.BonusesServiceCompanyID + ":" + CurrentSettings_v2.BonusesServiceAPIKey);
            this.opData = opData;
        }

        /// <summary>
        /// Получить ПОКУПАТЕЛЯ из UDS
        /// </summary>
        /// <param name="partnerInfo">Код программы лояльности, клиента или телефон</param>
        /// <returns></returns>
        private UDSCustomer GetCustomer(string partnerInfo)
        {
            try
            {
                // Exactly six characters selects the code query and anything else is sent as a
                // phone: "123456" goes as code=123456, while an 11-character string goes as phone;
                // a null partnerInfo throws and ends in the catch.
                string typeQuery = partnerInfo.Length == 6 ? "code" : "phone";

                // параметры запроса
                RestClient client = new RestClient(ApiURLCustomers);
                RestRequest request = new RestRequest();
                request.Method = Method.GET;
                request.AddParameter(typeQuery, partnerInfo, ParameterType.QueryString);
                request.AddParameter("total", opData.TotalSum, ParameterType.QueryString);
                request.AddHeader("Authorization", "Basic " + apiKey);
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Accept-Charset", "utf-8");
                // A new GUID per call and the current UTC time in round-trip ("o") format; the
                // other methods send the same header set.
                request.AddHeader("X-Origin-Request-Id", Guid.NewGuid().ToString());
                request.AddHeader("X-Timestamp", DateTime.UtcNow.ToString("o"));

                IRestResponse responseRest = client.Get(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.Warning("Не удалось получить информацию от {0}", ApiURL);

                    return null;
                }

                string answer = responseRest.Content;
                // Deserialization comes before the error check, so a body that is not valid JSON
                // throws and is handled by the catch rather than logged with its text.
                UDSCustomer uDSCustomer = JsonConvert.DeserializeObject<UDSCustomer>(answer);

                // The check is a substring test on the whole body, so "error" anywhere in it, in a
                // key or a value, rejects the answer.
                if (answer.Contains("error"))
                {
                    AppLogs.Warning("Не удалось получить информацию от {0}", ApiURL);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);

                    return null;
                }

                #endregion

                return uDSCustomer;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);

                return null;
            }
        }

        /// <summary>
        /// Регистрация потраченных и предварительная регистрация начисленных баллов
        /// </summary>
        /// <param name="partnerInfo">Код программы лояльности, клиента или телефон</param>
        /// <returns></returns>
        public UDSGame GetOperation(string partnerInfo, decimal total, decimal points)
        {
            try
            {
                // The six-character rule of GetCustomer applies here too: a code goes into Code
                // with Phone blank, anything else into Participant.Phone with Code blank.
                UDSCustomer data = new UDSCustomer()
                {
                    Code = partnerInfo.Length == 6 ? partnerInfo : string.Empty,
                    Participant = new Participant()
                    {
                        Uid = string.Empty,
                        Phone = partnerInfo.Length == 6 ? string.Empty : partnerInfo
                    },
                    Nonce = string.Empty,
                    Cashier = new Cashier()
                    {
                        ExternalId = CurrentSettings_v2.ActiveUser.ID.ToString(),
                        Name = CurrentSettings_v2.ActiveUser.DisplayName
                    },
                    Receipt = new UDS.Receipt
                    {
                        Total = total,
                        Cash = total - points,
                        Points = points,
                        Number = string.Empty,
                        SkipLoyaltyTotal = points == 0 ? (decimal?)null : points
                    }
                };

                // Indented formatting only adds whitespace; null fields are dropped per the model
                // attributes, so with points 0 the receipt has no skipLoyaltyTotal.
                var body = JsonConvert.SerializeObject(data, Formatting.Indented);

                // параметры запроса
                RestClient client = new RestClient(ApiURLOperations);
                RestRequest request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", "Basic " + apiKey);
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Accept-Charset", "utf-8");
                request.AddHeader("X-Origin-Request-Id", Guid.NewGuid().ToString());
                request.AddHeader("X-Timestamp", DateTime.UtcNow.ToString("o"));
                // A RequestBody parameter named "application/json" makes RestSharp send body as
                // the raw request content with that content type.
                request.AddParameter("application/json", body, ParameterType.RequestBody);

                IRestResponse responseRest = client.Post(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);

                    return null;
                }

                string answer = responseRest.Content;
                // As in GetCustomer, a body that is not valid JSON fails here and lands in the
                // catch.
                UDSGame uDSCustomer = JsonConvert.DeserializeObject<UDSGame>(answer);

                if (answer.Contains("error"))
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);

                    return null;
                }

                #endregion

                return uDSCustomer;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);

                return null;
            }
        }

        /// <summary>
        /// Информация о предприятии
        /// </summary>
        public UDSGame GetSettings()
        {
            try
            {
                // параметры запроса
                RestClient client = new RestClient(ApiURLSettings);
                RestRequest request = new RestRequest();
                request.Method = Method.GET;
                request.AddHeader("Authorization", "Basic " + apiKey);
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Accept-Charset", "utf-8");
                request.AddHeader("X-Origin-Request-Id", Guid.NewGuid().ToString());
                request.AddHeader("X-Timestamp", DateTime.UtcNow.ToString("o"));

                IRestResponse responseRest = client.Get(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);

                    return null;
                }

                string answer = responseRest.Content;

                if (answer.Contains("error"))
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);

                    return null;
                }

                #endregion

                // Here the error check runs first, so deserialization is only attempted on bodies
                // without "error".
                return JsonConvert.DeserializeObject<UDSGame>(answer);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);

                return null;
            }
        }

        #region *** Для универсального использвания через интерфейс

        /// <summary>
        /// Always returns a response and sets clientCommon, with Phone holding the raw input even
        /// when it was a code; on a failed lookup StatusCode is NotFound and IsResult is left
        /// unset.
        /// </summary>
        public UniversalResponse GetPartner(string text, out ClientCommon clientCommon)
        {
            clientCommon = new ClientCommon { Phone = text };
            UniversalResponse universalResponse = new UniversalResponse();

            UDSCustomer customer = GetCustomer(text);
            if(customer == null)
            {
                universalResponse.StatusCode = EStatusCode.NotFound;
                universalResponse.Description = Lang.НетДанныхПоУказанномуКлиенту;

                return universalResponse;
            }

            // There is no try here, so a customer without User or User.Participant throws to the
            // caller.
            clientCommon.DisplayName = customer.User.DisplayName;
            clientCommon.TotalBonuses = customer.User.Participant.Points;
            // Without a Purchase block the allowed bonus amount is 0.
            clientCommon.MaxBonuses = customer.Purchase == null ? 0 : customer.Purchase.MaxPoints;

            universalResponse.IsResult = true;
            universalResponse.StatusCode = EStatusCode.Success;

            return universalResponse;
        }

        public UniversalResponse Registration(ClientCommon client)
        {
            return new UniversalResponse { };
        }

        public bool ChangeBonuses(decimal paySum)
        {
            return true;
        }

        #endregion
    }
}
