/*
 * Describes one line item: its position, name and unit through Uom. Quantity, price, VAT rate and
 * amounts are kept as strings, so no numeric parsing or rounding happens here. Extra fields are
 * untyped objects.
 */
using System.Collections.Generic;

namespace CylaRen.Models.by_SchemsDoc
{
    public class EinvoiceItemList
    {
        public int position { get; set; }
        public string fullName { get; set; }
        public Uom uom { get; set; }
        public string quantity { get; set; }
        public string priceNet { get; set; }
        public string amountWithoutVat { get; set; }
        public string amountVat { get; set; }
        public string vatRate { get; set; }
        public string amountWithVat { get; set; }
        public string codeByBuyer { get; set; }
        public string codeBySupplier { get; set; }
        public List<object> einvoiceItemExtraFieldList { get; set; }
    }
}
