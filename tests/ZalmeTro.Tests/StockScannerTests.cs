/*
 * Integration tests drive the scanner's HTTP API on a running service and then check the result in
 * its database. Each test posts or fetches through the fixture's HttpClient, asserts success with
 * the response body as the failure message, and then reads values back with the fixture's SQL
 * helper. The tests share one fixture, so they all use the same object, good and user.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ZalmeTro.Tests;

/// <summary>
/// All tests in the "service" collection get one shared ServiceFixture, so rows written by one test
/// are still there for the others.
/// </summary>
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
        // The body is an array of lines even for a single good, and the decimal literals send
        // quantity and prices as JSON numbers.
        var response = await service.Http.PostAsJsonAsync("/api/saveoperation?opertype=1&objectid=" + service.ObjectId,
            new[] { new { goodID = service.GoodId, quantity = 5m, priceIn = 80m, priceOut = 150m, userID = service.UserId, note = "", machineName = "scanner" } });

        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        // The quantity = 5 filter keeps this count apart from the 3 and 7 intake lines the other
        // test adds for the same good, so exactly one row must match.
        Assert.Equal(1, service.Count("SELECT COUNT(*) FROM operations WHERE opertype = 1 AND objectid = @p0 AND goodid = @p1 AND quantity = 5 AND sign = 1 AND isshipped", service.ObjectId, service.GoodId));
    }

    /// <summary>A stock count of one characteristic leaves that characteristic's stock at the counted quantity and the other's as it was.</summary>
    [Fact]
    public async Task StockCount_OfOneCharacteristic_LeavesItsStockAtTheCount()
    {
        // This intake books 3 under characteristic 1 and 7 under characteristic 2, giving the same
        // good two separate stock rows.
        var intake = await service.Http.PostAsJsonAsync("/api/saveoperation?opertype=1&objectid=" + service.ObjectId, new[]
        {
            new { goodID = service.GoodId, attributeID = 1, quantity = 3m, priceIn = 80m, priceOut = 150m, userID = service.UserId, note = "", machineName = "scanner" },
            new { goodID = service.GoodId, attributeID = 2, quantity = 7m, priceIn = 80m, priceOut = 150m, userID = service.UserId, note = "", machineName = "scanner" }
        });
        Assert.True(intake.IsSuccessStatusCode, await intake.Content.ReadAsStringAsync());

        // The count (opertype=4) covers only characteristic 2, at 4. Its stock must drop from 7 to
        // 4, and characteristic 1, which is not in the count, must stay at 3.
        var count = await service.Http.PostAsJsonAsync("/api/saveoperation?opertype=4&objectid=" + service.ObjectId,
            new[] { new { goodID = service.GoodId, attributeID = 2, quantity = 4m, priceIn = 80m, priceOut = 150m, userID = service.UserId, note = "", machineName = "scanner" } });

        Assert.True(count.IsSuccessStatusCode, await count.Content.ReadAsStringAsync());
        Assert.Equal(4, service.Count("SELECT quantity FROM store WHERE objectid = @p0 AND goodid = @p1 AND attributeid = 2", service.ObjectId, service.GoodId));
        Assert.Equal(3, service.Count("SELECT quantity FROM store WHERE objectid = @p0 AND goodid = @p1 AND attributeid = 1", service.ObjectId, service.GoodId));
    }

    /// <summary>The scanner's log-in by password finds the user but does not get the stored password back.</summary>
    [Fact]
    public async Task UserByPassword_FindsTheUser_WithoutItsStoredPassword()
    {
        var response = await service.Http.GetAsync("/api/user/" + service.WaiterPassword);
        string body = await response.Content.ReadAsStringAsync();

        Assert.True(response.IsSuccessStatusCode, body);
        JsonElement user = JsonDocument.Parse(body).RootElement;
        Assert.Equal(service.UserId, user.GetProperty("id").GetInt32());
        // GetProperty throws if "password" is absent, so the test needs the field to be present
        // and set to JSON null.
        Assert.Equal(JsonValueKind.Null, user.GetProperty("password").ValueKind);
    }
}
