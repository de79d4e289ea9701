// Stands in for the Potok EDO operator: sign-in by a signed session stamp, incoming document flows, document types and
// statuses, the receipt notice (IOP) and the buyer's title, document content as XML or PDF.
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the organisations (by INN, through /potok/organizations) and the incoming documents (through /potok/documents)
/// it is given, the stamps and sessions it issues and the notices and titles it makes, in memory. A stamp or a notice
/// is taken only with a CMS that holds exactly the text it gave out, signed by the certificate of the thumbprint the
/// session was asked for, whose INN is the organisation's. The notice marks the document received, the title completes it.
/// </summary>
public static class Potok
{
    /// <summary>
    /// Emulates the EDO operator's HTTP API in memory, with every collection and the id counter
    /// guarded by one lock on Documents. Setup routes register organisations and incoming
    /// documents. A client gets a stamp for a thumbprint, signs it as an attached CMS and exchanges
    /// it for a session token. Calls sent with "Token {session}" then read only documents addressed
    /// to that session's INN. A receipt notice, then a buyer's title, each go through a create call
    /// that stores a signable draft and a send call that checks the signature and moves the status
    /// from 1 to 2 to 3.
    /// </summary>
    static readonly string[] StatusNames = { "", "Получен", "Получение подтверждено", "Подписан" };

    sealed class Document
    {
        public int Id, DocTypeId, Status = 1;
        public string RecipientInn, SenderInn, Type, InvoiceNum;
        public decimal Sum, Vat;
        public byte[] Xml;
        public DateTime Date = DateTime.Now;
    }

    sealed record Pending(string Uuid, int DocumentId, string Kind, string ContentBase64, string Thumbprint);

    sealed record Session(string Inn, string Thumbprint);

    static readonly Dictionary<string, int> Organizations = new();
    static readonly List<Document> Documents = new();
    static readonly Dictionary<string, string> Stamps = new();
    static readonly Dictionary<string, Session> Sessions = new();
    static readonly Dictionary<string, Pending> Pendings = new();
    static int lastId = 500;

