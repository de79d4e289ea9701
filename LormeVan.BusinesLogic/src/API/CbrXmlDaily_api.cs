/*
 * Downloads the daily rates JSON from the configured central bank host on every call and returns
 * the ruble rate for one of three currencies. Any failure ends as a logged 0, so callers cannot
 * tell it apart from an unsupported currency.
 */
using LormeVan.BusinesLogic.API.Currencies;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace LormeVan.BusinesLogic.API
{
    public class CbrXmlDaily_api
    {
        /// <summary>
        /// Rebuilt from the host setting on each read, so a changed host applies on the next call.
        /// </summary>
        private static string ApiURL => CurrentSettings_v2.HostCbr + "/daily_json.js";

        /// <summary>
        /// Returns the rate in rubles for one unit of the currency, or 0 for an unknown currency or
        /// on any failure.
        /// </summary>
        public static decimal GetExchangeRate(string OutCurrency)
        {
            try
            {
                var restClient = new RestClient(ApiURL);

                var request = new RestRequest();
                request.Method = Method.GET;
                var response = restClient.Get(request);
                if (response == null)
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURL}", ELogStatus.Warning);
                    return 0M;
                }
                var result = JsonConvert.DeserializeObject<CbrXmlDaily>(response.Content);
                if (result == null)
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURL}", ELogStatus.Warning);
                    return 0M;
                }

                // Matching is exact and case-sensitive, so "usd", " USD" or null fall to the
                // default 0.
                switch (OutCurrency)
                {
                    // A reply lacking Valute or this currency throws here, and the catch turns it
                    // into 0.
                    case "EUR": return Convert.ToDecimal(result.Valute.EUR.Value);
                    case "USD": return Convert.ToDecimal(result.Valute.USD.Value);
                    case "CNY": return Convert.ToDecimal(result.Valute.CNY.Value);
                    default: return 0M;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
                return 0M;
            }
        }
    }
}
