/*
 * Three plain data holders for collected items: a barcode alone, a barcode with quantity, and a
 * code with quantity.
 */
namespace LormeVan.BusinesLogic
{
    public class DataCollection
    {
        public string Barcode { get; set; }
    }

    public class DataCollection_v2
    {
        public string Barcode { get; set; }

        public decimal Quantity { get; set; }
    }

    public class DataCollection_v3
    {
        public string Code { get; set; }

        public decimal Quantity { get; set; }
    }
}
