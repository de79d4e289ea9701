/*
 * Sends and reads Telegram Bot API messages over RestSharp, building every URL from the host in
 * CurrentSettings_v2, "/bot", the bot token and the method name. GetChatID scans getUpdates for a
 * given text, SendMessage posts plain or Markdown text to a chat, and SendDocument uploads a file
 * and then calls SendMessage to announce the new message id in the same chat. Failures never throw
 * to the caller: they are logged through AppLogs and turned into 0, no action or false, and any
 * response body containing the substring "error" counts as a failure.
 */
using System;
using Newtonsoft.Json;
using RestSharp;

namespace LormeVan.BusinesLogic.API
{
    public static class Telegram_api
    {
        /// <summary>
        /// Recomputed on every access, so a change to HostTelegram takes effect on the next call;
        /// the token and "/&lt;method&gt;" follow it with no separator.
        /// </summary>
        private static string ApiURL => CurrentSettings_v2.HostTelegram + "/bot";
        private const string BotToken = "<TELEGRAM_BOT_TOKEN>";

        /// <summary>
        /// Returns the sender id, or the chat id when isGroupMessage is true, of an update whose
        /// text contains randomText; 0 means no match or a failed step.
        /// </summary>
        public static long GetChatID(string randomText, bool isGroupMessage = false)
        {
            long chatID = 0;

            try
            {
                var client = new RestClient($"{ApiURL}{BotToken}/getUpdates");
                var request = new RestRequest
                {
                    Method = Method.GET,
                };

                IRestResponse responseRest = client.Get(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);

                    return chatID;
                }

                string answer = responseRest.Content;

                if (answer.Contains("error"))
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);

                    return chatID;
                }

                #endregion

                // A null deserialization result skips the scan; a body without a result array
                // makes the foreach throw, which the catch turns into a return of 0.
                Telegram obj = JsonConvert.DeserializeObject<Telegram>(answer);
                if (obj != null)
                {
                    foreach (var update in obj.result)
                    {
                        // Every update is checked and chatID is overwritten, so with several
                        // matching messages the last one in the list wins; updates without a text
                        // message are skipped.
                        if (update.message != null && !string.IsNullOrWhiteSpace(update.message.text) && update.message.text.Contains(randomText))
                        {
                            if (!isGroupMessage)
                                chatID = update.message.from.id;
                            else
                                chatID = update.message.chat.id;
                        }
                    }
                }
                return chatID;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Метод [GetChatID]", ELogStatus.Critical, false, false);
                return chatID;
            }
        }

        public static void SendMessage(string Message, string ChatID = "", bool isMarkDown = false, bool isGroupMessage = false)
        {
            try
            {
                // A blank ChatID falls back to the group or personal chat id from settings, chosen
                // by isGroupMessage; a non-blank ChatID is used as given.
                if (isGroupMessage)
                    ChatID = string.IsNullOrWhiteSpace(ChatID) ? CurrentSettings_v2.TelegramGroupChatID : ChatID;
                else
                    ChatID = string.IsNullOrWhiteSpace(ChatID) ? CurrentSettings_v2.TelegramChatID : ChatID;

                // Blank text or an unresolved chat id ends the call silently, with nothing sent
                // and nothing logged.
                if (string.IsNullOrWhiteSpace(Message) || string.IsNullOrWhiteSpace(ChatID))
                    return;

                var client = new RestClient($"{ApiURL}{BotToken}/sendMessage");
                var request = new RestRequest
                {
                    Method = Method.GET,
                };
                // On a GET request RestSharp puts these parameters in the query string; parse_mode
                // is added only when Markdown is requested.
                request.AddParameter("chat_id", ChatID);
                request.AddParameter("text", Message);
                if (isMarkDown)
                    request.AddParameter("parse_mode", "markdown");

                IRestResponse responseRest = client.Get(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);

                    return;
                }

                string answer = responseRest.Content;

                if (answer.Contains("error"))
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);
                }

                #endregion
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
            }
        }

        /// <summary>
        /// Uploads pathFile with Message as caption and returns true with the new message id in
        /// messageId; every failure path returns false with messageId left at 0.
        /// </summary>
        public static bool SendDocument(string Message, string pathFile, out long messageId)
        {
            messageId = 0;

            try
            {
                // Users with the Поддержка role send to the fixed chat id literal, everyone else
                // to SupportTelegramChatID from settings.
                var ChatID = CurrentSettings_v2.ActiveUser.Role == ERoleName.Поддержка ? 
                    "<SUPPORT_CHAT_ID>" : CurrentSettings_v2.SupportTelegramChatID;

                if (string.IsNullOrWhiteSpace(ChatID))
                {
                    AppLogs.MessageLog("К сожалени, Ваш автоматизатор не предоставил контакты для отправки сообщения. Отправка невозможна.",
                        ELogStatus.Information, true);

                    return false;
                }

                var client = new RestClient($"{ApiURL}{BotToken}/sendDocument");
                var request = new RestRequest
                {
                    Method = Method.POST,
                };
                request.AddParameter("chat_id", ChatID);
                request.AddParameter("caption", Message);
                request.AddFile("document", pathFile);

                IRestResponse responseRest = client.Post(request);

                #region LOGS

                if (responseRest == null)
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);

                    return false;
                }

                string answer = responseRest.Content;

                if (answer.Contains("error"))
                {
                    AppLogs.MessageLog(string.Format("Не удалось получить информацию от {0}", ApiURL), ELogStatus.Warning, false);
                    AppLogs.MessageLog("Ответ: " + answer, ELogStatus.Information, false);

                    return false;
                }

                #endregion

                // sendDocument answers with a single message as result, so TelegramDoc is used
                // here rather than the list-shaped Telegram type.
                TelegramDoc docObject = JsonConvert.DeserializeObject<TelegramDoc>(answer);
                messageId = docObject.result.message_id;

                // The follow-up text goes to the same chat, so the recipient sees the number the
                // caller now holds in messageId.
                SendMessage("Зарегистрировано новое сообщение № " + messageId, ChatID);

                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
                return false;
            }
        }
    }
}
