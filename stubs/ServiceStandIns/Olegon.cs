// Stands in for the Olegon barcode service (barcodes.olegon.ru): card names by barcode and the request balance of a key.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;

namespace ServiceStandIns;

/// <summary>
/// Keeps the names of barcodes (PUT /olegon/names/{code}, a JSON list of names) and the keys with their number
/// of paid requests (PUT /olegon/keys/{key}, the number); each name look-up with a key spends one request.
/// </summary>
public static class Olegon
{
    static readonly ConcurrentDictionary<string, string[]> Names = new();
    static readonly ConcurrentDictionary<string, long> Tries = new();

    public static void MapOlegon(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/olegon");
        group.MapPut("/names/{code}", async (string code, HttpRequest request) =>
        {
            Names[code] = JsonSerializer.Deserialize<string[]>(await Read(request)) ?? Array.Empty<string>();
            return Results.Ok();
        });
        group.MapPut("/keys/{key}", async (string key, HttpRequest request) =>
        {
            Tries[key] = long.Parse((await Read(request)).Trim());
            return Results.Ok();
        });

        group.MapGet("/api/card/name/{code}/{key}", (string code, string key) =>
        {
            lock (Tries)
            {
                if (!Tries.TryGetValue(key, out long tries))
                    return Results.Json(new { status = 403, names = Array.Empty<string>(), tries = 0 });
                if (tries <= 0)
                    return Results.Json(new { status = 402, names = Array.Empty<string>(), tries = 0 });
                Tries[key] = --tries;
                var names = Names.TryGetValue(code, out var found) ? found : Array.Empty<string>();
                return Results.Json(new { status = names.Length > 0 ? 200 : 404, names, tries });
            }
        });
        group.MapGet("/api/card/billing/0/{key}", (string key) =>
            Tries.TryGetValue(key, out long tries)
                ? Results.Json(new { status = 200, tries })
                : Results.Json(new { status = 403, tries = 0 }));
    }

    static async Task<string> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }
}
