/*
 * Response shapes read with Newtonsoft.Json: every response carries a status string, and the
 * payment response adds the id of the registered payment.
 */
namespace LormeVan.BusinesLogic.API.SamoSale
{
    public class BaseResponse
    {
        /// <summary>
        /// Статус операции
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Status { get; set; }
    }

    /// <summary>
    /// PaymentId is a non-nullable int, so a missing or null paymentId reads as 0.
    /// </summary>
    public class ResponsePayment : BaseResponse
    {
        /// <summary>
        /// Id зарегистрированного платежа
        /// </summary>
        [Newtonsoft.Json.JsonProperty("paymentId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int PaymentId { get; set; }
    }
}
