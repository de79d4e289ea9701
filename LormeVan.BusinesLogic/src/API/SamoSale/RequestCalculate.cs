/*
 * Request with clientId and totalSum; as value types they are never null, so both always
 * serialize, as 0 when unset.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class RequestCalculate
    {
        [JsonProperty("clientId", NullValueHandling = NullValueHandling.Ignore)]
        public int ClientId { get; set; }

        [JsonProperty("totalSum", NullValueHandling = NullValueHandling.Ignore)]
        public decimal TotalSum { get; set; }
    }
}
