// Stands in for the RX Loyalty processing API (integration.rx-loyalty.ru/BonusWebApi): client info, registration by SMS code, sales.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps licences (PUT /rxloyalty/licenses/{guid}: accrualPercent) and their accounts
/// (PUT /rxloyalty/licenses/{guid}/accounts/{phone}: cardCode, lastName, firstName, balance). SendConfirmCode makes a code
/// (GET /rxloyalty/licenses/{guid}/codes/{phone} reads it, as the SMS would), Register opens the account with it. A sale is
/// registered (bonuses to pay are checked), then made (write-off and accrual) or cancelled.
/// </summary>
public static class RxLoyalty
{
    sealed class License
    {
        public decimal AccrualPercent;
        public readonly Dictionary<string, Account> Accounts = new();
        public readonly Dictionary<string, string> Codes = new();
        public readonly Dictionary<string, Registration> Registrations = new();
        public int LastAccount;
    }

    sealed class Account
    {
        public int AccountId;
        public string Phone, CardCode, LastName, FirstName, SurName, Email;
        public DateTime Birthday;
        public decimal Balance;
    }

    sealed class Registration
    {
        public Account Account;
        public string DocumentCode;
        public decimal BonusPayment, WrittenOff, Accrued;
        public bool Sold;
    }

    static readonly Dictionary<string, License> Licenses = new();
    static readonly Random Random = new();

