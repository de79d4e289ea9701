/*
 * Tests the bonus integrations against a local HTTP server that keeps a JSON record per path:
 * records are seeded with Put and read back with Get after the sale to check the balance left.
 * Most tests point the static CurrentSettings_v2 hosts and service keys at that server, build an
 * OperationData sale, find the customer through Bonuses.Get(...).GetPartner and then write bonuses
 * off and accrue them through ChangeBonuses. Two tests start their own listener with
 * StandInServer.Listen, which answers every request with one fixed status and body, to check that
 * a refusal comes back as a failure. Settings a test changes beyond the constructor's, such as
 * GeneralMethodOfWork, are put back in finally blocks.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using Xunit;

namespace StandIns.Tests
{
    /// <summary>
    /// The bonus dialog finds the customer at the bonus service; closing the sale then writes off the bonuses paid and
    /// the service accrues its cashback.
    /// </summary>
    [Collection("StandIns")]
    public class BonusTests
    {
        /// <summary>
        /// Shared by every test of the "StandIns" collection, so records put by one test stay for
        /// the next; each test uses its own keys and customers.
        /// </summary>
        private readonly StandInServer server;

        /// <summary>
        /// xUnit builds a new instance for every test, so these static settings are set again
        /// before each one.
        /// </summary>
        public BonusTests(StandInServer server)
        {
            this.server = server;
            // The hosts are path prefixes under one base URL, matching the "/uds" and "/samosale"
            // paths the tests put records at.
            CurrentSettings_v2.HostUDS = server.BaseUrl + "/uds";
            CurrentSettings_v2.HostSamoSale = server.BaseUrl + "/samosale";
            CurrentSettings_v2.UseBonuses = true;
        }

        /// <summary>
        /// A sale paid partly in bonuses and the rest in cash: Sale("482913", 1000, 200) gives a
        /// bonus payment of 200 and a cash payment of 800. UniqueCode carries the customer's code
        /// at the service.
        /// </summary>
        private static OperationData Sale(string uniqueCode, decimal total, decimal bonusPaid)
        {
            var opData = new OperationData
            {
                Partner = new Partner_v3 { ID = 7, UniqueCode = uniqueCode },
                Object = new Object_v3 { ID = 1 }
            };
            opData.Total(total);
            opData.Payments.Add(new Payment_v2 { PayType = (int)ECodeTypePay.Bonus, SumDefault = bonusPaid });
            opData.Payments.Add(new Payment_v2 { PayType = (int)ECodeTypePay.Cash, SumDefault = total - bonusPaid });
            return opData;
        }

        private static decimal Number(string json, string name)
        {
            // Takes the first unsigned number written right after "name": in the JSON, read with
            // the invariant culture: "points":130 gives 130. When nothing matches, Groups[1].Value
            // is empty and decimal.Parse throws a FormatException.
            return decimal.Parse(Regex.Match(json, "\"" + name + "\":([0-9.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void UdsCustomerFoundThenPointsWrittenOffAndCashbackAccrued()
        {
            // The company's cashbackRate 5 gives the 5% accrual checked below; the customer holds
            // 300 points under code 482913.
            server.Put("/uds/companies/549755819292", "{\"apiKey\":\"uds-key\",\"name\":\"Магазин\",\"cashbackRate\":5,\"maxScoresDiscount\":50}");
            server.Put("/uds/companies/549755819292/customers/u-1", "{\"displayName\":\"Ирина\",\"phone\":\"+79161234567\",\"code\":\"482913\",\"points\":300}");
            CurrentSettings_v2.BonusesService = (int)EBonusesService.UDS;
            CurrentSettings_v2.BonusesServiceCompanyID = "549755819292";
            CurrentSettings_v2.BonusesServiceAPIKey = "uds-key";
            var opData = Sale("482913", 1000m, 200m);

            // The lookup comes first: ChangeBonuses works on the sale after the customer has been
            // found for it.
            var found = Bonuses.Get(opData).GetPartner("482913", out ClientCommon client);
            Bonuses.ChangeBonuses(opData);

            Assert.True(found.IsResult);
            Assert.Equal(300m, client.TotalBonuses);
            Assert.Equal(300m, client.MaxBonuses);
            // 300 - 200 written off + 5% of the 600 paid in money beyond the points (cash 800 less skipLoyaltyTotal 200).
            Assert.Equal(130m, Number(server.Get("/uds/companies/549755819292/customers/u-1"), "points"));
        }

        [Fact]
        public void MaxbonusCustomerIsFoundByPhone()
        {
            server.Put("/maxbonus/keys/mb-phone", "{\"name\":\"Магазин\",\"accrualPercent\":5}");
            server.Put("/maxbonus/keys/mb-phone/customers/9161110061", "{\"card_code\":\"770061\",\"first_name\":\"Павел\",\"last_name\":\"Орлов\",\"bonus\":500}");
            CurrentSettings_v2.HostMaxbonus = server.BaseUrl + "/maxbonus";

            // The customer is stored under 9161110061, while the call passes the phone with the +7
            // prefix.
            bool found = new LormeVan.BusinesLogic.API.Maxbonus("mb-phone").GetCustomerPhone("+79161110061", out var customer);

            Assert.True(found);
            Assert.Equal("Орлов", customer.LastName);
        }

        [Fact]
        public void MaxbonusCashSaleWithChangeAccruesOnTheSum()
        {
            server.Put("/maxbonus/keys/mb-change", "{\"name\":\"Магазин\",\"accrualPercent\":10}");
            server.Put("/maxbonus/keys/mb-change/customers/9161110062", "{\"card_code\":\"770062\",\"first_name\":\"Олег\",\"last_name\":\"Смирнов\",\"bonus\":500}");
            CurrentSettings_v2.HostMaxbonus = server.BaseUrl + "/maxbonus";
            CurrentSettings_v2.BonusesService = (int)EBonusesService.Maxbonus;
            CurrentSettings_v2.BonusesServiceAPIKey = "mb-change";
            // Unlike Sale, this sale has a goods line (code 1001, quantity 1, price 750) and gets
            // no payments until the customer has been found.
            var opData = new OperationData
            {
                Partner = new Partner_v3 { ID = 7, UniqueCode = "770062" },
                Object = new Object_v3 { ID = 1 },
                operations = new BindingSource { DataSource = new List<Operation> { new Operation { Good = new Good_v3 { Code = "1001" }, Quantity = 1, PriceOut = 750m } } }
            };
            opData.Total(750m);

            Assert.True(Bonuses.Get(opData).GetPartner("770062", out ClientCommon client).IsResult);
            // 1000 handed over in cash for 750, 250 given back.
            opData.Payments.Add(new Payment_v2 { PayType = (int)ECodeTypePay.Cash, SumDefault = 1000m });
            // The change given back makes the sum actually paid 1000 - 250 = 750, and that sum,
            // not the 1000 handed over, is the accrual base checked below.
            opData.Rest(250m);
            Assert.True(new LormeVan.BusinesLogic.API.Maxbonus(opData).ChangeBonuses());

            // 500 + 10% of the 750 paid.
            Assert.Equal(575m, Number(server.Get("/maxbonus/keys/mb-change/customers/9161110062"), "total_bonus"));
        }

        [Fact]
        public void MaxbonusQrRefusedInTheAnswerBodyIsReportedAsError()
        {
            // The service answers 200 with its own error status and no customer.
            HttpListener listener = StandInServer.Listen(r => (200, "{\"statusCode\":423,\"message\":\"Карта не действительна\"}"), out string url);
            CurrentSettings_v2.HostMaxbonus = url;
            CurrentSettings_v2.BonusesService = (int)EBonusesService.Maxbonus;

            try
            {
                // An empty sale is enough here, because the listener answers every request with
                // the same refusal.
                var found = Bonuses.Get(new OperationData()).GetPartner("770099", out ClientCommon client);

                // A 200 answer whose body carries its own error status has to come back as a
                // failed lookup with an error status.
                Assert.False(found.IsResult);
                Assert.Equal(EStatusCode.Error, found.StatusCode);
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void TelraTixBalanceRefusedWithAnErrorStatusIsNotReportedAsSent()
        {
            // The service answers 500 with a body that has no "error" field.
            HttpListener listener = StandInServer.Listen(r => (500, "{\"message\":\"Internal server error\"}"), out string url);
            CurrentSettings_v2.TelraTixApiUrl = url;
            // GeneralMethodOfWork 1 is set only for this call and put back to 0 in the finally
            // block.
            CurrentSettings_v2.GeneralMethodOfWork = 1;

            try
            {
                Assert.False(LormeVan.BusinesLogic.TelraTix.TelraTix_api.AddBalance("7700000000123", "", 150m, "Магазин"));
            }
            finally
            {
                CurrentSettings_v2.GeneralMethodOfWork = 0;
                listener.Close();
            }
        }

        [Fact]
        public void SamoSaleBonusPaymentIsConfirmed()
        {
            // maxBonusPercent 30 lets at most 300 of a 1000 sale be paid in bonuses, so the 300
            // paid here is within the limit.
            server.Put("/samosale/keys/samo-key", "{\"cashbackPercent\":10,\"maxBonusPercent\":30}");
            server.Put("/samosale/keys/samo-key/clients/41", "{\"fio\":\"Пётр Иванов\",\"phone\":\"89035550011\",\"bonus\":500}");
            CurrentSettings_v2.BonusesService = (int)EBonusesService.SamoSale;
            CurrentSettings_v2.BonusesServiceAPIKey = "samo-key";
            var opData = Sale("41", 1000m, 300m);

            // The client is found by phone, while the sale carries the client's ID 41 as its code.
            var found = Bonuses.Get(opData).GetPartner("89035550011", out ClientCommon client);
            Bonuses.ChangeBonuses(opData);

            Assert.True(found.IsResult);
            Assert.Equal("Пётр Иванов", client.DisplayName);
            // 500 - 300 written off + 10% of the 700 paid in money.
            Assert.Equal(270m, Number(server.Get("/samosale/keys/samo-key/clients/41"), "availableBonusSum"));
        }

        [Fact]
        public void SamoSaleRefusesWriteOffAboveItsLimit()
        {
            server.Put("/samosale/keys/samo-limit", "{\"cashbackPercent\":10,\"maxBonusPercent\":30}");
            server.Put("/samosale/keys/samo-limit/clients/42", "{\"fio\":\"Анна\",\"phone\":\"89035550012\",\"bonus\":500}");
            CurrentSettings_v2.BonusesService = (int)EBonusesService.SamoSale;
            CurrentSettings_v2.BonusesServiceAPIKey = "samo-limit";

            // 400 of 1000 is 40%, above the 30% limit, so the write-off has to be refused.
            bool changed = new LormeVan.BusinesLogic.API.SamoSale_api(Sale("42", 1000m, 400m)).ChangeBonuses(400m);

            Assert.False(changed);
            // The refused write-off leaves the balance at its seeded 500, with no accrual either.
            Assert.Equal(500m, Number(server.Get("/samosale/keys/samo-limit/clients/42"), "availableBonusSum"));
        }
    }
}
