/*
 * Calls the MAX.ru API over HTTP through CurlHttp for three tasks: an age check by session id, a
 * scan of a bot's updates to find who sent a given text, and sending bot messages. GetAge wraps
 * RequestAge into a UniversalResponse. When details are requested, RequestAge hands the raw JSON
 * to ReadBenefitFlags, which calls ReadStatus once per benefit category. Hosts and the age-check
 * authorization value come from CurrentSettings_v2, while the updates and messages calls use the
 * class's bot token. Failures are logged through AppLogs and returned as values instead of thrown.
 */
using LormeVan.BusinesLogic.API.MAX;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API
{
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// MAX.ru.
    /// </summary>
    public class MAX_api
    {
        /// <summary>
        /// API url. https://dev.max.ru/docs-api
        /// </summary>
        private static string ApiURL => CurrentSettings_v2.HostMax + "/";

        /// <summary>
        /// Токен бота.
        /// </summary>
        private const string BotToken = "YOUR_MAX_BOT_TOKEN";

        /// <summary>
        /// Имя клиента API.
        /// </summary>
        public const string API_NAME = "MAX.ru";

        /// <summary>
        /// Метод отправки запроса для определения возраста клиента.
        /// </summary>
        public static string API_REQUEST_AGE_URL => CurrentSettings_v2.HostMaxAge + "/v2/business/pos/age-verification";

        /// <summary>
        /// Отправка запроса для определения возраста клиента.
        /// </summary>
        /// <param name="sessionID">Session ID в формате UUID.</param>
        public static UniversalResponse GetAge(string sessionID)
        {
            // Выходной результат.
            UniversalResponse output = new UniversalResponse();

            try
            {
                // RequestAge catches its own exceptions, so this try needs no catch and its
                // finally exists only for logging.
                MaxAgeAnswer maxAnswer = RequestAge(sessionID, false);

                // Сохраняем результат.
                output.IsResult = maxAnswer.Ok && maxAnswer.Adult;
                // IsResult needs both a successful call and an adult status. Description shows the
                // service error text only when the call failed, and one of two fixed phrases
                // otherwise.
                output.Description = maxAnswer.Ok
                    ? (maxAnswer.Adult ? "Возраст подтверждён." : "Возраст не подтверждён.")
                    : maxAnswer.Error;

                output.Data = maxAnswer.Flags;

                // Возвращаем ответ.
                return output;
            }
            finally
            {
                // A refusal is also logged as a warning, because Ok true with Adult false still
                // leaves IsResult false.
                if (!output.IsResult)
                    AppLogs.Warning(output.Description);
            }
        }

        /// <summary>
        /// Отправка запроса для определения возраста клиента.
        /// </summary>
        /// <param name="sessionID">Session ID в формате UUID.</param>
        /// <param name="verificationDetails">Признак запроса дополнительной информации о верификации (льготные категории).</param>
        public static MaxAgeAnswer RequestAge(string sessionID, bool verificationDetails)
        {
            // Ok becomes true only after every check below passes, so each early return leaves it
            // as constructed.
            MaxAgeAnswer answer = new MaxAgeAnswer();
            try
            {
                Dictionary<string, string> Parameters = new Dictionary<string, string>
                {
                    { "session_id", sessionID }
                };
                if (verificationDetails)
                    Parameters["verification_details"] = "true"; // только для того, чтобы получить информацию о наличии прав на пенсионера/студента/многодетного/инвалида.

                Dictionary<string, string> Headers = new Dictionary<string, string>()
                {
                    { "Authorization", CurrentSettings_v2.MAXToken }
                };

                CurlHttp.CurlResult curlResult = CurlHttp.Get(API_REQUEST_AGE_URL, Parameters, Headers);
                string responseContent = curlResult?.Content;
                // A null CurlHttp result and an empty body are treated alike. When curlResult is
                // null, both the status code and the error print empty in the message.
                if (string.IsNullOrEmpty(responseContent))
                {
                    answer.Error = $"MAX.ru. Запрос возраста прошёл с ошибкой.\nHttpStatusCode: [{curlResult?.HttpStatusCode}]\nError: [{curlResult?.Error}]";
                    return answer;
                }

                var response = Serializing_v2.ToDeSerializeJson<MAXVerificationAge>(responseContent);
                // A service error object takes precedence over any data. Error codes other than
                // the session one get the code, the message and the request URL.
                if (response.Error != null)
                {
                    // Если сессия не найдена (SESSION_NOT_FOUND), просим обновить QR.
                    answer.Error = response.Error.Code == "SESSION_NOT_FOUND"
                        ? $"{response.Error.Details}\nПопробуйте обновить QR Цифрового ID"
                        : $"MAX.ru. Ошибка при получении возраста от {API_REQUEST_AGE_URL}\nКод ошибки: {response.Error.Code}\nСообщение: {response.Error.Message}";

                    return answer;
                }

                // Each level is checked because Adult.Status is read below. The raw response is
                // added to the error only when details were not requested.
                if ((response.Data == null) || (response.Data.Details == null) || (response.Data.Details.Adult == null))
                {
                    answer.Error = verificationDetails
                        ? $"MAX.ru. Нет данных о возрасте в ответе от {API_REQUEST_AGE_URL}"
                        : $"MAX.ru. Нет данных о возрасте в ответе от {API_REQUEST_AGE_URL}\n{responseContent}";
                    return answer;
                }

                answer.Ok = true;
                answer.Adult = response.Data.Details.Adult.Status; //>= 18 лет
                if (verificationDetails)
                    answer.Flags = ReadBenefitFlags(responseContent);

                // benefitsLog stays empty whenever Flags is null, which keeps plain age checks
                // free of the benefit part.
                string benefitsLog = answer.Flags == null
                    ? string.Empty
                    : $" льготы: пенсионер={answer.Flags.Pensioner}, студент={answer.Flags.Student}, многодетный={answer.Flags.LargeFamily}, инвалид={answer.Flags.Disabled}";
                // Metadata may be absent from the response, and in that case the log shows an
                // empty RequestID.
                string requestId = response.Metadata != null ? response.Metadata.RequestID : string.Empty;
                AppLogs.Info($"Запрос возраста: [{answer.Adult}]{benefitsLog}\nRequestID: [{requestId}]\nsession_id: [{response.Data.SessionID}]");
                return answer;
            }
            catch (Exception ex)
            {
                // Any exception ends up here, including a JSON parse failure in ReadBenefitFlags
                // after Ok was already set. Ok is reset to false, so an adult status that was read
                // is discarded.
                AppLogs.MessageLog(ex, $"MAX.ru. Ошибка при получении возраста. SessionID: {sessionID}", ELogStatus.Warning, false, true);
                answer.Ok = false;
                answer.Error = $"MAX.ru. Ошибка при получении возраста.";
                return answer;
            }
        }

        /// <summary>
        /// Читает льготные категории из ответа MAX: data.verification_details (pensioner, student, certificate_large_family, disabled_person).
        /// </summary>
        private static MaxBenefitFlags ReadBenefitFlags(string responseContent)
        {
            MaxBenefitFlags flags = new MaxBenefitFlags();
            JObject root = JObject.Parse(responseContent);
            // A missing data or verification_details node, or one that is not a JSON object,
            // leaves all four flags false.
            JObject details = root["data"]?["verification_details"] as JObject;
            if (details == null)
                return flags;

            flags.Pensioner = ReadStatus(details, "pensioner", "pensioner");
            flags.Student = ReadStatus(details, "student", "student");
            flags.LargeFamily = ReadStatus(details, "certificateLargeFamily", "certificate_large_family");
            flags.Disabled = ReadStatus(details, "disabledPerson", "disabled_person");

            return flags;
        }

        /// <summary>
        /// Только true в ответе MAX засчитываем как наличие льготы (false и null — нет).
        /// </summary>
        private static bool ReadStatus(JObject details, string camel, string snake)
        {
            // The camel-case key is tried first. For example, {"disabled_person":{"status":true}}
            // has no disabledPerson key, so the snake-case lookup finds the node and the method
            // returns true.
            JToken node = details[camel] ?? details[snake];
            if (node == null || node.Type == JTokenType.Null)
                return false;

            JToken statusToken = node["status"];
            // Only a real JSON boolean counts. {"status":"true"} as a string, a missing status, or
            // {"status":false} all give false.
            return statusToken != null && statusToken.Type == JTokenType.Boolean && statusToken.Value<bool>();
        }

        /// <summary>
        /// Извлекает ChatID из json ответа от ответа MAX.ru
        /// </summary>
        public static long GetChatID(string randomText, bool isGroupMessage = false)
        {
            // Zero is the not-found result. It is returned on an error response, when no update
            // matches, and from the catch if nothing matched earlier.
            long maxChatId = 0;

            try
            {
                string url = $"{ApiURL}updates";

                Dictionary<string, string> Headers = new Dictionary<string, string>()
                {
                    { "Authorization", BotToken }
                };

                string strChatId = CurlHttp.Get(url, null, Headers)?.Content ?? string.Empty;
                // A body that contains the substring "error" anywhere counts as a failure, even
                // when the word only appears inside a message text.
                if (strChatId.Contains("error"))
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURL}", ELogStatus.Warning, false);
                    AppLogs.MessageLog($"Ответ: {strChatId}", ELogStatus.Information, false);
                    return maxChatId;
                }

                MAX_Update update = JsonConvert.DeserializeObject<MAX_Update>(strChatId);

                if (update != null)
                {
                    // The loop does not stop at the first match, so the id from the last matching
                    // update wins. For example, if users 5 and 9 both sent the text, the method
                    // returns 9.
                    foreach (var updateData in update.updates)
                    {
                        if (updateData.message is null)
                            continue;

                        // Проверяем, содержит ли сообщение пользователя указанный текст
                        if (!string.IsNullOrWhiteSpace(updateData.message.body.text) && updateData.message.body.text.Contains(randomText))
                        {
                            // Возвращаем chat_id пользователя, отправившего код
                            if (!isGroupMessage)
                                maxChatId = updateData.message.sender.user_id;
                            else
                                maxChatId = updateData.message.recipient.chat_id;
                        }
                    }
                }

                return maxChatId;
            }
            catch (Exception ex)
            {
                // If an exception happens partway through the loop, for example a message without
                // a body, the method returns whatever id was matched before it.
                AppLogs.MessageLog(ex, "Метод [GetChatID]", ELogStatus.Critical, false, false);
                return maxChatId;
            }
        }

        /// <summary>
        /// Отправка сообщения в MAX.ru
        /// </summary>
        public static void SendMessage(string Message, string ChatID = "", bool isMarkDown = false, bool isGroupMessage = false)
        {
            try
            {
                // An empty ChatID falls back to the configured user chat or group chat, depending
                // on isGroupMessage. If it is still empty, or Message is blank, nothing is sent.
                if (!isGroupMessage)
                    ChatID = string.IsNullOrWhiteSpace(ChatID) ? CurrentSettings_v2.MaxChatID : ChatID;
                else
                    ChatID = string.IsNullOrWhiteSpace(ChatID) ? CurrentSettings_v2.MaxGroupChatID : ChatID;

                if (string.IsNullOrWhiteSpace(Message) || string.IsNullOrWhiteSpace(ChatID))
                    return;

                string url = $"{ApiURL}messages";

                // The same flag chooses the name the id is sent under: chat_id for groups, user_id
                // otherwise.
                string typeId = isGroupMessage ? "chat_id" : "user_id";

                // The cast to object lets both anonymous shapes share one conditional. Markdown
                // mode only adds a format field next to the text.
                dynamic SendMAXMessage = !isMarkDown
                    ? (object)new { text = Message }
                    : new { text = Message, format = "markdown" };

                string jsonString = Serializing_v2.ToSerializeJson(SendMAXMessage, Newtonsoft.Json.Formatting.Indented);

                Dictionary<string, string> keys = new Dictionary<string, string>()
                {
                    { typeId, ChatID }
                };

                Dictionary<string, string> Headers = new Dictionary<string, string>()
                {
                    { "Authorization", BotToken }
                };

                string response = CurlHttp.Post(url, keys, jsonString, "application/json; charset=utf-8", Headers)?.Content ?? string.Empty;
                // This uses the same substring test as GetChatID. A failure is only logged, and
                // the caller gets no signal.
                if (response.Contains("error"))
                {
                    AppLogs.MessageLog($"Не удалось получить информацию от {ApiURL}", ELogStatus.Warning, false);
                    AppLogs.MessageLog($"Ответ: {response}", ELogStatus.Information, false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Information level and swallowed, so a failed send is
                // silent to the caller.
                AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
            }
        }
    }
}
