// Stands in for Platforma OFD (EDO and API hosts, production and test): token by signed nonce, subscribers,
// EPD licence and the electronic transport waybill (ETrN) API.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace ServiceStandIns;

/// <summary>
/// Keeps subscribers (registered through /platforma/subscribers), issued tokens, used nonces and waybills with
/// their titles in memory. A title is signed only by a valid detached CMS over the XML the service gave out for it,
/// made with a certificate of the subscriber that holds the token.
/// </summary>
public static partial class Platforma
{
    const string T1 = "1110339v5.01";

    /// <summary>The titles in the order they are signed: shipper, carrier, consignee, carrier.</summary>
    static readonly string[] Chain = { T1, "1110340v5.01", "1110341v5.01", "1110342v5.01" };

    /// <summary>The waybill's status after that many titles of the chain are signed.</summary>
    static readonly string[] ChainStatus = { "DRAFT", "CARGO_READY", "CARGO_ON_WAY", "CARGO_RECEIVED", "DONE" };

    sealed class Subscriber
    {
        public long Id;
        public string Gid, Inn, Kpp, Name;
    }

    sealed class Title
    {
        public long Id;
        public string Type;
        public string Json;
        public bool Signed;
        public byte[] Xml => Encoding.UTF8.GetBytes(ToXml(JsonNode.Parse(Json)).ToString(SaveOptions.DisableFormatting));
    }

    sealed class Etrn
    {
        public long Id;
        public string Uid, Number, Status;
        public DateTime CreatedAt;
        public long? ShipperId, CarrierId, ConsigneeId;
        public readonly List<Title> Titles = new();
    }

    static readonly List<Subscriber> Subscribers = new();
    static readonly List<Etrn> Etrns = new();
    static readonly ConcurrentDictionary<string, long> Tokens = new();
    static readonly ConcurrentDictionary<string, bool> UsedNonces = new();
    static long lastId = 1000;

