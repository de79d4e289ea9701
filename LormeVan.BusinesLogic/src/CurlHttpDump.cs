/*
 * TryLogRest turns a RestSharp client, request and response into plain strings and hands them to
 * WriteExchange. WriteExchange formats one block with timings, request, a curl.exe line and the
 * response, and appends it to a session file. On the first write, EnsureSessionFile creates that
 * file and stores its path in a static field. Every later exchange in the process appends to the
 * same file. All writes happen under one lock.
 */
namespace LormeVan.BusinesLogic {

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using RestSharp;

	/// <summary>
	/// Полный дамп обменов с сервером + удобная строка curl.exe для техподдержки (Windows CMD).
	/// Включается Curl_HttpDump = true в Settings
	/// </summary>
	public static class CurlHttpDump {

	//// ---Интеграция с инфо о HTTP--- ////

		static readonly Object Sync = new Object();
		/// <summary>
		/// Null until the first exchange is written. It is set once, by EnsureSessionFile, and only
		/// while Sync is held.
		/// </summary>
		private static string _sessionFile;

		/// <summary>
		/// Read on every call, so changing the setting takes effect at the next exchange without
		/// reopening the file.
		/// </summary>
		public static bool IsEnabled => CurrentSettings_v2.Curl_HttpDump;
		public static string BuildCurl(string method, string url, IEnumerable<KeyValuePair<string, string>> headers, string body) {
			StringBuilder sb = new StringBuilder();
			sb.Append("curl.exe");
			// A null method is treated as GET. For GET, -X is left out because GET is curl's
			// default.
			string m = (method ?? "GET").ToUpperInvariant();
			if (m != "GET") sb.Append(" -X ").Append(m);
				// The URL is always quoted. Each later option starts with " ^" plus a line break,
				// which continues the command onto the next line in CMD.
				sb.Append(" \"").Append(EscapeForCmd(url)).Append("\"");
			// Headers with blank names are skipped, and null values are written as empty strings.
			if (headers != null) foreach (var h in headers) if (!string.IsNullOrWhiteSpace(h.Key)) sb.Append(" ^\r\n  -H \"").Append(EscapeForCmd(h.Key)).Append(": ").Append(EscapeForCmd(h.Value ?? "")).Append("\"");
			// A body is added only for methods other than GET and HEAD. For example, a POST with
			// body {"a":1} becomes --data-binary "{\"a\":1}".
			if (!string.IsNullOrEmpty(body) && m != "GET" && m != "HEAD") sb.Append(" ^\r\n  --data-binary \"").Append(EscapeForCmd(body)).Append("\"");
			return sb.ToString();
		}
		public static void TryLogRest(String title, RestClient client, RestRequest request, IRestResponse response, DateTime startedUtcOrLocal) {
			if (!IsEnabled || client == null || request == null) return;
			// Any failure while gathering or writing is logged and swallowed, so the HTTP caller
			// never sees an exception from logging.
			try {
				string fullUrl;
				// BuildUri includes the query parameters. If it throws, the URL falls back to
				// BaseUrl, or to an empty string when BaseUrl is null.
				try { fullUrl = client.BuildUri(request).ToString(); } catch { fullUrl = client.BaseUrl != null ? client.BaseUrl.ToString() : ""; }

				string method = request.Method.ToString().ToUpperInvariant();
				List<KeyValuePair<string, string>> hdr = new List<KeyValuePair<string, string>>();
				foreach (Parameter p in request.Parameters.Where(x => x.Type == ParameterType.HttpHeader)) hdr.Add(new KeyValuePair<string, string>(p.Name, p.Value?.ToString() ?? ""));

				// Тело: для POST/PUT обычно ParameterType.RequestBody; иначе — параметры GET в query
				Parameter bodyParam = request.Parameters.FirstOrDefault(x => x.Type == ParameterType.RequestBody);
				string bodyStr = "";
				byte[] raw = bodyParam?.Value as byte[];

				// A byte[] body is reduced to its size, for example "(binary, 512 bytes)" for a
				// 512-byte upload. Any other body value is written with ToString.
				if (raw != null) bodyStr = "(binary, " + raw.Length + " bytes)"; else if (bodyParam?.Value != null) bodyStr = bodyParam.Value.ToString() ?? ""; //// Логирование BODY
				// With no body, GetOrPost parameters are joined as name=value pairs without URL
				// encoding, for example "a=1&b=x". For GET this text shows only in the log block,
				// because BuildCurl drops bodies for GET.
				if (string.IsNullOrEmpty(bodyStr)) {
					var query = request.Parameters.Where(x => x.Type == ParameterType.GetOrPost).ToList();
					if (query.Count > 0) bodyStr = string.Join("&", query.Select(p => $"{p.Name}={p.Value}"));
				}

				// With no response, the status is 0 and the response headers and body are empty.
				int statusCode = response != null ? (int)response.StatusCode : 0;
				string respBody = response?.Content ?? "";
				string respHdr = "";
				if (response?.Headers != null) respHdr = string.Join("\r\n", response.Headers.Select(h => "  " + h.Name + ": " + h.Value));
				// The finish time is taken here, after the response exists. WriteExchange prints
				// started as local time and converts it with ToUniversalTime, which leaves a
				// Utc-kind value unchanged.
				WriteExchange(title, method, fullUrl, hdr, bodyStr, statusCode, respHdr, respBody, startedUtcOrLocal, DateTime.Now);
			} catch (Exception ex) { try { AppLogs.MessageLog(ex, "CurlHttpDump.TryLogRest", ELogStatus.Warning, false, true); } catch { } }

		}
		public static void WriteExchange(String title, string method, string url, IEnumerable<KeyValuePair<string, string>> headers, string body, int statusCode, string responseHeaders, string responseBody, DateTime started, DateTime finished) {
			if (!IsEnabled) return;
			// The lock makes file creation happen once and keeps blocks from concurrent threads
			// from interleaving. AppendAllText opens and closes the file on every block.
			lock (Sync) {
				EnsureSessionFile();
				string curl = BuildCurl(method, url, headers, body);
				StringBuilder sb = new StringBuilder();
				sb.AppendLine();
				sb.AppendLine("================================================================================");
				sb.AppendLine(title ?? "HTTP");
				sb.AppendLine("================================================================================");
				sb.AppendLine("Начало (лок.): " + started.ToString("yyyy-MM-dd HH:mm:ss.fff"));
				sb.AppendLine("Конец (лок.):  " + finished.ToString("yyyy-MM-dd HH:mm:ss.fff"));
				sb.AppendLine("UTC начала:    " + started.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fff") + "Z");
				sb.AppendLine("UTC конца:     " + finished.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fff") + "Z");
				sb.AppendLine();
				sb.AppendLine("--- ЗАПРОС ---");
				sb.AppendLine("Метод: " + method);
				sb.AppendLine("URL:   " + url);
				sb.AppendLine("Заголовки:");
				if (headers != null) foreach (var h in headers) sb.AppendLine("  " + h.Key + ": " + h.Value);
				sb.AppendLine("Тело:");
				sb.AppendLine(string.IsNullOrEmpty(body) ? "(пусто)" : body);
				sb.AppendLine();
				sb.AppendLine("--- CURL ---");
				sb.AppendLine(curl);
				sb.AppendLine();
				sb.AppendLine("--- ОТВЕТ ---");
				sb.AppendLine("HTTP статус: " + statusCode);
				sb.AppendLine("Заголовки ответа:");
				sb.AppendLine(string.IsNullOrWhiteSpace(responseHeaders) ? "  (нет)" : responseHeaders);
				sb.AppendLine("Тело ответа:");
				sb.AppendLine(string.IsNullOrEmpty(responseBody) ? "(пусто)" : responseBody);
				sb.AppendLine();
				File.AppendAllText(_sessionFile, sb.ToString(), Encoding.UTF8);
			}
		}
		private static void EnsureSessionFile() {
			if (!string.IsNullOrEmpty(_sessionFile)) return;

			// Folder: CommonApplicationData\TeltaRex\LormeVan\HttpDump. CreateDirectory does
			// nothing if the folder already exists.
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TeltaRex\\LormeVan\\", "HttpDump");
			Directory.CreateDirectory(path);
			// The file is named after the session start time, to the second. Its header records
			// the machine name, domain and user, start time and full path.
			_sessionFile = Path.Combine(path, "CurlHttpDump_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
			StringBuilder h = new StringBuilder();
			h.AppendLine("HTTP dump для техподдержки (Curl_HttpDump)");
			h.AppendLine("ПК: " + Environment.MachineName);
			h.AppendLine("Пользователь: " + Environment.UserDomainName + "\\" + Environment.UserName);
			h.AppendLine("Старт сессии: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			h.AppendLine("Файл: " + _sessionFile);
			h.AppendLine();
			File.WriteAllText(_sessionFile, h.ToString(), Encoding.UTF8);
			// Logged once per process, when the file is created.
			AppLogs.MessageLog("Curl_HttpDump включён. Файл: " + _sessionFile, ELogStatus.Warning, false);
		}
		/// <summary>
		/// Null or empty input gives "". Otherwise backslashes are doubled and quotes get a
		/// backslash, so a"b\c becomes a\"b\\c.
		/// </summary>
		private static string EscapeForCmd(string value) {
			if (string.IsNullOrEmpty(value)) return "";
			return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}
	}
}
