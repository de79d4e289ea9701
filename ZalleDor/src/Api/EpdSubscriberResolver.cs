/*
 * Static helpers that read a numeric subscriberId from the configured SubscriberGid setting or
 * from a JSON object returned by the API, plus the message shown when no id is found.
 */
using System;
using ZalleDor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleDor.Api
{
    /// <summary>Разрешение subscriberId абонента ЭДО.</summary>
    public static class EpdSubscriberResolver
    {
        public static long? FromSettings()
        {
            return ParseSubscriberId(EpdModule.CurrentContext?.SubscriberGid);
        }

        public static long? ParseSubscriberId(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;

            // Only positive integers count, so "0", "-5" or a GUID all give null.
            if (long.TryParse(value.Trim(), out var num) && num > 0)
                return num;

            return null;
        }

        public static long? TryParseFromUsersMe(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;

            try
            {
                var jo = JObject.Parse(json);
                // These top-level keys are checked in this order. The first value that parses as a
                // positive long wins, whether it is a JSON number or a numeric string.
                foreach (var name in new[] { "subscriberId", "subscriber-id", "defaultSubscriberId", "edmSubscriberId" })
                {
                    var token = jo[name];
                    if (token != null && long.TryParse(token.ToString(), out var v) && v > 0)
                        return v;
                }

                // The organizations entry is used if present, otherwise subscribers. The first
                // item with a positive id or subscriberId wins, and malformed JSON falls through
                // to null.
                if ((jo["organizations"] ?? jo["subscribers"]) is JArray items)
                {
                    foreach (var item in items)
                    {
                        var id = item?["id"] ?? item?["subscriberId"];
                        if (id != null && long.TryParse(id.ToString(), out var v) && v > 0)
                            return v;
                    }
                }
            }
            catch
            {
                // ignore
            }

            return null;
        }

        public static string MissingSubscriberMessage =>
            "Не удалось определить ID абонента (subscriberId) для списка ЭТрН." +
            Environment.NewLine +
            "Проверьте сертификат и ИНН в настройках ЭПД. ID запрашивается автоматически через API ЭДО.";
    }
}
