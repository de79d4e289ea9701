// Stands in for EDO Lite of the Chestny Znak host (/chz): incoming UPD with the seller's package, the receipts waiting
// for the buyer's signature, and the buyer's title or clarification notice.
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Shares the tokens of the Chestny Znak sign-in. Keeps the incoming documents it is given (through
/// /chz/edo-lite/documents: the seller's file and signature, the recipient's INN) in memory; each gets a receipt of
/// delivery that the recipient must sign. A receipt, title or notice is taken only with a detached CMS over its content
/// made with a certificate of the recipient's INN; the title signs the document, the notice asks for a clarification.
/// </summary>
public static class EdoLite
{
    sealed class Document
    {
        public string Id, RecipientInn, SenderInn, SenderKpp, SenderName, Number, Date, FileName;
        public int Type, Status = 2;
        public decimal TotalPrice, TotalVat;
        public byte[] Xml, SellerSignature;
        public DateTime Created = DateTime.Now;
        public readonly List<Event> Events = new();
    }

    sealed class Event
    {
        public string Id, Type;
        public byte[] Content, Signature;
    }

    static readonly List<Document> Documents = new();

    public static void MapEdoLite(this IEndpointRouteBuilder app)
    {
        app.MapPost("/chz/edo-lite/documents", (JsonObject body) =>
        {
            var d = new Document
            {
                Id = Guid.NewGuid().ToString(), RecipientInn = (string)body["recipientInn"], SenderInn = (string)body["senderInn"], SenderKpp = (string)body["senderKpp"],
                SenderName = (string)body["senderName"], Number = (string)body["number"], Date = (string)body["date"], Type = (int?)body["type"] ?? 500,
                TotalPrice = (decimal?)body["total_price"] ?? 0, TotalVat = (decimal?)body["total_vat_amount"] ?? 0,
                FileName = (string)body["fileName"] ?? "ON_NSCHFDOPPR_" + Guid.NewGuid().ToString("N") + ".xml",
                Xml = body["xmlBase64"] is JsonValue b ? Convert.FromBase64String((string)b) : Encoding.UTF8.GetBytes((string)body["xml"] ?? string.Empty),
                SellerSignature = Convert.FromBase64String((string)body["signature"] ?? string.Empty)
            };
            d.Events.Add(Receipt(d, "ИзвПол"));
            lock (Documents) Documents.Add(d);
            return Results.Json(new { id = d.Id });
        });
        app.MapGet("/chz/edo-lite/documents/{id}", (string id) =>
        {
            lock (Documents)
                return Documents.FirstOrDefault(x => x.Id == id) is { } d
                    ? Results.Json(new { id = d.Id, status = d.Status, events = d.Events.Select(e => new { id = e.Id, type = e.Type, signed = e.Signature != null }) })
                    : Results.NotFound();
        });

        var elk = app.MapGroup("/chz/api/v3/true-api/elk/incoming-documents");
        elk.MapGet("", (HttpRequest request) => ByToken(request, inn =>
        {
            int.TryParse(request.Query["limit"], out var limit);
            int.TryParse(request.Query["offset"], out var offset);
            var mine = Documents.Where(d => d.RecipientInn == inn).OrderByDescending(d => d.Created).ToList();
            var page = mine.Skip(offset).Take(limit > 0 ? limit : 50).ToList();
            return Results.Json(new
            {
                items = page.Select(d => new
                {
                    id = d.Id, type = d.Type, status = d.Status, number = d.Number, date = d.Date, created_at = d.Created, total_price = d.TotalPrice,
                    total_vat_amount = d.TotalVat, sender = new { inn = d.SenderInn, kpp = d.SenderKpp, name = d.SenderName },
                    documents = new[] { new { id = d.Id, type = d.Type, status = d.Status, number = d.Number, date = d.Date } }
                }),
                has_next_page = offset + page.Count < mine.Count
            });
        }));
        elk.MapGet("/{id}/content", (string id, HttpRequest request) => ByToken(request, inn =>
            Mine(id, inn) is { } d ? Results.Bytes(d.Xml, "application/xml", d.FileName) : NotFound(id)));
        elk.MapGet("/{id}", (string id, HttpRequest request) => ByToken(request, inn =>
        {
            if (Mine(id, inn) is not { } d) return NotFound(id);
            using var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                using (var s = archive.CreateEntry(d.FileName).Open()) s.Write(d.Xml);
                using (var s = archive.CreateEntry(Path.GetFileNameWithoutExtension(d.FileName) + ".p7s").Open()) s.Write(d.SellerSignature);
            }
            return Results.Bytes(zip.ToArray(), "application/zip", d.Id + ".zip");
        }));

        var edo = app.MapGroup("/chz/api/v3/true-api/edo/incoming-documents");
        edo.MapGet("/unsigned-events", (HttpRequest request) => ByToken(request, inn => Results.Json(new
        {
            items = Documents.Where(d => d.RecipientInn == inn).SelectMany(d => d.Events.Where(e => e.Signature == null).Select(e => new { id = e.Id, type = e.Type, document = new { id = d.Id } }))
        })));
        edo.MapGet("/{id}/events/{eventId}/content", (string id, string eventId, HttpRequest request) => ByToken(request, inn =>
            Mine(id, inn)?.Events.FirstOrDefault(e => e.Id == eventId) is { } e ? Results.Bytes(e.Content, "application/xml") : NotFound(eventId)));
        edo.MapPost("/{id}/events/{eventId}/signature", async (string id, string eventId, HttpRequest request) =>
        {
            var text = await new StreamReader(request.Body).ReadToEndAsync();
            return ByToken(request, inn =>
            {
                if (Mine(id, inn)?.Events.FirstOrDefault(e => e.Id == eventId) is not { } e) return NotFound(eventId);
                if (!SignedBy(text, e.Content, inn)) return Results.Json(new { error_message = "Подпись квитанции не прошла проверку" }, statusCode: 400);
                e.Signature = Convert.FromBase64String(text.Trim());
                return Results.Json(new { id = e.Id });
            });
        });
        edo.MapPost("/xml/{kind}/title/970", async (string kind, HttpRequest request) => await Title(request, 4, "Титул покупателя"));
        edo.MapPost("/xml/uvtoch", async (HttpRequest request) => await Title(request, 7, "УвУточ"));
    }

    /// <summary>The buyer's file (multipart: content, doc_id, signature) for a document of the caller; sets the document's status.</summary>
    static async Task<IResult> Title(HttpRequest request, int status, string type)
    {
        var form = await request.ReadFormAsync();
        var file = form.Files["content"];
        using var content = new MemoryStream();
        if (file != null) await file.CopyToAsync(content);
        return ByToken(request, inn =>
        {
            if (Mine(form["doc_id"], inn) is not { } d) return NotFound(form["doc_id"]);
            if (d.Status is 4 or 5) return Results.Json(new { error_message = "Документ уже закрыт" }, statusCode: 409);
            if (!SignedBy(form["signature"], content.ToArray(), inn)) return Results.Json(new { error_message = "Подпись не прошла проверку" }, statusCode: 400);
            var e = new Event { Id = Guid.NewGuid().ToString(), Type = type, Content = content.ToArray(), Signature = Convert.FromBase64String(form["signature"]) };
            d.Events.Add(e);
            d.Status = status;
            return Results.Json(new { event_id = e.Id });
        });
    }

    static Event Receipt(Document d, string type) => new()
    {
        Id = Guid.NewGuid().ToString(), Type = type,
        Content = Encoding.UTF8.GetBytes($"<?xml version=\"1.0\" encoding=\"utf-8\"?><Файл ИдФайл=\"{type}_{d.Id}\"><Документ КНД=\"1115110\"><СвИзвПолуч ДатаПол=\"{DateTime.Now:dd.MM.yyyy}\" ИмяПостФайла=\"{d.FileName}\"/></Документ></Файл>")
    };

    static bool SignedBy(string base64, byte[] content, string inn)
    {
        try
        {
            var cms = new SignedCms(new ContentInfo(content), true);
            cms.Decode(Convert.FromBase64String(base64?.Trim() ?? string.Empty));
            cms.CheckSignature(true);
            return ChestnyZnak.InnOf(cms.SignerInfos[0].Certificate) == inn;
        }
        catch (Exception ex) when (ex is CryptographicException or FormatException)
        {
            return false;
        }
    }

    static Document Mine(string id, string inn) => Documents.FirstOrDefault(d => d.Id == id && d.RecipientInn == inn);

    static IResult ByToken(HttpRequest request, Func<string, IResult> action)
    {
        lock (Documents)
            return ChestnyZnak.TokenInn(request) is { } inn ? action(inn) : Results.Json(new { error_message = "Токен не действителен" }, statusCode: 401);
    }

    static IResult NotFound(string id) => Results.Json(new { error_message = "Документ " + id + " не найден" }, statusCode: 404);
}
