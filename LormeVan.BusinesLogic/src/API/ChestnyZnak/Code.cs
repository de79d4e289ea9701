/*
 * Newtonsoft.Json fills this object from a code-check response, matching each property by its
 * JsonProperty name rather than its C# name, so renaming a property is harmless but editing an
 * attribute string silently breaks that field.
 */
using System;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    /// <summary>
    /// Результат проверки одного кода маркировки (codes/check; имена полей - как в ответе сервера)
    /// </summary>
    public class Code
    {
        [JsonProperty("cis")]
        public string Cis { get; set; }
        [JsonProperty("innerUnitCount")]
        public int InnerUnitCount { get; set; }
        /// <summary>
        /// If the field is missing, the value stays DateTime.MinValue; a JSON null fails
        /// deserialization because the type is not nullable.
        /// </summary>
        [JsonProperty("expireDate")]
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// The Is prefix exists only in C#; the attribute maps "found" here.
        /// </summary>
        [JsonProperty("found")]
        public bool IsFound { get; set; }
        [JsonProperty("utilised")]
        public bool IsUtilised { get; set; }
        [JsonProperty("valid")]
        public bool IsValid { get; set; }
        [JsonProperty("verified")]
        public bool IsVerified { get; set; }
        [JsonProperty("sold")]
        public bool IsSold { get; set; }
        [JsonProperty("isBlocked")]
        public bool IsBlocked { get; set; }
        [JsonProperty("grayZone")]
        public bool IsGrayZone { get; set; }
        [JsonProperty("realizable")]
        public bool IsRealizable { get; set; }
        [JsonProperty("isOwner")]
        public bool IsOwner { get; set; }
        /// <summary>
        /// Stays 0 when the response omits this field.
        /// </summary>
        [JsonProperty("errorCode")]
        public int ErrorCode { get; set; }
    }
}
