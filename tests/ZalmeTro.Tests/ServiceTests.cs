/*
 * Drives the running service through its HTTP endpoints and its waiter SignalR hub, one job per
 * test. Each test posts or fetches JSON and checks the returned values, and one test also checks
 * database rows. All tests belong to the "service" collection, so they share one ServiceFixture
 * and run one after another against the same object, table, good, user and tag. Json is the common
 * gate: when a call fails it fails the test with the status, the body and the service output, and
 * otherwise it returns the parsed root element.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace ZalmeTro.Tests;

/// <summary>The service's jobs over HTTP and SignalR, one test each.</summary>
[Collection("service")]
public sealed class ServiceTests
{
    private readonly ServiceFixture service;

    /// <summary>
    /// xUnit passes in the shared fixture instance because the class is in the "service"
    /// collection.
    /// </summary>
    public ServiceTests(ServiceFixture service)
    {
        this.service = service;
    }

    /// <summary>
    /// The body is read before the assertion so that a failure message can include it. Clone gives
    /// the caller an element that does not depend on the JsonDocument, which is never disposed
    /// here.
    /// </summary>
    private async Task<JsonElement> Json(HttpResponseMessage response)
    {
        string body = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, response.StatusCode + ": " + body + "\n" + service.ServiceOutput());
        return JsonDocument.Parse(body).RootElement.Clone();
    }

    /// <summary>
    /// Flattens the menu tree into every good from each menu's groups and each group's listGoods.
    /// GetProperty throws KeyNotFoundException if a level lacks its property.
    /// </summary>
    private static IEnumerable<JsonElement> Goods(JsonElement menus) =>
        menus.EnumerateArray()
            .SelectMany(m => m.GetProperty("groups").EnumerateArray())
            .SelectMany(g => g.GetProperty("listGoods").EnumerateArray());

    [Fact]
    public async Task WaiterLogin_FindsTheWaiter_ButNoDeviceIsLicensed()
    {
        // The device id carries the run's tag. The test expects the password to resolve to the
        // fixture's user while the device is still reported as not licensed.
        JsonElement login = await Json(await service.Http.PostAsJsonAsync("/api/waiter/login",
            new { password = service.WaiterPassword, deviceId = "device-" + service.Tag }));

        Assert.Equal(service.UserId, login.GetProperty("user").GetProperty("id").GetInt32());
        Assert.False(login.GetProperty("isLicensed").GetBoolean());
    }

    [Fact]
    public async Task Menu_ListsTheMenuGoodWithItsPrice()
    {
        JsonElement menus = await Json(await service.Http.GetAsync("/api/restaurant/allmenu?objectid=" + service.ObjectId));

        // Single fails if the good is missing or appears more than once across all menus.
        JsonElement good = Goods(menus).Single(g => g.GetProperty("id").GetInt32() == service.GoodId);
        Assert.Equal(service.GoodName, good.GetProperty("displayName").GetString());
        Assert.Equal(150, good.GetProperty("priceOut").GetDouble());
    }

    [Fact]
    public async Task Tables_ListTheTableWithItsOpenOrder()
    {
        // The order is opened first, so the table list fetched afterwards should mark the table as
        // ordered and point at this order's id.
        JsonElement order = await Json(await service.Http.PostAsJsonAsync("/api/createOrder",
            new { objectID = service.ObjectId, tableID = service.TableId, userID = service.UserId, status = 1, createdDateTime = DateTime.Now }));

        JsonElement tables = await Json(await service.Http.GetAsync("/api/restaurant/allTables/" + service.ObjectId));

        JsonElement table = tables.EnumerateArray().Single(t => t.GetProperty("id").GetInt32() == service.TableId);
        Assert.Equal(service.TableName, table.GetProperty("displayName").GetString());
        Assert.True(table.GetProperty("isOrder").GetBoolean());
        Assert.Equal(order.GetProperty("id").GetInt32(), table.GetProperty("orderID").GetInt32());
    }

    [Fact]
    public async Task OrderAndLine_LandInOrdersAndOrdersDetails()
    {
        // The order is created with status 1, but the check below expects status 2 once a line has
        // been added.
        JsonElement order = await Json(await service.Http.PostAsJsonAsync("/api/createOrder",
            new { objectID = service.ObjectId, tableID = service.TableId, userID = service.UserId, status = 1, createdDateTime = DateTime.Now }));
        int orderId = order.GetProperty("id").GetInt32();

        // The body is an array, so one request can carry several lines. Here it carries one line
        // of quantity 2 at price 150.
        await Json(await service.Http.PostAsJsonAsync("/api/restaurant/addorderdetails",
            new[] { new { orderID = orderId, goodID = service.GoodId, quantity = 2m, price = 150m } }));

        Assert.Equal(1, service.Count("SELECT COUNT(*) FROM orders WHERE id = @p0 AND objectid = @p1 AND status = 2", orderId, service.ObjectId));
        Assert.Equal(1, service.Count("SELECT COUNT(*) FROM ordersdetails WHERE orderid = @p0 AND goodid = @p1 AND quantity = 2", orderId, service.GoodId));
    }

    [Fact]
    public async Task KitchenReady_ReachesARegisteredWaiterAsDishesReady()
    {
        // RunContinuationsAsynchronously stops the awaiting test from resuming inside TrySetResult
        // on the hub's receive path. TrySetResult also ignores any second dishesReady message.
        var received = new TaskCompletionSource<JsonElement>(TaskCreationOptions.RunContinuationsAsynchronously);
        await using HubConnection hub = new HubConnectionBuilder().WithUrl(service.BaseUrl + "/hubs/waiter").Build();
        // The handler is attached before StartAsync so that a notice arriving right after
        // connecting is not lost.
        hub.On<JsonElement>("dishesReady", payload => received.TrySetResult(payload));
        await hub.StartAsync();
        // The connection registers under a tagged name before the HTTP post, because the notice is
        // expected to reach registered waiters.
        await hub.InvokeAsync("Register", "kitchen-" + service.Tag);

        HttpResponseMessage response = await service.Http.PostAsJsonAsync("/api/restaurant/kitchenready",
            new { objectId = service.ObjectId, orderId = 7, tableName = service.TableName, number = 3, dishNames = new[] { service.GoodName } });
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);

        // WaitAsync throws a TimeoutException after 15 seconds, so a missing notice fails the test
        // instead of hanging it.
        JsonElement notice = await received.Task.WaitAsync(TimeSpan.FromSeconds(15));
        Assert.Equal(7, notice.GetProperty("orderId").GetInt32());
        Assert.Equal(service.GoodName, notice.GetProperty("dishNames")[0].GetString());
    }

    [Fact]
    public async Task CallWaiter_IsQueuedForTheRegisteredPcAndReturnedOnce()
    {
        string pc = "PC-" + service.Tag;
        // The PC name is posted as a bare JSON string. It is registered before the call so that
        // the call can be queued for this PC.
        Assert.True((await service.Http.PostAsJsonAsync("/api/registration", pc)).IsSuccessStatusCode);

        Assert.True((await service.Http.PostAsJsonAsync("/api/restaurant/callwaiter",
            new { message = "Счёт, пожалуйста", tableID = service.TableId, type = 2 })).IsSuccessStatusCode);

        // The table in the note is expected as the table's display name, resolved from the tableID
        // that was posted.
        JsonElement notes = await Json(await service.Http.PostAsJsonAsync("/api/restaurant/getcallwaiter", pc));
        JsonElement note = Assert.Single(notes.EnumerateArray());
        Assert.Equal("Счёт, пожалуйста", note.GetProperty("message").GetString());
        Assert.Equal(service.TableName, note.GetProperty("table").GetString());

        // A second fetch returns an empty body rather than an empty array, which shows the queued
        // note is handed out only once.
        HttpResponseMessage again = await service.Http.PostAsJsonAsync("/api/restaurant/getcallwaiter", pc);
        Assert.Equal(string.Empty, await again.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Reservation_IsAddedAndListedForItsDay()
    {
        // Tomorrow at 19:00 local time, so the whole reservation falls within one day.
        DateTime start = DateTime.Today.AddDays(1).AddHours(19);
        await Json(await service.Http.PostAsJsonAsync("/api/restaurant/addreservation",
            new { objectId = service.ObjectId, tableId = service.TableId, guests = 4, guestLabel = "Иванов " + service.Tag, startDate = start }));

        string day = start.ToString("yyyy-MM-dd");
        // Using the same day for from and to limits the list to that day. Assert.Single then
        // expects no other reservation for this object on it.
        JsonElement list = await Json(await service.Http.GetAsync($"/api/restaurant/reservations?objectId={service.ObjectId}&from={day}&to={day}"));

        JsonElement reservation = Assert.Single(list.EnumerateArray());
        Assert.Equal("Иванов " + service.Tag, reservation.GetProperty("name").GetString());
        Assert.Equal(service.TableName, reservation.GetProperty("tableDisplayName").GetString());
        Assert.Equal(4, reservation.GetProperty("guests").GetInt32());
    }

    [Fact]
    public async Task ScannerSnapshot_ContainsTheGoodsAndPrices()
    {
        // The snapshot is one object with goodsItems and priceItems arrays. The good must appear
        // in the first and have a price of 150 in the second.
        JsonElement all = await Json(await service.Http.GetAsync("/api/all"));

        Assert.Contains(all.GetProperty("goodsItems").EnumerateArray(), g => g.GetProperty("id").GetInt32() == service.GoodId);
        Assert.Contains(all.GetProperty("priceItems").EnumerateArray(), p => p.GetProperty("goodID").GetInt32() == service.GoodId && p.GetProperty("price").GetDouble() == 150);
    }
}
