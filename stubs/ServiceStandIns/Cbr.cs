// Stands in for the daily exchange rates of the Bank of Russia as published in daily_json.js.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the rates it is given (PUT /cbr/Valute/{CharCode}: {"Nominal": n, "Value": rubles, "Name": ...}) with the
/// previous value of each, and publishes them as the day's daily_json.js.
/// </summary>
public static class Cbr
{
    sealed record Rate(string CharCode, int Nominal, decimal Value, decimal Previous, string Name);

    static readonly ConcurrentDictionary<string, Rate> Rates = new(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, string> NumCodes = new() { ["USD"] = "840", ["EUR"] = "978", ["CNY"] = "156" };

    public static void MapCbr(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/cbr");
        group.MapPut("/Valute/{code}", async (string code, HttpRequest request) =>
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            var body = (JsonObject)JsonNode.Parse(await reader.ReadToEndAsync());
            decimal value = (decimal)body["Value"];
            int nominal = body["Nominal"] is JsonValue n ? (int)n : 1;
            string name = body["Name"] is JsonValue t ? (string)t : code.ToUpperInvariant();
            Rates.AddOrUpdate(code.ToUpperInvariant(), c => new Rate(c, nominal, value, value, name),
                (c, old) => new Rate(c, nominal, value, old.Value, name));
            return Results.Ok();
        });

        group.MapGet("/daily_json.js", () =>
        {
            var today = DateTime.Today;
            var valute = new JsonObject();
            // ID is built as R plus the letter code and NumCode is empty outside the three listed
            // currencies, whereas the published feed carries the bank's own ID and a numeric code
            // for every currency.
            foreach (var rate in Rates.Values.OrderBy(r => r.CharCode))
                valute[rate.CharCode] = new JsonObject
                {
                    ["ID"] = "R" + rate.CharCode,
                    ["NumCode"] = NumCodes.TryGetValue(rate.CharCode, out var num) ? num : "",
                    ["CharCode"] = rate.CharCode,
                    ["Nominal"] = rate.Nominal,
                    ["Name"] = rate.Name,
                    ["Value"] = rate.Value,
                    ["Previous"] = rate.Previous
                };
            var daily = new JsonObject
            {
                ["Date"] = today.ToString("yyyy-MM-dd'T'11:30:00+03:00", CultureInfo.InvariantCulture),
                ["PreviousDate"] = today.AddDays(-1).ToString("yyyy-MM-dd'T'11:30:00+03:00", CultureInfo.InvariantCulture),
                ["Timestamp"] = DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss+03:00", CultureInfo.InvariantCulture),
                ["Valute"] = valute
            };
            return Results.Content(daily.ToJsonString(), "application/javascript", Encoding.UTF8);
        });
    }
}
