// Stands in for the CTT (Belarus) EDI operator: sign-in, user and organisation profile, e-waybills and e-invoices with
// their drafts, recipient responses, the 2650 receipt notice, sending and PDF export.
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace ServiceStandIns;

public static class Ctt
{
    public static void MapCtt(this IEndpointRouteBuilder app) => new BelarusEdi().Map(app, "/ctt");
}

/// <summary>
/// One Belarus EDI operator (CTT and Bidmart share the API). Keeps the users and organisations it is given (through
/// {prefix}/users), the sessions it issues, the incoming documents seeded through {prefix}/documents and the drafts,
/// responses and notices its users make, in memory. A draft or response is signed only by a CMS (detached, or with the
/// content inside) over the XML the operator gave out for it, made with a certificate of the organisation's UNP; sending
/// a signed draft delivers it to the receiver's organisation, signing the response confirms the document for the sender.
/// </summary>
public sealed class BelarusEdi
{
    sealed class Org
    {
        public int Id;
        public string Unp, Name, Gln;
    }

    sealed class User
    {
        public string Login, Password, FirstName, LastName;
        public Org Org;
    }

    sealed class Doc
    {
        public int Id, SenderId, ReceiverId;
        public int? BaseId;
        public string Type, Kind, Status = "DRAFT", MessageType;
        public JsonObject Json;
        public string Xml;
        public byte[] Signature;
        public DateTime Date = DateTime.Now;
    }

    static readonly Dictionary<string, string> StatusNames = new()
    {
        ["DRAFT"] = "Черновик", ["SIGNED"] = "Подписан", ["CREATED"] = "Отправлен", ["RECEIVED"] = "Получен", ["CONFIRMED"] = "Подтверждён"
    };

    readonly List<Org> orgs = new();
    readonly List<User> users = new();
    readonly List<Doc> docs = new();
    readonly Dictionary<string, User> sessions = new();
    int lastId = 100;

