// Stands in for the Dadata suggestions API (findById/party, suggest/bank) that the Dadata client calls.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the organizations and banks it is given (PUT /dadata/party, /dadata/bank, each a suggestion object
/// {value, unrestricted_value, data}) and answers the client's queries from them.
/// </summary>
public static class Dadata
{
    static readonly ConcurrentDictionary<string, JsonObject> Parties = new();
    static readonly ConcurrentDictionary<string, JsonObject> Banks = new();

    public static void MapDadata(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/dadata");
        group.MapPut("/party", async (HttpRequest request) => Keep(Parties, await Read(request), "inn"));
        group.MapPut("/bank", async (HttpRequest request) => Keep(Banks, await Read(request), "bic"));

        // Organization or entrepreneur by INN or OGRN (branch filter by KPP when one is sent).
        group.MapPost("/findById/party", async (HttpRequest request) =>
        {
            if (!Authorized(request)) return Results.StatusCode(401);
            var query = await Read(request);
            string text = Text(query, "query");
            string kpp = Text(query, "kpp");
            var found = Parties.Values
                .Where(p => text != "" && (Text(p["data"], "inn") == text || Text(p["data"], "ogrn") == text))
                .Where(p => kpp == "" || Text(p["data"], "kpp") == kpp)
                .OrderBy(p => Text(p["data"], "kpp"))
                .Take(Count(query, 10));
            return Answer(found);
        });

        // Banks whose BIC, SWIFT or INN starts with the query, or whose name contains it.
        group.MapPost("/suggest/bank", async (HttpRequest request) =>
        {
            if (!Authorized(request)) return Results.StatusCode(401);
            var query = await Read(request);
            string text = Text(query, "query");
            var found = Banks.Values
                .Where(b => text != ""
                    && (Text(b["data"], "bic").StartsWith(text) || Text(b["data"], "swift").StartsWith(text, StringComparison.OrdinalIgnoreCase)
                        || Text(b["data"], "inn").StartsWith(text)
                        || Text(b, "value").Contains(text, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(b => Text(b["data"], "bic"))
                .Take(Count(query, 5));
            return Answer(found);
        });
    }

    static IResult Keep(ConcurrentDictionary<string, JsonObject> store, JsonObject suggestion, string key)
    {
        string id = Text(suggestion["data"], key) + "/" + Text(suggestion["data"], "kpp");
        store[id] = suggestion;
        return Results.Ok();
    }

    static IResult Answer(IEnumerable<JsonObject> found)
    {
        var list = new JsonArray(found.Select(s => (JsonNode)s.DeepClone()).ToArray());
        return Results.Content(new JsonObject { ["suggestions"] = list }.ToJsonString(), "application/json", Encoding.UTF8);
    }

    /// <summary>The service refuses a request without "Authorization: Token ...".</summary>
    static bool Authorized(HttpRequest request)
    {
        string header = request.Headers.Authorization.ToString();
        return header.StartsWith("Token ") && header.Length > "Token ".Length;
    }

    static int Count(JsonObject query, int byDefault)
    {
        return query["count"] is JsonValue value && value.TryGetValue(out int count) && count > 0 ? Math.Min(count, 20) : byDefault;
    }

    static string Text(JsonNode node, string name)
    {
        return node is JsonObject o && o[name] is JsonValue v ? v.ToString() : "";
    }

    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        return JsonNode.Parse(await reader.ReadToEndAsync()) as JsonObject ?? new JsonObject();
    }
}
