/*
 * Holds the message and description text that Sale and Registration deserialize from the loyalty
 * service's reply, and that ProcessingResponse extends.
 */
using Newtonsoft.Json;


namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class BaseResponse
  {
    [JsonProperty("Message", NullValueHandling = NullValueHandling.Ignore)]
    public string Message { get; set; }

    [JsonProperty("Description ", NullValueHandling = NullValueHandling.Ignore)]
    public string Description { get; set; }
  }
}