    public static void MapPlatforma(this IEndpointRouteBuilder app)
    {
        var seed = app.MapGroup("/platforma");
        seed.MapPost("/subscribers", (JsonObject body) =>
        {
            var s = new Subscriber { Id = Interlocked.Increment(ref lastId), Gid = Guid.NewGuid().ToString(), Inn = (string)body["inn"], Kpp = (string)body["kpp"], Name = (string)body["name"] };
            lock (Subscribers) Subscribers.Add(s);
            return Results.Json(new { id = s.Id, gid = s.Gid });
        });
        seed.MapPost("/etrns", (JsonObject body) =>
        {
            var e = new Etrn
            {
                Id = Interlocked.Increment(ref lastId), Uid = Guid.NewGuid().ToString(), Number = (string)body["number"], Status = "SIGNED_BY_SHIPPER",
                CreatedAt = DateTime.Now, ShipperId = ByInn((string)body["shipperInn"])?.Id, CarrierId = ByInn((string)body["carrierInn"])?.Id,
                ConsigneeId = ByInn((string)body["consigneeInn"])?.Id
            };
            lock (Etrns) Etrns.Add(e);
            return Results.Json(new { id = e.Id });
        });

        app.MapPost("/security/public/api/v3/oauth/token", async (HttpRequest request) => TokenBySignature(await request.ReadFormAsync()));

        app.MapGet("/subscriber/public/api/v3/subscribers", (HttpRequest request) => Authorized(request, _ =>
        {
            string inn = request.Query["inn"], gid = request.Query["gid"];
            List<Subscriber> found;
            lock (Subscribers)
                found = Subscribers.Where(s => (inn == null || s.Inn == inn) && (gid == null || s.Gid == gid)).ToList();
            return Results.Json(found.Select(s => new { type = "LE", id = s.Id, gid = s.Gid, details = new { inn = s.Inn, kpp = s.Kpp, name = s.Name } }));
        }));
        app.MapGet("/user/public/api/v1/users/me", (HttpRequest request) => Authorized(request, me => Results.Json(new { subscriberId = me.Id })));
        app.MapGet("/edm-billing/public/api/v4/epd/license", (HttpRequest request) => Authorized(request, _ =>
        {
            string gids = request.Query["gids"];
            lock (Subscribers)
            lock (Balances)
                return Results.Json(Subscribers.Where(s => s.Gid == gids).Select(s =>
                {
                    int balance = Balances.GetValueOrDefault(s.Id);
                    return new
                    {
                        gid = s.Gid, product = "EPD", status = balance > 0 ? "ACTIVE" : "EXHAUSTED", documentBalance = balance,
                        deactivationInstant = DateTime.Today.AddYears(1), type = new { name = "ЭПД", documentLimit = balance }
                    };
                }).ToList());
        }));

        var etrns = app.MapGroup("/transedm/public/api/v1");
        etrns.MapGet("/etrns", (HttpRequest request) => Authorized(request, me =>
        {
            long.TryParse(request.Query["subscriber-id"], out var subscriberId);
            int.TryParse(request.Query["number"], out var number);
            if (subscriberId != me.Id)
                return Results.Json(new { message = "Нет доступа к абоненту " + subscriberId }, statusCode: 403);
            List<Etrn> mine;
            lock (Etrns)
                mine = Etrns.Where(e => e.ShipperId == me.Id || e.CarrierId == me.Id || e.ConsigneeId == me.Id).OrderBy(e => e.CreatedAt).ToList();
            // A negative number asks for that many of the most recent waybills.
            if (number < 0) mine = mine.Skip(Math.Max(0, mine.Count + number)).ToList();
            else if (number > 0) mine = mine.Take(number).ToList();
            return Results.Json(mine.Select(Info));
        }));
        etrns.MapGet("/etrns/{id:long}", (long id, HttpRequest request) => Authorized(request, me => Find(id, me) is { } e ? Results.Json(Info(e)) : NotFound(id)));
        etrns.MapPost("/etrns", async (HttpRequest request) => await AuthorizedAsync(request, async me =>
        {
            var json = await new StreamReader(request.Body, Encoding.UTF8).ReadToEndAsync();
            var content = JsonNode.Parse(json)?["документ"]?["содИнфГО"];
            if (content == null)
                return Results.Json(new { message = "Нет содержимого титула грузоотправителя" }, statusCode: 400);
            if (ByInn((string)content["свГО"]?["инн"] ?? FindInn(content["свГО"]))?.Id != me.Id)
                return Results.Json(new { message = "Грузоотправитель не совпадает с абонентом токена" }, statusCode: 400);
            var e = new Etrn
            {
                Id = Interlocked.Increment(ref lastId), Uid = (string)content["уидтрН"], Number = (string)content["номерТрН"], Status = "DRAFT",
                CreatedAt = DateTime.Now, ShipperId = me.Id, CarrierId = ByInn(FindInn(content["свПер"]))?.Id, ConsigneeId = ByInn(FindInn(content["свГП"]))?.Id
            };
            e.Titles.Add(new Title { Id = Interlocked.Increment(ref lastId), Type = T1, Json = json });
            lock (Etrns) Etrns.Add(e);
            return Results.Json(new { id = e.Id });
        }));
        etrns.MapPut("/etrns/{id:long}/documents/{type}", async (long id, string type, HttpRequest request) => await AuthorizedAsync(request, async me =>
        {
            if (Find(id, me) is not { } e) return NotFound(id);
            var json = await new StreamReader(request.Body, Encoding.UTF8).ReadToEndAsync();
            lock (e)
            {
                var title = e.Titles.FirstOrDefault(t => t.Type == type);
                if (title?.Signed == true)
                    return Results.Json(new { message = "Титул " + type + " уже подписан" }, statusCode: 409);
                if (title == null) e.Titles.Add(new Title { Id = Interlocked.Increment(ref lastId), Type = type, Json = json });
                else title.Json = json;
            }
            return Results.Json(new { id = e.Id });
        }));
        etrns.MapGet("/etrns/{id:long}/documents", (long id, HttpRequest request) => Authorized(request, me =>
            Find(id, me) is { } e ? Results.Json(e.Titles.Select(t => new { id = t.Id, type = t.Type, knd = t.Type.Substring(0, 7), signed = t.Signed })) : NotFound(id)));
        etrns.MapGet("/etrns/{id:long}/actions", (long id, HttpRequest request) => Authorized(request, me =>
        {
            if (Find(id, me) is not { } e) return NotFound(id);
            int next = Signed(e);
            return Results.Json(next < Chain.Length && PartyOf(e, next) == me.Id ? new[] { new { type = Chain[next] } } : new object[0]);
        }));
        etrns.MapGet("/documents/{documentId:long}/content", (long documentId, HttpRequest request) => Authorized(request, me =>
        {
            Title title;
            lock (Etrns)
                title = Etrns.Where(e => Party(e, me)).SelectMany(e => e.Titles).FirstOrDefault(t => t.Id == documentId);
            if (title == null) return NotFound(documentId);
            return request.Headers.Accept.ToString().Contains("xml")
                ? Results.Bytes(title.Xml, "application/xml")
                : Results.Text(title.Json, "application/json", Encoding.UTF8);
        }));
        etrns.MapPut("/etrns/{id:long}/documents/{type}/signature", async (long id, string type, HttpRequest request) => await AuthorizedAsync(request, async me =>
        {
            if (Find(id, me) is not { } e) return NotFound(id);
            var title = e.Titles.FirstOrDefault(t => t.Type == type);
            if (title == null) return Results.Json(new { message = "Титул " + type + " не найден" }, statusCode: 404);
            using var body = new MemoryStream();
            await request.Body.CopyToAsync(body);
            var signer = VerifyDetached(body.ToArray(), title.Xml);
            if (signer == null)
                return Results.Json(new { message = "Invalid signature: подпись не соответствует титулу" }, statusCode: 400);
            if (ByInn(ChestnyZnak.InnOf(signer))?.Id != me.Id)
                return Results.Json(new { message = "Сертификат подписи не принадлежит абоненту" }, statusCode: 403);
            lock (e)
            {
                title.Signed = true;
                e.Status = ChainStatus[Signed(e)];
            }
            return Results.Json(Info(e));
        }));
    }