    public static void MapRxLoyalty(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/rxloyalty");
        group.MapPut("/licenses/{guid}", async (string guid, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Licenses)
                (Licenses.TryGetValue(guid, out var old) ? old : Licenses[guid] = new License()).AccrualPercent = Number(body, "accrualPercent");
            return Results.Ok();
        });
        group.MapPut("/licenses/{guid}/accounts/{phone}", async (string guid, string phone, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Licenses)
            {
                if (!Licenses.TryGetValue(guid, out var license)) return Results.NotFound();
                var account = Open(license, phone);
                account.CardCode = Text(body, "cardCode");
                account.LastName = Text(body, "lastName");
                account.FirstName = Text(body, "firstName");
                account.Balance = Number(body, "balance");
            }
            return Results.Ok();
        });
        group.MapGet("/licenses/{guid}/accounts/{phone}", (string guid, string phone) =>
        {
            lock (Licenses)
                return Licenses.TryGetValue(guid, out var license) && license.Accounts.TryGetValue(Digits(phone), out var account)
                    ? Json(ClientJson(account), 200)
                    : Results.NotFound();
        });
        group.MapGet("/licenses/{guid}/codes/{phone}", (string guid, string phone) =>
        {
            lock (Licenses)
                return Licenses.TryGetValue(guid, out var license) && license.Codes.TryGetValue(Digits(phone), out var code)
                    ? Results.Text(code)
                    : Results.NotFound();
        });

        var api = group.MapGroup("/BonusWebApi");
        api.MapPost("/api/processing/info", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithLicense(Text(body, "LicenseGuid"), license =>
                license.Accounts.TryGetValue(Digits(Text(body, "MobilePhone")), out var account)
                    ? Json(ClientJson(account), 200)
                    : Message(400, "Клиент не найден"));
        });
        api.MapPost("/Mobile/SendConfirmCode", (HttpRequest request) => WithLicense(request.Query["licenseGuid"], license =>
        {
            string phone = Digits(request.Query["phoneMobile"]);
            if (phone.Length < 10) return Message(400, "Некорректный номер телефона");
            lock (Random)
                license.Codes[phone] = Random.Next(1000, 10000).ToString(CultureInfo.InvariantCulture);
            return Message(200, "Код отправлен");
        }));
        api.MapPost("/Mobile/Register", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithAnyLicense(body, "PhoneMobile", (license, phone) =>
            {
                if (!license.Codes.TryGetValue(phone, out var code) || code != Text(body, "PhoneConfirmCode"))
                    return Message(400, "Неверный код подтверждения");
                license.Codes.Remove(phone);
                var account = Open(license, phone);
                account.LastName = Text(body, "LastName");
                account.FirstName = Text(body, "FirstName");
                account.SurName = Text(body, "SurName");
                account.Email = Text(body, "Email");
                account.Birthday = DateTime.TryParse(Text(body, "Birthday"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var b) ? b : default;
                return Message(200, "Клиент зарегистрирован");
            });
        });
        api.MapPost("/api/processing/register", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithLicense(Text(body, "LicenseGuid"), license =>
            {
                var account = license.Accounts.Values.FirstOrDefault(a =>
                    (Digits(Text(body, "PhoneMobile")) is { Length: > 0 } phone && a.Phone == phone)
                    || (Text(body, "CardCode") is { Length: > 0 } card && a.CardCode == card));
                if (account == null) return Message(400, "Клиент не найден");
                decimal bonusPayment = Number(body, "BonusPayment");
                if (bonusPayment < 0 || bonusPayment > account.Balance) return Message(400, "Недостаточно бонусов");
                string token = Text(body, "AccessTokenGuid");
                license.Registrations[token] = new Registration { Account = account, DocumentCode = Text(body, "DocumentCode"), BonusPayment = bonusPayment };
                return Json(new JsonObject
                {
                    ["AccessTokenGuid"] = token,
                    ["AccountId"] = account.AccountId,
                    ["CardCode"] = account.CardCode,
                    ["PhoneMobile"] = "+" + account.Phone
                }, 200);
            });
        });
        api.MapPost("/api/processing/sale", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithLicense(Text(body, "LicenseGuid"), license =>
            {
                if (!license.Registrations.TryGetValue(Text(body, "AccessTokenGuid"), out var registration) || registration.Sold)
                    return Message(400, "Продажа не зарегистрирована");
                decimal bonus = (body["DocumentDiscountDtos"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Sum(d => Number(d, "BonusDiscount"));
                if (bonus > registration.BonusPayment || bonus > registration.Account.Balance) return Message(400, "Недостаточно бонусов");
                decimal total = Number(body, "TotalSum");
                registration.WrittenOff = bonus;
                registration.Accrued = Math.Floor(Math.Max(0, total - bonus) * license.AccrualPercent / 100);
                registration.Account.Balance += registration.Accrued - registration.WrittenOff;
                registration.Sold = true;
                return Message(200, "Продажа проведена");
            });
        });
        // Cancels a registered sale; a sale already made is turned back.
        api.MapPost("/api/processing/cancel", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithLicense(Text(body, "LicenseGuid"), license =>
            {
                if (!license.Registrations.Remove(Text(body, "AccessTokenGuid"), out var registration))
                    return Message(400, "Продажа не зарегистрирована");
                if (registration.Sold)
                    registration.Account.Balance += registration.WrittenOff - registration.Accrued;
                return Message(200, "Продажа отменена");
            });
        });
    }

    static Account Open(License license, string phone)
    {
        phone = Digits(phone);
        if (!license.Accounts.TryGetValue(phone, out var account))
            license.Accounts[phone] = account = new Account { AccountId = ++license.LastAccount, Phone = phone };
        return account;
    }

    static IResult WithLicense(string guid, Func<License, IResult> action)
    {
        lock (Licenses)
            return guid != null && Licenses.TryGetValue(guid, out var license) ? action(license) : Message(401, "Лицензия не найдена");
    }

    /// <summary>Register carries no licence: the code sent to the phone names it.</summary>
    static IResult WithAnyLicense(JsonObject body, string phoneField, Func<License, string, IResult> action)
    {
        string phone = Digits(Text(body, phoneField));
        lock (Licenses)
        {
            var license = Licenses.Values.FirstOrDefault(l => l.Codes.ContainsKey(phone));
            return license == null ? Message(400, "Код подтверждения не запрашивался") : action(license, phone);
        }
    }

    static JsonObject ClientJson(Account account) => new()
    {
        ["AccountId"] = account.AccountId,
        ["PhoneMobile"] = "+" + account.Phone,
        ["CardCode"] = account.CardCode,
        ["LastName"] = account.LastName,
        ["FirstName"] = account.FirstName,
        ["SurName"] = account.SurName,
        ["FullName"] = string.Join(" ", new[] { account.LastName, account.FirstName, account.SurName }.Where(n => !string.IsNullOrEmpty(n))),
        ["Email"] = account.Email,
        ["Birthday"] = account.Birthday.ToString("yyyy-MM-dd'T'00:00:00", CultureInfo.InvariantCulture),
        ["Balance"] = account.Balance,
        ["Cards"] = new JsonArray(string.IsNullOrEmpty(account.CardCode) ? Array.Empty<JsonNode>() : new JsonNode[]
        {
            new JsonObject { ["CardId"] = account.AccountId, ["AccountId"] = account.AccountId, ["CardCode"] = account.CardCode, ["Blocked"] = false, ["Balance"] = account.Balance }
        })
    };

    static IResult Message(int status, string message) => Json(new JsonObject { ["Message"] = message }, status);

    static IResult Json(JsonNode node, int status) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8, status);

    static string Digits(string text) => new string((text ?? "").Where(char.IsDigit).ToArray());

    static string Text(JsonObject o, string name)
    {
        // Some of the client's field names carry a trailing space ("PhoneMobile ").
        var pair = o.FirstOrDefault(p => p.Key.Trim() == name);
        return pair.Value is JsonValue v ? v.ToString() : "";
    }

    static decimal Number(JsonObject o, string name)
    {
        var pair = o.FirstOrDefault(p => p.Key.Trim() == name);
        return pair.Value is JsonValue v && v.TryGetValue(out decimal d) ? d : 0;
    }

    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body) as JsonObject ?? new JsonObject();
    }
}
