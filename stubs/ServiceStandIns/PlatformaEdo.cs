// Stands in for the document exchange (EDO) part of Platforma OFD: incoming and outgoing documents, their content,
// the recipient's title with its signature, document flows, licences and partner user registration.
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace ServiceStandIns;

/// <summary>
/// Shares the subscribers and tokens of the Platforma routes (sign-in by signed nonce at /security/public/api/v3/oauth/token).
/// Keeps the documents it is given (through /platforma/documents, or sent by a subscriber) with their receipts (recipient
/// titles) in memory. A receipt is signed only by a detached CMS over the title XML the service gave out, made with a
/// certificate of the recipient; every signed or sent document takes one from the subscriber's document balance.
/// </summary>
public static partial class Platforma
{
    sealed class EdoDocument
    {
        public long Id;
        public string Type, Status, InvoiceNum, FileName, Function, Date, SellerName, SellerInn, SellerKpp;
        public decimal Sum, Vat;
        public long SenderId, RecipientId;
        public bool LabeledGoods;
        public byte[] Content, Signature;
        public DateTime Created = DateTime.Now, Modified = DateTime.Now;
        public readonly List<Receipt> Receipts = new();
    }

    sealed class Receipt
    {
        public long Id;
        public string Type, Status = "DRAFT", Json;
        public long SignerId;
        public byte[] Xml, Signature;
        public DateTime Created = DateTime.Now, Modified = DateTime.Now;
    }

    sealed class User
    {
        public long Id;
        public string Json;
    }

    static readonly List<EdoDocument> EdoDocuments = new();
    static readonly List<User> Users = new();
    static readonly Dictionary<long, int> Balances = new();

    public static void MapPlatformaEdo(this IEndpointRouteBuilder app)
    {
        // The program's own UPDs come in windows-1251.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        app.MapPost("/platforma/documents", (JsonObject body) =>
        {
            var sender = ByInn((string)body["senderInn"]);
            var recipient = ByInn((string)body["recipientInn"]);
            if (sender == null || recipient == null)
                return Results.Json(new { message = "Отправитель и получатель должны быть абонентами" }, statusCode: 400);
            var d = new EdoDocument
            {
                Id = Interlocked.Increment(ref lastId), Type = (string)body["type"] ?? "UTD", Status = "DELIVERED", InvoiceNum = (string)body["invoice_num"],
                FileName = (string)body["fileName"] ?? "document.xml", SenderId = sender.Id, RecipientId = recipient.Id, LabeledGoods = (bool?)body["labeledGoods"] ?? false,
                Content = Encoding.UTF8.GetBytes((string)body["content"] ?? string.Empty)
            };
            lock (EdoDocuments) EdoDocuments.Add(Described(d, body));
            return Results.Json(new { id = d.Id });
        });
        app.MapPut("/platforma/licenses/{gid}", (string gid, JsonObject body) =>
        {
            lock (Subscribers)
                if (Subscribers.FirstOrDefault(s => s.Gid == gid) is { } s)
                    lock (Balances) Balances[s.Id] = (int?)body["documentBalance"] ?? 0;
            return Results.Ok();
        });

        app.MapPost("/security/public/api/v3/partner/users", (JsonObject body) =>
        {
            var user = new User { Id = Interlocked.Increment(ref lastId), Json = body.ToJsonString() };
            lock (Users) Users.Add(user);
            return Results.Json(new { id = user.Id.ToString() });
        });

        app.MapGet("/billing/public/api/v3/licenses", (HttpRequest request) => Authorized(request, me =>
        {
            int balance;
            lock (Balances) balance = Balances.TryGetValue(me.Id, out var b) ? b : 0;
            return Results.Json(new[]
            {
                new
                {
                    id = me.Id, subscriberGid = me.Gid, activationInstant = DateTime.Today.AddMonths(-1), deactivationInstant = DateTime.Today.AddYears(1),
                    documentBalance = balance, blocked = balance <= 0, status = balance > 0 ? "ACTIVE" : "EXHAUSTED",
                    type = new { id = 1, period = new { term = 1, unit = "YEAR" }, name = "ЭДО", documentLimit = balance }, product = "EDO"
                }
            });
        }));