    public static void MapPotok(this IEndpointRouteBuilder app)
    {
        var potok = app.MapGroup("/potok");
        potok.MapPost("/organizations", (JsonObject body) =>
        {
            lock (Documents) Organizations[(string)body["inn"]] = ++lastId;
            return Results.Json(new { edoOrgId = lastId });
        });
        potok.MapPost("/documents", (JsonObject body) =>
        {
            lock (Documents)
            {
                var d = new Document
                {
                    Id = ++lastId, RecipientInn = (string)body["recipientInn"], SenderInn = (string)body["senderInn"], Type = (string)body["type"] ?? "УПД",
                    DocTypeId = (int?)body["docTypeId"] ?? 8, InvoiceNum = (string)body["invoice_num"], Sum = (decimal?)body["sum"] ?? 0, Vat = (decimal?)body["vat"] ?? 0,
                    Xml = Encoding.UTF8.GetBytes((string)body["xml"] ?? string.Empty)
                };
                Documents.Add(d);
                return Results.Json(new { id = d.Id });
            }
        });

        var api = potok.MapGroup("/api");
        api.MapGet("/auth/stamp", (HttpRequest request) =>
        {
            var stamp = Guid.NewGuid().ToString("N");
            lock (Documents) Stamps[stamp] = request.Query["fingerprint"].ToString().ToUpperInvariant();
            return Ok(stamp);
        });
        api.MapPost("/auth/stamp", (JsonObject body) =>
        {
            lock (Documents)
            {
                var stamp = (string)body["sessionId"] ?? string.Empty;
                if (!Stamps.Remove(stamp, out var thumbprint)) return Error(401, "Штамп не выдан или уже использован");
                var signer = Attached((string)body["signature"], stamp);
                if (signer == null || signer.Thumbprint != thumbprint) return Error(401, "Подпись штампа не прошла проверку");
                var inn = ChestnyZnak.InnOf(signer);
                if (inn == null || !Organizations.TryGetValue(inn, out var orgId)) return Error(403, "Организация не подключена к ЭДО");
                var session = Guid.NewGuid().ToString("N");
                Sessions[session] = new Session(inn, thumbprint);
                return Ok(new { sessionId = session, edoOrgId = orgId.ToString() });
            }
        });
        api.MapGet("/docflows", (HttpRequest request) => By(request, s =>
        {
            int.TryParse(request.Query["pageRecords"], out var size);
            var from = DateTime.TryParseExact(request.Query["from"], "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out var f) ? f : DateTime.MinValue;
            var to = DateTime.TryParseExact(request.Query["to"], "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out var t) ? t.AddDays(1) : DateTime.MaxValue;
            var data = Documents.Where(d => d.RecipientInn == s.Inn && d.Date >= from && d.Date < to).OrderByDescending(d => d.Date).Take(size > 0 ? size : 50)
                .Select(d => new
                {
                    id = d.Id, type = d.Type, docTypeId = d.DocTypeId, invoice_num = d.InvoiceNum, sum = d.Sum, vat = d.Vat, statusEDO = d.Status,
                    statusName = StatusNames[d.Status], actions = d.Status == 1 ? new[] { "IOP" } : d.Status == 2 ? new[] { "TITUL" } : Array.Empty<string>()
                });
            return Ok(new { data });
        }));
        api.MapGet("/doctypes", (HttpRequest request) => By(request, _ => Ok(new[] { 8, 12, 31 }.Select(id => new { id, formalized = true }))));
        api.MapGet("/docstatuses", (HttpRequest request) => By(request, s => Ok(new
        {
            completed = new[] { new { idList = Documents.Where(d => d.RecipientInn == s.Inn && d.Status == 3).Select(d => d.Id.ToString()) } }
        })));
        api.MapGet("/doc", (HttpRequest request) => By(request, s => Mine(request.Query["docId"], s) is { } d
            ? Ok(new { id = d.Id, type = d.Type, docTypeId = d.DocTypeId, invoice_num = d.InvoiceNum, sum = d.Sum, vat = d.Vat, statusEDO = d.Status, senderInn = d.SenderInn })
            : Error(404, "Документ не найден")));
        api.MapGet("/doc/content", (HttpRequest request) => By(request, s => Mine(request.Query["docId"], s) is { } d ? Results.Bytes(d.Xml, "application/xml") : Error(404, "Документ не найден")));
        api.MapGet("/doc/pdf", (HttpRequest request) => By(request, s => Mine(request.Query["docId"], s) is { } d
            ? Results.Bytes(BelarusEdi.PdfPage($"{d.Type} {d.InvoiceNum} {StatusNames[d.Status]}"), "application/pdf")
            : Error(404, "Документ не найден")));
        api.MapPost("/iop/create", (JsonObject body, HttpRequest request) => By(request, s => Create(s, (string)body["sediDocId"]?.ToString(), "IOP", 1,
            d => $"<Файл><ИзвПол ИдДок=\"{d.Id}\" НомерДок=\"{d.InvoiceNum}\" Дата=\"{DateTime.Now:dd.MM.yyyy}\"/></Файл>")));
        api.MapPost("/titul/create", (JsonObject body, HttpRequest request) => By(request, s => Create(s, body["document"]?["sediDocId"]?.ToString(), "TITUL", 2,
            d => $"<Файл><ТитулПокупателя ИдДок=\"{d.Id}\" Формат=\"{body["buyerTitle"]?["documentBodyContentTypeId"]}\" Сведения=\"{(string)body["buyerTitle"]?["additionalReceiptInformation"]}\" Дата=\"{(string)body["buyerTitle"]?["changesDate"]}\"/></Файл>")));
        api.MapPost("/iop/send", (JsonObject body, HttpRequest request) => By(request, s => Send(s, body, "IOP", 2)));
        api.MapPost("/titul/send", (JsonObject body, HttpRequest request) => By(request, s => Send(s, body, "TITUL", 3)));
    }

    static IResult Create(Session s, string docId, string kind, int status, Func<Document, string> xml)
    {
        if (Mine(docId, s) is not { } d) return Error(404, "Документ не найден");
        if (d.Status != status) return Error(409, "Документ в статусе «" + StatusNames[d.Status] + "»");
        var pending = new Pending(Guid.NewGuid().ToString(), d.Id, kind, Convert.ToBase64String(Encoding.UTF8.GetBytes(xml(d))), s.Thumbprint);
        Pendings[pending.Uuid] = pending;
        return Ok(new { uuid = pending.Uuid, contentBase64 = pending.ContentBase64 });
    }

    static IResult Send(Session s, JsonObject body, string kind, int status)
    {
        if (!Pendings.TryGetValue((string)body["uuid"] ?? string.Empty, out var pending) || pending.Kind != kind) return Error(404, "Черновик не найден");
        var d = Documents.First(x => x.Id == pending.DocumentId);
        var signer = Attached((string)body["signature"], pending.ContentBase64);
        if (signer == null || signer.Thumbprint != pending.Thumbprint || d.RecipientInn != s.Inn) return Error(400, "Подпись не прошла проверку");
        Pendings.Remove(pending.Uuid);
        d.Status = status;
        return Ok(new { id = d.Id, statusEDO = d.Status });
    }

    /// <summary>The signer of an attached CMS whose content is exactly the given text.</summary>
    static X509Certificate2 Attached(string base64, string text)
    {
        try
        {
            var cms = new SignedCms();
            cms.Decode(Convert.FromBase64String(base64 ?? string.Empty));
            cms.CheckSignature(true);
            return Encoding.UTF8.GetString(cms.ContentInfo.Content) == text ? cms.SignerInfos[0].Certificate : null;
        }
        catch (Exception ex) when (ex is CryptographicException or FormatException)
        {
            return null;
        }
    }

    static Document Mine(string id, Session s) => int.TryParse(id, out var n) ? Documents.FirstOrDefault(d => d.Id == n && d.RecipientInn == s.Inn) : null;

    static IResult By(HttpRequest request, Func<Session, IResult> action)
    {
        var header = request.Headers.Authorization.ToString();
        lock (Documents)
            return header.StartsWith("Token ") && Sessions.TryGetValue(header.Substring(6).Trim(), out var s) ? action(s) : Error(401, "Сессия не найдена");
    }

    static IResult Ok(object result) => Results.Json(new { status = new { code = 0, message = "OK" }, result });

    static IResult Error(int code, string message) => Results.Json(new { status = new { code, message }, result = (object)null }, statusCode: code);
}
