/*
 * Holds the shapes that Newtonsoft.Json fills from two server responses: pages of identification
 * codes from the search, and the list of CDN hosts. IncomingDocument wraps one page of
 * ResultExcises items together with its last-page flag. Most property names match the JSON keys
 * directly. JsonProperty attributes map the differing ones, namely status, statusExt, hosts and
 * host. A key missing from the JSON leaves its property at the default value.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    /// <summary>
    /// Страница ответа поиска кодов идентификации (cises/search)
    /// </summary>
    public class IncomingDocument
    {
        /// <summary>
        /// This stays null when the response has no result key.
        /// </summary>
        public List<ResultExcises> result { get; set; }
        /// <summary>
        /// It stays false when the key is absent, so a page without the flag never reads as the
        /// last one.
        /// </summary>
        public bool isLastPage { get; set; }
    }

    /// <summary>
    /// Код идентификации из ответа поиска (cises/search); имена полей - как в ответе сервера
    /// </summary>
    public class ResultExcises
    {
        public string sgtin { get; set; }
        public string cis { get; set; }
        public string cisWithoutBrackets { get; set; }
        public string gtin { get; set; }
        public string producerInn { get; set; }
        /// <summary>
        /// The JSON key "status" is stored here, and "statusExt" below, under underscore-prefixed
        /// property names.
        /// </summary>
        [JsonProperty("status")]
        public string _status { get; set; }
        [JsonProperty("statusExt")]
        public string _statusExt { get; set; }
        /// <summary>
        /// This is the only date typed as DateTime, and the other dates stay raw strings. A missing
        /// key leaves DateTime.MinValue, while a value that cannot be parsed as a date makes
        /// deserialization throw.
        /// </summary>
        public DateTime emissionDate { get; set; }
        public string applicationDate { get; set; }
        public string productionDate { get; set; }
        public string expirationStorageDate { get; set; }
        public string storageConditionId { get; set; }
        /// <summary>
        /// The item carries its own isLastPage flag, separate from the one on IncomingDocument.
        /// </summary>
        public bool isLastPage { get; set; }
        public string generalPackageType { get; set; }
        public string ownerInn { get; set; }
        public string tnVed { get; set; }
        public string tnVed10 { get; set; }
        public string emissionType { get; set; }
        public string productGroup { get; set; }
        public bool haveChildren { get; set; }
        public string parent { get; set; }
        public string eliminationReason { get; set; }
        public string expirationDate { get; set; }
        public string prVetDocument { get; set; }
        /// <summary>
        /// The nullable ints here and below stay null when the key is absent or null. A
        /// non-nullable int would throw on a null value.
        /// </summary>
        public int? mrp { get; set; }
        public string introducedDate { get; set; }
        public string receiptDate { get; set; }
        public string turnoverType { get; set; }
        public string color { get; set; }
        public string productSize { get; set; }
        public string country { get; set; }
        public bool inGrayZone { get; set; }
        public string serviceProviderId { get; set; }
        public string serviceProviderType { get; set; }
        public string returnType { get; set; }
        public string eliminationReasonOther { get; set; }
        public string modId { get; set; }
        public int? productWeight { get; set; }
        public int? expirationCountryCode { get; set; }
        public int? exportCountryCode { get; set; }
        public string orderId { get; set; }
        public string operationIntroducedDate { get; set; }
    }

    /// <summary>
    /// Список CDN площадок (cdn/info)
    /// </summary>
    public class ResponseHost
    {
        /// <summary>
        /// The list starts empty, so a response without "hosts" yields an empty list instead of
        /// null.
        /// </summary>
        [JsonProperty("hosts")]
        public List<ResponseHostItem> Hosts { get; set; } = new List<ResponseHostItem>();
    }

    /// <summary>
    /// CDN площадка
    /// </summary>
    public class ResponseHostItem
    {
        /// <summary>
        /// Адрес площадки
        /// </summary>
        [JsonProperty("host")]
        public string Value { get; set; }
    }
}
