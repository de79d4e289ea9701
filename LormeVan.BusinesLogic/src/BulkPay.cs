/*
 * Holds bulk-payment data: operation type, partner and object IDs, document number and prefix,
 * with no logic.
 */
namespace LormeVan.BusinesLogic
{
    public class BulkPay
    {
        public int TypeOperation { get; set; }

        public int PartnerID { get; set; }

        public int ObjectID { get; set; }

        public int DocNumber { get; set; }

        public string DocPrefix { get; set; }
    }
}
