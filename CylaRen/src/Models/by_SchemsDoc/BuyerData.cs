/*
 * Holds message header fields: creation and message dates, sender and receiver GLN with numeric
 * ids, and the message number and type. It has no logic.
 */
using System;

namespace CylaRen.Models.by_SchemsDoc
{
    public class BuyerData
    {
        public DateTime dateCreate { get; set; }
        public string msgSenderGln { get; set; }
        public int msgSenderId { get; set; }
        public string msgReceiverGln { get; set; }
        public int msgReceiverId { get; set; }
        public string msgNumber { get; set; }
        public string msgType { get; set; }
        public DateTime msgDate { get; set; }
    }
}
