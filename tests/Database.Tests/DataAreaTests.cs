/*
 * Tests that goods, partners, sales and payments written through the business classes come back
 * from a database the product created. The class shares one StartedDatabase, which creates the
 * database, reads its version, runs Init and Verify, and loads the VAT rates and price groups
 * once. Each test then adds its own rows under a distinct barcode. Beyond that, the tests rely
 * only on the seeded object 1, partner 1 and group 1, never on one another's data.
 */
using System;
using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// Each data area round-trips through the LormeVan.BusinesLogic class its jobs use, on a database the product created.
    /// </summary>
    public class DataAreaTests : IClassFixture<DataAreaTests.StartedDatabase>
    {
        /// <summary>
        /// This fixture is built once before the first test of the class and disposed after the
        /// last.
        /// </summary>
        public sealed class StartedDatabase : IDisposable
        {
            public TestDatabase Db { get; } = new TestDatabase();

            public StartedDatabase()
            {
                // If a start step fails, the database is dropped here before the exception goes
                // on, because an object whose constructor throws is never returned, so nothing
                // could call Dispose on it.
                try
                {
                    Assert.True(Db.Created);
                    Db.Provider.GetVersionDatabase();
                    DatabaseManager.Init(Db.Model);
                    Assert.True(DatabaseManager.Verify());
                    // Reference data the start loads before the windows open (a new database has no prices yet).
                    Assert.True(VAT.GetAll());
                    Assert.True(PriceGroup.GetAll());
                }
                catch
                {
                    Db.Dispose();
                    throw;
                }
            }

            public void Dispose() => Db.Dispose();
        }

        private readonly StartedDatabase started;

        public DataAreaTests(StartedDatabase started)
        {
            this.started = started;
            // xUnit builds a new instance for every test, and DatabaseManager's settings are
            // static, so each test points them at the shared database again before it starts.
            DatabaseManager.Init(started.Db.Model);
        }

        /// <summary>
        /// Adds a good to group 1 with the measure шт and sets only the price of price group 2. The
        /// insert is asserted, so a failure in a later read points at the read and not at the
        /// write.
        /// </summary>
        private static Good_v3 NewGood(string name, string barcode, decimal price)
        {
            var good = new Good_v3 { DisplayName = name, Barcode = barcode, MeasureMain = "шт", GroupID = 1 };
            var prices = good.Prices;
            // First throws if the new good has no row for price group 2.
            prices.First(p => p.PriceGroupID == 2).Price = price;
            Assert.True(good.Add());
            return good;
        }

        [Fact]
        public void GoodWithBarcodeAndPriceIsReadBack()
        {
            Good_v3 good = NewGood("Тестовый товар", "4600000000017", 150.50m);

            // Prices are loaded before goods, and the goods are read with price group 2, the group
            // NewGood priced, so PriceOut is expected to be 150.50.
            Assert.True(Price_v3.GetAll());
            Assert.True(Good_v3.GetAll(2));
            Good_v3 loaded = TeltaRexData.Goods.Single(g => g.ID == good.ID);
            Assert.Equal("4600000000017", loaded.Barcode);
            Assert.Equal("Тестовый товар", loaded.DisplayName);
            Assert.Equal(150.50m, loaded.PriceOut);
            // NewGood never sets Code, so a non-empty value shows that Add assigns one.
            Assert.False(string.IsNullOrEmpty(loaded.Code));
        }

        [Fact]
        public void PartnerIsReadBack()
        {
            var partner = new Partner_v3 { DisplayName = "ООО Тест", Phone = "+70000000000", Discount = 5, TypeID = 1, PriceGroupID = 2, GroupID = 1, Birthday = new DateTime(1990, 1, 2) };
            Assert.True(partner.Add());

            Assert.True(Partner_v3.GetAll());
            Partner_v3 loaded = TeltaRexData.Partners.Single(p => p.ID == partner.ID);
            Assert.Equal("ООО Тест", loaded.DisplayName);
            Assert.Equal("+70000000000", loaded.Phone);
            Assert.Equal(5m, loaded.Discount);
        }

        /// <summary>
        /// Builds a shipped sale for the seeded object 1 and partner 1, dated now. Each call
        /// returns a new OperationData, so tests never share one.
        /// </summary>
        private OperationData SaleData() => new OperationData
        {
            Object = new Object_v3 { ID = 1, DocPrefix = "K01" },
            Partner = new Partner_v3 { ID = 1 },
            TypeOperation = (int)ECodeOperationType.Sale,
            CurrentDocDate = DateTime.Now,
            IsShipped = true,
        };

        [Fact]
        public void PostedSaleLowersStock()
        {
            Good_v3 good = NewGood("Товар для продажи", "4600000000024", 100m);
            OperationData opData = SaleData();

            var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, docStatus: EDocStatusType.NotDefined);
            var op = new Operation { Good = good, Quantity = 2, PriceOut = 100m };
            // AddRowSale takes roundSum by ref. The test starts it at 0 and never checks it
            // afterwards.
            decimal roundSum = 0;
            helper.AddRowSale(op, ref roundSum);
            Assert.True(helper.Save());

            // The new good had no stock, so selling 2 leaves -2 on object 1.
            Assert.Equal(-2m, GoodStore.Get(good.ID, 0, 1));
            // MaxDocNumber gives the next free number, so after the save it is one above the
            // number of the document just written.
            Assert.Equal(helper.DocNumber + 1, Operations.MaxDocNumber(1, (int)ECodeOperationType.Sale));
        }

        /// <summary>A sale posted on a Russian-culture machine is saved with its date (the 25th, so day and month cannot be swapped).</summary>
        [Fact]
        public void SalePostedUnderRussianCultureIsSaved()
        {
            Good_v3 good = NewGood("Товар в рублях", "4600000000031", 100m);
            OperationData opData = SaleData();
            // The 25th cannot be read as a month, so swapping day and month while formatting the
            // date would not go unnoticed.
            opData.CurrentDocDate = new DateTime(2025, 3, 25, 10, 0, 0);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                var helper = new OperationHelper().Init(ECodeOperationType.Sale, opData, docStatus: EDocStatusType.NotDefined);
                decimal roundSum = 0;
                helper.AddRowSale(new Operation { Good = good, Quantity = 2, PriceOut = 100m }, ref roundSum);
                Assert.True(helper.Save());
            }
            finally
            {
                // The culture is restored in finally, so later tests run under the original
                // culture even if Save throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(-2m, GoodStore.Get(good.ID, 0, 1));
        }

        [Fact]
        public void PaymentIsReadBack()
        {
            OperationData opData = SaleData();
            // The payment is stored against the next free sale number. Single then requires
            // exactly one payment under that number.
            int docNumber = Operations.MaxDocNumber(1, (int)ECodeOperationType.Sale);

            Assert.True(Payments.AddPayment(opData, docNumber, 200m, (int)ECodeTypePay.Cash));

            var payment = Payments.Get((int)ECodeOperationType.Sale, 1, docNumber).Single();
            Assert.Equal((int)ECodeTypePay.Cash, payment.PayType);
            Assert.Equal(200m, payment.PaySum);
        }
    }
}
