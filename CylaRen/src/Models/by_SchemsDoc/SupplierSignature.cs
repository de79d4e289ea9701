/*
 * Same fields as BuyerSignature: certificate, user name, expiry, security party, and a signature
 * date with the time kept separately as a string.
 */
using System;

namespace CylaRen.Models.by_SchemsDoc
{
    public class SupplierSignature
    {
        public string certificate { get; set; }
        public string certificateUserName { get; set; }
        public DateTime certificateExpireDate { get; set; }
        public string securityParty { get; set; }
        public DateTime signatureDate { get; set; }
        public string signatureTime { get; set; }
    }
}
