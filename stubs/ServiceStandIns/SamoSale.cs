// Stands in for the SamoSale cash-box API (app.samosale.ru/api/cash-box): client search and creation, bonus payments.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the cash-box keys (PUT /samosale/keys/{apiKey}: cashbackPercent, maxBonusPercent) and clients
/// (PUT /samosale/keys/{apiKey}/clients/{id}: fio, email, phone, bonus). A payment is calculated, prepared and then
/// confirmed: the confirmed payment writes off its bonuses and accrues the cashback on the money part.
/// </summary>
public static class SamoSale
{
    /// <summary>
    /// Emulates the cash-box API in memory, per API key, under one lock on Accounts. Setup PUT
    /// routes create an account and its clients. Cash-box routes find the account by the key in the
    /// Basic Authorization header, search for or create clients, and run a payment in three calls.
    /// The first call gives the bonus cap, the second stores a payment within that cap, and the
    /// third applies it once. For example, with 10% cashback, a 1000 sale paying 200 in bonus
    /// changes the balance by floor(800 × 10 / 100) − 200 = −120.
    /// </summary>
    sealed class Account
    {
        public decimal CashbackPercent, MaxBonusPercent = 100;
        public readonly Dictionary<int, Client> Clients = new();
        public readonly Dictionary<int, Payment> Payments = new();
        public int LastPayment;
    }

    sealed class Client
    {
        public int Id;
        public string Fio, Email, Phone;
        public decimal Bonus;
    }

    sealed record Payment(int Id, int ClientId, decimal TotalSum, decimal Outlay)
    {
        public bool Confirmed { get; set; }
    }

    static readonly Dictionary<string, Account> Accounts = new();

    public static void MapSamoSale(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/samosale");
        group.MapPut("/keys/{key}", async (string key, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Accounts)
            {
                var account = Accounts.TryGetValue(key, out var old) ? old : Accounts[key] = new Account();
                account.CashbackPercent = Number(body, "cashbackPercent");
                if (body["maxBonusPercent"] != null) account.MaxBonusPercent = Number(body, "maxBonusPercent");
            }
            return Results.Ok();
        });
        group.MapPut("/keys/{key}/clients/{id:int}", async (string key, int id, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Accounts)
            {
                if (!Accounts.TryGetValue(key, out var account)) return Results.NotFound();
                account.Clients[id] = new Client { Id = id, Fio = Text(body, "fio"), Email = Text(body, "email"), Phone = Digits(Text(body, "phone")), Bonus = Number(body, "bonus") };
            }
            return Results.Ok();
        });
        group.MapGet("/keys/{key}/clients/{id:int}", (string key, int id) =>
        {
            lock (Accounts)
                return Accounts.TryGetValue(key, out var account) && account.Clients.TryGetValue(id, out var client)
                    ? Json(ClientJson(client, account))
                    : Results.NotFound();
        });

        var api = group.MapGroup("/api/cash-box");
        // By client id or by phone.
        api.MapGet("/search", (HttpRequest request) => WithAccount(request, account =>
        {
            string value = request.Query["value"].ToString().Trim();
            var client = int.TryParse(value, out int id) && account.Clients.TryGetValue(id, out var byId) ? byId : ByPhone(account, value);
            return client == null ? Error("Клиент не найден") : Json(ClientJson(client, account));
        }));
        api.MapPost("/create-client", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithAccount(request, account =>
            {
                string phone = Digits(Text(body, "phone"));
                if (phone.Length < 10) return Error("Некорректный номер телефона");
                if (ByPhone(account, phone) != null) return Error("Клиент с таким телефоном уже есть");
                var client = new Client { Id = account.Clients.Count == 0 ? 1 : account.Clients.Keys.Max() + 1, Phone = phone, Fio = "", Email = "" };
                account.Clients[client.Id] = client;
                return Json(ClientJson(client, account));
            });
        });
        api.MapPost("/calculate-payment", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithAccount(request, account =>
            {
                if (!account.Clients.TryGetValue((int)Number(body, "clientId"), out var client)) return Error("Клиент не найден");
                var answer = Ok();
                answer["totalMaxBonusOutlay"] = (int)MaxOutlay(account, client, Number(body, "totalSum"));
                return Json(answer);
            });
        });
        api.MapPost("/prepare-payment", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithAccount(request, account =>
            {
                if (!account.Clients.TryGetValue((int)Number(body, "clientId"), out var client)) return Error("Клиент не найден");
                decimal total = Number(body, "totalSum"), outlay = Number(body, "totalBonusOutlay");
                if (outlay < 0 || outlay > MaxOutlay(account, client, total)) return Error("Списание больше доступного");
                var payment = new Payment(++account.LastPayment, client.Id, total, outlay);
                account.Payments[payment.Id] = payment;
                var answer = Ok();
                answer["paymentId"] = payment.Id;
                return Json(answer);
            });
        });
        api.MapPost("/confirm-payment", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithAccount(request, account =>
            {
                if (!account.Payments.TryGetValue((int)Number(body, "paymentId"), out var payment) || payment.Confirmed) return Error("Платёж не найден");
                var client = account.Clients[payment.ClientId];
                if (payment.Outlay > client.Bonus) return Error("Недостаточно бонусов");
                client.Bonus += Math.Floor((payment.TotalSum - payment.Outlay) * account.CashbackPercent / 100) - payment.Outlay;
                payment.Confirmed = true;
                var answer = Ok();
                answer["paymentId"] = payment.Id;
                return Json(answer);
            });
        });
    }

    /// <summary>The key is sent as "Authorization: Basic {apiKey}".</summary>
    static IResult WithAccount(HttpRequest request, Func<Account, IResult> action)
    {
        string header = request.Headers.Authorization.ToString();
        string key = header.StartsWith("Basic ") ? header.Substring(6).Trim() : "";
        lock (Accounts)
            return Accounts.TryGetValue(key, out var account)
                ? action(account)
                : Results.Content(new JsonObject { ["status"] = "error", ["message"] = "Неверный ключ кассы" }.ToJsonString(), "application/json", Encoding.UTF8, 401);
    }

    static decimal MaxOutlay(Account account, Client client, decimal total) =>
        Math.Max(0, Math.Floor(Math.Min(client.Bonus, total * account.MaxBonusPercent / 100)));

    static Client ByPhone(Account account, string phone)
    {
        string digits = Digits(phone);
        return digits.Length < 10 ? null : account.Clients.Values.FirstOrDefault(c => c.Phone.EndsWith(digits[^10..]));
    }

    static JsonObject ClientJson(Client client, Account account)
    {
        var answer = Ok();
        answer["client"] = new JsonObject { ["id"] = client.Id, ["fio"] = client.Fio, ["email"] = client.Email, ["phone"] = client.Phone };
        answer["loyalty"] = new JsonObject { ["availableBonusSum"] = (int)Math.Floor(client.Bonus), ["cashbackPercent"] = (int)account.CashbackPercent };
        return answer;
    }

    static JsonObject Ok() => new() { ["status"] = "ok" };

    static IResult Error(string message) => Json(new JsonObject { ["status"] = "error", ["message"] = message });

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
