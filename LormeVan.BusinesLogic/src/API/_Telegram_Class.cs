/*
 * Plain models for Telegram Bot API answers, read by Json.NET through property names that match
 * the JSON keys. Telegram wraps the update list from getUpdates, TelegramDoc the single result of
 * sendDocument.
 */
using System.Collections.Generic;

namespace LormeVan.BusinesLogic.API
{
    public class From
    {
        public long id { get; set; }
        public bool is_bot { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string username { get; set; }
        public string language_code { get; set; }
    }

    public class Chat
    {
        public long id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string username { get; set; }
        public string type { get; set; }
    }

    public class Entity
    {
        public int offset { get; set; }
        public int length { get; set; }
        public string type { get; set; }
    }

    public class Message
    {
        public long message_id { get; set; }
        public From from { get; set; }
        public Chat chat { get; set; }
        /// <summary>
        /// Unix time in seconds, as the Bot API sends it.
        /// </summary>
        public int date { get; set; }
        public string text { get; set; }
        public IList<Entity> entities { get; set; }
    }

    public class Result
    {
        public long update_id { get; set; }
        public Message message { get; set; }
        /// <summary>
        /// Filled only when Result is itself a sent message, as in sendDocument's answer; for
        /// getUpdates entries it stays 0 and the id sits in message.
        /// </summary>
        public long message_id { get; set; }
    }

    public class Telegram
    {
        public bool ok { get; set; }
        public IList<Result> result { get; set; }
    }

    public class TelegramDoc
    {
        public bool ok { get; set; }
        public Result result { get; set; }
    }
}
