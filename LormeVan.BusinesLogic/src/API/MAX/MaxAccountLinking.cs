/*
 * Holds models for a batch of incoming messages and a small blocking HTTP client built on libcurl
 * through P/Invoke. The message classes carry no JSON attributes, so their lower snake-case
 * property names must match the incoming keys exactly. In CurlHttp, Get and Post build the final
 * URL, then Perform initialises libcurl once per process, creates an easy handle, sets options,
 * pins the buffers libcurl reads or writes, runs the transfer and packs status, body text and
 * error text into a CurlResult. Every native list, handle and pin it creates is released in its
 * finally block, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.MAX
{
    /// <summary>
    /// Root of the reply: the list of updates and a long marker; updates stays null when the key is
    /// absent.
    /// </summary>
    public class MAX_Update
    {
        public List<Update> updates { get; set; }
        public long marker { get; set; }
    }
    public class Update
    {
        public Message message { get; set; }
        public long timestamp { get; set; }
        public string user_locale { get; set; }
        public string update_type { get; set; }
    }

    public class Message
    {
        public Recipient recipient { get; set; }
        public long timestamp { get; set; }
        public Body body { get; set; }
        public Sender sender { get; set; }
    }

    public class Recipient
    {
        public long chat_id { get; set; }
        public string chat_type { get; set; }
        public long user_id { get; set; }
    }

    public class Body
    {
        public string mid { get; set; }
        public long seq { get; set; }
        public string text { get; set; }
    }

    public class Sender
    {
        public long user_id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public bool is_bot { get; set; }
        public long last_activity_time { get; set; }
        public string name { get; set; }
    }

    internal static class CurlHttp
    {
        private const int CURL_ERROR_SIZE = 256;

        // libcurl init flags
        private const int CURL_GLOBAL_DEFAULT = 0x00000003;

        // curl_easy_setopt option ids (из curl.h): CURLOPT_XXX = CURLOPTTYPE + N
        // Строки: CURLOPT_BASE=10000
        // Long:   CURLOPT_BASE=0
        private enum CURLoption : int
        {
            /// <summary>
            /// Function-pointer options use a base of 20000, so CURLOPT_WRITEFUNCTION is 20011,
            /// while CURLOPT_URL is 10000 + 2 = 10002.
            /// </summary>
            CURLOPT_URL = 10000 + 2,
            CURLOPT_POSTFIELDS = 10000 + 15,
            CURLOPT_ACCEPT_ENCODING = 10000 + 102,
            CURLOPT_USERAGENT = 10000 + 18,
            CURLOPT_HTTPHEADER = 10000 + 23,
            CURLOPT_WRITEFUNCTION = 20000 + 11,
            CURLOPT_WRITEDATA = 10000 + 1,
            CURLOPT_ERRORBUFFER = 10000 + 10,
            CURLOPT_CAINFO = 10000 + 65,

            CURLOPT_POST = 0 + 47,
            CURLOPT_HTTPGET = 0 + 80,
            CURLOPT_POSTFIELDSIZE = 0 + 60,
            CURLOPT_SSLVERSION = 0 + 32,
            CURLOPT_SSL_VERIFYPEER = 0 + 64,
            CURLOPT_SSL_VERIFYHOST = 0 + 81,
            CURLOPT_FOLLOWLOCATION = 0 + 52,
            CURLOPT_TIMEOUT_MS = 0 + 155,
            CURLOPT_CONNECTTIMEOUT_MS = 0 + 156,
        }

        // curl_easy_getinfo* info ids
        private const int CURLINFO_RESPONSE_CODE = 0x200000 + 2;

        // CURLcode (minimal)
        private enum CURLcode : int
        {
            CURLE_OK = 0
        }

        // TLS constants
        private const int CURL_SSLVERSION_TLSv1_3 = 7;

        // ---- P/Invoke ----
        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_global_init(int flags);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr curl_easy_init();

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void curl_easy_cleanup(IntPtr easy_handle);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern CURLcode curl_easy_perform(IntPtr easy_handle);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr curl_easy_strerror(CURLcode code);

        /// <summary>
        /// Returns the new list head, which must replace the previous pointer; the caller owns the
        /// list and frees it with curl_slist_free_all.
        /// </summary>
        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "curl_slist_append")]
        private static extern IntPtr curl_slist_append(IntPtr list, string data);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void curl_slist_free_all(IntPtr list);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_easy_getinfo(IntPtr curl, int info, out long value);

        // setopt variants
        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_easy_setopt(IntPtr curl, CURLoption option, string value);

        /// <summary>
        /// The overload is picked from the C# argument: int literals bind to this long version,
        /// pinned addresses and delegate pointers to the IntPtr one, and strings are marshalled as
        /// temporary native copies, which works because libcurl copies string options.
        /// </summary>
        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_easy_setopt(IntPtr curl, CURLoption option, long value);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_easy_setopt(IntPtr curl, CURLoption option, IntPtr value);

        [DllImport("libcurl.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int curl_easy_setopt(IntPtr curl, CURLoption option, byte[] value);


        // write callback signature (из curl.h)
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate nuint CurlWriteCallback(IntPtr ptr, nuint size, nuint nmemb, IntPtr userdata);

        /// <summary>
        /// Guards the one-time curl_global_init in EnsureInit; _inited records that it succeeded.
        /// </summary>
        private static readonly object InitLock = new object();
        private static bool _inited;

        /// <summary>
        /// Appends query to baseUrl and sends a GET; timeoutMs bounds both connect time and total
        /// time, and the call blocks until libcurl finishes.
        /// </summary>
        public static CurlResult Get(string baseUrl, IDictionary<string, string> query, IDictionary<string, string> headers, int timeoutMs = 15000)
        {
            var url = BuildUrl(baseUrl, query);
            return Perform(url, "GET", null, null, headers, timeoutMs);
        }

        /// <summary>
        /// Sends body as a UTF-8 POST, with null treated as empty; a non-blank contentType becomes
        /// a Content-Type line added after the caller's headers.
        /// </summary>
        public static CurlResult Post(string baseUrl, IDictionary<string, string> query, string body, string contentType, IDictionary<string, string> headers, int timeoutMs = 15000)
        {
            var url = BuildUrl(baseUrl, query);
            return Perform(url, "POST", body ?? string.Empty, contentType, headers, timeoutMs);
        }

        /// <summary>
        /// Runs one synchronous transfer and reports transfer, HTTP and marshalling failures as Ok
        /// false with Error set. Only the method "POST", in any case, sends a body; every other
        /// value performs a GET.
        /// </summary>
        private static CurlResult Perform(string url, string method, string body, string contentType, IDictionary<string, string> headers, int timeoutMs)
        {
            // Called outside the try, so a failed global init or a missing libcurl.dll reaches the
            // caller as an exception rather than a CurlResult.
            EnsureInit();

            // Defaults describe a failed call, so each early return only has to fill Error.
            var result = new CurlResult { Ok = false, HttpStatusCode = 0, Content = string.Empty, Error = string.Empty };

            var easy = IntPtr.Zero;
            var slist = IntPtr.Zero;

            // Default handles report IsAllocated false, letting finally free only the ones
            // actually created.
            GCHandle writeStateHandle = default!;
            GCHandle postBufferHandle = default!;
            GCHandle errorBufferHandle = default!;

            try
            {
                easy = curl_easy_init();
                if (easy == IntPtr.Zero)
                {
                    result.Error = "libcurl: curl_easy_init returned NULL";
                    return result;
                }

                // собираем тело ответа в память
                var writeState = new WriteState();
                // Wraps the state in a handle so its address can travel through libcurl as
                // WRITEDATA and be turned back into the object in WriteCallback.
                writeStateHandle = GCHandle.Alloc(writeState);

                // The delegate is held in a local and kept alive past curl_easy_perform by
                // GC.KeepAlive; if it were collected, libcurl would call into a freed thunk.
                CurlWriteCallback writeCb = WriteCallback;
                var writeFnPtr = Marshal.GetFunctionPointerForDelegate(writeCb);

                // error buffer
                var err = new byte[CURL_ERROR_SIZE];
                // Pinned because libcurl writes error text into this buffer during the transfer;
                // 256 bytes is libcurl's required minimum.
                errorBufferHandle = GCHandle.Alloc(err, GCHandleType.Pinned);

                // base options
                curl_easy_setopt(easy, CURLoption.CURLOPT_ERRORBUFFER, errorBufferHandle.AddrOfPinnedObject());
                curl_easy_setopt(easy, CURLoption.CURLOPT_URL, url);
                // Redirects are followed, so the status read afterwards belongs to the final
                // response.
                curl_easy_setopt(easy, CURLoption.CURLOPT_FOLLOWLOCATION, 1);
                // Math.Max keeps both timeouts at 1 ms or more, so a 0 or negative timeoutMs never
                // reaches libcurl as 0, which it reads as no limit or its default.
                curl_easy_setopt(easy, CURLoption.CURLOPT_CONNECTTIMEOUT_MS, Math.Max(1, timeoutMs));
                curl_easy_setopt(easy, CURLoption.CURLOPT_TIMEOUT_MS, Math.Max(1, timeoutMs));
                curl_easy_setopt(easy, CURLoption.CURLOPT_ACCEPT_ENCODING, "");
                curl_easy_setopt(easy, CURLoption.CURLOPT_USERAGENT, "MiDays/1.0 (libcurl)");

                // TLS settings
                curl_easy_setopt(easy, CURLoption.CURLOPT_SSLVERSION, CURL_SSLVERSION_TLSv1_3);
                // Together with the TLS 1.3 minimum above, certificate and host name checks are
                // required, so a server offering only older TLS or a mismatched certificate fails
                // the transfer.
                curl_easy_setopt(easy, CURLoption.CURLOPT_SSL_VERIFYPEER, 1);
                curl_easy_setopt(easy, CURLoption.CURLOPT_SSL_VERIFYHOST, 2);

                // optional: CA bundle if you ship it
                var caBundle = TryGetCaBundlePath();
                // Only set when a bundle file is found next to the program; otherwise libcurl
                // keeps its built-in CA settings.
                if (!string.IsNullOrWhiteSpace(caBundle))
                {
                    curl_easy_setopt(easy, CURLoption.CURLOPT_CAINFO, caBundle);
                }

                // headers
                if (headers != null)
                {
                    foreach (var kv in headers)
                    {
                        // Blank keys are skipped and null values sent as empty: {"Authorization":
                        // "abc", "X": null} yields "Authorization: abc" and "X: ".
                        if (string.IsNullOrWhiteSpace(kv.Key)) continue;
                        var v = kv.Value ?? string.Empty;
                        var line = kv.Key + ": " + v;
                        // The list must outlive curl_easy_perform, so it is only freed in finally.
                        slist = curl_slist_append(slist, line);
                    }
                }

                // method/body
                if (string.Equals(method, "POST", StringComparison.OrdinalIgnoreCase))
                {
                    curl_easy_setopt(easy, CURLoption.CURLOPT_POST, 1);

                    if (!string.IsNullOrWhiteSpace(contentType))
                    {
                        slist = curl_slist_append(slist, "Content-Type: " + contentType);
                    }

                    // Pinned rather than passed as a string because POSTFIELDS keeps the pointer
                    // without copying and reads it during perform; POSTFIELDSIZE gives the exact
                    // byte count, so the body is sent by length, not up to a NUL, and "é" counts
                    // as 2 bytes.
                    var bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
                    postBufferHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    curl_easy_setopt(easy, CURLoption.CURLOPT_POSTFIELDS, postBufferHandle.AddrOfPinnedObject());
                    curl_easy_setopt(easy, CURLoption.CURLOPT_POSTFIELDSIZE, bytes.Length);
                }
                else
                {
                    curl_easy_setopt(easy, CURLoption.CURLOPT_HTTPGET, 1);
                }

                if (slist != IntPtr.Zero)
                {
                    // Attached only when at least one line exists, so an empty list pointer is
                    // never handed to libcurl.
                    curl_easy_setopt(easy, CURLoption.CURLOPT_HTTPHEADER, slist);
                }

                // write callback
                curl_easy_setopt(easy, CURLoption.CURLOPT_WRITEFUNCTION, writeFnPtr);
                // libcurl passes this handle back as userdata on each chunk, which is how
                // WriteCallback finds writeState.
                curl_easy_setopt(easy, CURLoption.CURLOPT_WRITEDATA, GCHandle.ToIntPtr(writeStateHandle));

                // perform
                var rc = curl_easy_perform(easy);
                GC.KeepAlive(writeCb);
                // On a transport failure the partial body received so far is still returned
                // together with the libcurl error text.
                if (rc != CURLcode.CURLE_OK)
                {
                    result.Error = BuildCurlError(rc, err);
                    result.Content = writeState.GetString();
                    return result;
                }

                // status
                long code = 0;
                // Ok is true only for 200 to 299: a 404 gives Ok false, Error "HTTP 404" and the
                // response body still in Content.
                curl_easy_getinfo(easy, CURLINFO_RESPONSE_CODE, out code);
                result.HttpStatusCode = (int)code;
                result.Content = writeState.GetString();
                result.Ok = code >= 200 && code < 300;
                if (!result.Ok)
                {
                    result.Error = string.Format("HTTP {0}", (int)code);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any managed exception during the transfer is reported through Error instead of
                // being thrown.
                result.Error = ex.Message;
                return result;
            }
            finally
            {
                // Native list and handle are released first, then the pins, so no pinned buffer is
                // freed while the easy handle pointing at it still exists.
                if (slist != IntPtr.Zero) curl_slist_free_all(slist);
                if (easy != IntPtr.Zero) curl_easy_cleanup(easy);

                if (postBufferHandle.IsAllocated) postBufferHandle.Free();
                if (writeStateHandle.IsAllocated) writeStateHandle.Free();
                if (errorBufferHandle.IsAllocated) errorBufferHandle.Free();
            }
        }

        /// <summary>
        /// Double-checked lock: the unlocked test skips locking after the first success, and the
        /// locked test stops two threads from both calling curl_global_init. On failure _inited
        /// stays false and the next call tries again.
        /// </summary>
        private static void EnsureInit()
        {
            if (_inited) return;
            lock (InitLock)
            {
                if (_inited) return;

                var rc = curl_global_init(CURL_GLOBAL_DEFAULT);
                if (rc != 0)
                {
                    throw new InvalidOperationException(string.Format("libcurl: curl_global_init failed ({0})", rc));
                }

                _inited = true;
            }
        }

        /// <summary>
        /// libcurl calls this for each received chunk of size * nmemb bytes; returning any other
        /// count makes it abort the transfer with a write error. The chunk is copied into a managed
        /// array and appended to the WriteState found through the userdata handle; a product above
        /// int.MaxValue, a missing state or any exception returns 0 and so stops the transfer.
        /// </summary>
        private static nuint WriteCallback(IntPtr ptr, nuint size, nuint nmemb, IntPtr userdata)
        {
            try
            {
                var total = checked((int)((ulong)size * (ulong)nmemb));
                if (total <= 0) return (nuint)0;

                var handle = GCHandle.FromIntPtr(userdata);
                var state = handle.Target as WriteState;
                if (state == null) return (nuint)0;

                var buf = new byte[total];
                Marshal.Copy(ptr, buf, 0, total);
                state.Append(buf, total);

                return (nuint)total;
            }
            catch
            {
                // возвращаем 0 => curl считает, что write вернул некорректно
                return (nuint)0;
            }
        }
        private static string BuildUrl(string baseUrl, IDictionary<string, string> query)
        {
            if (query == null || query.Count == 0) return baseUrl;

            var sb = new System.Text.StringBuilder();
            sb.Append(baseUrl);
            sb.Append(baseUrl.Contains("?") ? "&" : "?");

            var first = true;
            foreach (var kv in query)
            {
                if (string.IsNullOrWhiteSpace(kv.Key)) continue;
                if (!first) sb.Append("&");
                first = false;

                sb.Append(System.Net.WebUtility.UrlEncode(kv.Key));
                sb.Append("=");
                sb.Append(System.Net.WebUtility.UrlEncode(kv.Value ?? string.Empty));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Looks for cacert.pem, then curl-ca-bundle.crt, in the application base directory and
        /// returns the first that exists; no match or any I/O exception gives null.
        /// </summary>
        private static string TryGetCaBundlePath()
        {
            try
            {
                var baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
                var candidates = new[]
                {
                    System.IO.Path.Combine(baseDir, "cacert.pem"),
                    System.IO.Path.Combine(baseDir, "curl-ca-bundle.crt")
                };

                foreach (var c in candidates)
                {
                    if (System.IO.File.Exists(c)) return c;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds "&lt;code text&gt;: &lt;detail&gt;", where the detail is the error buffer read as
        /// ASCII, cut at the first NUL and trimmed; an empty detail returns the code text alone,
        /// and a null code text becomes "CURLcode=" plus the code.
        /// </summary>
        private static string BuildCurlError(CURLcode code, byte[] errorBuffer)
        {
            var msg = string.Empty;
            try
            {
                var s = Encoding.ASCII.GetString(errorBuffer ?? Array.Empty<byte>());
                var idx = s.IndexOf('\0');
                if (idx >= 0) s = s.Substring(0, idx);
                msg = s?.Trim();
            }
            catch { }

            var stage = Marshal.PtrToStringAnsi(curl_easy_strerror(code)) ?? string.Format("CURLcode={0}", code);

            if (string.IsNullOrWhiteSpace(msg))
                return stage;

            return stage + ": " + msg;
        }

        /// <summary>
        /// Outcome of one call: Ok only after a completed transfer with a 2xx status,
        /// HttpStatusCode 0 when no status was read, Content and Error never null, and Error empty
        /// on success.
        /// </summary>
        internal sealed class CurlResult
        {
            public bool Ok { get; set; }
            public int HttpStatusCode { get; set; }
            public string Content { get; set; }
            public string Error { get; set; }
        }

        /// <summary>
        /// Collects the response bytes and decodes them only at the end, so a multi-byte UTF-8
        /// character split across two chunks still decodes correctly.
        /// </summary>
        private sealed class WriteState
        {
            private readonly System.IO.MemoryStream _ms = new System.IO.MemoryStream();

            public void Append(byte[] data, int count)
            {
                _ms.Write(data, 0, count);
            }

            /// <summary>
            /// Decodes all collected bytes as UTF-8, falling back to Encoding.Default if that
            /// throws; each call copies the whole buffer.
            /// </summary>
            public string GetString()
            {
                try
                {
                    return Encoding.UTF8.GetString(_ms.ToArray());
                }
                catch
                {
                    return Encoding.Default.GetString(_ms.ToArray());
                }
            }
        }
    }
}
