/*
 * JSON shapes for parts of a product catalogue reply: barcode ids, status flags, Russian and
 * Kazakh names, and a measure unit code. String members default to empty, and
 * NullValueHandling.Ignore makes the deserializer skip JSON nulls, so those members stay empty
 * rather than null.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API
{
    public class Barcode
    {
        /// <summary>
        /// A null "ntin" in the reply is skipped, leaving string.Empty; code reading NTIN need not
        /// null-check.
        /// </summary>
        [JsonProperty("ntin", NullValueHandling = NullValueHandling.Ignore)]
        public string NTIN { get; set; } = string.Empty;

        [JsonProperty("gtin", NullValueHandling = NullValueHandling.Ignore)]
        public string GTIN { get; set; } = string.Empty;
    }

    public class Badges
    {
        /// <summary>
        /// This flag has no NullValueHandling setting, unlike markirovka_status, where a null
        /// leaves the default false.
        /// </summary>
        [JsonProperty("szpt_status")]
        public bool SzptStatus { get; set; }

        [JsonProperty("markirovka_status", NullValueHandling = NullValueHandling.Ignore)]
        public bool MarkirovkaStatus { get; set; }
    }

    public class Name
    {
        [JsonProperty("name_ru", NullValueHandling = NullValueHandling.Ignore)]
        public string NameRu { get; set; } = string.Empty;

        [JsonProperty("name_kz", NullValueHandling = NullValueHandling.Ignore)]
        public string NameKz { get; set; } = string.Empty;

        [JsonProperty("short_name_ru", NullValueHandling = NullValueHandling.Ignore)]
        public string ShortNameRu { get; set; } = string.Empty;

        [JsonProperty("short_name_kz", NullValueHandling = NullValueHandling.Ignore)]
        public string ShortNameKz { get; set; } = string.Empty;
    }

    public class MeasureUnit
    {
        [JsonProperty("measure_unit_code", NullValueHandling = NullValueHandling.Ignore)]
        public string MeasureUnitCode { get; set; } = string.Empty;
    }
}
