/*
 * Adds integer totalBonusOutlay to the calculate request; being non-nullable, it always
 * serializes, 0 if unset.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class RequestPayment : RequestCalculate
    {
        [JsonProperty("totalBonusOutlay", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalBonusOutlay { get; set; }
    }
}
