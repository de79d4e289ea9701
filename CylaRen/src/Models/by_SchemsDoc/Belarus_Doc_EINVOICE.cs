/*
 * Carries an electronic invoice as the operator's JSON gives it: the supplier, the total with VAT,
 * the VAT amount and the item lines.
 */
using System.Collections.Generic;

namespace CylaRen.Models.by_SchemsDoc
{
    /// <summary>
    /// Электронный счёт-фактура (EINVOICE) в JSON оператора
    /// </summary>
    public class Belarus_Doc_EINVOICE
    {
        public Supplier supplier { get; set; }
        public decimal totalAmountWithVat { get; set; }
        public decimal totalAmountVat { get; set; }
        public List<EinvoiceItemList> einvoiceItemList { get; set; }
    }
}
