// Stands in for the national product catalogue of Kazakhstan (nct.gov.kz): search_ofd and dear_tin.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIns;

/// <summary>
/// Keeps the product cards it is given (PUT /nct/products/{id}: id, name_ru, name_kk, gtin, ntin_code,
/// is_markedeac, measure {code, name}, ntin_isdeactivated) and searches them by GTIN or NTIN.
/// </summary>
public static class Nct
{
    static readonly ConcurrentDictionary<string, JsonObject> Products = new();

    public static void MapNct(this IEndpointRouteBuilder app)
    {
        var group = app.MapGroup("/nct");
        group.MapPut("/products/{id}", async (string id, HttpRequest request) =>
        {
            using var reader = new StreamReader(request.Body, Encoding.UTF8);
            var product = (JsonObject)JsonNode.Parse(await reader.ReadToEndAsync());
            product["id"] = long.Parse(id);
            Products[id] = product;
            return Results.Ok();
        });

        // Active product cards whose GTIN or NTIN is the code.
        group.MapGet("/api/integration/ofd/search_ofd", (string tin) =>
        {
            var found = Find(tin).Select(p => (JsonNode)p.DeepClone()).ToArray();
            return found.Length == 0
                ? Json(new JsonObject { ["message"] = "Товар не найден" }, 404)
                : Json(new JsonArray(found), 200);
        });

        // The other code of the product: NTIN for a GTIN, GTIN for an NTIN.
        group.MapGet("/api/integration/ofd/dear_tin", (string tin) =>
        {
            var product = Find(tin).FirstOrDefault();
            if (product == null)
                return Json(new JsonObject { ["message"] = "Товар не найден" }, 404);
            string gtin = Text(product, "gtin"), ntin = Text(product, "ntin_code");
            return Json(new JsonObject
            {
                ["barcode"] = new JsonObject { ["gtin"] = gtin, ["ntin"] = ntin },
                ["name"] = new JsonObject { ["name_ru"] = Text(product, "name_ru"), ["name_kz"] = Text(product, "name_kk") },
                ["badges"] = new JsonObject { ["szpt_status"] = Flag(product, "is_social"), ["markirovka_status"] = Flag(product, "is_markedeac") },
                ["measure_unit"] = new JsonObject { ["measure_unit_code"] = product["measure"] is JsonObject m ? Text(m, "code") : "" },
                ["xtin_code"] = tin == gtin ? ntin : gtin,
                ["message"] = ""
            }, 200);
        });
    }

    static IEnumerable<JsonObject> Find(string code)
    {
        return Products.Values
            .Where(p => !string.IsNullOrEmpty(code) && (Text(p, "gtin") == code || Text(p, "ntin_code") == code))
            .Where(p => !Flag(p, "ntin_isdeactivated"))
            .OrderBy(p => (long)p["id"]);
    }

    static bool Flag(JsonObject o, string name) => o[name] is JsonValue v && v.TryGetValue(out bool b) && b;

    static string Text(JsonObject o, string name) => o[name] is JsonValue v ? v.ToString() : "";

    static IResult Json(JsonNode node, int status) => Results.Content(node.ToJsonString(), "application/json", Encoding.UTF8, status);
}
