// Stands in for the Chestny Znak (GIS MT) True API and its CDN hosts: sign-in by a signed key, code information,
// code checks, documents (tap connection, withdrawal), code search and the violation reports of the dispenser.
using System.Collections.Concurrent;
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the marking codes and the CDN keys it is given (through /chz/codes and /chz/keys), the sign-in keys and tokens
/// it issues, the documents it accepts, the code checks it answers and the report tasks in memory. A document changes
/// the state of its codes only when its detached signature verifies over the sent content and the codes belong to
/// the signer. The CDN of the host is the host itself (its cdn/info names its own address).
/// </summary>
public static class ChestnyZnak
{
    sealed class CodeState
    {
        public string Cis, Gtin, ProductGroup, Status, StatusExt, OwnerInn, ProducerInn, PackageType = "UNIT";
        public DateTime EmissionDate, ExpirationDate;
        public bool Blocked;
        public long? MaxRetailPrice;
        public List<string> Child = new();
    }

    sealed record Check(DateTime Date, string Inn, string Cis, string ProductGroup, string Reason);

    sealed class ReportTask
    {
        public string Id, ResultId, Name, OrgInn, Periodicity, Status;
        public DateTime CreateDate, From, To;
        public int ProductGroupCode;
        public byte[] Zip;
    }

    static readonly ConcurrentDictionary<string, CodeState> Codes = new();
    static readonly ConcurrentDictionary<string, string> ApiKeys = new();
    static readonly ConcurrentDictionary<string, string> AuthData = new();
    static readonly ConcurrentDictionary<string, string> Tokens = new();
    static readonly ConcurrentDictionary<string, JsonObject> Documents = new();
    static readonly ConcurrentDictionary<string, ReportTask> Tasks = new();
    static readonly List<Check> Checks = new();

