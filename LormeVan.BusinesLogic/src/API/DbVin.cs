/*
 * Queries a VIN lookup service over REST and maps its JSON reply onto DbVinResponse. Get builds a
 * GET to /api/v1/vin/{vin} against the host in the current settings. It logs any failure: no
 * response, status 0, a non-OK status or an exception. On every failure it returns null, so
 * callers must check for null rather than catch.
 */
using LormeVan.Resources;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;

namespace LormeVan.BusinesLogic.API
{
    public class DbVin
    {
        private const string API_NAME = "db.vin";
        /// <summary>
        /// Read from settings on every access, so a changed host takes effect on the next call
        /// without a restart.
        /// </summary>
        private static string ENTRY_POINT => CurrentSettings_v2.HostDbVin;

        public static DbVinResponse Get(string vin)
        {
            DbVinResponse result = null;
            try
            {
                var restClient = new RestClient(ENTRY_POINT);

                var request = new RestRequest("/api/v1/vin/{vin}", Method.GET);
                request.AddUrlSegment("vin", vin);

                // These ServicePointManager settings apply to the whole process, not just this
                // request, and forcing Tls12 also affects other HTTP clients that run later.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = restClient.Get(request);
                if (response == null)
                {
                    AppLogs.Warning("Не удалось получить информацию от {0}", API_NAME);
                    return result;
                }

                var ResponseBody = string.Empty;
                switch (response.StatusCode)
                {
                    // RestSharp reports status 0 when no HTTP reply arrived, for example on a
                    // connection failure. It is logged as "server not responding" and gives null.
                    case (HttpStatusCode)0: AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} (Сервер не отвечает){2}", API_NAME, (int)response.StatusCode, response.Content)); return result;
                    case HttpStatusCode.OK: ResponseBody = string.Format("{0}. Подключение установлено. Ответ сервера: {1}", API_NAME, response.Content); break;
                    default: AppLogs.Warning(string.Format("{0}. " + Lang.НеУдалосьПолучитьСостояние + "Ответ: {1} ({2}){3}", API_NAME, (int)response.StatusCode, response.StatusDescription, response.Content)); return result;
                }

                // Reached only for HTTP 200. The body is deserialized as is, with no check that
                // the VIN in the reply matches the one requested.
                result = response.Content.ToDeSerializeJson<DbVinResponse>();
                return result;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [DbVin.Get]");
                return result;
            }
        }

    }

    /// <summary>
    /// JSON shape of the VIN reply. Property names follow the service's camelCase keys through
    /// JsonProperty, so renaming a C# property does not change the mapping.
    /// </summary>
    public class DbVinResponse
    {
        [JsonProperty("vin")]
        public string Vin { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        /// <summary>
        /// Non-nullable, so a missing year key reads as 0. Mileage and Price are nullable, so
        /// absence stays distinguishable from zero.
        /// </summary>
        [JsonProperty("year")]
        public int Year { get; set; }

        [JsonProperty("mileage")]
        public int? Mileage { get; set; }

        [JsonProperty("price")]
        public decimal? Price { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("registrationCountry")]
        public string RegistrationCountry { get; set; }

        [JsonProperty("fuelType")]
        public string FuelType { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("bodyType")]
        public string BodyType { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("vehicleHistory")]
        public string VehicleHistory { get; set; }

        [JsonProperty("stolenCheck")]
        public string StolenCheck { get; set; }

        [JsonProperty("vinDecoder")]
        public string VinDecoder { get; set; }
    }
}
