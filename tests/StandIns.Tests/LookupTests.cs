using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using Xunit;

namespace StandIns.Tests
{
    [Collection("StandIns")]
    public class LookupTests
    {
        private readonly StandInServer server;

        public LookupTests(StandInServer server)
        {
            this.server = server;
            CurrentSettings_v2.HostCbr = server.BaseUrl + "/cbr";
            CurrentSettings_v2.HostTeltaRexServices = server.BaseUrl + "/teltarex";
            CurrentSettings_v2.HostOlegon = server.BaseUrl + "/olegon";
            CurrentSettings_v2.HostOlegonBilling = server.BaseUrl + "/olegon";
            CurrentSettings_v2.HostNct = server.BaseUrl + "/nct";
        }

        /// <summary>Refreshing the currencies of a document: the ruble rate of a currency from the daily rates.</summary>
        [Fact]
        public void CurrencyRateComesFromDailyRates()
        {
            server.Put("/cbr/Valute/USD", "{\"Nominal\":1,\"Value\":92.5187}");

            Assert.Equal(92.5187m, CurrenciesExchange.GetRate("RUB", "USD"));
        }

        /// <summary>The goods card asks for every name the catalogue holds for the barcode.</summary>
        [Fact]
        public void GoodsCardBarcodeLookupListsCatalogueNames()
        {
            server.Post("/teltarex/barcodes/bulk", "[{\"Barcode\":\"4607001771234\",\"Name\":\"Молоко 3,2% 1 л\",\"Measure\":\"шт\",\"MeasureCode\":796}," +
                "{\"Barcode\":\"4607001771234\",\"Name\":\"Молоко пастеризованное 1 л\",\"Measure\":\"шт\",\"MeasureCode\":796}]", "key");

            var result = BarcodeService.Get("4607001771234", true);

            Assert.True(result.IsResult);
            Assert.Equal(new[] { "Молоко 3,2% 1 л", "Молоко пастеризованное 1 л" }, result.Items.Select(i => i.Name).OrderBy(n => n));
        }

        /// <summary>A barcode the TeltaRex catalogue does not know is looked up at Olegon with the key from the settings.</summary>
        [Fact]
        public void UnknownBarcodeFallsBackToOlegon()
        {
            CurrentSettings_v2.OlegonAPI = "olegon-key";
            server.Put("/olegon/keys/olegon-key", "5");
            server.Put("/olegon/names/4600000000017", "[\"Сок яблочный 0,2 л\"]");

            var result = BarcodeService.Get("4600000000017");

            Assert.True(result.IsResult);
            Assert.Equal("Сок яблочный 0,2 л", result.Name);
            Assert.Equal("4", Olegon.GetBalans("olegon-key"));
        }
    }
}
