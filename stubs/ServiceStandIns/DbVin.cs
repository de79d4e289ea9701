// Stands in for db.vin: the vehicle record by VIN.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the vehicle records it is given (PUT /dbvin/vehicles/{vin}: brand, model, year, ...) and answers a VIN
/// with its record; a VIN must be 17 characters without I, O and Q.
/// </summary>
public static class DbVin
{
    static readonly ConcurrentDictionary<string, JsonObject> Vehicles = new(StringComparer.OrdinalIgnoreCase);

    public static void MapDbVin(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/dbvin");
        group.MapPut("/vehicles/{vin}", async (string vin, HttpRequest request) =>
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            Vehicles[vin] = (JsonObject)JsonNode.Parse(await reader.ReadToEndAsync());
            return Results.Ok();
        });

        group.MapGet("/api/v1/vin/{vin}", (string vin) =>
        {
            vin = vin.Trim().ToUpperInvariant();
            if (vin.Length != 17 || vin.Any(c => !char.IsAsciiLetterOrDigit(c) || c == 'I' || c == 'O' || c == 'Q'))
                return Results.BadRequest(new { message = "Некорректный VIN" });
            if (!Vehicles.TryGetValue(vin, out var record))
                return Results.NotFound(new { message = "VIN не найден" });
            var answer = (JsonObject)record.DeepClone();
            answer["vin"] = vin;
            return Results.Content(answer.ToJsonString(), "application/json", Encoding.UTF8);
        });
    }
}
