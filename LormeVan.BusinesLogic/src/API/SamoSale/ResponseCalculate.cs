/*
 * Adds integer totalMaxBonusOutlay to BaseResponse's fields; an absent or null value leaves it at
 * 0.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class ResponseCalculate : BaseResponse
    {
        [JsonProperty("totalMaxBonusOutlay", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalMaxBonusOutlay { get; set; }
    }
}
