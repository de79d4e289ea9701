/*
 * Checks the money helpers against worked numbers: rounding a total down by the configured method,
 * taking VAT out of a price or adding it, discounts, margins, and the purchase price after stock
 * went negative. Tests that change a static setting in CurrentSettings_v2 put the old value back
 * in finally, so other tests still see the configured value.
 */
using LormeVan.BusinesLogic;
using Xunit;

namespace BusinesLogic.Tests
{
    public class MoneyTests
    {
        /// <summary>
        /// Each row gives the method, the total and its floor. Method 1 drops the kopecks, so
        /// 123.45 becomes 123, yet it leaves 0.80 alone. Method 2 takes 7.80 down to 7.50 and 7.30
        /// down to 7. Method 3 keeps one decimal, so 12.37 becomes 12.3.
        /// </summary>
        [Theory]
        [InlineData(0, "123.45", "123.45")]
        [InlineData(1, "123.45", "123")]
        [InlineData(1, "0.80", "0.80")]
        [InlineData(2, "7.80", "7.50")]
        [InlineData(2, "7.30", "7")]
        [InlineData(3, "12.37", "12.3")]
        public void TotalIsRoundedDownByMethodRound(int methodRound, string total, string expected)
        {
            // MethodRound is static and shared by all tests, so it is saved here and restored in
            // finally even when an assertion fails.
            int current = CurrentSettings_v2.MethodRound;
            CurrentSettings_v2.MethodRound = methodRound;
            try
            {
                decimal sum = decimal.Parse(total, System.Globalization.CultureInfo.InvariantCulture);
                decimal floor = decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture);

                // For method 1 and 123.45 the floor is 123, so GetRoundSum must return 0.45.
                Assert.Equal(floor, GlobalCommon.GetFloorSum(sum));
                // The rounding amount is what the floor takes off the total.
                Assert.Equal(floor, sum - GlobalCommon.GetRoundSum(sum));
            }
            finally
            {
                CurrentSettings_v2.MethodRound = current;
            }
        }

        [Fact]
        public void VatInsidePriceIsTakenOut()
        {
            // 120 with 20% VAT inside gives 120 / 1.2 = 100. Both helpers must agree on this.
            Assert.Equal(100m, GlobalCommon.CalcVat(120m, 20m));
            Assert.Equal(100m, MethodsOperations.CalcVat(120m, 20m));
        }

        [Fact]
        public void VatOutsidePriceIsAdded()
        {
            Assert.Equal(120m, MethodsOperations.CalcVatPlus(100m, 20m));
        }

        [Fact]
        public void DiscountRoundsUnitPriceOnlyAtFront()
        {
            // 0.35 less 10% is 0.315: the front rounds it to 0.32 before multiplying.
            Assert.Equal(0.96m, GlobalCommon.GetTotalWithDiscount(0.35m, 10m, 3m, true));
            // Without the flag, the unrounded 0.315 is multiplied: 0.315 × 3 = 0.945, which is
            // expected as 0.95.
            Assert.Equal(0.95m, GlobalCommon.GetTotalWithDiscount(0.35m, 10m, 3m));
        }

        [Fact]
        public void MarginIsAddedToUnitPrice()
        {
            // 100 plus a 15% margin is 115, and times 2 that gives 230.
            Assert.Equal(230m, GlobalCommon.GetTotalWithMargin(100m, 15m, 2m));
        }

        [Fact]
        public void PurchaseThatClearsNegativeStockKeepsItsPriceIn()
        {
            // PriceInMethod is static as well, so it is set to 1 only for this check and restored
            // afterwards.
            int current = CurrentSettings_v2.PriceInMethod;
            CurrentSettings_v2.PriceInMethod = 1;
            try
            {
                // 5 sold before they came in leave -5 in stock; receiving those 5 leaves nothing to average.
                var store = new System.Collections.Generic.List<GoodStore> { new GoodStore { GoodID = 1, Quantity = -5m } };
                // The expected price in is the new purchase price of 80, with nothing averaged
                // against the earlier 60.
                Assert.Equal(80m, Price_v3.CalcPriceIn(1, 0, 60m, 80m, 5m, store));
            }
            finally
            {
                CurrentSettings_v2.PriceInMethod = current;
            }
        }
    }
}
