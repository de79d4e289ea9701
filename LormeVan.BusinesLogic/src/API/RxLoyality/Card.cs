/*
 * Maps a loyalty card record to and from JSON through Newtonsoft attributes, binding each property
 * to the JSON key of the same name.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
    public class Card
    {
        [JsonProperty("CardId")]
        public long CardId { get; set; }
        [JsonProperty("AccountId")]
        public long AccountId { get; set; }
        [JsonProperty("CardCode", NullValueHandling = NullValueHandling.Ignore)]
        public string CardCode { get; set; }
        [JsonProperty("Blocked")]
        public bool Blocked { get; set; }
        /// <summary>
        /// Balance is a non-nullable decimal, so it is always written; a JSON null is skipped on
        /// reading and leaves 0.
        /// </summary>
        [JsonProperty("Balance", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Balance { get; set; }
    }
}
