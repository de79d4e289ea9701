using System;
using System.Linq;
using IxvaTo;
using IxvaTo.ABCAnaliz;
using LormeVan.BusinesLogic;
using Xunit;

namespace Modules.Tests
{
    /// <summary>
    /// The ABC-XYZ analysis (IxvaTo).
    /// </summary>
    [Collection("Modules")]
    public class AbcXyzTests
    {
        [Fact]
        public void SalesHistoryGivesAbcAndXyzClassesInTheReport()
        {
            // Four whole weeks, Monday 5 January to Sunday 1 February 2026.
            var monday = new DateTime(2026, 1, 5);
            Good_v3 milk = ModulesDatabase.NewGood("Молоко 1 л", "4600000001014", 100m);
            Good_v3 chocolate = ModulesDatabase.NewGood("Шоколад", "4600000001021", 100m);
            Good_v3 spice = ModulesDatabase.NewGood("Шафран", "4600000001038", 10m);
            TeltaRexData.LoadGoods();

            for (int week = 0; week < 4; week++)
            {
                Sell(milk, 10, 100m, monday.AddDays(week * 7 + 2));
                Sell(chocolate, week == 3 ? 9 : 1, 100m, monday.AddDays(week * 7 + 4));
            }
            Sell(spice, 1, 10m, monday.AddDays(1));

            // What fABC's "Сформировать" asks for (its charts cannot be built under Mono, whose
            // DataVisualization is not implemented): both dates on, the end day included.
            var rows = SreviceReportQueryManager.GetDataABC(true, monday, true, monday.AddDays(28)).ToList();
            Assert.Equal(3, rows.Count);
            ABCAnaliz Row(Good_v3 good) => rows.Single(r => r.GoodName == good.DisplayName);

            // Revenue 4000, 1200 and 10: milk and chocolate make the first 80%.
            Assert.Equal("A", Row(milk).AbcSalesPriceOut);
            Assert.Equal("A", Row(chocolate).AbcSalesPriceOut);
            Assert.Equal("C", Row(spice).AbcSalesPriceOut);
            Assert.Equal(40m, Row(milk).SalesQuantity);
            // Steady weeks give X, a holiday peak or a single sale give Z.
            Assert.Equal("AX", Row(milk).XyzPair);
            Assert.Equal("AZ", Row(chocolate).XyzPair);
            Assert.Equal("CZ", Row(spice).XyzPair);
        }

        /// <summary>
        /// A receipt of one line written as the cash desk writes a sale.
        /// </summary>
        private static void Sell(Good_v3 good, decimal quantity, decimal price, DateTime date)
        {
            var opData = new OperationData
            {
                Object = TeltaRexData.Objects.First(o => o.ID == 1),
                CurrentDocDate = date
            };
            decimal roundSum = 0;
            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, 0, EDocStatusType.NotDefined);
            helper.AddRowSale(new Operation { Good = good, Quantity = quantity, PriceOut = price }, ref roundSum);
            Assert.True(helper.Save());
        }
    }
}
