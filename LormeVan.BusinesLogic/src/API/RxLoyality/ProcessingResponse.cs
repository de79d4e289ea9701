/*
 * Reply to the register step: Register deserializes it, Sale reuses its AccessTokenGuid and
 * AccountId, and Cancel sends the same token to undo the registration.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class ProcessingResponse : BaseResponse
  {
    [JsonProperty("AccessTokenGuid", NullValueHandling = NullValueHandling.Ignore)]
    public string AccessTokenGuid { get; set; }

    [JsonProperty("AccountId")]
    public int AccountId { get; set; }

    [JsonProperty("CardCode", NullValueHandling = NullValueHandling.Ignore)]
    public string CardCode { get; set; }

    [JsonProperty("PhoneMobile", NullValueHandling = NullValueHandling.Ignore)]
    public string PhoneMobile { get; set; }
  }
}
