/*
 * Newtonsoft.Json models for a bonus service: Base is the reply envelope with statusCode, message
 * and an untyped data payload, and BaseWithCustomer and BaseWithCheck redeclare data with a
 * concrete type so the payload reads straight into a Customer or a Check. BaseImport groups
 * category and goods lists, and Check, with its Item and PaymentDetail lists, holds a check's
 * totals, bonus fields and lines. Properties marked NullValueHandling.Ignore are left out when
 * they serialize as null and left untouched when the incoming value is null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LormeVan.BusinesLogic.API.MB
{
    public class Base
    {
        [JsonProperty("statusCode")]
        public int StatusCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Typed as object, so without a subclass the payload deserializes to a raw JSON token
        /// instead of a model.
        /// </summary>
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    }

    public class BaseWithCustomer : Base
    {
        /// <summary>
        /// Hides Base.Data under the same "data" key so this typed property receives the payload.
        /// </summary>
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public Customer Data { get; set; }
    }

    public class BaseWithCheck : Base
    {
        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public Check Data { get; set; }
    }

    public class BaseImport
    {
        /// <summary>
        /// Both lists start empty, so items can be added without a null check and an empty import
        /// serializes as two empty arrays.
        /// </summary>
        [JsonProperty("categorys")]
        public List<Category> Categorys { get; set; } = new List<Category>();
        [JsonProperty("goods")]
        public List<Good> Goods { get; set; } = new List<Good>();
    }

    public class Category
    {
        [JsonProperty("article")]
        public string Article { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Stays 1 unless the caller sets it or the JSON supplies a value; Good.IsDiscount has the
        /// same default.
        /// </summary>
        [JsonProperty("is_discount")]
        public int IsDiscount { get; set; } = 1;
        [JsonProperty("parrent_category")]
        public string ParrentCategory { get; set; }
    }
    public class Good
    {
        [JsonProperty("article")]
        public string Article { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("category_id")]
        public string CategoryId { get; set; }
        [JsonProperty("deny_debit")]
        public int DenyDebit { get; set; }
        [JsonProperty("is_discount")]
        public int IsDiscount { get; set; } = 1;
    }

    public class Card
    {
        [JsonProperty("number")]
        public int Number { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("barcode")]
        public string Barcode { get; set; }
    }

    public class CashierInfo
    {
        [JsonProperty("num")]
        public int Num { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }
    }

    public class Check
    {
        [JsonProperty("calc_id")]
        public string CalcId { get; set; }

        [JsonProperty("pay_cash")]
        public int PayCash { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("customer_token")]
        public string CustomerToken { get; set; }

        /// <summary>
        /// Defaults to the local machine name, read when the Check is constructed; order_type and
        /// type_of_order likewise default to "cashbox" and "pickup".
        /// </summary>
        [JsonProperty("kkm")]
        public string KKM { get; set; } = Environment.MachineName;

        [JsonProperty("rounding_type")]
        public string RoundingType { get; set; }

        [JsonProperty("order_type")]
        public string OrderType { get; set; } = "cashbox";

        [JsonProperty("type_of_order")]
        public string TypeOfOrder { get; set; } = "pickup";

        [JsonProperty("pay_bonus")]
        public decimal PayBonus { get; set; }

        [JsonProperty("total_max_bonus_can_pay")]
        public decimal TotalMaxBonusCanPay { get; set; }

        /// <summary>
        /// A null list is omitted from the JSON entirely, so a check with no lines is sent without
        /// an items key.
        /// </summary>
        [JsonProperty("items", NullValueHandling = NullValueHandling.Ignore)]
        public List<Item> Items { get; set; }

        [JsonProperty("paymentDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<PaymentDetail> PaymentDetails { get; set; }
    }

    public class PaymentDetail
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("value")]
        public decimal Value { get; set; }
    }

    public class Data
    {        
        [JsonProperty("request_token")]
        public string RequestToken { get; set; }        
    }

    /// <summary>
    /// Inherits statusCode, message and data from Base, so a customer object can also carry the
    /// envelope fields.
    /// </summary>
    public class Customer : Base
    {
        [JsonProperty("request_token", NullValueHandling = NullValueHandling.Ignore)]
        public string RequestToken { get; set; }

        [JsonProperty("pin", NullValueHandling = NullValueHandling.Ignore)]
        public string PIN { get; set; }

        /// <summary>
        /// DateTime is a value type and never null, so Ignore has no effect on output: an unset
        /// birthday is written as DateTime.MinValue, and a null in incoming JSON leaves it at that
        /// value.
        /// </summary>
        [JsonProperty("birthdate", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Birthday { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("middle_name")]
        public string MiddleName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("total_bonus")]
        public decimal TotalBonus { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("exists_chatbot")]
        public bool ExistsChatbot { get; set; }

        [JsonProperty("n_checkpin")]
        public int NCheckpin { get; set; }

        [JsonProperty("register_request")]
        public string RegisterRequest { get; set; }

        [JsonProperty("is_realcustomer")]
        public int IsRealcustomer { get; set; }

        [JsonProperty("card_code")]
        public string CardCode { get; set; }

        [JsonProperty("card_number")]
        public string CardNumber { get; set; }

        [JsonProperty("send_check_to_chatbot")]
        public string SendCheckToChatbot { get; set; }

        [JsonProperty("cards")]
        public IList<Card> Cards { get; set; }

        [JsonProperty("cashier_info")]
        public IList<CashierInfo> CashierInfo { get; set; }

        [JsonProperty("total_bonus_types")]
        public IList<TotalBonusType> TotalBonusTypes { get; set; }

        [JsonProperty("bonusCoefficient")]
        public int BonusCoefficient { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
    }

    public class Item
    {
        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("qty")]
        public decimal Qty { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("index")]
        public int Index { get; set; }

        [JsonProperty("mrc")]
        public decimal Mrc { get; set; }

        /// <summary>
        /// Stored as a byte, so only values from 0 to 255 fit.
        /// </summary>
        [JsonProperty("manual_discount")]
        public byte ManualDiscount { get; set; }
    }

    public class TotalBonusType
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("amount")]
        public double Amount { get; set; }
    }

}