    /// <summary>The signed nonce (attached CMS with {ts, nonce}) gives a token for the subscriber of the signer's INN.</summary>
    static IResult TokenBySignature(IFormCollection form)
    {
        if (form["grant_type"] != "signature")
            return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
        var cms = new SignedCms();
        try
        {
            cms.Decode(Convert.FromBase64String(form["signature"]));
            cms.CheckSignature(true);
        }
        catch (Exception ex) when (ex is CryptographicException or FormatException)
        {
            return Results.Json(new { error = "invalid_grant", error_description = "Signature is not valid: " + ex.Message }, statusCode: 400);
        }
        var nonce = JsonNode.Parse(Encoding.UTF8.GetString(cms.ContentInfo.Content));
        var ts = (long?)nonce?["ts"] ?? 0;
        if (Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - ts) > 300)
            return Results.Json(new { error = "invalid_grant", error_description = "Nonce timestamp is out of range" }, statusCode: 400);
        if (!UsedNonces.TryAdd((string)nonce["nonce"] ?? string.Empty, true))
            return Results.Json(new { error = "invalid_grant", error_description = "Nonce has been already utilized" }, statusCode: 400);
        var subscriber = ByInn(ChestnyZnak.InnOf(cms.SignerInfos[0].Certificate));
        if (subscriber == null)
            return Results.Json(new { error = "invalid_grant", error_description = "Certificate owner is not a subscriber" }, statusCode: 401);
        var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        // This stub keeps a token until the process ends and never checks its age, even though it
        // reports an expires_in of 900 seconds. Under OAuth, a bearer token from the real service
        // stops being accepted once that lifetime has passed.
        Tokens[token] = subscriber.Id;
        return Results.Json(new { access_token = token, token_type = "bearer", expires_in = 900 });
    }

    static X509Certificate2 VerifyDetached(byte[] signature, byte[] content)
    {
        try
        {
            var cms = new SignedCms(new ContentInfo(content), true);
            cms.Decode(signature);
            cms.CheckSignature(true);
            return cms.SignerInfos[0].Certificate;
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    static string FindInn(JsonNode node) => node switch
    {
        JsonObject o => o.Where(p => p.Key.StartsWith("инн", StringComparison.OrdinalIgnoreCase) && p.Value is JsonValue).Select(p => (string)p.Value).FirstOrDefault()
                        ?? o.Select(p => FindInn(p.Value)).FirstOrDefault(v => v != null),
        JsonArray a => a.Select(FindInn).FirstOrDefault(v => v != null),
        _ => null
    };

    static Subscriber ByInn(string inn)
    {
        if (string.IsNullOrEmpty(inn)) return null;
        lock (Subscribers) return Subscribers.FirstOrDefault(s => s.Inn == inn);
    }

    static bool Party(Etrn e, Subscriber me) => e.ShipperId == me.Id || e.CarrierId == me.Id || e.ConsigneeId == me.Id;

    /// <summary>How many titles of the chain are signed, counted from T1 up to the first unsigned one.</summary>
    static int Signed(Etrn e) => Chain.TakeWhile(type => e.Titles.Any(t => t.Type == type && t.Signed)).Count();

    static long? PartyOf(Etrn e, int step) => step switch { 0 => e.ShipperId, 2 => e.ConsigneeId, _ => e.CarrierId };

    static Etrn Find(long id, Subscriber me)
    {
        lock (Etrns) return Etrns.FirstOrDefault(e => e.Id == id && Party(e, me));
    }

    static object Info(Etrn e) => new { id = e.Id, uid = e.Uid, status = e.Status, createdAt = e.CreatedAt, shipperId = e.ShipperId, carrierId = e.CarrierId, consigneeId = e.ConsigneeId, number = e.Number };

    static IResult NotFound(long id) => Results.Json(new { message = "Документ " + id + " не найден" }, statusCode: 404);

    static Subscriber Caller(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || !Tokens.TryGetValue(header.Substring(7).Trim(), out var id))
            return null;
        lock (Subscribers) return Subscribers.First(s => s.Id == id);
    }

    static IResult Authorized(HttpRequest request, Func<Subscriber, IResult> action) =>
        Caller(request) is { } me ? action(me) : Results.Json(new { message = "Unauthorized" }, statusCode: 401);

    static async Task<IResult> AuthorizedAsync(HttpRequest request, Func<Subscriber, Task<IResult>> action) =>
        Caller(request) is { } me ? await action(me) : Results.Json(new { message = "Unauthorized" }, statusCode: 401);

    /// <summary>The XML form of a title: one element per JSON member, array items repeated under the member's name.</summary>
    static XElement ToXml(JsonNode node, string name = "Файл")
    {
        var element = new XElement(XmlConvertName(name));
        switch (node)
        {
            case JsonObject o:
                foreach (var p in o)
                {
                    if (p.Value is JsonArray a) foreach (var item in a) element.Add(ToXml(item, p.Key));
                    else if (p.Value != null) element.Add(ToXml(p.Value, p.Key));
                }
                break;
            case JsonValue v:
                element.Value = v.ToString();
                break;
        }
        return element;
    }

    static string XmlConvertName(string name) => System.Xml.XmlConvert.EncodeLocalName(name);
}
