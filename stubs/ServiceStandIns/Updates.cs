// Stands in for the program's update storage (…/teltarex-app-archive/UNO/LastVersion/Info.xml and the archive Info.xml files).
using System.Collections.Concurrent;

namespace ServiceStandIns;

/// <summary>
/// A file store: PUT /updates/{path} keeps the body under the path, GET /updates/{path} returns it (404 when there is none).
/// </summary>
public static class Updates
{
    static readonly ConcurrentDictionary<string, (byte[] Content, string Type)> Files = new(StringComparer.OrdinalIgnoreCase);

    public static void MapUpdates(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/updates");
        group.MapPut("/{**path}", async (string path, HttpRequest request) =>
        {
            using var memory = new MemoryStream();
            await request.Body.CopyToAsync(memory);
            Files[path] = (memory.ToArray(), path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "application/xml" : "application/octet-stream");
            return Results.Ok();
        });
        group.MapGet("/{**path}", (string path) =>
            Files.TryGetValue(path, out var file) ? Results.Bytes(file.Content, file.Type) : Results.NotFound());
    }
}
