/*
 * Maps a customer record from a JSON service onto properties through Newtonsoft.Json. It covers
 * card, name and contact details, bonus and discount figures, error text and transaction data.
 * Several JSON keys differ from the property names, so the attribute names decide how the data is
 * both read and written.
 */
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic.TelraTix
{
    public class Customer
    {
        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null is skipped on reading and the property keeps
        /// its default, while a null string is left out on writing.
        /// </summary>
        [JsonProperty("cardNumbers", NullValueHandling = NullValueHandling.Ignore)] public string CardNumber { set; get; }
        [JsonProperty("success", NullValueHandling = NullValueHandling.Ignore)] public bool Success { set; get; }
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)] public string FirstName { set; get; }
        [JsonProperty("surname", NullValueHandling = NullValueHandling.Ignore)] public string LastName { set; get; }
        [JsonProperty("middlename", NullValueHandling = NullValueHandling.Ignore)] public string MiddleName { set; get; }
        [JsonProperty("birthday", NullValueHandling = NullValueHandling.Ignore)] public string Birthday { set; get; }
        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)] public string Email { set; get; }
        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)] public string Phone { set; get; }
        /// <summary>
        /// For decimal and bool properties, a JSON null is skipped instead of causing a conversion
        /// error, which leaves 0 or false. On writing they are always emitted because they cannot
        /// be null.
        /// </summary>
        [JsonProperty("bonus", NullValueHandling = NullValueHandling.Ignore)] public decimal Bonus { set; get; }
        [JsonProperty("discount", NullValueHandling = NullValueHandling.Ignore)] public decimal Discount { set; get; }
        [JsonProperty("balance", NullValueHandling = NullValueHandling.Ignore)] public decimal Balance { set; get; }
        [JsonProperty("sum", NullValueHandling = NullValueHandling.Ignore)] public decimal Sum { set; get; }
        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)] public string ErrorMessage { set; get; }
        [JsonProperty("transactionId", NullValueHandling = NullValueHandling.Ignore)] public string TransactionID { set; get; }
        [JsonProperty("store", NullValueHandling = NullValueHandling.Ignore)] public string Store { set; get; }
    }
}
