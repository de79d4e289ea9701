/*
 * Looks up a product name by barcode and reads a remaining-requests balance from two HTTP services
 * whose hosts come from CurrentSettings_v2. The class is also the shape of the JSON reply: both
 * methods deserialize the response body into an Olegon and read status, names or tries from it.
 * Get is asynchronous and reports through a BarcodeService whose IsResult marks success. GetBalans
 * is synchronous and returns text. Neither method lets an exception out; both log it and return
 * null instead.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Класс для работы с barcodes.olegon.ru
    /// </summary>
    public class Olegon
    {
        /// <summary>
        /// Expression-bodied, so the host is read from CurrentSettings_v2 on each access and a
        /// changed setting applies to the next request.
        /// </summary>
        private static string ApiURL => CurrentSettings_v2.HostOlegon + "/api/card/name";
        private static string ApiURLBalance => CurrentSettings_v2.HostOlegonBilling + "/api/card/billing/0";

        public int status { get; set; }
        public IList<string> names { get; set; }
        public long tries { get; set; }

        public static async Task<BarcodeService> Get(string Barcode)
        {
            var itemFound = new BarcodeService();
            try
            {
                // Without a configured key no request is made, but the empty result still passes
                // through finally, so a warning is logged.
                if (string.IsNullOrWhiteSpace(CurrentSettings_v2.OlegonAPI)) return itemFound;
                var client = new RestClient($"{ApiURL}/{Barcode}/{CurrentSettings_v2.OlegonAPI}");
                var request = new RestRequest();
                request.Method = Method.GET;
                var restResponse = await client.ExecuteGetTaskAsync(request);
                if (restResponse == null)
                {
                    itemFound.Message = $"Не удалось получить информацию от {ApiURL}";
                    return itemFound;
                }
                // The HTTP status code is not checked; whatever body arrives is parsed, and only
                // the first entry of names becomes the item name.
                var eventsResult = JsonConvert.DeserializeObject<Olegon>(restResponse.Content);
                if (eventsResult == null || eventsResult.names.Count == 0) return itemFound;
                itemFound.Name = eventsResult.names[0];
                itemFound.IsResult = true;
                return itemFound;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
                // Callers get null here but an unsuccessful BarcodeService on the other failure
                // paths, so both must be handled.
                return null;
            }
            finally
            {
                if (!itemFound.IsResult)
                {
                    AppLogs.Warning(itemFound.Message);
                }
            }
        }
        public static string GetBalans(string ApiKey)
        {
            try
            {
                var client = new RestClient($"{ApiURLBalance}/{ApiKey}");
                var request = new RestRequest();
                request.Method = Method.GET;
                var restResponse = client.Get(request);
                if (restResponse == null)
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURLBalance}", ELogStatus.Warning, true);
                    return string.Empty;
                }
                var eventsResult = JsonConvert.DeserializeObject<Olegon>(restResponse.Content);
                // Success is judged by the status field inside the JSON body, not by the HTTP
                // status code.
                if (eventsResult == null || eventsResult.status != 200)
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURLBalance}", ELogStatus.Warning, true);
                    return string.Empty;
                }
                // For example, a body with status 200 and tries 42 gives "42". An empty string
                // means there was no usable reply, and null means an exception was logged.
                return eventsResult.tries.ToString();
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
                return null;
            }
        }
    }
}
