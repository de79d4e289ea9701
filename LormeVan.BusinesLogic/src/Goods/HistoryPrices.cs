/*
 * Holds one price change for a price group in a document, along with a computed difference and a
 * multi-line summary that is built on each read.
 */
using System;

namespace LormeVan.BusinesLogic.Goods
{
    public class HistoryPrices
    {
        public DateTime DateOperation { set; get; }
        public String DocNumber { set; get; }
        public String PriceGroupName { set; get; }
        public Decimal OldPrice { set; get; }
        public Decimal NewPrice { set; get; }
        public Decimal DiffPricePrice
        {
            get
            {
                // Computed on every read as new minus old, so a drop from 120 to 100 gives -20.
                return NewPrice - OldPrice;
            }
            private set
            { }
        }
        public String Details
        {
            get
            {
                return $"{PriceGroupName}\nСтарая цена: {OldPrice}\nНовая цена: {NewPrice}\nРазница: {DiffPricePrice}";
            }
            private set
            { }
        }
        public String Note { set; get; }
    }
}
