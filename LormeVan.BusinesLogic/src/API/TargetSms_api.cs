/*
 * Sends one SMS per call through an HTTP gateway that takes every value as a GET query parameter.
 * The constructor reads the login and password from configuration once and decrypts them, and Send
 * reuses them together with the sender given at construction. Send reports success as a bool and
 * does not throw on a failed reply.
 */
using RestSharp;

namespace LormeVan.BusinesLogic.API
{
    public class TargetSms_api
    {
        private static string ApiURL => CurrentSettings_v2.HostTargetSms + "/sendsms.php";
        public string Login { get; set; }
        public string Password { get; set; }
        public string Sender { get; set; }
        public TargetSms_api(string sender)
        {
            Sender = sender;
            Login = Configuration_v2.Get("SMSServiceLogin", 0);
            // A blank stored value becomes an empty string without calling Decrypt; otherwise the
            // stored text is decrypted with fixed parameters. The password below is handled the
            // same way.
            Login = string.IsNullOrWhiteSpace(Login) ? string.Empty : Crypto.Decrypt(Login, "<passphrase>", "<salt>", "SHA1", 2, "<init-vector>", 256);
            Password = Configuration_v2.Get("SMSServicePassword", 0);
            Password = string.IsNullOrWhiteSpace(Password) ? string.Empty : Crypto.Decrypt(Password, "<passphrase>", "<salt>", "SHA1", 2, "<init-vector>", 256);
        }
        public bool Send(string message, string phone)
        {
            // A new client is created for each call, and the message text travels in the URL query
            // string rather than in a body.
            var client = new RestClient(ApiURL);
            var request = new RestRequest();
            request.Method = Method.GET;
            request.AddParameter("user", Login, ParameterType.QueryString);
            request.AddParameter("pwd", Password, ParameterType.QueryString);
            // The delivery name is fixed and does not depend on the sender.
            request.AddParameter("name_delivery", "TeltaRex", ParameterType.QueryString);
            request.AddParameter("sadr", Sender, ParameterType.QueryString);
            request.AddParameter("text", message, ParameterType.QueryString);
            request.AddParameter("dadr", phone, ParameterType.QueryString);

            var resp = client.Get(request);
            if (resp == null)
            {
                AppLogs.MessageLog("Не удалось получить информацию от https://sms.targetsms.ru/sendsms.php", ELogStatus.Warning, false);
                return false;
            }
            // Transport failures and any status outside 200–299 count as failure. For example, a
            // 500 reply logs its ResponseStatus, the number 500 and the error message, then
            // returns false.
            if (resp.ResponseStatus != ResponseStatus.Completed || (int)resp.StatusCode < 200 || (int)resp.StatusCode >= 300)
            {
                AppLogs.MessageLog("Не удалось получить информацию от https://sms.targetsms.ru/sendsms.php: " + resp.ResponseStatus + " " + (int)resp.StatusCode + " " + resp.ErrorMessage, ELogStatus.Warning, false);
                return false;
            }
            var response = resp.Content;
            // The gateway can answer 2xx with an error text. Any body containing lowercase "error"
            // is logged at Information level and treated as not sent; the check is case-sensitive.
            if (response.Contains("error"))
            {
                AppLogs.MessageLog(response, ELogStatus.Information, false);
                return false;
            }
            // These two exact replies also mean failure but are not logged. Every other 2xx body
            // counts as sent.
            if (response == "Укажите номер телефона" || response == "Не верный логин или пароль")
            {
                return false;
            }
            return true;
        }
    }
}
