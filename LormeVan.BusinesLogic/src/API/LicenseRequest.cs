/*
 * Plain data classes serialized with Newtonsoft.Json for a licensing exchange. LicenseRequest
 * carries a token, code, message and reactivation flags, and nests a License plus user-id and
 * client-contact objects.
 */
using System;
using Newtonsoft.Json;


namespace LormeVan.BusinesLogic.API
{
    public class LicenseRequest
    {
        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft writes it under its C# name, and every new
        /// request already holds this default text.
        /// </summary>
        public string SpecialToken { get; set; } = "YOUR_SPECIAL_TOKEN";

        /// <summary>
        /// Also written under its C# name, and without NullValueHandling.Ignore it is emitted as
        /// null when unset.
        /// </summary>
        public License License { get; set; }

        [JsonProperty("token", NullValueHandling = NullValueHandling.Ignore)]
        public string Token { get; set; }

        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("user", NullValueHandling = NullValueHandling.Ignore)]
        public LicenseUserAPI User { get; set; }

        [JsonProperty("client", NullValueHandling = NullValueHandling.Ignore)]
        public LicenseClientAPI Client { get; set; }

        [JsonProperty("userId", NullValueHandling = NullValueHandling.Ignore)]
        public int? UserId { get; set; }

        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        /// <summary>
        /// Ignore only drops nulls, so this non-nullable flag is always written, as false when
        /// unset; NeedsReactivationConfirm below is nullable and is left out when null.
        /// </summary>
        [JsonProperty("confirmReactivation", NullValueHandling = NullValueHandling.Ignore)]
        public bool ConfirmReactivation { get; set; }

        [JsonProperty("needsReactivationConfirm", NullValueHandling = NullValueHandling.Ignore)]
        public bool? NeedsReactivationConfirm { get; set; }
    }

    public class LicenseUserAPI
    {
        /// <summary>
        /// Non-nullable, so Ignore never applies and 0 is sent when no id was set.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public int Id { get; set; }
    }


    public class LicenseClientAPI
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    }


    public class License
    {
        public int PartnerID { get; set; }

        public int ClientID { get; set; }

        public byte AppID { get; set; } = 1;

        public string Version { get; set; } = string.Empty;

        public string DeviceID { get; set; } = string.Empty;
        //Количество - Количество Клиентских мест лицензии
        public int Quantity { get; set; } = 1;

        /// <summary>
        /// Read from Environment.MachineName when the License is constructed, not when it is
        /// serialized.
        /// </summary>
        public string MachineName { get; set; } = Environment.MachineName;

        public byte Status { get; set; } = 3;
    }
}