    public void Map(IEndpointRouteBuilder app, string prefix)
    {
        var seed = app.MapGroup(prefix);
        seed.MapPost("/users", (JsonObject body) =>
        {
            lock (docs)
            {
                var unp = (string)body["unp"];
                var org = orgs.FirstOrDefault(o => o.Unp == unp);
                if (org == null) orgs.Add(org = new Org { Id = ++lastId, Unp = unp, Name = (string)body["orgName"], Gln = (string)body["gln"] });
                users.Add(new User { Login = (string)body["username"], Password = (string)body["password"], FirstName = (string)body["firstName"], LastName = (string)body["lastName"], Org = org });
                return Results.Json(new { orgId = org.Id });
            }
        });
        seed.MapPost("/documents", (JsonObject body) =>
        {
            lock (docs)
            {
                var sender = orgs.FirstOrDefault(o => o.Unp == (string)body["senderUnp"]);
                var receiver = orgs.FirstOrDefault(o => o.Unp == (string)body["receiverUnp"]);
                if (sender == null || receiver == null) return Results.Json(new { message = "Отправитель и получатель должны быть зарегистрированы" }, statusCode: 400);
                var json = body["document"]?.DeepClone().AsObject() ?? new JsonObject();
                var d = new Doc
                {
                    Id = ++lastId, Type = ((string)body["type"] ?? "EWAYBILL").ToUpperInvariant(), Kind = "DOCUMENT", Status = "CREATED", SenderId = sender.Id,
                    ReceiverId = receiver.Id, MessageType = (string)body["messageType"] ?? "BLRWBL", Json = json
                };
                json["id"] = d.Id;
                d.Xml = ToXml(d);
                docs.Add(d);
                return Results.Json(new { id = d.Id });
            }
        });
        seed.MapGet("/documents/{id:int}", (int id) => { lock (docs) return docs.FirstOrDefault(d => d.Id == id) is { } d ? Results.Json(Info(d)) : Results.NotFound(); });

        foreach (var version in new[] { "/api", "/api/v1" })
        {
            var api = app.MapGroup(prefix + version);
            api.MapPost("/authentication/authenticate", (JsonObject body) =>
            {
                lock (docs)
                {
                    var user = users.FirstOrDefault(u => u.Login == (string)body["username"] && u.Password == (string)body["password"]);
                    if (user == null) return Results.Json(new { message = "Неверный логин или пароль" }, statusCode: 401);
                    var uuid = Guid.NewGuid().ToString();
                    sessions[uuid] = user;
                    return Results.Json(new { uuid, userRoles = new[] { new { id = "USER", description = "Пользователь" } }, userType = "ORGANIZATION" });
                }
            });
            api.MapGet("/user/profile", (HttpRequest request) => By(request, u => Results.Json(new
            {
                login = u.Login, firstName = u.FirstName, lastName = u.LastName, userStatus = "ACTIVE", lastAuthorization = DateTime.Now, checkUnp = true
            })));
            api.MapGet("/organization", (HttpRequest request) => By(request, u => Results.Json(new
            {
                id = u.Org.Id, name = u.Org.Name, legalName = u.Org.Name, unp = u.Org.Unp, gln = u.Org.Gln, accountNumber = u.Org.Unp
            })));
            api.MapPost("/{type}/ALL/filteredPage", (string type, JsonObject body, HttpRequest request) => By(request, u =>
            {
                string number = (string)body["documentNumber"];
                var from = (DateTime?)body["documentDateStart"] ?? DateTime.MinValue;
                var to = ((DateTime?)body["documentDateEnd"])?.AddDays(1) ?? DateTime.MaxValue;
                // The list is filtered by the body and cut to the query's size (50 when it is
                // missing or not positive), but any page number is ignored: the reply always
                // claims one page (page 0, first and last, totalPages 1) with totalElements equal
                // to the rows returned. A paged API of this shape normally returns the page asked
                // for, with the true totals across all pages.
                int.TryParse(request.Query["size"], out var size);
                var list = docs.Where(d => d.Kind == "DOCUMENT" && d.Type == type.ToUpperInvariant() && (d.SenderId == u.Org.Id || d.ReceiverId == u.Org.Id)
                                           && (string.IsNullOrEmpty(number) || (string)d.Json["documentNumber"] == number) && d.Date >= from && d.Date <= to)
                    .OrderByDescending(d => d.Date).Take(size > 0 ? size : 50).Select(d => Item(d, u)).ToList();
                return Results.Json(new { content = list, last = true, totalPages = 1, totalElements = list.Count, number = 0, size = list.Count, first = true, numberOfElements = list.Count, empty = list.Count == 0 });
            }));
            api.MapGet("/{type}/{id:int}", (string type, int id, HttpRequest request) => By(request, u =>
                Find(id, u, "DOCUMENT") is { } d ? Results.Json(Info(d)) : NotFound(id)));
            api.MapGet("/{type}/{id:int}/response", (string type, int id, HttpRequest request) => By(request, u =>
                docs.FirstOrDefault(d => d.Kind == "RESPONSE" && d.BaseId == id && Party(d, u)) is { } r ? Results.Json(Info(r)) : NotFound(id)));
            api.MapGet("/{type}/draft/{id:int}", (string type, int id, HttpRequest request) => By(request, u =>
                Find(id, u, "DRAFT") is { } d ? Results.Json(Info(d)) : NotFound(id)));
            api.MapPost("/{type}/draft/createWithValidation", (string type, JsonObject body, HttpRequest request) => By(request, u =>
            {
                var existing = (int?)Number(body["id"]) is { } id ? docs.FirstOrDefault(d => d.Id == id && d.Kind is "DRAFT" or "RESPONSE" && Party(d, u)) : null;
                if (existing?.Signature != null) return AlreadySigned();
                if (existing == null)
                {
                    var receiver = orgs.FirstOrDefault(o => o.Unp == Find(body, "receiverUnp"));
                    if (receiver == null) return Results.Json(new { successful = false, errorDescription = "Получатель с УНП " + Find(body, "receiverUnp") + " не найден" }, statusCode: 400);
                    existing = new Doc { Id = ++lastId, Type = type.ToUpperInvariant(), Kind = "DRAFT", SenderId = u.Org.Id, ReceiverId = receiver.Id };
                    docs.Add(existing);
                }
                existing.Json = body.DeepClone().AsObject();
                existing.Json["id"] = existing.Id;
                existing.Xml = ToXml(existing);
                return Results.Json(XmlInfo(existing, false));
            }));
            api.MapPost("/{type}/draft/saveSigned", (string type, JsonObject body, HttpRequest request) => By(request, u => SaveSigned(body, u, "DRAFT", _ => { })));
            api.MapGet("/activemq/send/{message}/{id:int}", (string message, int id, HttpRequest request) => By(request, u =>
            {
                if (Find(id, u, "DRAFT") is not { } d || d.SenderId != u.Org.Id) return NotFound(id);
                if (d.Signature == null) return Results.Json(new { message = "Черновик не подписан" }, statusCode: 400);
                d.Kind = "DOCUMENT";
                d.Status = "CREATED";
                d.MessageType = message;
                d.Date = DateTime.Now;
                return Results.Json(new { id = d.Id, successful = true });
            }));
            api.MapGet("/{type}/draft/response/{id:int}", (string type, int id, HttpRequest request) => By(request, u =>
                ResponseDraft(id, u) is { } r ? Results.Json(Info(r)) : NotFound(id)));
            api.MapPost("/{type}/draft/response/saveBasedOnEwaybill/{id:int}", (string type, int id, HttpRequest request) => By(request, u =>
                ResponseDraft(id, u) is { } r ? Results.Json(Info(r)) : NotFound(id)));
            api.MapPost("/{type}/draft/response/update", (string type, JsonObject body, HttpRequest request) => By(request, u =>
            {
                if ((int?)Number(body["id"]) is not { } id || docs.FirstOrDefault(d => d.Id == id && d.Kind == "RESPONSE" && d.SenderId == u.Org.Id) is not { } r)
                    return NotFound((int?)Number(body["id"]) ?? 0);
                if (r.Signature != null) return AlreadySigned();
                r.Json = body.DeepClone().AsObject();
                r.Xml = ToXml(r);
                return Results.Json(Info(r));
            }));
            api.MapGet("/{type}/draft/response/findXml/{id:int}", (string type, int id, HttpRequest request) => By(request, u =>
            {
                var r = docs.FirstOrDefault(d => d.Kind == "RESPONSE" && (d.Id == id || d.BaseId == id) && d.SenderId == u.Org.Id);
                return r == null ? NotFound(id) : Results.Json(XmlInfo(r, request.Query["base64"] == "true"));
            }));
            api.MapPost("/{type}/draft/response/validateAndSaveSigned", (string type, JsonObject body, HttpRequest request) => By(request, u =>
                SaveSigned(body, u, "RESPONSE", r => { if (docs.FirstOrDefault(d => d.Id == r.BaseId) is { } b) b.Status = "CONFIRMED"; })));
            api.MapPost("/draft/blrapn/{type}/create2650OnEwaybill", (string type, JsonObject body, HttpRequest request) => By(request, u =>
            {
                var baseId = (int?)Number(body["id"]) ?? 0;
                if (Find(baseId, u, "DOCUMENT") is not { } b || b.ReceiverId != u.Org.Id) return NotFound(baseId);
                if (docs.Any(d => d.Kind == "APN" && d.BaseId == baseId && d.Signature != null))
                    return Results.Json(new { message = "Извещение 2650 уже создано", errorCode = "EX2650" }, statusCode: 409);
                var n = new Doc { Id = ++lastId, Type = "BLRAPN", Kind = "APN", BaseId = baseId, SenderId = u.Org.Id, ReceiverId = b.SenderId, Json = new JsonObject { ["ewaybillId"] = baseId, ["code"] = "2650" } };
                n.Xml = ToXml(n);
                docs.Add(n);
                return Results.Json(XmlInfo(n, false));
            }));
            api.MapPost("/draft/blrapn/{type}/saveSigned2650OnEwaybillAndSendByActiveMq", (string type, JsonObject body, HttpRequest request) => By(request, u =>
                SaveSigned(body, u, "APN", n => { if (docs.FirstOrDefault(d => d.Id == n.BaseId) is { } b && b.Status == "CREATED") b.Status = "RECEIVED"; })));
            api.MapPost("/export/createFormatDocuments", async (HttpRequest request) =>
            {
                var body = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
                return By(request, u =>
                {
                    var ids = body is JsonArray a ? a.Select(Number).ToList() : new List<long?> { Number(body?["id"]) };
                    var found = docs.Where(d => ids.Contains(d.Id) && Party(d, u)).ToList();
                    return found.Count == 0 ? NotFound((int?)ids.FirstOrDefault() ?? 0) : Results.Bytes(Pdf(found), "application/pdf", "documents.pdf");
                });
            });
        }
    }

