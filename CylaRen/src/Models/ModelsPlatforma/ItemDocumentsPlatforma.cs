/*
 * Holds one entry from the operator's document list, read from JSON with Newtonsoft.Json. Status
 * is a JSON-ignored alias over status, so JSON reads and writes the value only under "status", and
 * both names share one value. The status field starts as an empty string and stays non-null unless
 * the JSON sets it to null. EdoIdSenderRecipient and UriContentSignature each wrap a single
 * string.
 */
using Newtonsoft.Json;

namespace CylaRen.Models.ModelsPlatforma
{
    /// <summary>
    /// Документ оператора в списке входящих
    /// </summary>
    public class ItemDocumentsPlatforma
    {
        public int id { get; set; }
        public string type { get; set; }
        public string status { get; set; } = string.Empty;
        public int statusEDO { get; set; }
        public string invoice_num { get; set; }
        public string invoice_function { get; set; }
        public string invoice_date { get; set; }
        public string invoice_seller_name { get; set; }
        public string invoice_seller_inn { get; set; }
        public string invoice_seller_kpp { get; set; }
        public decimal sum { get; set; }
        public decimal vat { get; set; }
        public EdoIdSenderRecipient sender { get; set; }
        public bool labeledGoods { get; set; }

        /// <summary>
        /// Статус у оператора для показа
        /// </summary>
        [JsonIgnore]
        public string Status { get { return status; } set { status = value; } }

        public string UnformalSellerName { get; set; }
        public int IdBase { get; set; }
        public int BaseDocNumer { get; set; }
        public int StatusBaseInt { get; set; }
    }

    public class EdoIdSenderRecipient
    {
        public string id { get; set; }
    }

    public class UriContentSignature
    {
        public string uri { get; set; }
    }
}
