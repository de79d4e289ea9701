// Stands in for worldtimeapi.org: the current time, which the EPD login puts into its signed nonce.
namespace ServiceStandIns;

public static class WorldTime
{
    public static void MapWorldTime(this IEndpointRouteBuilder app)
    {
        var time = app.MapGroup("/api/timezone");
        time.MapGet("/{area}/{city}", (string area, string city) =>
        {
            var now = DateTimeOffset.UtcNow;
            return Results.Json(new { timezone = area + "/" + city, unixtime = now.ToUnixTimeSeconds(), utc_datetime = now.ToString("O") });
        });
    }
}
