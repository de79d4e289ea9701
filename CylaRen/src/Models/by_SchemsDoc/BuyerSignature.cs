/*
 * Holds certificate details and the signing moment. The date is a DateTime, while the time is kept
 * separately as a string in signatureTime.
 */
using System;

namespace CylaRen.Models.by_SchemsDoc
{
    public class BuyerSignature
    {
        public string certificate { get; set; }
        public string certificateUserName { get; set; }
        public DateTime certificateExpireDate { get; set; }
        public string securityParty { get; set; }
        public DateTime signatureDate { get; set; }
        public string signatureTime { get; set; }
    }
}
