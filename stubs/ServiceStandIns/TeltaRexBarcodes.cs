// Stands in for the TeltaRex barcode catalogue (services.teltarex.ru/barcodes): look-up by barcode, additions one by one and in bulk.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps every record sent to it (POST /teltarex/barcodes/, /teltarex/barcodes/bulk) and answers a barcode with
/// the name sent most often for it (GET {code}) or with all its records (GET {code}/all).
/// </summary>
public static class TeltaRexBarcodes
{
    sealed record Record(string Barcode, string Name, string Measure, int MeasureCode, long Order);

    static readonly List<Record> Records = new();
    static long order;

    public static void MapTeltaRexBarcodes(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/teltarex/barcodes");
        group.MapGet("/{code}", (string code) =>
        {
            var best = Find(code)
                .GroupBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
                .OrderByDescending(g => g.Count()).ThenByDescending(g => g.Max(r => r.Order))
                .Select(g => g.OrderByDescending(r => r.Order).First())
                .FirstOrDefault();
            return best == null
                ? Results.NotFound(new { message = "Штрихкод " + code + " не найден" })
                : Json(ToJson(best));
        });
        group.MapGet("/{code}/all", (string code) =>
            Json(new JsonArray(Find(code).OrderByDescending(r => r.Order).Select(r => (JsonNode)ToJson(r)).ToArray())));
        group.MapPost("/", async (HttpRequest request) =>
        {
            if (string.IsNullOrWhiteSpace(request.Headers["X-Api-Key"])) return Results.Unauthorized();
            var record = await Read(request) as JsonObject;
            return Add(record == null ? Array.Empty<JsonObject>() : new[] { record });
        });
        group.MapPost("/bulk", async (HttpRequest request) =>
        {
            if (string.IsNullOrWhiteSpace(request.Headers["X-Api-Key"])) return Results.Unauthorized();
            var list = await Read(request) as JsonArray;
            return Add(list == null ? Array.Empty<JsonObject>() : list.OfType<JsonObject>().ToArray());
        });
    }

    static List<Record> Find(string code)
    {
        lock (Records)
            return Records.Where(r => r.Barcode == code).ToList();
    }

    /// <summary>Records without a barcode or a name are refused, as the catalogue keeps only named goods.</summary>
    static IResult Add(JsonObject[] items)
    {
        var valid = items.Where(i => Text(i, "Barcode") != "" && Text(i, "Name") != "").ToList();
        if (valid.Count == 0)
            return Results.BadRequest(new { message = "Нет записей со штрихкодом и наименованием" });
        lock (Records)
            foreach (var item in valid)
            {
                int.TryParse(Text(item, "MeasureCode"), out int measureCode);
                Records.Add(new Record(Text(item, "Barcode"), Text(item, "Name").Trim(), Text(item, "Measure"), measureCode, ++order));
            }
        return Results.Ok(new { added = valid.Count });
    }

    static JsonObject ToJson(Record r) => new()
    {
        ["Barcode"] = r.Barcode,
        ["Name"] = r.Name,
        ["Measure"] = r.Measure,
        ["MeasureCode"] = r.MeasureCode
    };

    static string Text(JsonObject o, string name)
    {
        var pair = o.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
        return pair.Value is JsonValue v ? v.ToString() : "";
    }

    static IResult Json(JsonNode node) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8);

    static async Task<JsonNode> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(body) ? null : JsonNode.Parse(body);
    }
}
