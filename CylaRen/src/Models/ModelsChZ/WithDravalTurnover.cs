/*
 * Request body whose property initializers preset the format and type strings, so a caller
 * supplies only the product document and signature.
 */
using Newtonsoft.Json;

namespace CylaRen.Models.ModelsChZ
{
    public class WithDravalTurnover
    {
        [JsonProperty("document_format")]
        public string DocumentFormat { get; set; } = "MANUAL";

        [JsonProperty("product_document")]
        public string ProductDocument { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; } = "LK_RECEIPT";

        [JsonProperty("signature")]
        public string Signature { get; set; }
    }
}
