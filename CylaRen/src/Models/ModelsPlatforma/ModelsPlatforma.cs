/*
 * Defines the JSON shapes for a second document service and urlEdo, which builds that service's
 * endpoint addresses once from settings. Most classes are plain Newtonsoft bind targets. The
 * exceptions are SellerBuyer.ToString, which turns a name that arrives either as text or as a
 * nested object into one display string, and the signing classes, whose defaults prefill an
 * acceptance title so a caller sets only date and signer.
 */
using Newtonsoft.Json;
using System;

namespace CylaRen.Models.ModelsPlatforma
{
    public class SellerBuyer
    {
        public string type { get; set; }
        /// <summary>
        /// Typed as object so the value can be a JSON string or a nested object; Newtonsoft then
        /// stores a string or a JObject.
        /// </summary>
        public object name { get; set; }
        public string inn { get; set; }
        public string kpp { get; set; }
        public override string ToString()
        {
            // A null name throws here, so ToString needs name to be set. A non-string value is
            // turned back into JSON text and parsed as Name, and the parts are joined with single
            // spaces even when empty: {"first":"A","last":"C"} gives "A  C", with two spaces.
            if (name.GetType() == typeof(string))
            {
                return name.ToString();
            }
            else
            {
                Name NameDoc = JsonConvert.DeserializeObject<Name>(name.ToString());
                if (NameDoc == null)
                {
                    // Falls back to the raw text when parsing yields null.
                    return name.ToString();                    
                }
                else
                {
                    return NameDoc.first + " " + NameDoc.middle + " " + NameDoc.last;
                }
            }
        }

    }
    public class IncreaseDecrease
    {
        public decimal? value { get; set; }
        public decimal? vat { get; set; }
    }
    public class RandomJSON
    {
        public long ts { get; set; }
        public string nonce { get; set; }
    }
    public class Receipt
    {
        public string type { get; set; }
        public int id { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
        public string status { get; set; }
        public string fileId { get; set; }
        public EdoIdSenderRecipient sender { get; set; }
        public EdoIdSenderRecipient recipient { get; set; }
        public UriContentSignature content { get; set; }
        public Signer signer { get; set; }
    }
    public class RecipientData
    {

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("gid")]
        public string Gid { get; set; }

        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("details")]
        public Details Details { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("subscriberId")]
        public string SubscriberId { get; set; }
    }

    public class Details
    {
        [JsonProperty("taxBranch")]
        public long? TaxBranch { get; set; }

        [JsonProperty("inn")]
        public string Inn { get; set; }

        [JsonProperty("ogrn")]
        public string Ogrn { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }

        [JsonProperty("kpp")]
        public string Kpp { get; set; }

        /// <summary>
        /// Object-typed like SellerBuyer.name, but nothing here formats it, so a caller receives a
        /// string or a JObject.
        /// </summary>
        [JsonProperty("name")]
        public object Name { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// Zip and State are nullable so a JSON null binds without error, and Settlement and
        /// Building accept any JSON shape.
        /// </summary>
        [JsonProperty("zip")]
        public long? Zip { get; set; }

        [JsonProperty("state")]
        public long? State { get; set; }

        [JsonProperty("district")]
        public string District { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("settlement")]
        public object Settlement { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("house")]
        public string House { get; set; }

        [JsonProperty("building")]
        public object Building { get; set; }

        [JsonProperty("apartment")]
        public string Apartment { get; set; }
    }

    public class Signer
    {
        public Person person { get; set; }
        public string position { get; set; }
    }
    public class Person
    {
        public string first { get; set; }
        public string middle { get; set; }
        public string last { get; set; }

    }
    public class SignerTitul
    {
        public Name name { get; set; }
        public string position { get; set; }
        /// <summary>
        /// Written with this value unless a caller replaces it.
        /// </summary>
        public string signingAuthorizationMethod { get; set; } = "ELECTRONIC_SIGNATURE";
    }
    /// <summary>
    /// Has the same fields as Person; SignerTitul and SellerBuyer.ToString use it as their own
    /// type.
    /// </summary>
    public class Name : Person { }

    public class Period
    {
        public int term { get; set; }
        public string unit { get; set; }
    }
    public class Tarif
    {
        #region public class Tarif
        public int id { get; set; }
        public string subscriberGid { get; set; }
        public DateTime activationInstant { get; set; }
        public DateTime deactivationInstant { get; set; }
        public int documentBalance { get; set; }
        public bool blocked { get; set; }
        public string status { get; set; }
        public Type type { get; set; }
        public string product { get; set; }
        #endregion
    }
    /// <summary>
    /// Inside this namespace the bare name Type resolves to this class, not System.Type, so code
    /// here that needs System.Type must write it out in full.
    /// </summary>
    public class Type
    {
        public int id { get; set; }
        public Period period { get; set; }
        public string name { get; set; }
        public int documentLimit { get; set; }
    }

    /// <summary>
    /// On reading, NullValueHandling.Ignore skips a JSON null, so non-nullable fields such as
    /// DstUntil keep their default instead of failing. On writing it affects only the strings and
    /// DstFrom, since the value-type fields are never null.
    /// </summary>
    public class Time
    {
        [JsonProperty("abbreviation", NullValueHandling = NullValueHandling.Ignore)]
        public string Abbreviation { get; set; }

        [JsonProperty("client_ip", NullValueHandling = NullValueHandling.Ignore)]
        public string ClientIp { get; set; }

        [JsonProperty("datetime", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset Datetime { get; set; }

        [JsonProperty("day_of_week", NullValueHandling = NullValueHandling.Ignore)]
        public long DayOfWeek { get; set; }

        [JsonProperty("day_of_year", NullValueHandling = NullValueHandling.Ignore)]
        public long DayOfYear { get; set; }

        [JsonProperty("dst", NullValueHandling = NullValueHandling.Ignore)]
        public bool Dst { get; set; }

        [JsonProperty("dst_from", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? DstFrom { get; set; }

        [JsonProperty("dst_offset", NullValueHandling = NullValueHandling.Ignore)]
        public long DstOffset { get; set; }

        [JsonProperty("dst_until", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset DstUntil { get; set; }

        [JsonProperty("raw_offset", NullValueHandling = NullValueHandling.Ignore)]
        public long RawOffset { get; set; }

        [JsonProperty("timezone", NullValueHandling = NullValueHandling.Ignore)]
        public string Timezone { get; set; }

        [JsonProperty("unixtime", NullValueHandling = NullValueHandling.Ignore)]
        public long Unixtime { get; set; }

        [JsonProperty("utc_datetime", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset UtcDatetime { get; set; }

        [JsonProperty("utc_offset", NullValueHandling = NullValueHandling.Ignore)]
        public string UtcOffset { get; set; }

        [JsonProperty("week_number", NullValueHandling = NullValueHandling.Ignore)]
        public long WeekNumber { get; set; }
    }
    /// <summary>
    /// A new instance comes prefilled with type and details, so a caller supplies date and signer;
    /// each instance gets its own TitulDetail.
    /// </summary>
    public class TitulSign
    {
        public string date { get; set; }
        public SignerTitul signer { get; set; }
        public TitulDetail details { get; set; } = new TitulDetail();
        public string type { get; set; } = "UtdV0503Acceptance";

    }
    public class UOUSign
    {
        public string reason { get; set; }
        public Signer signer { get; set; }
    }
    public class TitulDetail
    {
        public string acceptanceType { get; set; } = "ACCEPTED";
    }

    /// <summary>
    /// The field names match the OAuth 2.0 token response, where a success fills access_token and a
    /// failure fills error and error_description.
    /// </summary>
    public class TockenAnswer
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
    }

    /// <summary>
    /// The fields are computed once on first use, in textual order, so url and _version must stay
    /// above the fields that read them; reassigning either one later leaves the built addresses
    /// unchanged.
    /// </summary>
    public static class urlEdo
    {
        public static string url = LormeVan.BusinesLogic.CurrentSettings_v2.EDOIsTestContur ? LormeVan.BusinesLogic.CurrentSettings_v2.HostEdoPlatformaTest : LormeVan.BusinesLogic.CurrentSettings_v2.HostEdoPlatforma;
        public static string _version = "v3";
        public static string urlRegUser = $"{url}/security/public/api/{_version}/partner/users";
        public static string urlGetTocken = $"{url}/security/public/api/{_version}/oauth/token";

        public static string urlGetDocks = $"{url}/document/public/api/{_version}/document-changes";

        /// <summary>
        /// urlGetDoc ends in a slash so a document id can be appended; urlPostDoc is the same path
        /// without the slash.
        /// </summary>
        public static string urlGetDoc = $"{url}/document/public/api/{_version}/documents/";
        public static string urlPostDoc = $"{url}/document/public/api/{_version}/documents";
        public static string urlGetDocFlows = $"{url}/document/public/api/{_version}/document-flows";
        public static string urlGetRecipient = $"{url}/subscriber/public/api/{_version}/subscribers";
        public static string urlGetTarifInfo = $"{url}/billing/public/api/{_version}/licenses";

    }
}
