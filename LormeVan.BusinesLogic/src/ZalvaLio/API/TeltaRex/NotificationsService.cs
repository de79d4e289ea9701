/*
 * Talks to a notification web service at ListenMessageAddress over HTTP POST, sending the machine
 * name as a JSON string body. The static flag isRegistraion records a successful registration.
 * Each fetch method calls RegistrationPC first while the flag is false, and returns empty if it
 * stays false, so no fetch is sent before registration succeeds. Errors and non-OK responses are
 * written to the file log at Warning level and become an empty string.
 */
using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ZalvaLio.API.TeltaRex
{
    public class NotificationsService
    {
        /// <summary>
        /// Set only after an OK response and never reset in this class, so after one success the
        /// fetch methods stop re-registering even if later calls fail.
        /// </summary>
        private static bool isRegistraion = false;
        public static void RegistrationPC()
        {
            try
            {
                // Serializing a bare string yields a quoted JSON string; a machine named PC-01 is
                // sent as the body "PC-01". Indented has no effect on a single value.
                string json = JsonConvert.SerializeObject(Environment.MachineName, Formatting.Indented);
                var client= new RestClient("http://" + CurrentSettings_v2.ListenMessageAddress + "/api/registration/");
                var request = new RestRequest();
                // Both the request and the client get a 5000 ms limit here; the fetch methods set
                // none.
                request.Timeout= (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                request.Method = Method.POST;
                request.AddHeader("Content-type", "application/json");
                request.AddParameter("", json, "application/json", ParameterType.RequestBody);
                client.Timeout= (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                var response = client.Post(request);
                // A null response returns without logging and leaves the flag false, so the next
                // fetch tries to register again.
                if (response == null)
                {
                    return;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog("Не удалось отправить информацию в сервис " + CurrentSettings_v2.ListenMessageAddress + "/api/registration, ответ: " + response.Content, ELogStatus.Warning);
                    return;
                }
                // Success is logged with Warning status, the same level used for the failures.
                AppLogs.MessageLog("Регистрация в сервисе " + CurrentSettings_v2.ListenMessageAddress + "/api/registration, прошла успешно", ELogStatus.Warning);
                isRegistraion = true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog("[RegistrationPC()]. Возникла ошибка при регистрации в веб-сервисе.\n" + ex.Message, ELogStatus.Warning);
            }
        }


        /// <summary>
        /// The method contains no await, so registration and the POST both run synchronously on the
        /// calling thread, and the Task is already completed when it is returned.
        /// </summary>
        public static async Task<string> GetNotifications() 
        {
            try 
            {
                // Registers lazily; if registration still fails, the method returns an empty
                // string without calling getcallwaiter.
                if (!isRegistraion)
                {
                    RegistrationPC();
                }
                if (!isRegistraion) 
                {
                    return string.Empty;
                }
                string json = JsonConvert.SerializeObject(Environment.MachineName, Formatting.Indented);
                var client= new RestClient("http://" + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/getcallwaiter/");
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Content-type", "application/json");
                request.AddParameter("", json, "application/json", ParameterType.RequestBody);
                // client.Post blocks until the service answers; a null response returns empty
                // without logging.
                var response = client.Post(request);
                if (response == null)
                {
                    return string.Empty;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog("Не удалось получить информацию из сервиса " + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/getcallwaiter/, ответ: " + response.Content, ELogStatus.Warning);
                    return string.Empty;
                }
                isRegistraion = true;
                // Returns the raw response body unparsed, so an empty string can mean failure, no
                // response or an empty body.
                return response.Content;

            }
            catch (Exception ex) 
            {
                AppLogs.MessageLog("[GetNotifications]. Возникла ошибка при получении информации.\n" + ex.Message, ELogStatus.Warning);
                return string.Empty;
            }
           
        }

        /// <summary>
        /// Follows the same flow as GetNotifications against the getneworder endpoint, also
        /// returning the body unparsed.
        /// </summary>
        public static async Task<string> GetDataPrint()
        {
            try
            {
                if (!isRegistraion)
                {
                    RegistrationPC();
                }
                if (!isRegistraion)
                {
                    return string.Empty;
                }
                string json = JsonConvert.SerializeObject(Environment.MachineName, Formatting.Indented);
                var client = new RestClient("http://" + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/getneworder/");
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Content-type", "application/json");
                request.AddParameter("", json, "application/json", ParameterType.RequestBody);
                var response = client.Post(request);
                if (response == null)
                {
                    return string.Empty;
                }
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    AppLogs.MessageLog("Не удалось получить информацию из сервиса " + CurrentSettings_v2.ListenMessageAddress + "/api/restaurant/getneworder/, ответ: " + response.Content, ELogStatus.Warning);
                    return string.Empty;
                }
                isRegistraion = true;
                return response.Content;

            }
            catch (Exception ex)
            {
                // Errors reach only the file log, with the exception message; no dialog is shown,
                // since activeMessage keeps its false default.
                AppLogs.MessageLog("[GetDataPrint]. Возникла ошибка при получении информации.\n" + ex.Message, ELogStatus.Warning);
                return string.Empty;
            }
        }


    }
}
