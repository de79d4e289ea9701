/*
 * Plain data holder for a product's name, barcode, unit, group and price plus a found flag; it has
 * no behavior.
 */
namespace LormeVan.BusinesLogic
{
    public class GoodFast
    {
        public string Name { get; set; }
        public string Barcode { get; set; }
        public string Measure { get; set; } = "шт";
        public int GroupID { get; set; } = 1;
        public decimal Price { get; set; }
        public bool IsFind { get; set; }
    }
}
