// Stands in for the Telegram Bot API (api.telegram.org/bot{token}/...): getUpdates, sendMessage, sendDocument.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps bots (PUT /telegram/bots/{token}) with their chats and messages. A user writing to the bot is played by
/// POST /telegram/bots/{token}/updates ({chat_id, chat_type, from_id, first_name, text}); the bot's getUpdates returns those
/// messages, sendMessage and sendDocument post into a chat the bot knows, and GET /telegram/bots/{token}/chats/{id} lists
/// what the chat received.
/// </summary>
public static class Telegram
{
    /// <summary>
    /// Emulates a Bot API server in memory under one lock on Bots. Test routes register bots and
    /// inject user messages as updates. Bot routes, addressed as bot{token}, poll those updates and
    /// append sent messages to chats that have already written in.
    /// </summary>
    sealed class Bot
    {
        public readonly List<JsonObject> Updates = new();
        public readonly Dictionary<string, List<JsonObject>> Chats = new();
        public long LastUpdate, LastMessage;
    }

    static readonly Dictionary<string, Bot> Bots = new();

    public static void MapTelegram(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/telegram");
        group.MapPut("/bots/{token}", (string token) =>
        {
            lock (Bots) Bots.TryAdd(token, new Bot());
            return Results.Ok();
        });
        group.MapPost("/bots/{token}/updates", async (string token, HttpRequest request) =>
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            var body = (JsonObject)JsonNode.Parse(await reader.ReadToEndAsync());
            lock (Bots)
            {
                if (!Bots.TryGetValue(token, out var bot)) return Results.NotFound();
                string chatId = Text(body, "chat_id");
                bot.Chats.TryAdd(chatId, new List<JsonObject>());
                long fromId = long.TryParse(Text(body, "from_id"), out var f) ? f : long.Parse(chatId);
                bot.Updates.Add(new JsonObject
                {
                    ["update_id"] = ++bot.LastUpdate,
                    ["message"] = new JsonObject
                    {
                        ["message_id"] = ++bot.LastMessage,
                        ["from"] = new JsonObject { ["id"] = fromId, ["is_bot"] = false, ["first_name"] = Text(body, "first_name") },
                        ["chat"] = new JsonObject { ["id"] = long.Parse(chatId), ["type"] = Text(body, "chat_type") is { Length: > 0 } t ? t : "private" },
                        ["date"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                        ["text"] = Text(body, "text")
                    }
                });
            }
            return Results.Ok();
        });
        group.MapGet("/bots/{token}/chats/{chatId}", (string token, string chatId) =>
        {
            lock (Bots)
                return Bots.TryGetValue(token, out var bot) && bot.Chats.TryGetValue(chatId, out var messages)
                    ? Json(new JsonArray(messages.Select(m => (JsonNode)m.DeepClone()).ToArray()))
                    : Results.NotFound();
        });

        // The real getUpdates also accepts POST and honours limit and timeout for long polling.
        // This one is GET only, ignores both, and at once returns every update whose id is at or
        // above offset.
        group.MapGet("/{path}/getUpdates", (string path, long? offset) => WithBot(path, bot =>
        {
            if (offset.HasValue)
                bot.Updates.RemoveAll(u => (long)u["update_id"] < offset.Value);
            return Ok(new JsonArray(bot.Updates.Select(u => (JsonNode)u.DeepClone()).ToArray()));
        }));
        group.MapMethods("/{path}/sendMessage", new[] { "GET", "POST" }, async (string path, HttpRequest request) =>
        {
            var fields = await Fields(request);
            return WithBot(path, bot =>
            {
                string text = fields.GetValueOrDefault("text") ?? "";
                if (text.Trim() == "") return Error(400, "Bad Request: message text is empty");
                if (fields.GetValueOrDefault("parse_mode")?.ToLowerInvariant() == "markdown" && !BalancedMarkdown(text))
                    return Error(400, "Bad Request: can't parse entities");
                return Post(bot, fields.GetValueOrDefault("chat_id"), new JsonObject { ["text"] = text });
            });
        });
        // The real sendDocument also takes a file_id or URL string as the document. Here only a
        // multipart upload is accepted.
        group.MapPost("/{path}/sendDocument", async (string path, HttpRequest request) =>
        {
            if (!request.HasFormContentType) return Error(400, "Bad Request: there is no document in the request");
            var form = await request.ReadFormAsync();
            var file = form.Files["document"];
            return WithBot(path, bot =>
            {
                if (file == null || file.Length == 0) return Error(400, "Bad Request: there is no document in the request");
                return Post(bot, form["chat_id"], new JsonObject
                {
                    ["caption"] = form["caption"].ToString(),
                    ["document"] = new JsonObject { ["file_name"] = Path.GetFileName(file.FileName), ["file_size"] = file.Length, ["mime_type"] = file.ContentType }
                });
            });
        });
    }

    /// <summary>A message into a chat the bot knows (one that wrote to it or was added).</summary>
    static IResult Post(Bot bot, string chatId, JsonObject content)
    {
        if (string.IsNullOrEmpty(chatId) || !bot.Chats.TryGetValue(chatId, out var messages))
            return Error(400, "Bad Request: chat not found");
        content["message_id"] = ++bot.LastMessage;
        content["chat"] = new JsonObject { ["id"] = long.TryParse(chatId, out var id) ? id : 0 };
        content["date"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        messages.Add(content);
        return Ok(content.DeepClone());
    }

    /// <summary>Markdown (legacy) entities *, _, ` must be closed.</summary>
    static bool BalancedMarkdown(string text)
    {
        // Real legacy Markdown parsing also handles links and escaping. This only requires an even
        // count of each of *, _ and `.
        return text.Count(c => c == '*') % 2 == 0 && text.Count(c => c == '_') % 2 == 0 && text.Count(c => c == '`') % 2 == 0;
    }

    /// <summary>The path segment is "bot" followed by the token.</summary>
    static IResult WithBot(string path, Func<Bot, IResult> action)
    {
        lock (Bots)
            return path.StartsWith("bot") && Bots.TryGetValue(path.Substring(3), out var bot) ? action(bot) : Error(401, "Unauthorized");
    }

    static async Task<Dictionary<string, string>> Fields(HttpRequest request)
    {
        var fields = request.Query.ToDictionary(q => q.Key, q => q.Value.ToString());
        if (request.HasFormContentType)
            foreach (var f in await request.ReadFormAsync())
                fields[f.Key] = f.Value.ToString();
        return fields;
    }

    static IResult Ok(JsonNode result) => Json(new JsonObject { ["ok"] = true, ["result"] = result });

    static IResult Error(int code, string description) =>
        Results.Content(new JsonObject { ["ok"] = false, ["error_code"] = code, ["description"] = description }.ToJsonString(), "application/json", Encoding.UTF8, code);

    static IResult Json(JsonNode node) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8);

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";
}
