/*
 * Holds one goods row of ABC analysis: quantity and revenue, their percentage shares and totals,
 * ABC letters, and the XYZ scatter that AbcXyz.Apply rounds and turns into a pair.
 */
namespace IxvaTo.ABCAnaliz
{
    public class ABCAnaliz
    {
        #region Поля
        public string GoodCode { get; set; }
        public string GoodName { get; set; }
        public decimal SalesQuantity { get; set; }
        public decimal PercentFromSalesQuantity { get; set; }
        public decimal AllSalesQuantity { get; set; }
        public string AbcQuantity { get; set; }
        public decimal SalesPriceOut { get; set; }
        public decimal PercentFromSalesPriceOut { get; set; }
        public decimal AllSalesPriceOut { get; set; }
        public string AbcSalesPriceOut { get; set; }
        public decimal RealQuantity { get; set; }
        // Заполняется в AbcXyz.Apply
        public string XyzPair { get; set; }
        /// <summary>
        /// A fraction, so 0.1 means 10%; Apply sets it to null when it is NaN or infinite.
        /// </summary>
        public double? Scatter { get; set; }
        #endregion
    }
}
