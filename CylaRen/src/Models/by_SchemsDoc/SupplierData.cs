/*
 * Message header fields like BuyerData's, but without numeric sender and receiver ids and with an
 * extra msgVersion string.
 */
using System;

namespace CylaRen.Models.by_SchemsDoc
{
    public class SupplierData
    {
        public DateTime dateCreate { get; set; }
        public string msgSenderGln { get; set; }
        public string msgReceiverGln { get; set; }
        public string msgNumber { get; set; }
        public string msgType { get; set; }
        public DateTime msgDate { get; set; }
        public string msgVersion { get; set; }
    }
}
