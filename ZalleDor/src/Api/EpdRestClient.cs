/*
 * Sends authorized HTTP requests to the EPD API and turns the replies into EpdApiResult values
 * with readable error text. Execute obtains a bearer token through the auth service and sends a
 * JSON or binary body with RestSharp. It then dumps the exchange, logs failures through EpdLog and
 * wraps the status and body; on 401 it clears the stored token. EpdApiErrorText builds the Error
 * string from the response body, pulling messages out of JSON arrays of violations or JSON
 * objects. It also formats a whole result for display.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace ZalleDor.Api
{
    /// <summary>Текст ошибок ответа API ЭПД.</summary>
    internal static class EpdApiErrorText
    {
        /// <summary>
        /// Joins the error, the parsed body and the URL with blank lines between them. The body is
        /// skipped when it already contains the error text, and an all-empty result gives a generic
        /// message.
        /// </summary>
        public static string Format(ZalleDor.Models.EpdApiResult result)
        {
            if (result == null) return "Неизвестная ошибка.";

            var sb = new System.Text.StringBuilder();
            if (!string.IsNullOrWhiteSpace(result.Error))
                sb.AppendLine(result.Error.Trim());

            if (!string.IsNullOrWhiteSpace(result.Content))
            {
                var detail = FormatResponseBody(result.Content);
                if (!string.IsNullOrWhiteSpace(detail) &&
                    (result.Error == null ||
                     detail.IndexOf(result.Error, System.StringComparison.OrdinalIgnoreCase) < 0))
                {
                    if (sb.Length > 0) sb.AppendLine();
                    sb.AppendLine(detail);
                }
            }

            if (!string.IsNullOrWhiteSpace(result.UsedUrl))
            {
                if (sb.Length > 0) sb.AppendLine();
                sb.AppendLine(result.UsedUrl);
            }

            return sb.Length > 0 ? sb.ToString().Trim() : "Ошибка запроса к API ЭПД.";
        }

        /// <summary>
        /// Prefers the formatted body, then the transport error, then the bare status. For example,
        /// 400 with body {"message":"x"} gives "HTTP 400: x".
        /// </summary>
        public static string BuildHttpError(int statusCode, string content, string transportError)
        {
            if (!string.IsNullOrWhiteSpace(content))
            {
                var body = FormatResponseBody(content);
                if (!string.IsNullOrWhiteSpace(body))
                    return "HTTP " + statusCode + ": " + body;
            }

            if (!string.IsNullOrWhiteSpace(transportError))
                return "HTTP " + statusCode + ": " + transportError;

            return "HTTP " + statusCode;
        }

        /// <summary>
        /// JSON that fails to parse or yields no message falls through to the raw text, which is
        /// cut to 4000 characters plus an ellipsis.
        /// </summary>
        private static string FormatResponseBody(string content)
        {
            if (string.IsNullOrWhiteSpace(content)) return null;
            var trimmed = content.Trim();
            try
            {
                // A JSON array is read as a list of violations, one line per item. An array whose
                // items all format to blank falls through to the raw text.
                if (trimmed.StartsWith("["))
                {
                    var arr = JArray.Parse(trimmed);
                    var lines = arr.Select(FormatViolation).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
                    if (lines.Count > 0) return string.Join(System.Environment.NewLine, lines);
                }

                if (trimmed.StartsWith("{"))
                {
                    var o = JObject.Parse(trimmed);
                    // Uses whichever comes first among message, error and error_description.
                    var msg = o["message"] ?? o["error"] ?? o["error_description"];
                    if (msg != null && !string.IsNullOrWhiteSpace(msg.ToString())) return msg.ToString();
                }
            }
            catch
            {
                // вернём сырой текст ниже
            }

            if (trimmed.Length > 4000) return trimmed.Substring(0, 4000) + "…";
            return trimmed;
        }

        /// <summary>
        /// Strings pass through unchanged. An object becomes "severity path: message", using key
        /// when there is no path, or just the bare message. An object without a message is returned
        /// as compact JSON.
        /// </summary>
        private static string FormatViolation(JToken token)
        {
            if (token == null) return null;
            if (token.Type == JTokenType.String) return token.ToString();
            var message = token["message"]?.ToString();
            var path = token["path"]?.ToString();
            var key = token["key"]?.ToString();
            var sev = token["severity"]?.ToString();
            if (!string.IsNullOrWhiteSpace(message))
            {
                // Trim drops the leading space when severity is absent, so path a with message m
                // gives "a: m".
                if (!string.IsNullOrWhiteSpace(path))
                    return (sev + " " + path + ": " + message).Trim();
                if (!string.IsNullOrWhiteSpace(key))
                    return (sev + " " + key + ": " + message).Trim();
                return message;
            }
            return token.ToString(Newtonsoft.Json.Formatting.None);
        }
    }

    internal static class EpdRestClient
    {
        /// <summary>
        /// Setting ensureToken to false skips the token check, but a missing access token still
        /// fails before any request is sent. A null auth fails at once.
        /// </summary>
        public static ZalleDor.Models.EpdApiResult Execute(
            EpdAuthService auth,
            Method method,
            string url,
            string body = null,
            byte[] binaryBody = null,
            string contentType = null,
            string accept = null,
            bool ensureToken = true,
            string dumpLabel = null)
        {
            if (auth == null)
            {
                return ZalleDor.Models.EpdApiResult.Fail("Нет сервиса авторизации ЭПД.", null);
            }

            if (ensureToken)
            {
                var tokenResult = auth.EnsureToken(false);
                if (!tokenResult.Ok) return tokenResult;
            }

            if (string.IsNullOrWhiteSpace(auth.AccessToken))
            {
                return ZalleDor.Models.EpdApiResult.Fail("Нет access_token.", url);
            }

            try
            {
                // Sets TLS 1.2 on the global ServicePointManager, which affects the whole process.
                // Each call builds a new client with a 60 s timeout.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var client = new RestClient(url) { Timeout = 60000 };
                var request = new RestRequest(method);
                request.AddHeader("Authorization", "Bearer " + auth.AccessToken);
                if (!string.IsNullOrWhiteSpace(accept)) request.AddHeader("Accept", accept);
                if (!string.IsNullOrWhiteSpace(contentType)) request.AddHeader("Content-Type", contentType);

                // A binary body takes precedence over a string body. Without a content type, they
                // default to application/octet-stream and application/json respectively.
                if (binaryBody != null)
                {
                    request.AddParameter(contentType ?? "application/octet-stream", binaryBody, ParameterType.RequestBody);
                }
                else if (body != null)
                {
                    request.AddParameter(contentType ?? "application/json", body, ParameterType.RequestBody);
                }

                var startedAt = System.DateTime.Now;
                IRestResponse response = client.Execute(request);
                // The dump label defaults to "ЭПД" followed by the method and the URL.
                LormeVan.BusinesLogic.CurlHttpDump.TryLogRest(
                    dumpLabel ?? "ЭПД " + method + " " + url,
                    client,
                    request,
                    response,
                    startedAt);

                var respBody = response.Content ?? string.Empty;
                int code = (int)response.StatusCode;
                EpdLog.HttpResponse(method.ToString(), url, code, respBody, response.ErrorMessage);

                // Only 2xx counts as success. Raw bytes are kept alongside the text so that binary
                // replies are not lost to text decoding.
                if (code >= 200 && code < 300)
                {
                    var success = ZalleDor.Models.EpdApiResult.Success(respBody, url, response.StatusCode);
                    success.RawBytes = response.RawBytes;
                    return success;
                }

                // A 401 clears the stored token through the auth service.
                if (response.StatusCode == HttpStatusCode.Unauthorized) auth.ClearToken();

                return new ZalleDor.Models.EpdApiResult
                {
                    Ok = false,
                    StatusCode = response.StatusCode,
                    Content = respBody,
                    UsedUrl = url,
                    Error = EpdApiErrorText.BuildHttpError(code, respBody, response.ErrorMessage)
                };
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged as critical and returned as a failed result that carries
                // the exception message and the URL.
                LormeVan.BusinesLogic.AppLogs.MessageLog(ex, "ЭПД: HTTP " + method + " " + url, LormeVan.BusinesLogic.ELogStatus.Critical, false, true);
                return ZalleDor.Models.EpdApiResult.Fail(ex.Message, url);
            }
        }
    }
}
