/*
 * ClientInfo wraps a token and a Client, and Client adds account id, full name, balance and cards
 * to the fields inherited from RegisterClient. GetInfo in RxLoyalty deserializes the info reply
 * straight into Client.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
  public class ClientInfo
  {
    [JsonProperty("ApiAccessTokenId")]
    public long ApiAccessTokenId { get; set; }

    [JsonProperty("Token", NullValueHandling = NullValueHandling.Ignore)]
    public string Token { get; set; }

    /// <summary>
    /// Null JSON values are ignored on read, so Client here and Cards below keep their non-null
    /// empty defaults when the reply sends null.
    /// </summary>
    [JsonProperty("Client", NullValueHandling = NullValueHandling.Ignore)]
    public Client Client { get; set; } = new Client();
  }

  public class Client : RegisterClient
  {
    [JsonProperty("AccountId")]
    public int AccountId { get; set; }

    [JsonProperty("FullName", NullValueHandling = NullValueHandling.Ignore)]
    public string FullName { get; set; }

    [JsonProperty("Balance", NullValueHandling = NullValueHandling.Ignore)]
    public decimal Balance { get; set; }

    [JsonProperty("Cards", NullValueHandling = NullValueHandling.Ignore)]
    public List<Card> Cards { get; set; } = new List<Card>();

  }
}
