/*
 * Reads and writes barcode records on a web service whose base address comes from
 * CurrentSettings_v2. The class is also the JSON record shape, with Measure and MeasureCode
 * defaulting to "шт" and 796. Get returns one name and GetAll returns every record for a barcode,
 * both through a BarcodeService whose IsResult marks success; their finally blocks log a warning
 * whenever IsResult is false. AddAsync and AddAsyncBulk run the private Add overloads on the
 * thread pool and return nothing observable. The bulk path splits the list into chunks for
 * SendBulkChunk. Each request path first sets TLS 1.2 and Expect100Continue on
 * ServicePointManager, which are process-wide settings.
 */
using LormeVan.BusinesLogic.API;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace LormeVan.BusinesLogic.API
{
    public class TeltaRexBarcode
    {
        /// <summary>
        /// The base address ends in a slash. Get appends the barcode directly, GetAll appends the
        /// barcode plus "/all", Add posts to the base address itself, and SendBulkChunk appends
        /// "bulk".
        /// </summary>
        private static string ApiUrl => CurrentSettings_v2.HostTeltaRexServices + "/barcodes/";
        public const string API_NAME = "TeltaRex Barcodes";
        /// <summary>
        /// This is the maximum number of records per bulk POST. For example, 1201 records go out as
        /// 500, 500 and 201.
        /// </summary>
        private const int BulkChunkSize = 500;
        public string Barcode { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// These defaults apply when a reply omits the fields or a caller does not set them. Add
        /// replaces MeasureCode only when a measures list is loaded.
        /// </summary>
        public string Measure { get; set; } = "шт";
        public short MeasureCode { get; set; } = 796;
        public static async Task<BarcodeService> Get(string barcode)
        {
            var itemFound = new BarcodeService();
            try
            {
                var client = new RestClient(ApiUrl + barcode);
                var request = new RestRequest();
                // These settings are global, so they also affect other HttpWebRequest-based
                // connections in the process. They are set before the request is executed.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                request.Method = Method.GET;
                var restResponse = await client.ExecuteGetTaskAsync(request);
                if (restResponse == null)
                {
                    itemFound.Message = "Не удалось получить информацию от https://services.teltarex.ru/barcodes/";
                    return itemFound;
                }
                // Only 200 counts as found. Any other code, even another 2xx, becomes an
                // unsuccessful result with the reply body in Message.
                if (restResponse.StatusCode != HttpStatusCode.OK)
                {
                    itemFound.Message = $"Не удалось получить информацию от https://services.teltarex.ru/barcodes/, ответ: {restResponse.Content}";
                    return itemFound;
                }
                // Only Name is copied from the parsed record. Measure fields in the reply are
                // ignored here.
                var teltaRexCom = JsonConvert.DeserializeObject<TeltaRexBarcode>(restResponse.Content);
                itemFound.Name = teltaRexCom.Name;
                itemFound.IsResult = true;
                return itemFound;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [TeltaRexBarcode.Get]", ELogStatus.Information, false, true);
                // The message starts with a line break and the API_NAME prefix. The exception is
                // swallowed, and an unsuccessful result is returned.
                itemFound.Message = $"\n{API_NAME}: Возникла неопознанная ошибка при обращении к сервису [{ex.Message}]";
                return itemFound;
            }
            finally
            {
                if (!itemFound.IsResult)
                {
                    AppLogs.Warning(itemFound.Message);
                }
            }
        }
        public static async Task<BarcodeService> GetAll(string barcode)
        {
            var itemFound = new BarcodeService();
            try
            {
                var client = new RestClient(ApiUrl + barcode + "/all");
                var request = new RestRequest();
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                request.Method = Method.GET;
                // On a null or non-200 reply below, the text is logged directly instead of being
                // stored in Message. The finally warning then carries whatever Message the
                // BarcodeService already holds.
                var restResponse = await client.ExecuteGetTaskAsync(request);
                if (restResponse == null)
                {
                    AppLogs.MessageLog("Не удалось получить информацию от https://services.teltarex.ru/barcodes/", ELogStatus.Warning, false);
                    return itemFound;
                }
                if (restResponse.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от https://services.teltarex.ru/barcodes/, ответ: {restResponse.Content}", ELogStatus.Warning, false);
                    return itemFound;
                }
                var events = JsonConvert.DeserializeObject<List<TeltaRexBarcode>>(restResponse.Content);
                itemFound.Items = events;
                // An empty JSON array gives a result with no items and IsResult false, so it is
                // logged as a warning like a failure.
                itemFound.IsResult = itemFound.Items.Count > 0;
                return itemFound;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [TeltaRexBarcode.GetAll]", ELogStatus.Information, false, true);
                itemFound.Message = $"\n{API_NAME}: Возникла неопознанная ошибка при обращении к сервису [{ex.Message}]";
                return itemFound;
            }
            finally
            {
                if (!itemFound.IsResult)
                {
                    AppLogs.Warning(itemFound.Message);
                }
            }
        }
        private static void Add(string barcode, string name, string measure)
        {
            try
            {
                // The validation steps return silently with nothing sent. A barcode must have at
                // least 8 characters and parse as a long, and a name must have at least 3
                // characters. For example, "12345" fails on length, "ABC12345" fails the parse,
                // and "4601234567890" passes.
                if (string.IsNullOrWhiteSpace(barcode) || string.IsNullOrWhiteSpace(name))
                {
                    return;
                }
                if (barcode.Length < 8 || name.Length < 3)
                {
                    return;
                }
                if (!long.TryParse(barcode, out _))
                {
                    return;
                }
                var dataToSend = new TeltaRexBarcode
                {
                    Barcode = barcode,
                    Name = name,
                    Measure = measure
                };
                if (TeltaRexData.Measures != null && TeltaRexData.Measures.Count > 0)
                {
                    // Only the catalogue name is lower-cased, so a measure passed with capitals
                    // never matches and falls back to 796. If no measures are loaded, the
                    // initializer default of 796 stays.
                    var measureCode = TeltaRexData.Measures.ToList().FirstOrDefault(m => m.Name.ToLower() == measure);
                    dataToSend.MeasureCode = (short)(measureCode?.Code ?? 796);
                }
                var serializeData = JsonConvert.SerializeObject(dataToSend, Formatting.Indented);
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new RestClient(ApiUrl);
                var request = new RestRequest();
                request.Method = Method.POST;
                request.AddHeader("Content-type", "application/json");
                request.AddHeader("X-Api-Key", "<barcode-service-api-key>");
                // An unnamed RequestBody parameter sends the serialized JSON as the raw request
                // body.
                request.AddParameter("", serializeData, "application/json", ParameterType.RequestBody);
                var restResponse = client.Post(request);
                if (restResponse == null)
                {
                    AppLogs.MessageLog("Не удалось отправить информацию в сервис https://services.teltarex.ru/barcodes/", ELogStatus.Warning, false);
                    return;
                }
                // A non-200 reply is only logged and not retried. Exceptions below are logged at
                // Warning level and swallowed.
                if (restResponse.StatusCode != HttpStatusCode.OK)
                {
                    AppLogs.MessageLog($"Не удалось отправить информацию в сервис https://services.teltarex.ru/barcodes/, ответ: {restResponse.Content}", ELogStatus.Warning, false);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Возникла ошибка при отправке данных о товаре в веб-сервис.", ELogStatus.Warning, false, false);
            }
        }

        private static void Add(List<TeltaRexBarcode> listBarcode)
        {
            // A null or empty list returns before any ServicePointManager change or request.
            if (listBarcode == null || listBarcode.Count == 0)
            {
                return;
            }
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                for (int i = 0; i < listBarcode.Count; i += BulkChunkSize)
                {
                    // The last chunk takes whatever remains. For example, with 1201 records, the
                    // loop reaches i=1000 and takes 201 records.
                    var count = Math.Min(BulkChunkSize, listBarcode.Count - i);
                    var chunk = listBarcode.GetRange(i, count);
                    // Chunk numbers are 1-based, and the total uses ceiling division. For 1201
                    // records, (1201+499)/500 gives 3, so the third chunk is reported as 3/3.
                    SendBulkChunk(chunk, (i / BulkChunkSize) + 1, (listBarcode.Count + BulkChunkSize - 1) / BulkChunkSize);
                    // Небольшая пауза между пачками, чтобы не перегружать сервер.
                    if (i + count < listBarcode.Count)
                    {
                        // The sleep blocks the thread-pool thread that runs Add and is skipped
                        // after the last chunk, so 1201 records wait twice, or 1.6 s in all.
                        Thread.Sleep(800);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any chunk ends the loop, so later chunks are not sent. An HTTP
                // failure inside SendBulkChunk does not throw, and the loop continues.
                AppLogs.MessageLog(ex, "Возникла ошибка при отправке данных о товаре в веб-сервис.", ELogStatus.Information, false, true);
            }
        }

        /// <summary>
        /// Posts one chunk as a JSON array. A failed reply only produces a warning that names the
        /// chunk number and total, while exceptions propagate to the bulk Add.
        /// </summary>
        private static void SendBulkChunk(List<TeltaRexBarcode> chunk, int chunkNumber, int chunkTotal)
        {
            var serializeData = JsonConvert.SerializeObject(chunk, Formatting.Indented);
            var client = new RestClient(ApiUrl + "bulk");
            var request = new RestRequest();
            request.Timeout = 0;
            request.Method = Method.POST;
            request.AddHeader("Content-type", "application/json");
            request.AddHeader("X-Api-Key", "<barcode-service-api-key>");
            request.AddParameter("", serializeData, "application/json", ParameterType.RequestBody);

            var restResponse = client.Post(request);

            if (restResponse == null)
            {
                AppLogs.Warning($"Не удалось отправить информацию в сервис {ApiUrl} (пачка {chunkNumber}/{chunkTotal})");
                return;
            }
            if (restResponse.StatusCode != HttpStatusCode.OK)
            {
                AppLogs.Warning($"Не удалось отправить информацию в сервис {ApiUrl} (пачка {chunkNumber}/{chunkTotal}), ответ: {restResponse.StatusCode} {restResponse.Content}");
            }
        }

        /// <summary>
        /// async void returns to the caller at the first await, so the caller cannot wait for
        /// completion or see the outcome. Add catches its own exceptions, so none reach the caller.
        /// </summary>
        public static async void AddAsync(string barcode, string name, string measure)
        {
            await Task.Run(() => Add(barcode, name, measure));
        }
        /// <summary>
        /// Works the same way as AddAsync. The blocking POSTs and the pauses between chunks run on
        /// a thread-pool thread instead of the caller's thread.
        /// </summary>
        public static async void AddAsyncBulk(List<TeltaRexBarcode> listBarcode)
        {
            await Task.Run(() => Add(listBarcode));
        }
    }
}
