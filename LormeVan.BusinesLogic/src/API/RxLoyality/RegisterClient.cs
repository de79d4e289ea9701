/*
 * Builds the JSON body for registering a loyalty client, either empty for manual filling or copied
 * from a ClientCommon. String fields left null are omitted from the JSON, while Birthday and
 * GenderId are value types and are always written.
 */
using System;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.RxLoyality
{
    public class RegisterClient
    {

        [JsonProperty("PhoneMobile", NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneMobile { get; set; }
        [JsonProperty("PhoneConfirmCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneConfirmCode { get; set; }
        [JsonProperty("CardCode", NullValueHandling = NullValueHandling.Ignore)]
        public string CardCode { get; set; }
        [JsonProperty("LastName", NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }
        [JsonProperty("FirstName", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }
        [JsonProperty("SurName", NullValueHandling = NullValueHandling.Ignore)]
        public string SurName { get; set; }
        [JsonProperty("Birthday", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Birthday { get; set; }
        [JsonProperty("Email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
        [JsonProperty("City", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }
        [JsonProperty("GenderId")]
        public int GenderId { get; set; } = 3;

        public RegisterClient()
        { }

        /// <summary>
        /// client and client.Phone must be non-null, or the StartsWith call throws.
        /// </summary>
        public RegisterClient(ClientCommon client)
        {
            // Ensures one leading plus: "79001234567" becomes "+79001234567", and "+79001234567"
            // stays unchanged.
            PhoneMobile = client.Phone.StartsWith("+") ? client.Phone : "+" + client.Phone;

            LastName = client.LastName;
            FirstName = client.FirstName;
            SurName = client.SecondName;
            Email = client.Email;
            Birthday = client.Birthday;
            // CardCode and City are not copied here, so they stay null and are left out of the
            // JSON.
            PhoneConfirmCode = client.PIN;
        }
    }
}
