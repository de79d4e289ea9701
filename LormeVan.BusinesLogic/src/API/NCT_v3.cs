using ZalvaLio.API.BarcodeServices.KZ.NCT;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace LormeVan.BusinesLogic.API
{
    /// <summary>
    /// Serves two roles: it is the JSON shape of the dear_tin reply, which only GetXtinAsync uses,
    /// and it holds the static lookup methods that turn replies into a BarcodeService.
    /// </summary>
    public class NCT_v3
    {
        private static string API_URL => CurrentSettings_v2.HostNct + "/api/integration/ofd/search_ofd";
        private static string API_OFD_URL => CurrentSettings_v2.HostNct + "/api/integration/ofd/dear_tin";
        private static readonly string TOKEN = "YOUR_NCT_TOKEN";

        public const string API_NAME = "НКТ";

        /// <summary>
        /// Штрихкод.
        /// </summary>
        [JsonProperty("barcode")]
        public Barcode Barcode { get; set; }

        /// <summary>
        /// Знак.
        /// </summary>
        [JsonProperty("badges")]
        public Badges Badge { get; set; }

        /// <summary>
        /// Имя.
        /// </summary>
        [JsonProperty("name")]
        public Name Name { get; set; }

        /// <summary>
        /// Единица ИЗмерения (ЕИ).
        /// </summary>
        [JsonProperty("measure_unit")]
        public MeasureUnit MeasureUnit { get; set; }

        /// <summary>
        /// Xtin код.
        /// </summary>
        [JsonProperty("xtin_code")]
        public string XTIN { get; set; }

        /// <summary>
        /// Название продукта.
        /// </summary>
        public string ProductName
        {
            // Gives an empty string when the name block is missing, but it can still give null
            // when the block exists and NameRu is null.
            get
            {
                // Если данных о названии продукта нет...
                if (Name is null)
                    return string.Empty;
                // возвращаем данные о названии продукта.
                return Name.NameRu;
            }
        }

        /// <summary>
        /// Получить данные о товаре по штрихкоду от API НКТ.
        /// </summary>
        public static async Task<BarcodeService> GetAsync(string barcode)
        {
            // Создаём результат для возвращения.
            BarcodeService itemFound = new BarcodeService();

            // Every failure, whether null reply, non-200 status, blank body, unparsable body or
            // exception, leaves IsResult false and puts its reason in Message. The finally block
            // then logs that Message as a warning.
            try
            {
                // Инициализируем клиент API.
                var client = new RestClient(API_URL);
                // Инициализируем запрос к API.
                var request = new RestRequest();
                // Параметры запроса по умолчанию.
                ServicePointManager.Expect100Continue = true;
                // This sets process-wide ServicePointManager state on every call. It affects all
                // later connections in the app, not just this client, and it limits them to TLS
                // 1.2 only.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Метод запроса.
                request.Method = Method.GET;
                // Добавляем параметры к запросу.
                request.AddQueryParameter("tin", barcode);
                // Получаем ответ от вызова.
                var response = await client.ExecuteGetTaskAsync(request);

                // Если ответа от API не получено...
                if (response is null)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Не получен ответ от сервиса.";
                    // A return inside the try still runs the finally block, so the message set
                    // here is logged as a warning before the caller sees it.
                    return itemFound;
                }
                // Если код запроса - не 200...
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Cервис вернул ошибку ({(int)response.StatusCode}).";
                    return itemFound;
                }
                // Если ответ пустой...
                if (string.IsNullOrWhiteSpace(response.Content))
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Получен пустой ответ от сервиса.";
                    return itemFound;
                }

                // Разбираем данные, полученные в ответе от вызова API.
                var answerList = Serializing_v2.ToDeSerializeJson<System.Collections.Generic.List<Product>>(response.Content);

                // Если разбирать ответ не получилось...
                if (answerList is null || answerList.Count == 0)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Не удалось разобрать ответ от сервиса.";
                    return itemFound;
                }
                // Получаем наиболее подходящий ответ.
                var answer = answerList.Any(d => d.IsMarkedEac) ? answerList.FirstOrDefault(d => d.IsMarkedEac) : answerList.FirstOrDefault();
                // Данные получены, перемещаем их для возвращения.
                itemFound.IsResult = true;
                // An empty JSON array parses to an empty list and not to null. That case is
                // rejected above, so answer is not null here.
                itemFound.Name = answer.NameRu;
                // Missing optional fields become empty strings, so callers can compare these
                // values without null checks.
                itemFound.MeasureUnitCode = answer.Measure?.Code ?? string.Empty;
                itemFound.Ntin = answer.NtinCode is null ? string.Empty : answer.NtinCode;
                itemFound.Gtin = answer.Gtin is null ? string.Empty : answer.Gtin;
                // Prefers the first entry marked IsMarkedEac. Only when no entry is marked does it
                // fall back to the first entry of the list. For example, with [unmarked A, marked
                // B], B is chosen.
                itemFound.IsMarked = answer.IsMarkedEac;
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name, and its text is also copied into
                // Message for the caller.
                AppLogs.MessageLog(ex, $"Method [{nameof(NCT_v3)}.{nameof(GetAsync)}]", ELogStatus.Information, false, true);
                itemFound.Message = $"\n{API_NAME}: Возникла неопознанная ошибка при обращении к сервису [{ex.Message}]";
            }
            finally
            {
                // Если товар не найден...
                if (!itemFound.IsResult)
                    // сообщаем о проблеме.
                    AppLogs.Warning(itemFound.Message);
            }

            // Возвращаем результат.
            return itemFound;
        }

        /// <summary>
        /// Получить данные об Iinn или Gtin по штрихкоду от API НКТ.
        /// </summary>
        public static async Task<BarcodeService> GetXtinAsync(string barcode)
        {
            // Создаём результат для возвращения.
            BarcodeService itemFound = new BarcodeService();

            // Same request pipeline as GetAsync, but it calls the dear_tin endpoint and
            // deserializes the reply into NCT_v3 instead of a list of Product.
            try
            {
                // Инициализируем клиент API.
                var client = new RestClient(API_OFD_URL);
                // Инициализируем запрос к API.
                var request = new RestRequest();
                // Параметры запроса по умолчанию.
                ServicePointManager.Expect100Continue = true;
                // This is process-wide ServicePointManager state, the same as in GetAsync.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Метод запроса.
                request.Method = Method.GET;
                // Добавляем параметры к запросу.
                request.AddQueryParameter("tin", barcode);
                // Получаем ответ от вызова.
                var response = await client.ExecuteGetTaskAsync(request);

                // Если ответа от API не получено...
                if (response is null)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Не получен ответ от сервиса.";
                    return itemFound;
                }
                // Если код запроса - не 200...
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Cервис вернул ошибку ({(int)response.StatusCode}).";
                    return itemFound;
                }
                // Если ответ пустой...
                if (string.IsNullOrWhiteSpace(response.Content))
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Получен пустой ответ от сервиса.";
                    return itemFound;
                }

                // Разбираем данные, полученные в ответе от вызова API.
                var answer = Serializing_v2.ToDeSerializeJson<NCT_v3>(response.Content);

                // Если разбирать ответ не получилось...
                if (answer is null)
                {
                    // сообщаем о проблеме.
                    itemFound.Message = $"\n{API_NAME}: Не удалось разобрать ответ от сервиса.";
                    return itemFound;
                }
                // Данные получены, перемещаем их для возвращения.
                itemFound.IsResult = false;
                // The xtin_code value is returned in the Ntin field. When the reply has no
                // xtin_code, Ntin becomes an empty string.
                itemFound.Ntin = answer.XTIN is null ? string.Empty : answer.XTIN;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with this method's name so that entries can be told apart
                // from GetAsync entries.
                AppLogs.MessageLog(ex, $"Method [{nameof(NCT_v3)}.{nameof(GetXtinAsync)}]", ELogStatus.Information, false, true);
                itemFound.Message = $"\n{API_NAME}: Возникла неопознанная ошибка при обращении к сервису [{ex.Message}]";
            }
            finally
            {
                // Если товар не найден...
                if (!itemFound.IsResult)
                    // сообщаем о проблеме.
                    AppLogs.Warning(itemFound.Message);
            }

            // Возвращаем результат.
            return itemFound;
        }

        /// <summary>
        /// Сообщение.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; } = string.Empty;
    }
}
