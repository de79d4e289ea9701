// Stands in for the MAX messenger APIs: the bot platform (updates, messages) and the age verification of the Digital ID.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Bots (PUT /max/bots/{token}) keep chats and messages: POST /max/bots/{token}/updates ({user_id, chat_id, name, text})
/// plays a user writing to the bot, GET /max/bots/{token}/chats/{id} lists what a chat or user received. Businesses
/// (PUT /max/businesses/{token}) keep Digital ID sessions (PUT /max/businesses/{token}/sessions/{id}: adult, pensioner,
/// student, certificate_large_family, disabled_person, as true/false) that the age verification answers from.
/// </summary>
public static class Max
{
    sealed class Bot
    {
        public readonly List<JsonObject> Updates = new();
        public readonly Dictionary<string, List<JsonObject>> Chats = new();
        public long Seq;
    }

    static readonly Dictionary<string, Bot> Bots = new();
    static readonly Dictionary<string, Dictionary<string, JsonObject>> Businesses = new();

    public static void MapMax(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/max");
        group.MapPut("/bots/{token}", (string token) =>
        {
            lock (Bots) Bots.TryAdd(token, new Bot());
            return Results.Ok();
        });
        group.MapPost("/bots/{token}/updates", async (string token, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Bots)
            {
                if (!Bots.TryGetValue(token, out var bot)) return Results.NotFound();
                long userId = (long)body["user_id"];
                long chatId = body["chat_id"] is JsonValue c ? (long)c : userId;
                bot.Chats.TryAdd("user:" + userId, new List<JsonObject>());
                bot.Chats.TryAdd("chat:" + chatId, new List<JsonObject>());
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                bot.Updates.Add(new JsonObject
                {
                    ["update_type"] = "message_created",
                    ["timestamp"] = now,
                    ["user_locale"] = "ru",
                    ["message"] = new JsonObject
                    {
                        ["recipient"] = new JsonObject { ["chat_id"] = chatId, ["chat_type"] = chatId == userId ? "dialog" : "chat" },
                        ["timestamp"] = now,
                        ["sender"] = new JsonObject { ["user_id"] = userId, ["name"] = Text(body, "name"), ["first_name"] = Text(body, "name"), ["is_bot"] = false },
                        ["body"] = new JsonObject { ["mid"] = "mid." + (++bot.Seq), ["seq"] = bot.Seq, ["text"] = Text(body, "text") }
                    }
                });
            }
            return Results.Ok();
        });
        group.MapGet("/bots/{token}/chats/{id}", (string token, string id) =>
        {
            lock (Bots)
                return Bots.TryGetValue(token, out var bot) && bot.Chats.TryGetValue(id, out var messages)
                    ? Json(new JsonArray(messages.Select(m => (JsonNode)m.DeepClone()).ToArray()), 200)
                    : Results.NotFound();
        });
        group.MapPut("/businesses/{token}", (string token) =>
        {
            lock (Businesses) Businesses.TryAdd(token, new Dictionary<string, JsonObject>());
            return Results.Ok();
        });
        group.MapPut("/businesses/{token}/sessions/{id}", async (string token, string id, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Businesses)
            {
                if (!Businesses.TryGetValue(token, out var sessions)) return Results.NotFound();
                sessions[id] = body;
            }
            return Results.Ok();
        });

        // Bot platform: the token comes in the Authorization header.
        group.MapGet("/updates", (HttpRequest request) => WithBot(request, bot =>
        {
            // Every call returns every stored update and ignores the marker, limit and timeout
            // query parameters. The MAX bot API instead long-polls and returns only the updates
            // after the given marker. The marker here is the bot's Seq, which messages sent
            // through POST /messages also raise.
            var answer = new JsonObject
            {
                ["updates"] = new JsonArray(bot.Updates.Select(u => (JsonNode)u.DeepClone()).ToArray()),
                ["marker"] = bot.Seq
            };
            return Json(answer, 200);
        }));
        group.MapPost("/messages", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithBot(request, bot =>
            {
                string key = request.Query.ContainsKey("chat_id") ? "chat:" + request.Query["chat_id"] : "user:" + request.Query["user_id"];
                if (!bot.Chats.TryGetValue(key, out var messages))
                    return Failure(404, "chat.not.found", "Чат не найден");
                string text = Text(body, "text");
                if (text.Trim() == "") return Failure(400, "text.empty", "Пустое сообщение");
                var message = new JsonObject
                {
                    ["body"] = new JsonObject { ["mid"] = "mid." + (++bot.Seq), ["seq"] = bot.Seq, ["text"] = text },
                    ["format"] = Text(body, "format"),
                    ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                };
                messages.Add(message);
                return Json(new JsonObject { ["message"] = message.DeepClone() }, 200);
            });
        });

        // Age verification: the session of the Digital ID QR shown by the customer.
        group.MapGet("/v2/business/pos/age-verification", (HttpRequest request) =>
        {
            string token = request.Headers.Authorization.ToString();
            lock (Businesses)
            {
                if (!Businesses.TryGetValue(token, out var sessions))
                    return Verification(401, null, "UNAUTHORIZED", "Неверный токен", "Токен бизнеса не найден");
                string id = request.Query["session_id"];
                if (string.IsNullOrEmpty(id) || !sessions.TryGetValue(id, out var session))
                    return Verification(404, null, "SESSION_NOT_FOUND", "Session not found", "Сессия Цифрового ID не найдена или устарела.");
                var details = new JsonObject { ["adult"] = Status(session, "adult") };
                if (request.Query["verification_details"] == "true")
                    foreach (var name in new[] { "pensioner", "student", "certificate_large_family", "disabled_person" })
                        details[name] = Status(session, name);
                return Verification(200, new JsonObject { ["session_id"] = id, ["verification_details"] = details }, null, null, null);
            }
        });
    }

    static JsonObject Status(JsonObject session, string name) =>
        new() { ["status"] = session[name] is JsonValue v && v.TryGetValue(out bool b) && b };

    static IResult Verification(int status, JsonObject data, string code, string message, string details)
    {
        var answer = new JsonObject { ["status"] = data != null ? "success" : "error" };
        if (data != null) answer["data"] = data;
        else answer["error"] = new JsonObject { ["code"] = code, ["message"] = message, ["details"] = details };
        answer["metadata"] = new JsonObject { ["request_id"] = Guid.NewGuid().ToString(), ["timestamp"] = DateTime.UtcNow.ToString("o") };
        return Json(answer, status);
    }

    static IResult WithBot(HttpRequest request, Func<Bot, IResult> action)
    {
        lock (Bots)
            return Bots.TryGetValue(request.Headers.Authorization.ToString(), out var bot) ? action(bot) : Failure(401, "verify.token", "Invalid access_token");
    }

    static IResult Failure(int status, string code, string message) =>
        Json(new JsonObject { ["error"] = code, ["code"] = code, ["message"] = message }, status);

    static IResult Json(JsonNode node, int status) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8, status);

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";

    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body) as JsonObject ?? new JsonObject();
    }
}
