// Stands in for the TelraTix card service (TelraTixApiUrl): one POST endpoint taking {key, method, customer}.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the keys (PUT /telratix/keys/{key}: bonus %, discount %) and the cards of each key
/// (PUT /telratix/keys/{key}/cards/{card}: name, surname, phone, balance). getCustomer finds a card, addCustomer opens
/// one, addBalance adds a sum to the balance (a negative sum writes off, never below zero; a transaction id is applied once).
/// </summary>
public static class TelraTixCards
{
    sealed class Key
    {
        public decimal Bonus, Discount;
        public readonly Dictionary<string, JsonObject> Cards = new();
        public readonly HashSet<string> Transactions = new();
    }

    static readonly Dictionary<string, Key> Keys = new();

    public static void MapTelraTixCards(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/telratix");
        group.MapPut("/keys/{key}", async (string key, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Keys)
            {
                var entry = Keys.TryGetValue(key, out var old) ? old : Keys[key] = new Key();
                entry.Bonus = Number(body, "bonus");
                entry.Discount = Number(body, "discount");
            }
            return Results.Ok();
        });
        group.MapPut("/keys/{key}/cards/{card}", async (string key, string card, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Keys)
            {
                if (!Keys.TryGetValue(key, out var entry)) return Results.NotFound();
                body["cardNumbers"] = card;
                entry.Cards[card] = body;
            }
            return Results.Ok();
        });
        group.MapGet("/keys/{key}/cards/{card}", (string key, string card) =>
        {
            lock (Keys)
                return Keys.TryGetValue(key, out var entry) && entry.Cards.TryGetValue(card, out var found)
                    ? Json(found)
                    : Results.NotFound();
        });

        group.MapPost("/", async (HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Keys)
            {
                if (!Keys.TryGetValue(Text(body, "key"), out var key))
                    return Json(new JsonObject { ["success"] = false, ["error"] = "Неверный ключ" });
                var customer = body["customer"] as JsonObject ?? new JsonObject();
                string card = Text(customer, "cardNumbers");
                switch (Text(body, "method"))
                {
                    case "getCustomer":
                        if (!key.Cards.TryGetValue(card, out var found))
                            return Json(new JsonObject { ["success"] = false, ["error"] = "Карта не найдена" });
                        var answer = (JsonObject)found.DeepClone();
                        answer["success"] = true;
                        answer["bonus"] = key.Bonus;
                        answer["discount"] = key.Discount;
                        answer["balance"] = Number(found, "balance");
                        return Json(answer);
                    case "addCustomer":
                        if (card.Length <= 8 || key.Cards.ContainsKey(card))
                            return Json(new JsonObject { ["success"] = false, ["error"] = "Карта уже есть или номер некорректен" });
                        var added = (JsonObject)customer.DeepClone();
                        added["balance"] = 0m;
                        key.Cards[card] = added;
                        return Json(new JsonObject { ["success"] = true, ["cardNumbers"] = card });
                    case "addBalance":
                        if (!key.Cards.TryGetValue(card, out var target))
                            return Json(new JsonObject { ["success"] = false, ["error"] = "Карта не найдена" });
                        string transaction = Text(customer, "transactionId");
                        decimal balance = Number(target, "balance");
                        if (transaction == "" || key.Transactions.Add(transaction))
                        {
                            decimal sum = Number(customer, "sum");
                            if (balance + sum < 0)
                            {
                                key.Transactions.Remove(transaction);
                                return Json(new JsonObject { ["success"] = false, ["error"] = "Недостаточно бонусов" });
                            }
                            target["balance"] = balance += sum;
                        }
                        return Json(new JsonObject { ["success"] = true, ["cardNumbers"] = card, ["balance"] = balance });
                    default:
                        return Json(new JsonObject { ["success"] = false, ["error"] = "Неизвестный метод" });
                }
            }
        });
    }

    static IResult Json(JsonNode node) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8);

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";

    static decimal Number(JsonObject o, string name) => o[name] is JsonValue v && v.TryGetValue(out decimal d) ? d : 0;

    /// <summary>The client sends its JSON text as the body, or that text once more as a JSON string.</summary>
    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        var node = string.IsNullOrWhiteSpace(body) ? null : JsonNode.Parse(body);
        if (node is JsonValue text && text.TryGetValue(out string inner))
            node = JsonNode.Parse(inner);
        return node as JsonObject ?? new JsonObject();
    }
}