    IResult By(HttpRequest request, Func<User, IResult> action)
    {
        lock (docs)
            return sessions.TryGetValue(request.Headers.Authorization.ToString().Trim(), out var user)
                ? action(user)
                : Results.Json(new { message = "Unauthorized" }, statusCode: 401);
    }

    bool Party(Doc d, User u) => d.SenderId == u.Org.Id || d.ReceiverId == u.Org.Id;

    Doc Find(int id, User u, string kind) => docs.FirstOrDefault(d => d.Id == id && d.Kind == kind && Party(d, u));

    /// <summary>The receiver's response draft on an incoming document, made from the document the first time it is asked for.</summary>
    Doc ResponseDraft(int id, User u)
    {
        var r = docs.FirstOrDefault(d => d.Kind == "RESPONSE" && (d.BaseId == id || d.Id == id) && d.SenderId == u.Org.Id);
        if (r != null) return r;
        if (Find(id, u, "DOCUMENT") is not { } b || b.ReceiverId != u.Org.Id) return null;
        r = new Doc { Id = ++lastId, Type = b.Type, Kind = "RESPONSE", BaseId = b.Id, SenderId = u.Org.Id, ReceiverId = b.SenderId, Json = b.Json.DeepClone().AsObject() };
        r.Json["id"] = r.Id;
        r.Json["baseDocumentId"] = b.Id;
        r.Xml = ToXml(r);
        docs.Add(r);
        return r;
    }

