/*
 * Plain data holder for one stock balance entry: its date, operation name, text and quantity.
 */
using System;

namespace LormeVan.BusinesLogic.Goods
{
    public class GoodBalance
    {
        public DateTime DateOperation { set; get; }
        public string BalanceText { set; get; }
        public string OpName { set; get; }
        public Decimal Quantity { set; get; }
    }
}
