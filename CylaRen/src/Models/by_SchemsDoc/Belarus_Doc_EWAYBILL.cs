/*
 * Maps a Belarusian electronic waybill as the operator returns it in JSON. It reuses
 * ProcessingStatus, ShipTo and MsgEwaybillProductList from ModelsCttBy. Amounts are decimals.
 * signature is a list of untyped objects, so Newtonsoft fills it with JSON token objects instead
 * of typed models.
 */
using System.Collections.Generic;
using CylaRen.Models.ModelsCttBy;

namespace CylaRen.Models.by_SchemsDoc
{
    /// <summary>
    /// Электронная накладная (EWAYBILL) в JSON оператора
    /// </summary>
    public class Belarus_Doc_EWAYBILL
    {
        public int id { get; set; }
        public string documentNumber { get; set; }
        public string msgType { get; set; }
        public ProcessingStatus processingStatus { get; set; }
        public string shipperUnp { get; set; }
        public string shipperName { get; set; }
        public string shipperGln { get; set; }
        public string shipperAddress { get; set; }
        public string receiverUnp { get; set; }
        public ShipTo shipTo { get; set; }
        public List<object> signature { get; set; }
        public decimal totalAmountWithVat { get; set; }
        public decimal totalAmountVat { get; set; }
        public List<MsgEwaybillProductList> msgEwaybillProductList { get; set; }
    }
}