        var docs = app.MapGroup("/document/public/api/v3");
        docs.MapGet("/document-changes", (HttpRequest request) => Authorized(request, me =>
        {
            string type = request.Query["type"];
            long.TryParse(request.Query["documentId"].ToString() is { Length: > 0 } i ? i : request.Query["id"], out var id);
            List<EdoDocument> mine;
            lock (EdoDocuments)
                mine = EdoDocuments.Where(d => (d.SenderId == me.Id || d.RecipientId == me.Id) && (type == null || d.Type == type) && (id == 0 || d.Id == id))
                    .OrderByDescending(d => d.Modified).ToList();
            return Results.Json(mine.Select(DocumentInfo));
        }));
        docs.MapGet("/document-flows", (HttpRequest request) => Authorized(request, me =>
        {
            lock (EdoDocuments)
                return Results.Json(EdoDocuments.Where(d => d.SenderId == me.Id || d.RecipientId == me.Id)
                    .Select(d => new { id = d.Id, status = d.Status, documents = new[] { d.Id }.Concat(d.Receipts.Select(r => r.Id)) }).ToList());
        }));
        docs.MapGet("/documents/{id:long}", (long id, HttpRequest request) => Authorized(request, me =>
            FindDocument(id, me) is { } d ? Results.Json(DocumentInfo(d)) : NotFound(id)));
        docs.MapGet("/documents/{id:long}/content", (long id, HttpRequest request) => Authorized(request, me =>
        {
            if (FindDocument(id, me) is not { } d) return NotFound(id);
            return request.Headers.Accept.ToString().Contains("pdf") || request.Query["format"] == "PDF"
                ? Results.Bytes(Pdf(d), "application/pdf", Path.ChangeExtension(d.FileName, ".pdf"))
                : Results.Bytes(d.Content, "application/xml", d.FileName);
        }));
        docs.MapPost("/documents", (JsonObject body, HttpRequest request) => Authorized(request, me =>
        {
            long.TryParse((string)body["recipient"]?["id"] ?? body["recipient"]?["id"]?.ToString(), out var recipientId);
            Subscriber recipient;
            lock (Subscribers) recipient = Subscribers.FirstOrDefault(s => s.Id == recipientId || s.Gid == (string)body["recipient"]?["id"]);
            if (recipient == null) return Results.Json(new { message = "Получатель не найден" }, statusCode: 400);
            var content = Convert.FromBase64String((string)body["content"] ?? string.Empty);
            var signature = Convert.FromBase64String((string)body["signature"] ?? string.Empty);
            if (!SignedBy(signature, content, me))
                return Results.Json(new { message = "Invalid signature: подпись не соответствует документу или не принадлежит отправителю" }, statusCode: 400);
            if (!TakeDocument(me)) return Results.Json(new { message = "Исчерпан лимит документов по тарифу" }, statusCode: 402);
            var d = new EdoDocument
            {
                Id = Interlocked.Increment(ref lastId), Type = (string)body["type"] ?? "UTD", Status = "DELIVERED", InvoiceNum = (string)body["invoice_num"],
                FileName = (string)body["fileName"] ?? "document.xml", SenderId = me.Id, RecipientId = recipient.Id, Content = content, Signature = signature,
                LabeledGoods = (bool?)body["labeledGoods"] ?? false
            };
            lock (EdoDocuments) EdoDocuments.Add(Described(d, body));
            return Results.Json(DocumentInfo(d));
        }));
        docs.MapPost("/documents/{id:long}/receipts", (long id, JsonObject body, HttpRequest request) => Authorized(request, me =>
        {
            if (FindDocument(id, me) is not { } d) return NotFound(id);
            if (d.RecipientId != me.Id) return Results.Json(new { message = "Ответный титул ставит только получатель" }, statusCode: 403);
            if (d.Status is "SIGNED" or "REJECTED") return Results.Json(new { message = "Документ уже обработан: " + d.Status }, statusCode: 409);
            var receipt = new Receipt
            {
                Id = Interlocked.Increment(ref lastId), Type = (string)body["type"] ?? ((string)body["reason"] != null ? "Rejection" : "UtdV0503Acceptance"),
                Json = body.ToJsonString(), SignerId = me.Id
            };
            receipt.Xml = Encoding.UTF8.GetBytes(new XElement("Файл", new XAttribute("ИдДокОснов", d.Id), new XAttribute("ДатаФормирования", DateTime.Now.ToString("s")),
                ToXml(body, receipt.Type)).ToString(SaveOptions.DisableFormatting));
            lock (d) d.Receipts.Add(receipt);
            return Results.Json(ReceiptInfo(d, receipt));
        }));
        docs.MapGet("/documents/{id:long}/receipts/{receiptId:long}/content", (long id, long receiptId, HttpRequest request) => Authorized(request, me =>
            FindDocument(id, me)?.Receipts.FirstOrDefault(r => r.Id == receiptId) is { } r ? Results.Bytes(r.Xml, "application/xml") : NotFound(receiptId)));
        docs.MapPut("/documents/{id:long}/receipts/{receiptId:long}/signature", async (long id, long receiptId, HttpRequest request) => await AuthorizedAsync(request, async me =>
        {
            if (FindDocument(id, me) is not { } d || d.Receipts.FirstOrDefault(r => r.Id == receiptId) is not { } r) return NotFound(receiptId);
            var signature = await ReadSignature(request);
            if (!SignedBy(signature, r.Xml, me))
                return Results.Json(new { message = "Invalid signature: подпись не соответствует титулу или не принадлежит получателю" }, statusCode: 400);
            if (!TakeDocument(me)) return Results.Json(new { message = "Исчерпан лимит документов по тарифу" }, statusCode: 402);
            lock (d)
            {
                r.Signature = signature;
                r.Status = "SIGNED";
                r.Modified = d.Modified = DateTime.Now;
                d.Status = r.Type == "Rejection" ? "REJECTED" : "SIGNED";
            }
            return Results.Json(ReceiptInfo(d, r));
        }));
    }

    static object DocumentInfo(EdoDocument d) => new
    {
        id = d.Id, type = d.Type, status = d.Status, invoice_num = d.InvoiceNum, labeledGoods = d.LabeledGoods, fileName = d.FileName,
        invoice_function = d.Function, invoice_date = d.Date, invoice_seller_name = d.SellerName, invoice_seller_inn = d.SellerInn,
        invoice_seller_kpp = d.SellerKpp, sum = d.Sum, vat = d.Vat,
        created = d.Created, modified = d.Modified, sender = new { id = GidOf(d.SenderId) }, recipient = new { id = GidOf(d.RecipientId) },
        receipts = d.Receipts.Select(r => r.Id)
    };

    static object ReceiptInfo(EdoDocument d, Receipt r) => new
    {
        type = r.Type, id = r.Id, created = r.Created, modified = r.Modified, status = r.Status, fileId = r.Id.ToString(),
        sender = new { id = GidOf(d.RecipientId) }, recipient = new { id = GidOf(d.SenderId) },
        content = new { uri = $"/document/public/api/v3/documents/{d.Id}/receipts/{r.Id}/content" }
    };

    /// <summary>The operator names a subscriber by its gid, as its subscriber lookup takes it.</summary>
    static string GidOf(long id)
    {
        lock (Subscribers) return Subscribers.First(s => s.Id == id).Gid;
    }

    /// <summary>
    /// Takes the number, date, function, seller and totals from the UPD's XML (format 5.03); what the content does not
    /// hold (an informal document, a file that is not a UPD) comes from the fields given with the document.
    /// </summary>
    static EdoDocument Described(EdoDocument d, JsonObject body)
    {
        XElement doc = null;
        try
        {
            doc = XDocument.Load(new MemoryStream(d.Content)).Root?.Element("Документ");
        }
        catch (System.Xml.XmlException)
        {
        }
        var invoice = doc?.Element("СвСчФакт");
        var seller = invoice?.Element("СвПрод")?.Element("ИдСв")?.Elements().FirstOrDefault();
        var totals = doc?.Element("ТаблСчФакт")?.Element("ВсегоОпл");
        var person = seller?.Element("ФИО")?.Attributes().Select(a => a.Value);
        d.InvoiceNum = (string)invoice?.Attribute("НомерДок") ?? d.InvoiceNum;
        d.Function = (string)doc?.Attribute("Функция") ?? (string)body["invoice_function"];
        d.Date = (string)invoice?.Attribute("ДатаДок") ?? (string)body["invoice_date"];
        d.SellerName = (string)seller?.Attribute("НаимОрг") ?? (person != null ? string.Join(" ", person) : (string)body["invoice_seller_name"]);
        d.SellerInn = (string)seller?.Attribute("ИННЮЛ") ?? (string)seller?.Attribute("ИННФЛ") ?? (string)body["invoice_seller_inn"];
        d.SellerKpp = (string)seller?.Attribute("КПП") ?? (string)body["invoice_seller_kpp"];
        d.Sum = (decimal?)totals?.Attribute("СтТовУчНалВсего") ?? (decimal?)body["sum"] ?? 0;
        d.Vat = (decimal?)totals?.Element("СумНалВсего")?.Element("СумНал") ?? (decimal?)body["vat"] ?? 0;
        return d;
    }

    static EdoDocument FindDocument(long id, Subscriber me)
    {
        lock (EdoDocuments) return EdoDocuments.FirstOrDefault(d => d.Id == id && (d.SenderId == me.Id || d.RecipientId == me.Id));
    }

    static bool SignedBy(byte[] signature, byte[] content, Subscriber me)
    {
        var signer = VerifyDetached(signature, content);
        return signer != null && ByInn(ChestnyZnak.InnOf(signer))?.Id == me.Id;
    }

    static bool TakeDocument(Subscriber me)
    {
        lock (Balances)
        {
            if (!Balances.TryGetValue(me.Id, out var balance) || balance <= 0) return false;
            Balances[me.Id] = balance - 1;
            return true;
        }
    }

    /// <summary>The signature comes as raw DER or as its Base64 text.</summary>
    static async Task<byte[]> ReadSignature(HttpRequest request)
    {
        using var body = new MemoryStream();
        await request.Body.CopyToAsync(body);
        var bytes = body.ToArray();
        try
        {
            return Convert.FromBase64String(Encoding.ASCII.GetString(bytes).Trim().Trim('"'));
        }
        catch (FormatException)
        {
            return bytes;
        }
    }

    static byte[] Pdf(EdoDocument d) => BelarusEdi.PdfPage($"Document {d.Id} {d.Type} No {d.InvoiceNum} from {d.SenderId} to {d.RecipientId}: {d.Status}");
}
