/*
 * Checks that OperationType.All gives the transfer, price change, inventory and cutting types
 * their Russian display names, each looked up by the enum's numeric id. Single also fails the test
 * if an id is listed twice or is missing.
 */
using System.Linq;
using LormeVan.BusinesLogic;
using Xunit;

namespace BusinesLogic.Tests
{
    public class OperationTypeTests
    {
        [Fact]
        public void ReportTypeListNamesTransferAndPriceChangeByTheirText()
        {
            // The report's type list (FReportPreview_v2, FSelectObject) and Document.OperTypeName translate the enum's name.
            Assert.Equal("Перемещение", OperationType.All.Single(o => o.ID == (int)ECodeOperationType.Transfer).Name);
            Assert.Equal("Изменение цен", OperationType.All.Single(o => o.ID == (int)ECodeOperationType.PriceChange).Name);
            Assert.Equal("Инвентаризация", OperationType.All.Single(o => o.ID == (int)ECodeOperationType.Inventory).Name);
            Assert.Equal("Резка", OperationType.All.Single(o => o.ID == (int)ECodeOperationType.Cutting).Name);
        }
    }
}
