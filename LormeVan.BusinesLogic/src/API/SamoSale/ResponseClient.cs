/*
 * Client reply with optional client and loyalty sections; when either is absent or null the
 * matching property stays null, so callers must check before reading it. Integer fields left out
 * by the reply read as 0.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class ResponseClient : BaseResponse
    {
        [JsonProperty("client", NullValueHandling = NullValueHandling.Ignore)]
        public Client Client { get; set; }

        [JsonProperty("loyalty", NullValueHandling = NullValueHandling.Ignore)]
        public Loyalty Loyalty { get; set; }
    }

    public class Client
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("fio", NullValueHandling = NullValueHandling.Ignore)]
        public string FullName { get; set; }

        /// <summary>
        /// A missing or null birthday leaves DateTime.MinValue rather than null, so an unknown date
        /// looks like a real one.
        /// </summary>
        [JsonProperty("birthday", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime Birthday { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

    }

    public class Loyalty
    {
        [JsonProperty("availableBonusSum", NullValueHandling = NullValueHandling.Ignore)]
        public int AvailableBonusSum { get; set; }

        [JsonProperty("cashbackPercent", NullValueHandling = NullValueHandling.Ignore)]
        public int CashbackPercent { get; set; }
    }
}
