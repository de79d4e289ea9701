/*
 * Newtonsoft.Json shapes for a verification reply: a status string, a data block whose
 * verification_details.adult.status flag carries the adult result beside a session id, an error
 * block of code, message and details strings, and metadata with a request id and timestamp. Each
 * reference-typed section is nullable, so a reply without data or error leaves that property null.
 * MaxAgeAnswer has no JSON attributes and is a separate flattened result with Ok, Adult, Error and
 * Flags.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Web;

namespace LormeVan.BusinesLogic.API.MAX
{
    public class MAXVerificationAge
    {
        [JsonProperty("status")]      public string?            Status    { get; set; }
        [JsonProperty("data")]        public VerificationData? Data      { get; set; }
        [JsonProperty("error")]       public VerificationError? Error     { get; set; }
        [JsonProperty("metadata")]    public Metadata?          Metadata  { get; set; }

    }

    public class VerificationData
    {
        [JsonProperty("verification_details")] public Details? Details { get; set; }
        [JsonProperty("session_id")]           public string? SessionID { get; set; }
    }

    public class Details
    {
        [JsonProperty("adult")] public Adult? Adult { get; set; }
    }

    public class Adult
    {
        /// <summary>
        /// A missing adult.status leaves false, so absence reads the same as not adult.
        /// </summary>
        [JsonProperty("status")] public bool Status { get; set; }
    }

    public class Metadata
    {
        [JsonProperty("request_id")] public string?    RequestID { get; set; }
        [JsonProperty("timestamp")]  public DateTime TimeStamp { get; set; }
    }

    public class MaxAgeAnswer
    {
        public bool  Ok { get; set; }
        public bool  Adult { get; set; }
        public string? Error { get; set; }
        public MaxBenefitFlags Flags { get; set; }
    }

    public class VerificationError
    {
        [JsonProperty("code")]    public string? Code { get; set; }
        [JsonProperty("message")] public string? Message { get; set; }
        [JsonProperty("details")] public string? Details { get; set; }
    }
}
