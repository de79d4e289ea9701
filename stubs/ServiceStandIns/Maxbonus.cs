// Stands in for the Maxbonus cash-box API (api.maxbonus.ru/api/cashbox): customers, registration by PIN, checks, goods import.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps cash-box keys (PUT /maxbonus/keys/{apiKey}: name, accrualPercent, maxPayPercent) and their customers
/// (PUT /maxbonus/keys/{apiKey}/customers/{phone}: card_code, first_name, last_name, bonus). A registration request makes
/// a PIN (GET /maxbonus/keys/{apiKey}/requests/{phone} reads it, as the SMS would). A check is calculated (/check) and then
/// written (/check/write): the bonuses paid are written off and the accrual on the money paid is added.
/// </summary>
public static class Maxbonus
{
    sealed class Cashbox
    {
        public string Name;
        public decimal AccrualPercent, MaxPayPercent = 100;
        public readonly Dictionary<string, Customer> Customers = new();
        public readonly Dictionary<string, (string Phone, string Pin)> Requests = new();
        public readonly Dictionary<string, (Customer Customer, decimal Total, decimal Max)> Checks = new();
        public readonly List<JsonObject> Goods = new();
    }

    sealed class Customer
    {
        public string Phone, CardCode, FirstName, MiddleName, LastName, Email, Token;
        public decimal Bonus;
    }

    static readonly Dictionary<string, Cashbox> Cashboxes = new();

    public static void MapMaxbonus(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/maxbonus");
        group.MapPut("/keys/{key}", async (string key, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Cashboxes)
            {
                var cashbox = Cashboxes.TryGetValue(key, out var old) ? old : Cashboxes[key] = new Cashbox();
                cashbox.Name = Text(body, "name");
                cashbox.AccrualPercent = Number(body, "accrualPercent");
                if (body["maxPayPercent"] != null) cashbox.MaxPayPercent = Number(body, "maxPayPercent");
            }
            return Results.Ok();
        });
        group.MapPut("/keys/{key}/customers/{phone}", async (string key, string phone, HttpRequest request) =>
        {
            var body = await Read(request);
            lock (Cashboxes)
            {
                if (!Cashboxes.TryGetValue(key, out var cashbox)) return Results.NotFound();
                var customer = Open(cashbox, phone);
                customer.CardCode = Text(body, "card_code");
                customer.FirstName = Text(body, "first_name");
                customer.LastName = Text(body, "last_name");
                customer.Bonus = Number(body, "bonus");
            }
            return Results.Ok();
        });
        group.MapGet("/keys/{key}/customers/{phone}", (string key, string phone) =>
        {
            lock (Cashboxes)
                return Cashboxes.TryGetValue(key, out var cashbox) && cashbox.Customers.TryGetValue(Phone(phone), out var customer)
                    ? Json(Answer(200, "OK", CustomerJson(customer)))
                    : Results.NotFound();
        });
        group.MapGet("/keys/{key}/requests/{phone}", (string key, string phone) =>
        {
            lock (Cashboxes)
            {
                if (!Cashboxes.TryGetValue(key, out var cashbox)) return Results.NotFound();
                var request = cashbox.Requests.FirstOrDefault(r => r.Value.Phone == Phone(phone));
                return request.Key == null ? Results.NotFound() : Json(new JsonObject { ["request_token"] = request.Key, ["pin"] = request.Value.Pin });
            }
        });

