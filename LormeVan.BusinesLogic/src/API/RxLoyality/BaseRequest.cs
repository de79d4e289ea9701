/*
 * Holds the license key and access token shared by the request types below; either one is left out
 * of the JSON when null.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class BaseRequest
  {
    [JsonProperty("LicenseGuid", NullValueHandling = NullValueHandling.Ignore)]
    public string LicenseGuid { get; set; }

    [JsonProperty("AccessTokenGuid", NullValueHandling = NullValueHandling.Ignore)]
    public string AccessTokenGuid { get; set; }
  }
}
