// Stands in for the TargetSMS gateway (sms.targetsms.ru/sendsms.php): one SMS per GET request.
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the accounts (PUT /targetsms/accounts/{user}: the password as the body) and the messages each sends;
/// GET /targetsms/accounts/{user}/messages lists them.
/// </summary>
public static class TargetSms
{
    sealed record Sms(long Id, string Sender, string Phone, string Text, string Delivery);

    static readonly Dictionary<string, (string Password, List<Sms> Sent)> Accounts = new();
    static long lastId;

    public static void MapTargetSms(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/targetsms");
        group.MapPut("/accounts/{user}", async (string user, HttpRequest request) =>
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            string password = (await reader.ReadToEndAsync()).Trim();
            lock (Accounts) Accounts[user] = (password, Accounts.TryGetValue(user, out var old) ? old.Sent : new List<Sms>());
            return Results.Ok();
        });
        group.MapGet("/accounts/{user}/messages", (string user) =>
        {
            lock (Accounts)
                return Accounts.TryGetValue(user, out var account)
                    ? Results.Content(new JsonArray(account.Sent.Select(s => (JsonNode)new JsonObject
                    {
                        ["id"] = s.Id, ["sadr"] = s.Sender, ["dadr"] = s.Phone, ["text"] = s.Text, ["name_delivery"] = s.Delivery
                    }).ToArray()).ToJsonString(), "application/json", Encoding.UTF8)
                    : Results.NotFound();
        });

        group.MapGet("/sendsms.php", (string user, string pwd, string sadr, string text, string dadr, string name_delivery) =>
        {
            lock (Accounts)
            {
                if (user == null || !Accounts.TryGetValue(user, out var account) || account.Password != pwd)
                    return Plain("Не верный логин или пароль");
                string phone = new string((dadr ?? "").Where(char.IsDigit).ToArray());
                if (phone.Length < 10)
                    return Plain("Укажите номер телефона");
                if (string.IsNullOrWhiteSpace(text))
                    return Plain("error: пустой текст сообщения");
                var sms = new Sms(++lastId, sadr, phone, text, name_delivery);
                account.Sent.Add(sms);
                return Plain(sms.Id.ToString());
            }
        });
    }

    static IResult Plain(string text) => Results.Text(text, "text/plain; charset=utf-8");
}
