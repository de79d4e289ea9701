using System.Net.Http.Json;
using Xunit;

namespace ZalmeTro.Tests;

[Collection("service")]
public sealed class StockScannerTests
{
    private readonly ServiceFixture service;

    public StockScannerTests(ServiceFixture service)
    {
        this.service = service;
    }

    /// <summary>A stock intake posted by the scanner is stored in operations as a shipped incoming line.</summary>
    [Fact]
    public async Task StockIntake_IsStoredInOperations()
    {
        var response = await service.Http.PostAsJsonAsync("/api/saveoperation?opertype=1&objectid=" + service.ObjectId,
            new[] { new { goodID = service.GoodId, quantity = 5m, priceIn = 80m, priceOut = 150m, userID = service.UserId, note = "", machineName = "scanner" } });

        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        Assert.Equal(1, service.Count("SELECT COUNT(*) FROM operations WHERE opertype = 1 AND objectid = @p0 AND goodid = @p1 AND quantity = 5 AND sign = 1 AND isshipped", service.ObjectId, service.GoodId));
    }
}