    IResult SaveSigned(JsonObject body, User u, string kind, Action<Doc> signed)
    {
        var id = (int?)Number(body["id"]) ?? 0;
        var d = docs.FirstOrDefault(x => x.Id == id && x.Kind == kind && x.SenderId == u.Org.Id);
        if (d == null) return NotFound(id);
        if (d.Signature != null) return AlreadySigned();
        var signature = body["signatureBase64"] is JsonValue b64 ? Convert.FromBase64String((string)b64)
            : body["signature"] is JsonArray bytes ? bytes.Select(x => (byte)(int)x).ToArray()
            : body["signature"] is JsonValue s ? Convert.FromBase64String((string)s) : null;
        var signer = signature == null ? null : Verify(signature, Encoding.UTF8.GetBytes(d.Xml));
        if (signer == null) return Results.Json(new { successful = false, errorDescription = "Подпись не соответствует документу" }, statusCode: 400);
        if (UnpOf(signer) != orgs.First(o => o.Id == u.Org.Id).Unp)
            return Results.Json(new { successful = false, errorDescription = "Сертификат подписи не принадлежит организации" }, statusCode: 403);
        d.Signature = signature;
        d.Status = "SIGNED";
        signed(d);
        return Results.Json(new { id = d.Id, successful = true });
    }

    static IResult AlreadySigned() => Results.Json(new { errorCode = "EX2002", message = "Draft already signed" }, statusCode: 400);

    static IResult NotFound(int id) => Results.Json(new { message = "Документ " + id + " не найден" }, statusCode: 404);

    object Info(Doc d)
    {
        var json = d.Json.DeepClone().AsObject();
        json["id"] = d.Id;
        json["processingStatus"] = new JsonObject { ["id"] = d.Status, ["name"] = StatusNames[d.Status] };
        json["signed"] = d.Signature != null;
        return json;
    }

