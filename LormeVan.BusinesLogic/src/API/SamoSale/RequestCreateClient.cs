/*
 * Request body holding a phone number; the phone key is omitted when Phone is null.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class RequestCreateClient
    {
        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }
    }
}
