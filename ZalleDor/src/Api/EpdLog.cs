/*
 * Writes a warning for each non-2xx HTTP response of the EPD API and does nothing on success. Long
 * bodies are shortened so the log stays readable.
 */
using LormeVan.BusinesLogic;

namespace ZalleDor.Api
{
    /// <summary>Журнал неуспешных HTTP-ответов ЭПД с префиксом FAIL.</summary>
    public static class EpdLog
    {
        private const int MaxFailDetailChars = 400;

        public static void HttpResponse(string method, string url, int statusCode, string content, string transportError = null)
        {
            if (statusCode >= 200 && statusCode < 300) return;

            // A transport error takes precedence over the body; otherwise the body is cut to 400
            // characters.
            var detail = !string.IsNullOrWhiteSpace(transportError)
                ? transportError
                : Truncate(content ?? "", MaxFailDetailChars);

            AppLogs.Warning(
                $"ЭПД HTTP FAIL {statusCode} {method} {url}" +
                (string.IsNullOrWhiteSpace(detail) ? "" : "\n" + detail));
        }

        public static string Truncate(string text, int max)
        {
            if (string.IsNullOrEmpty(text) || text.Length <= max) return text ?? "";
            // Beyond max, keeps the first max characters and appends a note with the full length.
            // For example, 1000 characters with max 400 give 400 characters plus the note.
            return text.Substring(0, max) + "\n… (обрезано, всего " + text.Length + " символов)";
        }
    }
}
