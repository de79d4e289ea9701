/*
 * Talks to a partner bonus-card service over JSON POSTs to one configured URL. Every request is a
 * CardPr envelope with the API key, a method name (getCustomer, addCustomer, addBalance) and a
 * Customer payload. The reply is read back as a Customer. ReSendBalance reads unsent bonus rows
 * and pushes each through AddBalance, marking a row Active only when the service accepts it.
 * Failures are logged rather than thrown, and each method reports them through its return value.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Data;
using System.Net;

namespace LormeVan.BusinesLogic.TelraTix
{
    public static class TelraTix_api
    {
        /// <summary>
        /// Метод получения клиента от сервера партнера
        /// </summary>
        /// <param name="CardNumber"></param>
        /// <returns></returns>
        public static Customer GetCustomer(string CardNumber)
        {
            // Returns null when there is no reply, the reply cannot be parsed, or an exception
            // occurs. It returns a Customer with Success false when the service answers but finds
            // no such card, so callers can tell "not found" from "no answer".
            var Response_body = string.Empty;
            try
            {
                var restClient = new RestSharp.RestClient(CurrentSettings_v2.TelraTixApiUrl);
                restClient.Timeout = -1;

                var requestBody = new CardPr { Key = CurrentSettings_v2.TelraTixApiKey, Method = "getCustomer" };

                requestBody.Customer = new Customer { CardNumber = CardNumber };

                // Process-wide settings: every later .NET HTTP call in the app also runs with
                // Tls12 forced.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // The JSON is built here as a string and then handed over as the raw request body.
                var Params = JsonConvert.SerializeObject(requestBody, Formatting.Indented);
                var request = new RestSharp.RestRequest(RestSharp.Method.POST);
                request.AddParameter("application/json", Params, RestSharp.ParameterType.RequestBody);
                request.AddHeader("Content-Type", "application/json");


                var response = restClient.Post(request);
                if (response == null)
                {
                    AppLogs.MessageLog("Не удалось получить ответ от сервиса " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Warning);
                    return null;
                }

                // Ответ сервиса
                Response_body = response.Content;

                // An empty body deserializes to null and goes to the null branch. Malformed JSON
                // throws and ends in the catch, which logs the raw body.
                var result = JsonConvert.DeserializeObject<Customer>(Response_body);
                if (result == null)
                {
                    AppLogs.MessageLog("Ответ сервиса: [" + response.Content + "]", ELogStatus.Warning);
                    AppLogs.MessageLog("Не удалось получить информацию от " + CurrentSettings_v2.TelraTixApiUrl + " по карте " + CardNumber, ELogStatus.Warning);
                    return null;
                }

                if (result.Success == false)
                {
                    AppLogs.MessageLog("Ответ сервиса: [" + response.Content + "]", ELogStatus.Warning);
                    AppLogs.MessageLog("Не удалось найти клиента с картой " + CardNumber + " через " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Warning);
                    // A fresh object is returned rather than the parsed one, so only Success is
                    // set on it.
                    return new Customer { Success = false };
                }

                // The bonus percentage is logged with the card number on each successful lookup.
                AppLogs.MessageLog(string.Format("Получена информация от {0} по карте {1}. Процент бонуса: {2}", CurrentSettings_v2.TelraTixApiUrl, CardNumber, result.Bonus), ELogStatus.Information);
                return result;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, Response_body);
                return null;
            }
        }

        /// <summary>
        /// Добавление пользователя в систему партнера
        /// </summary>
        /// <param name="customer"></param>
        /// <returns></returns>
        public static bool AddCustomer(Customer customer)
        {
            // Returns true only when the service replies with a parsable body whose Success is not
            // false. Every other path logs a warning and gives false.
            var Response_body = string.Empty;
            try
            {

                var Params = string.Empty;
                var restClient = new RestSharp.RestClient(CurrentSettings_v2.TelraTixApiUrl);

                var requestBody = new CardPr
                {
                    Key = CurrentSettings_v2.TelraTixApiKey,
                    Method = "addCustomer",
                    Customer = customer
                };

                // Формирование параметров
                Params = JsonConvert.SerializeObject(requestBody, Formatting.Indented);

                // Unlike GetCustomer, no Content-Type header or TLS settings are set here.
                var request = new RestSharp.RestRequest();
                request.AddParameter("application/json", Params, RestSharp.ParameterType.RequestBody);
                request.Method = RestSharp.Method.POST;

                var response = restClient.Post(request);
                if (response == null)
                {
                    AppLogs.MessageLog("Не удалось получить ответ от сервиса " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Warning, true);
                    return false;
                }

                // Ответ сервиса
                Response_body = response.Content;

                var result = JsonConvert.DeserializeObject<Customer>(Response_body);
                if (result == null)
                {
                    AppLogs.MessageLog("Не удалось получить корректный ответ от сервиса " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Warning, true);
                    return false;
                }

                // Comparing with false also lets a missing Success through when Success is a
                // nullable bool; otherwise a missing flag reads as false.
                if (result.Success == false)
                {
                    AppLogs.MessageLog("Не удалось создать клиента с картой " + customer.CardNumber + " через " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Warning, true);
                    return false;
                }

                AppLogs.MessageLog("Создан клиент с картой " + customer.CardNumber + " через сервис " + CurrentSettings_v2.TelraTixApiUrl, ELogStatus.Information);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, Response_body);
                return false;
            }
        }

        /// <summary>
        /// Повторная отправка значений на сервер партнёра
        /// </summary>
        public static void ReSendBalance()
        {
            try
            {
                // Rows here are bonus accruals that have not yet reached the partner. Any
                // exception aborts the rest of the loop, and those rows wait for the next call.
                var bonuses = Bonuses.GetBonusesNotSend();
                if (bonuses == null || bonuses.Rows.Count == 0)
                    return;

                foreach (DataRow row in bonuses.Rows)
                {
                    // Transaction holds "card|transaction"; with no '|' the whole text is the card
                    // number and the transaction part is empty.
                    var guid = row["Transaction"].ToString().Split('|');

                    string cardNumber = guid[0];
                    if (string.IsNullOrWhiteSpace(cardNumber))
                        continue;

                    // An unparsable date leaves DateTime.MinValue, which is never today, so such
                    // rows are still sent under delayed sending.
                    DateTime.TryParse(row["CreatedDate"].ToString(), out var recordDate);

                    // With delayed sending on, rows created today are held back and only earlier
                    // days are sent. A row from yesterday passes, one from today waits.
                    if (CurrentSettings_v2.TelraTixDelayedSending)
                    {
                        if (recordDate.Date >= DateTime.Now.Date)
                            continue;
                    }

                    // The part after '|' fills the Phone position of AddBalance, which is its
                    // second parameter.
                    string transaction = (guid.Length > 1) ? guid[1] : string.Empty;

                    // An unparsable Sum becomes 0 and is still sent.
                    Decimal.TryParse(row["Sum"].ToString(), out var sum);
                    // No GUID is passed, so AddBalance makes a new transaction id on each attempt.
                    if (AddBalance(cardNumber, transaction, sum, row["DisplayName"].ToString()))
                    {
                        // A failed send leaves the row's status unchanged, so it is picked up
                        // again on the next run.
                        Bonuses.UpdateBonuseStatus(Convert.ToInt32(row["ID"]), EBonuseStatus.Active);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Метод [MethodsTelraTix.ReSendBalance]");
            }
        }

        /// <summary>
        ///  Метод пополняет баланс карты
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="Phone"></param>
        /// <param name="Sum"></param>
        /// <param name="objectName"></param>
        /// <param name="IsMessage"></param>
        /// <param name="GUID">если при вызове данного метода был сохранен чек, то в GUID надо передать идентификатор документа, чтобы метод могу залогировать работу</param>
        /// <returns></returns>
        public static bool AddBalance(string cardNumber, string Phone, decimal Sum, string objectName = "", bool IsMessage = false, string GUID = "", bool isDelayedSending = false)
        {
            // When IsSecondHand is off nothing is sent, yet true is returned, so ReSendBalance
            // then marks the row Active.
            if (!CurrentSettings_v2.IsSecondHand)
                return true;

            // Returns false without sending, the same result as a failed send, so the caller does
            // not treat the bonus as delivered.
            if (isDelayedSending)
                return false;

            // Card numbers of 8 characters or fewer are rejected: "12345678" fails, "123456789"
            // passes.
            if (string.IsNullOrWhiteSpace(cardNumber) || cardNumber.Length <= 8)
            {
                AppLogs.MessageLog("Отсутствует номер карты партнёра или номер имеет некорректную длину. Обновление баланса бонусов невозможно.");
                return false;
            }

            string Response_body = string.Empty;
            try
            {
                Response_body = string.Empty;

                // Формирование параметров
                GUID = (string.IsNullOrWhiteSpace(GUID)) ? Guid.NewGuid().ToString() : GUID;

                var restClient = new RestSharp.RestClient(CurrentSettings_v2.TelraTixApiUrl);
                // TransactionID is the caller's GUID, or a new one when GUID was blank.
                var requestBody = new CardPr
                {
                    Key = CurrentSettings_v2.TelraTixApiKey,
                    Method = "addBalance",
                    Customer = new Customer
                    {
                        CardNumber = cardNumber,
                        Phone = Phone,
                        Sum = Sum,
                        TransactionID = GUID,
                        Store = objectName,
                    }
                };

                // Формирование параметров
                var Params = JsonConvert.SerializeObject(requestBody, Formatting.Indented);
                // Only the Customer part is logged, so the API key in the envelope does not go
                // into the log.
                AppLogs.MessageLog("Отправляемые данные в " + CurrentSettings_v2.TelraTixApiUrl + ": " + JsonConvert.SerializeObject(requestBody.Customer, Formatting.Indented), ELogStatus.Special);

                var request = new RestSharp.RestRequest();
                request.AddParameter("application/json", Params, RestSharp.ParameterType.RequestBody);
                request.Method = RestSharp.Method.POST;

                var response = restClient.Post(request);
                if (response == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0} и изменить баланс на сумму {1} по карте {2}", CurrentSettings_v2.TelraTixApiUrl, Sum, cardNumber), ELogStatus.Warning, IsMessage);
                    return false;
                }

                // A non-OK status is a failure whatever the body holds.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}(StatusCode:{1}) и изменить баланс на сумму {2} по карте {3}", CurrentSettings_v2.TelraTixApiUrl, response.StatusCode, Sum, cardNumber), ELogStatus.Warning, IsMessage);
                    return false;
                }

                // Ответ сервиса
                Response_body = response.Content;

                // Malformed JSON throws here and is caught below, where the raw body is logged.
                var result = JsonConvert.DeserializeObject<Customer>(Response_body);

                // With an OK status, success means the reply parsed and ErrorMessage is blank; no
                // Success flag is checked here.
                if (result == null || !string.IsNullOrWhiteSpace(result.ErrorMessage))
                {
                    AppLogs.MessageLog(string.Format("Не удалось изменить баланс на сумму {0} по карте {1}", Sum, cardNumber), ELogStatus.Warning, IsMessage);
                    AppLogs.MessageLog(Response_body, ELogStatus.Warning);
                    return false;
                }

                AppLogs.MessageLog(string.Format("Успешное изменение баланса на сумму {0} по карте {1}", Sum, cardNumber), ELogStatus.Information, IsMessage);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method: [TelraTix_api.AddBalance]\r\n" + Response_body);
                return false;
            }
        }
    }

    /// <summary>
    /// Класс данных для отправки по API TelraTix
    /// </summary>
    public class CardPr
    {
        /// <summary>
        /// Null members are left out of the serialized request, so an unset Customer or Key is
        /// omitted rather than sent as null.
        /// </summary>
        [JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }

        [JsonProperty("method", NullValueHandling = NullValueHandling.Ignore)]
        public string Method { get; set; }

        [JsonProperty("customer", NullValueHandling = NullValueHandling.Ignore)]
        public Customer Customer { get; set; }
    }
}