    object Item(Doc d, User u) => new
    {
        id = d.Id, processingStatus = new { id = d.Status, name = StatusNames[d.Status] }, dateTime = d.Date,
        documentNumber = (string)d.Json["documentNumber"], documentDate = (string)d.Json["documentDate"],
        senderId = d.SenderId, sender = orgs.First(o => o.Id == d.SenderId).Name, receiverId = d.ReceiverId, receiver = orgs.First(o => o.Id == d.ReceiverId).Name,
        totalAmountWithVat = (double?)Number(d.Json["totalAmountWithVat"]) ?? 0, totalAmountWithoutVat = (double?)Number(d.Json["totalAmountWithoutVat"]) ?? 0,
        totalAmountVat = (double?)Number(d.Json["totalAmountVat"]) ?? 0, typeDoc = d.Type, messageType = d.MessageType, read = d.ReceiverId == u.Org.Id
    };

    static object XmlInfo(Doc d, bool base64) => new
    {
        xmlBody = d.Xml, id = d.Id, xmlBase64 = base64 ? Convert.ToBase64String(Encoding.UTF8.GetBytes(d.Xml)) : null, successful = true,
        errorDescription = (string)null, documentType = d.Type, documentId = d.BaseId ?? d.Id
    };

    static long? Number(JsonNode node) =>
        node is JsonValue v ? v.TryGetValue<long>(out var l) ? l : v.TryGetValue<double>(out var f) ? (long)f : long.TryParse((string)v, out var p) ? p : null : null;

    static string Find(JsonNode node, string name) => node switch
    {
        JsonObject o => o.Where(p => p.Key == name && p.Value is JsonValue).Select(p => (string)p.Value).FirstOrDefault()
                        ?? o.Select(p => Find(p.Value, name)).FirstOrDefault(v => v != null),
        JsonArray a => a.Select(x => Find(x, name)).FirstOrDefault(v => v != null),
        _ => null
    };

    /// <summary>The XML the operator gives out for signing: one element per JSON member.</summary>
    static string ToXml(Doc d) => new XDocument(new XDeclaration("1.0", "UTF-8", null), Element(d.Json, d.Kind == "APN" ? "BLRAPN" : d.Type)).ToString(SaveOptions.DisableFormatting);

    static XElement Element(JsonNode node, string name)
    {
        var e = new XElement(System.Xml.XmlConvert.EncodeLocalName(name));
        switch (node)
        {
            case JsonObject o:
                foreach (var p in o.Where(p => p.Value != null && p.Key != "processingStatus"))
                    if (p.Value is JsonArray a) foreach (var item in a) e.Add(Element(item, p.Key));
                    else e.Add(Element(p.Value, p.Key));
                break;
            case JsonValue v:
                e.Value = v.ToString();
                break;
        }
        return e;
    }

    static X509Certificate2 Verify(byte[] signature, byte[] content)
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
        }
        try
        {
            var cms = new SignedCms();
            cms.Decode(signature);
            cms.CheckSignature(true);
            return cms.ContentInfo.Content.AsSpan().SequenceEqual(content) ? cms.SignerInfos[0].Certificate : null;
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    internal static string UnpOf(X509Certificate2 certificate)
    {
        foreach (var part in certificate?.Subject.Split(',') ?? Array.Empty<string>())
        {
            var kv = part.Trim().Split('=', 2);
            if (kv.Length == 2 && kv[0] is "UNP" or "УНП" or "OID.1.2.112.1.2.1.1.1.1.2")
                return kv[1].Trim();
        }
        return null;
    }

    static byte[] Pdf(List<Doc> found) => PdfPage(string.Join(" / ", found.Select(d => $"{d.Type} {d.Id} {(string)d.Json["documentNumber"]} {d.Status}")));

    /// <summary>A one-page PDF with one line of text (the operators' "save as PDF").</summary>
    internal static byte[] PdfPage(string line)
    {
        var text = line.Replace("(", "").Replace(")", "").Replace("\\", "");
        var stream = $"BT /F1 11 Tf 40 800 Td ({text}) Tj ET";
        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            $"<< /Length {stream.Length} >>\nstream\n{stream}\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offsets) pdf.Append($"{o:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}