        var api = group.MapGroup("/api/cashbox");
        api.MapGet("/about", (HttpRequest request) => WithCashbox(request, cashbox => Json(Answer(200, "OK", new JsonObject { ["name"] = cashbox.Name }))));
        api.MapGet("/customer/register-request", (HttpRequest request) => WithCashbox(request, cashbox =>
        {
            string phone = Phone(request.Query["phone"]);
            if (phone.Length != 10) return Json(Answer(400, "Некорректный номер телефона", null), 400);
            if (cashbox.Customers.ContainsKey(phone)) return Json(Answer(409, "Клиент уже зарегистрирован", null), 409);
            string token = Guid.NewGuid().ToString("N");
            cashbox.Requests[token] = (phone, Random.Shared.Next(1000, 10000).ToString(CultureInfo.InvariantCulture));
            return Json(Answer(202, "Код отправлен", new JsonObject { ["request_token"] = token }), 202);
        }));
        api.MapPost("/customer", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithCashbox(request, cashbox =>
            {
                string token = Text(body, "request_token");
                if (!cashbox.Requests.TryGetValue(token, out var pending) || pending.Pin != Text(body, "pin"))
                    return Json(Answer(422, "Неверный PIN", null), 422);
                cashbox.Requests.Remove(token);
                var customer = Open(cashbox, pending.Phone);
                customer.FirstName = Text(body, "first_name");
                customer.LastName = Text(body, "last_name");
                customer.Email = Text(body, "email");
                return Json(Answer(200, "OK", CustomerJson(customer)));
            });
        });
        api.MapPost("/customer/authqr", (HttpRequest request) => WithCashbox(request, cashbox =>
        {
            string code = request.Query["qrcode"];
            var customer = cashbox.Customers.Values.FirstOrDefault(c => !string.IsNullOrEmpty(c.CardCode) && c.CardCode == code)
                ?? (cashbox.Customers.TryGetValue(Phone(code), out var byPhone) ? byPhone : null);
            if (customer == null) return Json(Answer(404, "Карта не найдена", null), 404);
            customer.Token = Guid.NewGuid().ToString("N");
            return Json(Answer(200, "OK", CustomerJson(customer)));
        }));
        api.MapPost("/customer/auth", (HttpRequest request) => WithCashbox(request, cashbox =>
        {
            if (!cashbox.Customers.TryGetValue(Phone(request.Query["phone"]), out var customer))
                return Json(Answer(422, "Клиент не найден", null), 422);
            customer.Token = Guid.NewGuid().ToString("N");
            var answer = CustomerJson(customer);
            answer["statusCode"] = 200;
            answer["message"] = "OK";
            return Json(answer);
        }));
        api.MapPost("/check", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithCashbox(request, cashbox =>
            {
                var customer = cashbox.Customers.Values.FirstOrDefault(c => c.Token != null && c.Token == Text(body, "customer_token"));
                if (customer == null) return Json(Answer(401, "Клиент не авторизован", null), 401);
                decimal total = (body["items"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Sum(i => Number(i, "price") * Number(i, "qty"));
                decimal max = Math.Floor(Math.Min(customer.Bonus, total * cashbox.MaxPayPercent / 100));
                string calcId = Guid.NewGuid().ToString("N");
                cashbox.Checks[calcId] = (customer, total, max);
                return Json(Answer(200, "OK", new JsonObject
                {
                    ["calc_id"] = calcId,
                    ["code"] = Text(body, "code"),
                    ["customer_token"] = customer.Token,
                    ["pay_bonus"] = Number(body, "pay_bonus"),
                    ["total_max_bonus_can_pay"] = max
                }));
            });
        });
        api.MapPost("/check/write", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithCashbox(request, cashbox =>
            {
                if (!cashbox.Checks.Remove(Text(body, "calc_id"), out var check)) return Json(Answer(404, "Расчёт не найден", null), 404);
                decimal pay = Number(body, "pay_bonus");
                if (pay < 0 || pay > check.Max) return Json(Answer(422, "Списание больше доступного", null), 422);
                decimal money = (body["paymentDetails"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Sum(p => Number(p, "value"));
                check.Customer.Bonus += Math.Floor(money * cashbox.AccrualPercent / 100) - pay;
                return Json(Answer(200, "OK", new JsonObject { ["total_bonus"] = check.Customer.Bonus }));
            });
        });
        api.MapPost("/import/json", async (HttpRequest request) =>
        {
            var body = await Read(request);
            return WithCashbox(request, cashbox =>
            {
                var goods = (body["goods"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
                cashbox.Goods.RemoveAll(g => goods.Any(n => Text(n, "article") == Text(g, "article")));
                cashbox.Goods.AddRange(goods.Select(g => (JsonObject)g.DeepClone()));
                return Json(Answer(200, "OK", new JsonObject { ["goods"] = cashbox.Goods.Count }));
            });
        });
    }

    static IResult WithCashbox(HttpRequest request, Func<Cashbox, IResult> action)
    {
        string header = request.Headers.Authorization.ToString();
        string key = header.StartsWith("Bearer ") ? header.Substring(7).Trim() : "";
        lock (Cashboxes)
            return Cashboxes.TryGetValue(key, out var cashbox) ? action(cashbox) : Json(Answer(401, "Неверный ключ", null), 401);
    }

    static Customer Open(Cashbox cashbox, string phone)
    {
        phone = Phone(phone);
        if (!cashbox.Customers.TryGetValue(phone, out var customer))
            cashbox.Customers[phone] = customer = new Customer { Phone = phone };
        return customer;
    }

    /// <summary>The last ten digits of a phone number.</summary>
    static string Phone(string text)
    {
        string digits = new string((text ?? "").Where(char.IsDigit).ToArray());
        return digits.Length > 10 ? digits[^10..] : digits;
    }

    static JsonObject CustomerJson(Customer customer) => new()
    {
        ["first_name"] = customer.FirstName,
        ["middle_name"] = customer.MiddleName,
        ["last_name"] = customer.LastName,
        ["phone"] = "+7" + customer.Phone,
        ["email"] = customer.Email,
        ["card_code"] = customer.CardCode,
        ["total_bonus"] = customer.Bonus,
        ["token"] = customer.Token
    };

    static JsonObject Answer(int status, string message, JsonObject data)
    {
        var answer = new JsonObject { ["statusCode"] = status, ["message"] = message };
        if (data != null) answer["data"] = data;
        return answer;
    }

    static IResult Json(JsonNode node, int status = 200) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8, status);

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";

    static decimal Number(JsonObject o, string name) => o[name] is JsonValue v && v.TryGetValue(out decimal d) ? d : 0;

    static async Task<JsonObject> Read(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        string body = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body) as JsonObject ?? new JsonObject();
    }
}
