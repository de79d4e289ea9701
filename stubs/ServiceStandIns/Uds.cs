// Stands in for the UDS partner API v2 (api.uds.app/partner/v2): company settings, customer look-up, purchases.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps companies (PUT /uds/companies/{id}: apiKey, name, currency, cashbackRate %, maxScoresDiscount %) and
/// their customers (PUT /uds/companies/{id}/customers/{uid}: displayName, phone, code, points). A purchase writes
/// off the points paid and accrues the cashback on the money part; GET .../customers/{uid} shows the balance.
/// </summary>
public static class Uds
{
    sealed class Company
    {
        public string Id, ApiKey, Name, Currency;
        public decimal CashbackRate, MaxScoresDiscount;
        public readonly Dictionary<string, Customer> Customers = new();
        public long Operations;
    }

    sealed class Customer
    {
        public string Uid, DisplayName, Phone, Code;
        public long ParticipantId;
        public decimal Points;
    }

    static readonly Dictionary<string, Company> Companies = new();

    public static void MapUds(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/uds");
        group.MapPut("/companies/{id}", async (string id, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Companies)
            {
                var company = Companies.TryGetValue(id, out var old) ? old : Companies[id] = new Company { Id = id };
                company.ApiKey = Text(body, "apiKey");
                company.Name = Text(body, "name");
                company.Currency = Text(body, "currency") is { Length: > 0 } c ? c : "RUB";
                company.CashbackRate = Number(body, "cashbackRate");
                company.MaxScoresDiscount = body["maxScoresDiscount"] == null ? 100 : Number(body, "maxScoresDiscount");
            }
            return Results.Ok();
        });
        group.MapPut("/companies/{id}/customers/{uid}", async (string id, string uid, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Companies)
            {
                if (!Companies.TryGetValue(id, out var company)) return Results.NotFound();
                company.Customers[uid] = new Customer
                {
                    Uid = uid,
                    DisplayName = Text(body, "displayName"),
                    Phone = Digits(Text(body, "phone")),
                    Code = Text(body, "code"),
                    Points = Number(body, "points"),
                    ParticipantId = company.Customers.Count + 1
                };
            }
            return Results.Ok();
        });
        group.MapGet("/companies/{id}/customers/{uid}", (string id, string uid) =>
        {
            lock (Companies)
                return Companies.TryGetValue(id, out var company) && company.Customers.TryGetValue(uid, out var customer)
                    ? Results.Content(CustomerJson(customer, company).ToJsonString(), "application/json", Encoding.UTF8)
                    : Results.NotFound();
        });

        var api = group.MapGroup("/partner/v2");
        api.MapGet("/settings", (HttpRequest request) => WithCompany(request, company => Json(new JsonObject
        {
            ["id"] = long.TryParse(company.Id, out long id) ? id : 0,
            ["name"] = company.Name,
            ["promoCode"] = "",
            ["currency"] = company.Currency,
            ["baseDiscountPolicy"] = "APPLY_POINTS",
            ["purchaseByPhone"] = true,
            ["writeInvoice"] = false,
            ["burnPointsOnPurchase"] = false,
            ["burnPointsOnPricelist"] = false,
            ["loyaltyProgramSettings"] = new JsonObject
            {
                ["maxScoresDiscount"] = (long)company.MaxScoresDiscount,
                ["baseMembershipTier"] = Tier(company)
            }
        })));

        // Customer by the 6-digit payment code or by phone, with what a purchase of "total" would give.
        api.MapGet("/customers/find", (HttpRequest request) => WithCompany(request, company =>
        {
            var customer = Find(company, request.Query["code"], request.Query["phone"]);
            if (customer == null) return NotFound("Клиент не найден");
            decimal total = decimal.TryParse(request.Query["total"], NumberStyles.Number, CultureInfo.InvariantCulture, out var t) ? t : 0;
            decimal maxPoints = MaxPoints(company, customer, total);
            var answer = new JsonObject
            {
                ["user"] = CustomerJson(customer, company),
                ["code"] = customer.Code,
                ["purchase"] = new JsonObject
                {
                    ["total"] = total,
                    ["maxPoints"] = maxPoints,
                    ["skipLoyaltyTotal"] = 0,
                    ["discountAmount"] = 0,
                    ["discountPercent"] = 0,
                    ["points"] = 0,
                    ["pointsPercent"] = company.MaxScoresDiscount,
                    ["netDiscount"] = 0,
                    ["netDiscountPercent"] = 0,
                    ["cash"] = total,
                    ["cashBack"] = Math.Round(total * company.CashbackRate / 100, 2)
                }
            };
            return Json(answer);
        }));

        // Purchase: points are written off, the cashback on the money part (less skipLoyaltyTotal) is accrued.
        api.MapPost("/operations", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithCompany(request, company =>
            {
                var participant = body["participant"] as JsonObject ?? new JsonObject();
                var customer = Find(company, Text(body, "code"), Text(participant, "phone"));
                if (customer == null && Text(participant, "uid") != "")
                    company.Customers.TryGetValue(Text(participant, "uid"), out customer);
                if (customer == null) return NotFound("Клиент не найден");

                var receipt = body["receipt"] as JsonObject ?? new JsonObject();
                decimal total = Number(receipt, "total"), cash = Number(receipt, "cash"), points = Number(receipt, "points");
                decimal skip = Number(receipt, "skipLoyaltyTotal");
                if (points < 0 || cash < 0 || total <= 0 || Math.Abs(cash + points - total) > 0.01m)
                    return Error(400, "badRequest", "Сумма чека не равна сумме оплаты деньгами и баллами");
                if (points > MaxPoints(company, customer, total))
                    return Error(400, "insufficientFunds", "Недостаточно баллов для списания");

                decimal cashback = Math.Round(Math.Max(0, cash - skip) * company.CashbackRate / 100, 2);
                customer.Points += cashback - points;
                var answer = new JsonObject
                {
                    ["id"] = ++company.Operations,
                    ["dateCreated"] = DateTimeOffset.UtcNow.ToString("o"),
                    ["action"] = "PURCHASE",
                    ["state"] = "NORMAL",
                    ["customer"] = new JsonObject { ["user"] = CustomerJson(customer, company) },
                    ["points"] = (long)Math.Round(cashback - points),
                    ["cash"] = (long)Math.Round(cash),
                    ["total"] = (long)Math.Round(total),
                    ["receiptNumber"] = Text(receipt, "number")
                };
                return Json(answer);
            });
        });
    }

    /// <summary>Basic companyId:apiKey must name a known company with that key.</summary>
    static IResult WithCompany(HttpRequest request, Func<Company, IResult> action)
    {
        string header = request.Headers.Authorization.ToString();
        string pair = "";
        if (header.StartsWith("Basic "))
            try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())); } catch (FormatException) { }
        int colon = pair.IndexOf(':');
        lock (Companies)
        {
            if (colon < 0 || !Companies.TryGetValue(pair.Substring(0, colon), out var company) || company.ApiKey != pair.Substring(colon + 1))
                return Error(401, "unauthorized", "Неверный идентификатор компании или API-ключ");
            return action(company);
        }
    }

    static Customer Find(Company company, string code, string phone)
    {
        if (!string.IsNullOrEmpty(code))
            return company.Customers.Values.FirstOrDefault(c => c.Code == code);
        string digits = Digits(phone);
        return digits.Length < 10 ? null : company.Customers.Values.FirstOrDefault(c => c.Phone.EndsWith(digits[^10..]));
    }

    static decimal MaxPoints(Company company, Customer customer, decimal total)
    {
        return Math.Max(0, Math.Min(customer.Points, Math.Floor(total * company.MaxScoresDiscount / 100)));
    }

    static JsonObject Tier(Company company) => new()
    {
        ["uid"] = "base",
        ["name"] = "Базовый",
        ["rate"] = (long)company.CashbackRate
    };

    static JsonObject CustomerJson(Customer customer, Company company) => new()
    {
        ["uid"] = customer.Uid,
        ["displayName"] = customer.DisplayName,
        ["phone"] = "+" + customer.Phone,
        ["participant"] = new JsonObject
        {
            ["id"] = customer.ParticipantId,
            ["uid"] = customer.Uid,
            ["points"] = customer.Points,
            ["cashbackRate"] = (long)company.CashbackRate,
            ["membershipTier"] = Tier(company)
        }
    };

    static IResult NotFound(string message) => Error(404, "notFound", message);

    static IResult Error(int status, string code, string message) =>
        Results.Content(new JsonObject { ["errorCode"] = code, ["message"] = message }.ToJsonString(), "application/json", Encoding.UTF8, status);

    static IResult Json(JsonNode node) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8);

    static string Digits(string text) => new string((text ?? "").Where(char.IsDigit).ToArray());

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";

    static decimal Number(JsonObject o, string name) => o[name] is JsonValue v && v.TryGetValue(out decimal d) ? d : 0;

    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body) as JsonObject ?? new JsonObject();
    }
}
