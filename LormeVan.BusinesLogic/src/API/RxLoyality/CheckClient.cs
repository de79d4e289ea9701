/*
 * Builds the client-lookup body: the phone constructor fills the phone, the configured API key as
 * license, and a fresh random access token on each construction.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class CheckClient : BaseRequest
  {
    [JsonProperty("MobilePhone", NullValueHandling = NullValueHandling.Ignore)]
    public string MobilePhone { get; set; }

    public CheckClient()
    {

    }
    public CheckClient(string phone)
    {
      MobilePhone = phone;
      LicenseGuid = CurrentSettings_v2.BonusesServiceAPIKey;
      AccessTokenGuid = System.Guid.NewGuid().ToString();
    }
  }

}
