/*
 * Client for the Maxbonus cashbox REST API: each request carries the bearer key and goes through a
 * fresh RestClient, and most failures, including status 0 (no response), are logged and reported
 * as false. A sale runs in order: GetPartner finds the customer by phone or QR code and stores the
 * customer token in the shared OperationData, SendCheck prices the receipt and stores the returned
 * calculation id there, and ChangeBonuses later sends both to the write endpoint. Customer
 * registration runs RegisterRequest, then Registration; Export uploads an import payload.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using RestSharp;
using LormeVan.Resources;
using LormeVan.BusinesLogic.API.MB;


namespace LormeVan.BusinesLogic.API
{
    public class Maxbonus : IBonusService
    {
        /// <summary>
        /// Computed on each access, so a change to the configured host applies to the next request;
        /// the endpoint suffixes below are appended to it.
        /// </summary>
        private static string ENTRY_POINT => CurrentSettings_v2.HostMaxbonus + "/api/cashbox";
        private const string CUSTOMER_AUTH = "/customer/auth";
        private const string CUSTOMER_AUTHQR = "/customer/authqr";
        private const string CUSTOMER = "/customer";
        private const string CUSTOMER_REGISTER_REQUEST = "/customer/register-request";
        private const string ABOUT = "/about";
        private const string CHECK = "/check";
        private const string CHECK_WRITE = "/check/write";
        private const string IMPORT_JSON = "/import/json";

        private string apiKey;
        /// <summary>
        /// Shared sale state: GetPartner and SendCheck write TokenBonus and BonusCalcID into it and
        /// SendCheckWrite reads them back, so these calls must run on the same instance.
        /// </summary>
        private OperationData opData;

        #region Constructors
        /// <summary>
        /// Для тестов
        /// </summary>
        /// <param name="apiKey"></param> 
        public Maxbonus(string apiKey)
        {
            // opData stays null here, so only members that never touch it, such as Test, Export,
            // the registration calls and the customer lookups, can be used on this instance.
            this.apiKey = apiKey;
        }

        /// <summary>
        /// Основной конструктор
        /// </summary>
        /// <param name="opData"></param>
        public Maxbonus(OperationData opData)
        {
            // The key comes from current settings rather than a parameter and is read once, at
            // construction.
            apiKey = CurrentSettings_v2.BonusesServiceAPIKey;
            this.opData = opData;
        }
        #endregion

        /// <summary>
        /// Тест для проверки достаточно ли ключа для отправки запросов
        /// </summary>
        /// <returns></returns>
        public bool Test()
        {
            // Calls the about endpoint only to see whether the key is accepted; any status other
            // than 200 counts as failure.
            var client = new RestClient(ENTRY_POINT + ABOUT);

            var request = new RestRequest();
            request.Method = Method.GET;
            request.AddHeader("Authorization", "Bearer " + this.apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            IRestResponse response = client.Execute(request);

            string statusMessage = string.Empty;
            switch (response.StatusCode)
            {
                // RestSharp reports status 0 when no HTTP response arrived at all, such as an
                // unreachable host or a timeout.
                case 0:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.НеУдалосьПолучитьСостояние, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                case HttpStatusCode.OK:
                    statusMessage = String.Format("{0}. Подключение установлено. Ответ сервера: {1}", EBonusesService.Maxbonus, response.Content);
                    break;
                default:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.НеУдалосьПолучитьСостояние, (int)response.StatusCode, response.StatusDescription, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
            }
            // Reached only for 200; the success text is logged as well, so every outcome of Test
            // leaves a log entry.
            AppLogs.MessageLog(statusMessage, ELogStatus.Information);

            return true;
        }

        #region Регистрация
        /// <summary>
        /// Second registration step: posts the full customer profile to the customer endpoint; only
        /// HTTP 200 is success and any other status is logged.
        /// </summary>
        private bool RegisterFinish(Customer customer)
        {
            var json = JsonConvert.SerializeObject(customer, Formatting.Indented);

            var client = new RestClient(ENTRY_POINT + CUSTOMER);

            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Authorization", "Bearer " + apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddParameter("application/json", json, ParameterType.RequestBody);


            IRestResponse response = client.Execute(request);

            string statusMessage = string.Empty;
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return true;
                case 0:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.РегистрацияНеПройдена, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                default:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.РегистрацияНеПройдена, (int)response.StatusCode, response.StatusDescription, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
            }
        }

        /// <summary>
        /// First registration step: asks the server to start registering the phone and hands back
        /// the request token through the out parameter, which is empty on every failure.
        /// </summary>
        public bool RegisterRequest(string phone, out string token)
        {
            // Rewrites the country prefix before sending, e.g. "+79001234567" becomes
            // "89001234567"; Replace acts on every occurrence, not only at the start.
            phone = phone.Replace("+7", "8");
            token = string.Empty;
            var client = new RestClient(ENTRY_POINT + CUSTOMER_REGISTER_REQUEST);

            var request = new RestRequest();
            request.Method = Method.GET;
            request.AddHeader("Authorization", "Bearer " + apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddQueryParameter("phone", phone);

            IRestResponse response = client.Execute(request);

            string statusMessage = string.Empty;
            BaseWithCustomer baseWithHistory;
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                // Both 200 and 202 are accepted at HTTP level, and the body's own StatusCode must
                // also be 200 or 202 before the token is taken.
                case HttpStatusCode.Accepted:
                    baseWithHistory = JsonConvert.DeserializeObject<BaseWithCustomer>(response.Content);
                    if (baseWithHistory.StatusCode == 200 || baseWithHistory.StatusCode == 202)
                    {
                        // The caller receives this through token; RegisterFinish later sends a
                        // token back in the same Customer.RequestToken field.
                        token = baseWithHistory.Data.RequestToken;
                        return true;
                    }
                    else
                    {
                        statusMessage = String.Format("{0}. {1}Ответ: {2} ({3})", EBonusesService.Maxbonus, Lang.ЗапросРегистрацииНеПройден, baseWithHistory.StatusCode, baseWithHistory.Message);
                        return false;
                    }
                case 0:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.ЗапросРегистрацииНеПройден, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                default:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.ЗапросРегистрацииНеПройден, (int)response.StatusCode, response.StatusDescription, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
            }
        }

        /// <summary>
        /// Получить данные по клиенту
        /// </summary>
        /// <param name="code"></param>
        /// <param name="clientCommon"></param>
        /// <returns></returns>
        public UniversalResponse GetPartner(string code, out ClientCommon clientCommon)
        {
            clientCommon = new ClientCommon();
            UniversalResponse response = new UniversalResponse();

            Customer customerResult;
            // A code containing '+' is treated as a phone number, e.g. "+79001234567"; anything
            // else goes to the QR lookup, e.g. "1234567890".
            bool isClient = code.Contains("+") ? GetCustomerPhone(code, out customerResult) : GetCustomerQr(code, out customerResult);
            if (isClient == false)
            {
                // Clearing both values makes a later ChangeBonuses skip the write call, since it
                // checks TokenBonus first.
                opData.TokenBonus = string.Empty;
                opData.BonusCalcID = string.Empty;
                response.IsResult = false;
                // A body status of 422 from the phone lookup maps to NotFound, so the caller can
                // tell an unknown customer from other failures.
                response.StatusCode = customerResult.StatusCode == 422 ? EStatusCode.NotFound : EStatusCode.Error;
                return response;
            }
            // Must be stored before SendCheck, which puts opData.TokenBonus into the receipt as
            // CustomerToken.
            opData.TokenBonus = customerResult.Token;

            decimal maxBonuses;
            // Prices the current receipt for this customer; maxBonuses is the largest bonus amount
            // the server allows on this receipt.
            if (!SendCheck(out maxBonuses))
            {
                response.IsResult = false;
                return response;
            }

            // Reached only when both the lookup and the pricing succeed, so on failure
            // clientCommon stays a fresh, unfilled object.
            clientCommon.LastName = customerResult.LastName;
            clientCommon.FirstName = customerResult.FirstName;
            clientCommon.SecondName = customerResult.MiddleName;
            clientCommon.Phone = customerResult.Phone;
            clientCommon.MaxBonuses = maxBonuses;

            response.IsResult = true;
            response.StatusCode = EStatusCode.Success;
            return response;
        }

        #endregion

        #region Export
        /// <summary>
        /// Uploads the import payload as one JSON body; responseText stays empty on success and on
        /// exceptions, and holds the logged message for an error status.
        /// </summary>
        public bool Export(BaseImport import, out string responseText)
        {
            responseText = string.Empty;
            try
            {
                var json = JsonConvert.SerializeObject(import, Formatting.Indented);

                var client = new RestClient(ENTRY_POINT + IMPORT_JSON);

                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", "Bearer " + apiKey);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddParameter("application/json", json, ParameterType.RequestBody);


                IRestResponse response = client.Execute(request);

                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        return true;
                    case 0:
                        responseText = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.НеУдалосьЭкспортироватьТоварыИГруппы, (int)response.StatusCode, response.Content);
                        AppLogs.MessageLog(responseText, ELogStatus.Information);
                        return false;
                    default:
                        responseText = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.НеУдалосьЭкспортироватьТоварыИГруппы, (int)response.StatusCode, response.StatusDescription, response.Content);
                        AppLogs.MessageLog(responseText, ELogStatus.Information);
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Serialization and network exceptions land here and are logged, returning false
                // with responseText still empty.
                AppLogs.MessageLog(ex, "Method [Maxbonus.Export]", ELogStatus.Information);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Отправить чек для подсчёта бонусов
        /// </summary>
        /// <param name="maxPayBonus"></param>
        /// <returns></returns>
        private bool SendCheck(out decimal maxPayBonus)
        {
            // Cleared first, so a failed pricing never leaves a calculation id from an earlier
            // receipt for SendCheckWrite to reuse.
            opData.BonusCalcID = string.Empty;
            maxPayBonus = 0;
            try
            {
                // Only the first bonus payment is counted; with none, 0 is sent.
                decimal paidBonuses = opData.Payments.Any(p => p.PayType == (int)ECodeTypePay.Bonus) ? opData.Payments.FirstOrDefault(p => p.PayType == (int)ECodeTypePay.Bonus).SumDefault : 0;
                LormeVan.BusinesLogic.API.MB.Check c = new LormeVan.BusinesLogic.API.MB.Check
                {
                    Code = opData.CurrentDoc.ToString(),
                    CustomerToken = opData.TokenBonus,
                    PayBonus = paidBonuses,
                    Items = new System.Collections.Generic.List<LormeVan.BusinesLogic.API.MB.Item>(),
                    PaymentDetails = new System.Collections.Generic.List<LormeVan.BusinesLogic.API.MB.PaymentDetail>()
                };
                // Each sold line goes out with its goods code, sale price and quantity.
                foreach (Operation item in opData.operations)
                {
                    c.Items.Add(new LormeVan.BusinesLogic.API.MB.Item
                    {
                        Code = item.Good.Code,
                        Price = item.PriceOut,
                        Qty = item.Quantity
                    });
                }

                foreach (var item in opData.Payments)
                {
                    // Cash, card and QR payments map to CASH, CARD and SBP; bonus and any other
                    // types stay out of this list, bonus being sent through PayBonus instead.
                    switch ((ECodeTypePay)item.PayType)
                    {
                        case ECodeTypePay.Cash:
                            // Change handed back is taken off the cash amount, e.g. 1000 tendered
                            // with RestSum 150 is sent as 850.
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "CASH", Value = item.SumDefault - opData.RestSum });
                            break;
                        case ECodeTypePay.CreditCard:
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "CARD", Value = item.SumDefault });
                            break;
                        case ECodeTypePay.PayQR:
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "SBP", Value = item.SumDefault });
                            break;
                        default:
                            break;
                    }
                }


                var json = JsonConvert.SerializeObject(c, Formatting.Indented);

                var client = new RestClient(ENTRY_POINT + CHECK);

                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", "Bearer " + apiKey);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddParameter("application/json", json, ParameterType.RequestBody);


                IRestResponse response = client.Execute(request);

                string statusMessage = string.Empty;
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        // Only an HTTP 200 body is parsed as BaseWithCheck; a parse error or
                        // missing data lands in the catch and returns false.
                        BaseWithCheck baseWithCheck = JsonConvert.DeserializeObject<BaseWithCheck>(response.Content);
                        // This calculation id ties the pricing to the later check/write call,
                        // which sends it back as CalcId.
                        opData.BonusCalcID = baseWithCheck.Data.CalcId;
                        maxPayBonus = baseWithCheck.Data.TotalMaxBonusCanPay;
                        return true;
                    case 0:
                        statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.ПодсчётБонусовНеПройден, (int)response.StatusCode, response.Content);
                        AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                        return false;
                    default:
                        statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.ПодсчётБонусовНеПройден, (int)response.StatusCode, response.StatusDescription, response.Content);
                        AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                        return false;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Maxbonus.SendCheck]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Обработка 
        /// После получения ответа с ошибкой 422, вы должны вызвать метод /api/cashbox/check/write. 
        /// </summary>
        /// <returns></returns>
        private bool SendCheckWrite()
        {
            // Must follow a successful SendCheck for the same sale, since this receipt carries
            // only the token, CalcId, bonus and payments, with no item lines.
            try
            {
                decimal paidBonuses = opData.Payments.Any(p => p.PayType == (int)ECodeTypePay.Bonus) ? opData.Payments.FirstOrDefault(p => p.PayType == (int)ECodeTypePay.Bonus).SumDefault : 0;
                LormeVan.BusinesLogic.API.MB.Check c = new LormeVan.BusinesLogic.API.MB.Check
                {
                    Code = opData.CurrentDoc.ToString(),
                    CustomerToken = opData.TokenBonus,
                    CalcId = opData.BonusCalcID,
                    PayBonus = paidBonuses,
                    PaymentDetails = new System.Collections.Generic.List<LormeVan.BusinesLogic.API.MB.PaymentDetail>()
                };

                foreach (var item in opData.Payments)
                {
                    switch ((ECodeTypePay)item.PayType)
                    {
                        case ECodeTypePay.Cash:
                            // As in SendCheck, change is taken off the cash amount.
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "CASH", Value = item.SumDefault - opData.RestSum });
                            break;
                        case ECodeTypePay.CreditCard:
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "CARD", Value = item.SumDefault });
                            break;
                        case ECodeTypePay.PayQR:
                            c.PaymentDetails.Add(new LormeVan.BusinesLogic.API.MB.PaymentDetail { Code = "SBP", Value = item.SumDefault });
                            break;
                        default:
                            break;
                    }
                }

                var json = JsonConvert.SerializeObject(c, Formatting.Indented);

                // Posts to check/write; only HTTP 200 counts as a written receipt.
                var client = new RestClient(ENTRY_POINT + CHECK_WRITE);

                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Authorization", "Bearer " + apiKey);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddParameter("application/json", json, ParameterType.RequestBody);


                IRestResponse response = client.Execute(request);

                string statusMessage = string.Empty;
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        return true;
                    case 0:
                        statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.НеУдалосьПровестиЧек, (int)response.StatusCode, response.Content);
                        AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                        return false;
                    default:
                        statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.НеУдалосьПровестиЧек, (int)response.StatusCode, response.StatusDescription, response.Content);
                        AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                        return false;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [Maxbonus.SendCheckWrite]", ELogStatus.Information);
                return false;
            }
        }

        public bool ChangeBonuses()
        {
            // An empty token means no customer was identified for this sale, so nothing is written
            // and the call reports success.
            if (string.IsNullOrWhiteSpace(opData.TokenBonus))
            {
                return true;
            }

            bool result = SendCheckWrite();

            return result;
        }

        /// <summary>
        /// Получить данные по клиенту
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        public bool GetCustomerQr(string cardNumber, out Customer customer)
        {
            customer = new Customer();

            // The card or QR content is sent as a query parameter of a POST with no body.
            var client = new RestClient(ENTRY_POINT + CUSTOMER_AUTHQR);

            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Authorization", "Bearer " + apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddQueryParameter("qrcode", cardNumber);

            IRestResponse response = client.Execute(request);

            string statusMessage = string.Empty;
            // Switches on the numeric status; 404, 422 and 423 each get their own card message,
            // and any other code falls to default.
            switch ((int)response.StatusCode)
            {
                case 0:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                case 200:
                    BaseWithCustomer baseWithHistory = JsonConvert.DeserializeObject<BaseWithCustomer>(response.Content);
                    // An answer with an error status carries no data.
                    customer = baseWithHistory.Data ?? new Customer();
                    customer.StatusCode = baseWithHistory.StatusCode;
                    customer.Message = baseWithHistory.Message;

                    // HTTP 200 alone is not enough: the body's own status must also be 200 for the
                    // lookup to succeed.
                    if (customer.StatusCode == 200)
                    {
                        return true;
                    }
                    else
                    {
                        statusMessage = String.Format("{0}. {1}Ответ: {2} ({3})", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, customer.StatusCode, customer.Message);
                        return false;
                    }
                case 404:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Карта не найдена){3}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                case 422:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Карта заблокирована){3}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                case 423:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Карта не действительна){3}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                default:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.StatusDescription, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
            }
        }

        public bool GetCustomerPhone(string phone, out Customer customer)
        {
            customer = new Customer();

            var client = new RestClient(ENTRY_POINT + CUSTOMER_AUTH);

            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Authorization", "Bearer " + apiKey);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            // The phone goes out as given; unlike RegisterRequest, no +7 rewrite is applied here.
            request.AddQueryParameter("phone", phone);

            IRestResponse response = client.Execute(request);

            string statusMessage = string.Empty;
            switch ((int)response.StatusCode)
            {
                case 0:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} (Сервер не отвечает){3}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
                case 200:
                // Here the body is read directly as a Customer rather than through the
                // BaseWithCustomer wrapper of the QR lookup, and a body status of 422 returns
                // false so GetPartner can map it to NotFound.
                case 422:
                    customer = JsonConvert.DeserializeObject<Customer>(response.Content);
                    if (customer.StatusCode == 422)
                    {
                        return false;
                    }
                    else if (customer.StatusCode == 200)
                    {
                        return true;
                    }
                    else
                    {
                        statusMessage = String.Format("{0}. {1}Ответ: {2} ({3})", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, customer.StatusCode, customer.Message);
                        return false;
                    }
                default:
                    statusMessage = String.Format("{0}. {1}Ответ: {2} ({3}){4}", EBonusesService.Maxbonus, Lang.ДанныеПоКлиентуНеПолучены, (int)response.StatusCode, response.StatusDescription, response.Content);
                    AppLogs.MessageLog(statusMessage, ELogStatus.Information);
                    return false;
            }
        }

        /// <summary>
        /// Регистрация контрагента через сервер Партнера
        /// </summary>
        /// <param name="client"></param>
        /// <returns>Обработанный код статуса</returns>
        public UniversalResponse Registration(ClientCommon client)
        {
            UniversalResponse response = new UniversalResponse();
            // Only the request token, PIN, names, email and birthday are copied; the phone is not
            // part of this payload.
            Customer customer = new Customer
            {
                RequestToken = client.Token,
                PIN = client.PIN,
                LastName = client.LastName,
                FirstName = client.FirstName,
                Email = client.Email,
                Birthday = client.Birthday,
            };

            // On failure the fresh UniversalResponse goes back unchanged; the reason appears only
            // in the log written by RegisterFinish.
            if (!RegisterFinish(customer))
            {
                return response;
            }

            response.IsResult = true;
            response.StatusCode = EStatusCode.Success;
            return response;
        }

        public bool ChangeBonuses(decimal paySum)
        {
            return true;
        }
    }
}
