// Stands in for the Vetis (Mercury) SOAP services: ApplicationManagementService, DictionaryService, EnterpriseService.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Xml.Linq;

namespace ServiceStandIns;

/// <summary>
/// Keeps the certificates, units and business entities it is given (through /vetis/...) in memory and answers
/// the Mercury application requests, unit and business entity lookups from them.
/// </summary>
public static class Vetis
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Bs = "http://api.vetrf.ru/schema/cdm/base";
    static readonly XNamespace Dt = "http://api.vetrf.ru/schema/cdm/dictionary/v2";
    static readonly XNamespace Vd = "http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2";
    static readonly XNamespace Merc = "http://api.vetrf.ru/schema/cdm/mercury/g2b/applications/v2";
    static readonly XNamespace Apl = "http://api.vetrf.ru/schema/cdm/application";
    static readonly XNamespace ApiDef = "http://api.vetrf.ru/schema/cdm/application/ws-definitions";
    static readonly XNamespace Ws = "http://api.vetrf.ru/schema/cdm/registry/ws-definitions/v2";
    const string MercuryService = "mercury-g2b.service";

    /// <summary>Certificates by the guid of the enterprise they are addressed to.</summary>
    static readonly ConcurrentDictionary<string, List<XElement>> Certificates = new();
    static readonly ConcurrentDictionary<string, string> Units = new();
    static readonly ConcurrentDictionary<string, string> BusinessEntities = new();
    static readonly ConcurrentDictionary<string, Application> Applications = new();

    sealed record Application(string Id, string IssuerId, DateTime IssueDate, XElement Result, string Error);

    public static void MapVetis(this IEndpointRouteBuilder app)
    {
        var seed = app.MapGroup("/vetis");
        seed.MapPost("/enterprises/{guid}/vetDocuments", async (string guid, HttpRequest request) =>
        {
            var doc = XElement.Parse(await ReadBody(request));
            lock (Certificates)
                Certificates.GetOrAdd(guid, _ => new List<XElement>()).Add(new XElement(Vd + "vetDocument", doc.Attributes(), doc.Nodes()));
            return Results.Ok();
        });
        seed.MapPut("/units/{uuid}", async (string uuid, HttpRequest request) => { Units[uuid] = await ReadBody(request); return Results.Ok(); });
        seed.MapPut("/businessEntities/{uuid}", async (string uuid, HttpRequest request) => { BusinessEntities[uuid] = await ReadBody(request); return Results.Ok(); });

        var services = app.MapGroup("/platform/services/2.1");
        services.MapPost("/ApplicationManagementService", context => Soap11(context, body => body.Name.LocalName switch
        {
            "submitApplicationRequest" => Submit(body),
            "receiveApplicationResultRequest" => Receive(body),
            _ => throw new FaultException("incorrectRequestFault", "Неизвестная операция " + body.Name.LocalName)
        }));
        services.MapPost("/DictionaryService", context => Soap11(context, body => body.Name.LocalName switch
        {
            "getUnitByUuidRequest" => new XElement(Ws + "getUnitByUuidResponse",
                Entity(Dt + "unit", Units, Value(body, "uuid"))),
            _ => throw new FaultException("incorrectRequestFault", "Неизвестная операция " + body.Name.LocalName)
        }));
        services.MapPost("/EnterpriseService", context => Soap11(context, body => body.Name.LocalName switch
        {
            "getBusinessEntityByUuidRequest" => new XElement(Ws + "getBusinessEntityByUuidResponse",
                Entity(Dt + "businessEntity", BusinessEntities, Value(body, "uuid"))),
            _ => throw new FaultException("incorrectRequestFault", "Неизвестная операция " + body.Name.LocalName)
        }));
    }

    static XElement Entity(XName name, ConcurrentDictionary<string, string> names, string uuid)
    {
        if (uuid == null || !names.TryGetValue(uuid, out var entityName))
            throw new FaultException("entityNotFoundFault", $"Запись с uuid {uuid} не найдена");
        return new XElement(name, new XElement(Bs + "uuid", uuid), new XElement(Dt + "name", entityName));
    }

    static XElement Submit(XElement body)
    {
        // Any non-empty apiKey is accepted here, unlike the real service, which checks that the
        // key is valid.
        if (string.IsNullOrEmpty(Value(body, "apiKey")))
            throw new FaultException("accessDeniedFault", "Не указан ключ API");
        var application = body.Elements().First(e => e.Name.LocalName == "application");
        if (Value(application, "serviceId") != MercuryService)
            throw new FaultException("incorrectRequestFault", "Неизвестный сервис " + Value(application, "serviceId"));
        var data = application.Elements().FirstOrDefault(e => e.Name.LocalName == "data")?.Elements().FirstOrDefault();
        if (data == null)
            throw new FaultException("incorrectRequestFault", "Заявка не содержит данных");

        XElement result = null;
        string error = null;
        try
        {
            result = data.Name.LocalName switch
            {
                "getVetDocumentListRequest" => VetDocumentList(data),
                "processIncomingConsignmentRequest" => ProcessIncomingConsignment(data),
                _ => throw new InvalidOperationException("Операция " + data.Name.LocalName + " не поддерживается")
            };
        }
        catch (InvalidOperationException ex)
        {
            error = ex.Message;
        }
        var stored = new Application(Guid.NewGuid().ToString(), Value(application, "issuerId"), DateTime.Now, result, error);
        Applications[stored.Id] = stored;
        return new XElement(ApiDef + "submitApplicationResponse", ApplicationElement(stored, "ACCEPTED", false));
    }

    static XElement Receive(XElement body)
    {
        var id = Value(body, "applicationId");
        if (id == null || !Applications.TryGetValue(id, out var stored) || stored.IssuerId != Value(body, "issuerId"))
            throw new FaultException("incorrectRequestFault", $"Заявка {id} не найдена");
        // The stored application was already run when it was submitted, so the first receive gets
        // COMPLETED or REJECTED straight away, while the real service may still answer IN_PROCESS
        // and be polled again.
        return new XElement(ApiDef + "receiveApplicationResultResponse",
            ApplicationElement(stored, stored.Error == null ? "COMPLETED" : "REJECTED", true));
    }

    static XElement ApplicationElement(Application stored, string status, bool withResult)
    {
        var element = new XElement(Apl + "application",
            new XElement(Apl + "applicationId", stored.Id),
            new XElement(Apl + "status", status),
            new XElement(Apl + "serviceId", MercuryService),
            new XElement(Apl + "issuerId", stored.IssuerId),
            new XElement(Apl + "issueDate", stored.IssueDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
        if (withResult && stored.Result != null)
            element.Add(new XElement(Apl + "result", stored.Result));
        if (withResult && stored.Error != null)
            element.Add(new XElement(Apl + "errors", new XElement(Apl + "error", new XAttribute("code", "MERC_REJECTED"), stored.Error)));
        return element;
    }

    /// <summary>The enterprise's certificates of the asked type, status and issue dates, one page of them.</summary>
    static XElement VetDocumentList(XElement request)
    {
        var enterprise = Value(request, "enterpriseGuid") ?? string.Empty;
        var type = Value(request, "vetDocumentType");
        var status = Value(request, "vetDocumentStatus");
        var interval = request.Elements().FirstOrDefault(e => e.Name.LocalName == "issueDateInterval");
        var begin = Date(interval, "beginDate");
        var end = Date(interval, "endDate");
        var options = request.Elements().FirstOrDefault(e => e.Name.LocalName == "listOptions");
        int count = int.TryParse(Value(options, "count"), out var c) ? c : 1000;
        int offset = int.TryParse(Value(options, "offset"), out var o) ? o : 0;

        List<XElement> found;
        lock (Certificates)
        {
            found = (type == null || type == "INCOMING") && Certificates.TryGetValue(enterprise, out var list)
                ? list.Where(d => status == null || Value(d, "vetDStatus") == status)
                      .Where(d => begin == null || Date(d, "issueDate") >= begin)
                      .Where(d => end == null || Date(d, "issueDate") <= end)
                      .Select(d => new XElement(d)).ToList()
                : new List<XElement>();
        }
        var page = found.Skip(offset).Take(count).ToList();
        return new XElement(Merc + "getVetDocumentListResponse",
            new XElement(Vd + "vetDocumentList",
                new XAttribute("count", page.Count), new XAttribute("total", found.Count), new XAttribute("offset", offset),
                page));
    }

    /// <summary>Accepting a delivery quenches its certificate: a confirmed certificate becomes utilized.</summary>
    static XElement ProcessIncomingConsignment(XElement request)
    {
        var decision = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "decision")?.Value;
        var uuids = request.Descendants().Where(e => e.Name.LocalName == "vetCertificate").Select(e => Value(e, "uuid")).ToList();
        if (uuids.Count == 0)
            throw new InvalidOperationException("Не указан ветеринарный сертификат");
        lock (Certificates)
        {
            foreach (var uuid in uuids)
            {
                var doc = Certificates.Values.SelectMany(l => l).FirstOrDefault(d => Value(d, "uuid") == uuid)
                    ?? throw new InvalidOperationException($"Ветеринарный сертификат {uuid} не найден");
                if (Value(doc, "vetDStatus") != "CONFIRMED")
                    throw new InvalidOperationException($"Ветеринарный сертификат {uuid} в статусе {Value(doc, "vetDStatus")} не может быть погашен");
                // Only ACCEPT_ALL is handled here, while the real service also takes partial
                // acceptance and return decisions.
                if (decision != "ACCEPT_ALL")
                    throw new InvalidOperationException($"Решение {decision} не поддерживается");
            }
            foreach (var uuid in uuids)
            {
                var doc = Certificates.Values.SelectMany(l => l).First(d => Value(d, "uuid") == uuid);
                doc.Elements().First(e => e.Name.LocalName == "vetDStatus").Value = "UTILIZED";
            }
        }
        return new XElement(Merc + "processIncomingConsignmentResponse",
            uuids.Select(u => new XElement(Vd + "stockEntry", new XElement(Bs + "uuid", Guid.NewGuid().ToString()))));
    }

    static string Value(XElement parent, string localName) =>
        parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

    static DateTime? Date(XElement parent, string localName) =>
        DateTime.TryParse(Value(parent, localName), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.Date : null;

    static async Task<string> ReadBody(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }

    /// <summary>
    /// Answers one SOAP 1.1 call. The services take HTTP Basic credentials: a call without them gets the 401 challenge.
    /// </summary>
    static async Task Soap11(HttpContext context, Func<XElement, XElement> operation)
    {
        // Any header that starts with "Basic " is let through, and the login and password in it
        // are never checked, unlike the real service, which refuses wrong credentials.
        if (!context.Request.Headers.Authorization.ToString().StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
        {
            context.Response.StatusCode = 401;
            context.Response.Headers.WWWAuthenticate = "Basic realm=\"vetis\"";
            return;
        }
        var envelope = XDocument.Parse(await ReadBody(context.Request));
        var body = envelope.Root.Element(Soap + "Body").Elements().First();
        XElement answer;
        try
        {
            answer = operation(body);
            context.Response.StatusCode = 200;
        }
        catch (FaultException fault)
        {
            answer = new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Server"),
                new XElement("faultstring", fault.Message),
                new XElement("detail",
                    new XElement(XNamespace.Get("http://api.vetrf.ru/schema/cdm/base/ws-definitions") + fault.Name,
                        new XElement(Bs + "message", fault.Message))));
            context.Response.StatusCode = 500;
        }
        var reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
            new XElement(Soap + "Body", answer)));
        context.Response.ContentType = "text/xml; charset=utf-8";
        await context.Response.WriteAsync(reply.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
    }

    sealed class FaultException(string name, string message) : Exception(message)
    {
        public string Name { get; } = name;
    }
}