    public static void MapChestnyZnak(this IEndpointRouteBuilder app)
    {
        var chz = app.MapGroup("/chz");

        chz.MapPost("/keys", (JsonObject body) => { ApiKeys[(string)body["key"]] = (string)body["inn"]; return Results.Ok(); });
        chz.MapPost("/codes", (JsonArray body) =>
        {
            foreach (var item in body.OfType<JsonObject>())
            {
                var code = new CodeState
                {
                    Cis = (string)item["cis"], Gtin = (string)item["gtin"] ?? GtinOf((string)item["cis"]), ProductGroup = (string)item["productGroup"] ?? "beer",
                    Status = (string)item["status"] ?? "INTRODUCED", OwnerInn = (string)item["ownerInn"], ProducerInn = (string)item["producerInn"],
                    EmissionDate = (DateTime?)item["emissionDate"] ?? DateTime.UtcNow, ExpirationDate = (DateTime?)item["expirationDate"] ?? DateTime.MinValue,
                    Blocked = (bool?)item["blocked"] ?? false, MaxRetailPrice = (long?)item["maxRetailPrice"],
                    Child = item["child"]?.AsArray().Select(c => (string)c).ToList() ?? new List<string>()
                };
                Codes[code.Cis] = code;
            }
            return Results.Ok();
        });
        chz.MapGet("/codes/{cis}", (string cis) => Codes.TryGetValue(cis, out var c) ? Results.Json(CisInfo(c)) : Results.NotFound());
        chz.MapGet("/documents", () => Results.Json(Documents.Values));

        var v3 = chz.MapGroup("/api/v3/true-api");
        var v4 = chz.MapGroup("/api/v4/true-api");

        v3.MapGet("/auth/key", () =>
        {
            var uuid = Guid.NewGuid().ToString();
            var data = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
            AuthData[uuid] = data;
            return Results.Json(new { uuid, data });
        });
        v3.MapPost("/auth/simpleSignIn", (JsonObject body) =>
        {
            if (!AuthData.TryRemove((string)body["uuid"] ?? string.Empty, out var data))
                return Results.Json(new { error_message = "Ключ авторизации не найден или уже использован" }, statusCode: 400);
            var cms = new SignedCms();
            try
            {
                cms.Decode(Convert.FromBase64String((string)body["data"]));
                cms.CheckSignature(true);
            }
            catch (Exception ex) when (ex is CryptographicException or FormatException)
            {
                return Results.Json(new { error_message = "Подпись не прошла проверку: " + ex.Message }, statusCode: 400);
            }
            if (Encoding.UTF8.GetString(cms.ContentInfo.Content) != data)
                return Results.Json(new { error_message = "Подписаны не те данные" }, statusCode: 400);
            var inn = (string)body["inn"] ?? InnOf(cms.SignerInfos[0].Certificate);
            if (string.IsNullOrEmpty(inn))
                return Results.Json(new { error_message = "В сертификате нет ИНН участника" }, statusCode: 400);
            var token = Guid.NewGuid().ToString();
            Tokens[token] = inn;
            // The reply names a ten-hour expiry, but the token stays in Tokens and keeps working
            // for the life of the process; nothing here ever checks that date.
            return Results.Json(new { uuidToken = token, expireDate = DateTime.Now.AddHours(10).ToString("s") });
        });

        v3.MapPost("/cises/info", (JsonArray body, HttpRequest request) => ByToken(request, _ =>
            Results.Json(body.Select(c => (string)c).Select(cis => Codes.TryGetValue(cis, out var code)
                ? (object)new { cisInfo = CisInfo(code, cis) }
                : new { errorMessage = "Код идентификации " + cis + " не найден", errorCode = "404" }))));

        v4.MapPost("/codes/check", (JsonObject body, HttpRequest request) =>
        {
            if (!ApiKeys.TryGetValue(request.Headers["X-API-KEY"].ToString(), out var inn))
                return Results.Json(new { code = 401, description = "Неверный ключ X-API-KEY" }, statusCode: 401);
            var codes = body["cisList"]?.AsArray().Select(c => (string)c).Select(cis => CheckOne(cis, inn)).ToList() ?? new();
            // A field the service knows nothing about (an expiry date, a GTIN) is left out of the answer.
            return Results.Json(new { code = 0, description = "ok", codes, reqId = Guid.NewGuid().ToString(), reqTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
                new System.Text.Json.JsonSerializerOptions(System.Text.Json.JsonSerializerDefaults.Web) { DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull });
        });
        v4.MapGet("/cdn/info", (HttpRequest request) => ByKey(request, () =>
            Results.Json(new { code = 0, description = "ok", hosts = new[] { new { host = $"{request.Scheme}://{request.Host}{request.PathBase}/chz" } } })));
        // avgTimeMs is always 1 here rather than a measured response time of the host.
        v4.MapGet("/cdn/health/check", (HttpRequest request) => ByKey(request, () => Results.Json(new { code = 0, description = "ok", avgTimeMs = 1 })));

        v3.MapPost("/lk/documents/create", (JsonObject body, HttpRequest request) => ByTokenOrKey(request, inn => CreateDocument(body, request.Query["pg"], inn)));

        v4.MapPost("/cises/search", (JsonObject body, HttpRequest request) => ByToken(request, inn => Search(body, inn)));

        v3.MapPost("/dispenser/tasks", (JsonObject body, HttpRequest request) => ByToken(request, inn =>
        {
            var task = new ReportTask
            {
                Id = Guid.NewGuid().ToString(), ResultId = Guid.NewGuid().ToString(), Name = (string)body["name"], OrgInn = inn,
                Periodicity = (string)body["periodicity"] ?? "SINGLE", Status = "PREPARATION", CreateDate = DateTime.Now,
                From = ParseDate((string)body["dataStartDate"]) ?? DateTime.MinValue, To = ParseDate((string)body["dataEndDate"]) ?? DateTime.MaxValue,
                ProductGroupCode = (int?)body["productGroupCode"] ?? 0
            };
            Tasks[task.Id] = task;
            return Results.Json(TaskInfo(task));
        }));
        v3.MapGet("/dispenser/tasks/{id}", (string id, HttpRequest request) => ByToken(request, inn =>
        {
            if (!Tasks.TryGetValue(id, out var task) || task.OrgInn != inn) return Results.Json(new { error_message = "Задание не найдено" }, statusCode: 404);
            // The report is made on the first status request after the task was taken.
            lock (task)
                if (task.Zip == null)
                {
                    task.Zip = ViolationReport(task);
                    task.Status = "COMPLETED";
                }
            return Results.Json(TaskInfo(task));
        }));
        v3.MapGet("/dispenser/results", (HttpRequest request) => ByToken(request, inn =>
        {
            var ids = request.Query["task_ids"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries);
            var list = Tasks.Values.Where(t => t.OrgInn == inn && t.Zip != null && ids.Contains(t.Id))
                .Select(t => new { id = t.ResultId, taskId = t.Id, fileName = t.Name + ".zip", size = t.Zip.Length, status = "COMPLETED" }).ToList();
            return Results.Json(new { list, total = list.Count });
        }));
        v3.MapGet("/dispenser/results/{id}/file", (string id, HttpRequest request) => ByToken(request, inn =>
            Tasks.Values.FirstOrDefault(t => t.ResultId == id && t.OrgInn == inn && t.Zip != null) is { } t
                ? Results.Bytes(t.Zip, "application/zip", t.Name + ".zip")
                : Results.Json(new { error_message = "Файл не найден" }, statusCode: 404)));
    }

    /// <summary>The participant INN of the bearer token, for the EDO Lite routes on the same host.</summary>
    internal static string TokenInn(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && Tokens.TryGetValue(header.Substring(7).Trim(), out var inn) ? inn : null;
    }

    static IResult ByToken(HttpRequest request, Func<string, IResult> action) =>
        TokenInn(request) is { } inn ? action(inn) : Results.Json(new { error_message = "Токен не действителен" }, statusCode: 401);

    static IResult ByKey(HttpRequest request, Func<IResult> action) =>
        ApiKeys.ContainsKey(request.Headers["X-API-KEY"].ToString()) ? action() : Results.Json(new { code = 401, description = "Неверный ключ X-API-KEY" }, statusCode: 401);

    static IResult ByTokenOrKey(HttpRequest request, Func<string, IResult> action) =>
        (TokenInn(request) ?? (ApiKeys.TryGetValue(request.Headers["X-API-KEY"].ToString(), out var inn) ? inn : null)) is { } who
            ? action(who)
            : Results.Json(new { error_message = "Токен не действителен" }, statusCode: 401);

    /// <summary>The answer of codes/check for one code; a code that cannot be sold is remembered for the violation report.</summary>
    static object CheckOne(string cis, string inn)
    {
        Codes.TryGetValue(cis, out var c);
        bool found = c != null, sold = c?.Status == "RETIRED", utilised = c != null && c.Status != "EMITTED";
        bool realizable = c?.Status == "INTRODUCED";
        string reason = !found ? "Код не найден" : c.Blocked ? "Код заблокирован" : sold ? "Код выведен из оборота" : !realizable ? "Код не в обороте"
            : c.ExpirationDate > DateTime.MinValue && c.ExpirationDate < DateTime.Now ? "Истёк срок годности" : null;
        if (reason != null)
            lock (Checks) Checks.Add(new Check(DateTime.Now, inn, cis, c?.ProductGroup, reason));
        // valid and verified simply repeat found, and grayZone is always false, while the real
        // service works these out from its own checks of the code.
        return new
        {
            cis, found, utilised, valid = found, verified = found, sold, isBlocked = c?.Blocked ?? false, realizable, isOwner = found && c.OwnerInn == inn,
            grayZone = false, innerUnitCount = c?.Child.Count ?? 0, expireDate = c == null || c.ExpirationDate == DateTime.MinValue ? (DateTime?)null : c.ExpirationDate,
            gtin = c?.Gtin, productGroup = c?.ProductGroup, errorCode = 0
        };
    }

    static object CisInfo(CodeState c) => CisInfo(c, c.Cis);

    static object CisInfo(CodeState c, string requested) => new
    {
        requestedCis = requested, cis = c.Cis, gtin = c.Gtin, productGroup = c.ProductGroup, status = c.Status, statusEx = c.StatusExt, ownerInn = c.OwnerInn,
        producerInn = c.ProducerInn, emissionDate = c.EmissionDate, packageType = c.PackageType, maxRetailPrice = c.MaxRetailPrice?.ToString(CultureInfo.InvariantCulture),
        expirationDate = c.ExpirationDate == DateTime.MinValue ? null : c.ExpirationDate.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
        child = c.Child
    };

    /// <summary>
    /// A document is taken when its detached signature verifies over the decoded content; its codes must be in
    /// circulation and owned by the sender. CONNECT_TAP marks the codes connected to a tap, LK_RECEIPT and the other
    /// withdrawal documents take them out of circulation.
    /// </summary>
    static IResult CreateDocument(JsonObject body, string productGroup, string inn)
    {
        byte[] content;
        try
        {
            content = Convert.FromBase64String((string)body["product_document"]);
            var cms = new SignedCms(new ContentInfo(content), true);
            cms.Decode(Convert.FromBase64String((string)body["signature"]));
            cms.CheckSignature(true);
        }
        catch (Exception ex) when (ex is CryptographicException or FormatException or ArgumentNullException)
        {
            return Results.Json(new { error_message = "Подпись документа не прошла проверку: " + ex.Message }, statusCode: 400);
        }
        var document = JsonNode.Parse(content)?.AsObject();
        var type = (string)body["type"] ?? "UNKNOWN";
        var sender = (string)document?["participantInn"] ?? (string)document?["inn"] ?? inn;
        if (sender != inn)
            return Results.Json(new { error_message = "ИНН документа " + sender + " не совпадает с ИНН участника " + inn }, statusCode: 403);
        var cises = new List<string>();
        CollectCises(document, cises);
        var errors = new List<string>();
        foreach (var cis in cises)
        {
            if (!Codes.TryGetValue(cis, out var c)) errors.Add(cis + ": код не найден");
            else if (c.OwnerInn != inn) errors.Add(cis + ": участник не является владельцем кода");
            else if (c.Status != "INTRODUCED") errors.Add(cis + ": код не в обороте (" + c.Status + ")");
        }
        var id = Guid.NewGuid().ToString();
        // The document is checked and applied at once and its final status is stored before the id
        // is returned, whereas the real service takes documents for asynchronous processing and
        // reports their status later.
        if (errors.Count == 0)
            foreach (var cis in cises)
            {
                var c = Codes[cis];
                lock (c)
                {
                    if (type == "CONNECT_TAP") c.StatusExt = "CONNECTED_TO_TAP";
                    else c.Status = "RETIRED";
                }
            }
        Documents[id] = new JsonObject
        {
            ["id"] = id, ["type"] = type, ["pg"] = productGroup, ["inn"] = inn, ["status"] = errors.Count == 0 ? "CHECKED_OK" : "CHECKED_NOT_OK",
            ["errors"] = new JsonArray(errors.Select(e => (JsonNode)e).ToArray()), ["content"] = document?.DeepClone()
        };
        return Results.Text(id);
    }

    static void CollectCises(JsonNode node, List<string> cises)
    {
        switch (node)
        {
            case JsonObject o:
                foreach (var p in o)
                    if (p.Key is "cis" or "uit" or "uitu" && p.Value is JsonValue) cises.Add((string)p.Value);
                    else CollectCises(p.Value, cises);
                break;
            case JsonArray a:
                foreach (var item in a) CollectCises(item, cises);
                break;
        }
    }

    /// <summary>The codes of the participant by product group and status, newest first, a page after the cursor (date and sgtin).</summary>
    static IResult Search(JsonObject body, string inn)
    {
        var filter = body["filter"];
        var groups = filter?["productGroups"]?.AsArray().Select(g => (string)g).ToList();
        var states = filter?["states"]?.AsArray().Select(s => (string)s?["status"]).ToList();
        var packages = filter?["generalPackageTypes"]?.AsArray().Select(g => (string)g).ToList();
        // Only the upper bound of emissionDatePeriod is read; a from date and any filter field not
        // read above are ignored here, unlike the real search, which filters on them.
        var to = ParseDate((string)filter?["emissionDatePeriod"]?["to"]);
        var pagination = body["pagination"];
        int perPage = (int?)pagination?["perPage"] ?? 100;
        var list = Codes.Values.Where(c => c.OwnerInn == inn && (groups == null || groups.Contains(c.ProductGroup)) && (states == null || states.Contains(c.Status))
                                           && (packages == null || packages.Contains(c.PackageType)) && (to == null || c.EmissionDate <= to))
            .OrderByDescending(c => Seconds(c.EmissionDate)).ThenBy(c => c.Cis, StringComparer.Ordinal).ToList();
        var cursorDate = ParseDate((string)pagination?["lastEmissionDate"]);
        var cursorSgtin = (string)pagination?["sgtin"];
        if (cursorDate != null && cursorSgtin != null)
        {
            var at = list.FindIndex(c => Seconds(c.EmissionDate) == Seconds(cursorDate.Value) && c.Cis == cursorSgtin);
            list = at >= 0 ? list.Skip(at + 1).ToList() : list.Where(c => Seconds(c.EmissionDate) < Seconds(cursorDate.Value)).ToList();
        }
        var page = list.Take(perPage).ToList();
        return Results.Json(new
        {
            result = page.Select(c => new
            {
                sgtin = c.Cis, cis = c.Cis, cisWithoutBrackets = c.Cis, gtin = c.Gtin, producerInn = c.ProducerInn, ownerInn = c.OwnerInn, status = c.Status, statusExt = c.StatusExt,
                emissionDate = Seconds(c.EmissionDate).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"), productGroup = c.ProductGroup, generalPackageType = c.PackageType,
                haveChildren = c.Child.Count > 0, expirationDate = c.ExpirationDate == DateTime.MinValue ? null : c.ExpirationDate.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
                mrp = c.MaxRetailPrice
            }),
            isLastPage = list.Count <= perPage
        });
    }

    static object TaskInfo(ReportTask t) => new
    {
        id = t.Id, name = t.Name, createDate = t.CreateDate, currentStatus = t.Status, orgInn = t.OrgInn, periodicity = t.Periodicity, timeoutSecs = 0,
        productGroupCode = t.ProductGroupCode
    };

    /// <summary>The rejected code checks of the participant in the task's period, as a CSV in a ZIP.</summary>
    static byte[] ViolationReport(ReportTask task)
    {
        List<Check> rows;
        lock (Checks)
            rows = Checks.Where(c => c.Inn == task.OrgInn && c.Date >= task.From && c.Date <= task.To).ToList();
        var csv = new StringBuilder();
        csv.AppendLine("Вид отклонения,Результат проверки,Дата и время регистрации отклонения,Товарная группа,Субъект,Адрес места фиксации отклонения," +
                       "Номер документа,Код,Идентификатор ВСД,Регистрационный номер ККТ (из чека)," +
                       "\"Дата и время выполнения операции, в результате которой было выявлено отклонение\",ИНН участника,Номер отклонения,Нивелировано," +
                       "Объем из ВСД,Единицы измерения из ВСД,Объем из ГИС МТ,Единицы измерения из ГИС МТ,Разницы между объемами,Единицы измерения разницы," +
                       "% превышения,GTIN,Идентификатор ФИАС,Муниципальный округ,Фискальный номер накопителя из чека операции");
        int number = 0;
        // Only the reason, times, product group, code, INN, row number and GTIN are filled; the
        // address, document, receipt and volume columns are always left empty, which the real
        // report fills where it has the data.
        foreach (var r in rows)
            csv.AppendLine(string.Join(",", "Продажа запрещённого к обороту товара", Quote(r.Reason), r.Date.ToString("s"), r.ProductGroup, "", "", "", Quote(r.Cis), "", "",
                r.Date.ToString("s"), r.Inn, ++number, "Нет", "", "", "", "", "", "", "", GtinOf(r.Cis), "", "", ""));
        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (var writer = new StreamWriter(archive.CreateEntry(task.Id + ".csv").Open(), new UTF8Encoding(false)))
            writer.Write(csv.ToString());
        return zip.ToArray();
    }

    static string Quote(string value) => "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";

    static string GtinOf(string cis) => cis != null && cis.StartsWith("01") && cis.Length >= 16 ? cis.Substring(2, 14) : null;

    static DateTime Seconds(DateTime d) => new(d.Ticks - d.Ticks % TimeSpan.TicksPerSecond, d.Kind);

    static DateTime? ParseDate(string value) =>
        DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d : null;

    internal static string InnOf(X509Certificate2 certificate)
    {
        foreach (var part in certificate?.Subject.Split(',') ?? Array.Empty<string>())
        {
            var kv = part.Trim().Split('=', 2);
            if (kv.Length == 2 && (kv[0] is "INN" or "ИНН" or "OID.1.2.643.3.131.1.1" or "OID.1.2.643.100.4"))
                return kv[1].Trim();
        }
        return null;
    }
}
