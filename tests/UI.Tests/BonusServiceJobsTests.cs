using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// FBonusesService, the bonus dialog of a sale, against the loyalty services of the stand-in server: the
    /// customer typed in is found and handed back to the sale.
    /// </summary>
    public sealed class BonusServiceJobsTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer server;

        public BonusServiceJobsTests(StandInServer server)
        {
            this.server = server;
            CurrentSettings_v2.HostSamoSale = server.BaseUrl + "/samosale";
            CurrentSettings_v2.HostMaxbonus = server.BaseUrl + "/maxbonus";
        }

        /// <summary>SamoSale: the client found by phone is the dialog's client when the cashier confirms.</summary>
        [Fact]
        public void SamoSaleClientIsHandedBack()
        {
            server.Put("/samosale/keys/samo-dialog", "{\"cashbackPercent\":10,\"maxBonusPercent\":30}");
            server.Put("/samosale/keys/samo-dialog/clients/51", "{\"fio\":\"Ольга Смирнова\",\"phone\":\"89035550051\",\"bonus\":250}");
            CurrentSettings_v2.BonusesService = (int)EBonusesService.SamoSale;
            CurrentSettings_v2.BonusesServiceAPIKey = "samo-dialog";

            ClientCommon client = Confirm(Sale(), "89035550051");

            Assert.Equal("Ольга Смирнова", client?.DisplayName);
        }

        /// <summary>Maxbonus: the card typed in finds the customer, and the check of the sale's goods gives the bonuses that may be paid.</summary>
        [Fact]
        public void MaxbonusCustomerIsFoundByCard()
        {
            server.Put("/maxbonus/keys/mb-dialog", "{\"name\":\"Магазин\",\"accrualPercent\":5,\"maxPayPercent\":30}");
            server.Put("/maxbonus/keys/mb-dialog/customers/9161110052", "{\"card_code\":\"770052\",\"first_name\":\"Павел\",\"last_name\":\"Орлов\",\"bonus\":500}");
            CurrentSettings_v2.BonusesService = (int)EBonusesService.Maxbonus;
            CurrentSettings_v2.BonusesServiceAPIKey = "mb-dialog";

            ClientCommon client = Confirm(Sale(), "770052");

            Assert.Equal("Орлов", client?.LastName);
            // 30% of the sale's 800.
            Assert.Equal(240m, client.MaxBonuses);
        }

        /// <summary>Maxbonus: a phone not known to the service is registered with the code from the SMS, and the new customer is then
        /// found by that phone and handed back.</summary>
        [Fact]
        public void MaxbonusCustomerIsFoundByPhoneAfterRegistration()
        {
            using (new ProgramDatabase())
            using (var dialogs = new Dialogs().On("FCreatePartner", card =>
            {
                Dialogs.Find<Control>(card, "tbLastName").Text = "Соколова";
                Dialogs.Click(Dialogs.Find<Control>(card, "btnOK"));
                if (card.DialogResult != DialogResult.OK) card.Close();
            }))
            {
                server.Put("/maxbonus/keys/mb-register", "{\"name\":\"Магазин\",\"accrualPercent\":5,\"maxPayPercent\":30}");
                CurrentSettings_v2.HostMaxbonus = server.BaseUrl + "/maxbonus";
                CurrentSettings_v2.BonusesService = (int)EBonusesService.Maxbonus;
                CurrentSettings_v2.BonusesServiceAPIKey = "mb-register";
                using (var form = new FBonusesService(Sale()))
                {
                    form.Show();
                    Application.DoEvents();
                    var box = Dialogs.Field<TextBox>(form, "tbCodePayPhone");
                    box.Text = "+79161110073";
                    Dialogs.Invoke(form, "mdNumPad_ClickOK", null, System.EventArgs.Empty);
                    // The code the SMS brings.
                    box.Text = System.Text.RegularExpressions.Regex.Match(server.Get("/maxbonus/keys/mb-register/requests/9161110073"), "\"pin\":\"(\\d+)\"").Groups[1].Value;
                    Dialogs.Invoke(form, "mdNumPad_ClickOK", null, System.EventArgs.Empty);
                    Dialogs.Invoke(form, "mdNumPad_ClickOK", null, System.EventArgs.Empty);

                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("Соколова", form.clientCommon.LastName);
                }
            }
        }

        /// <summary>A sale of two goods, 3 x 200 and 1 x 200, paid in cash.</summary>
        private static OperationData Sale()
        {
            var opData = new OperationData { Partner = new Partner_v3(), Object = new Object_v3 { ID = 1 }, operations = new BindingSource() };
            opData.operations.Add(new Operation { Good = new Good_v3 { Code = "101", DisplayName = "Чай" }, Quantity = 3, PriceOut = 200 });
            opData.operations.Add(new Operation { Good = new Good_v3 { Code = "102", DisplayName = "Кофе" }, Quantity = 1, PriceOut = 200 });
            opData.Total(800m);
            opData.Payments.Add(new Payment_v2 { PayType = (int)ECodeTypePay.Cash, SumDefault = 800m });
            return opData;
        }

        /// <summary>Types the code in the dialog, presses OK to look the customer up and OK again to confirm.</summary>
        private static ClientCommon Confirm(OperationData opData, string code)
        {
            using (var form = new FBonusesService(opData))
            {
                form.Show();
                Application.DoEvents();
                Dialogs.Field<TextBox>(form, "tbCodePayPhone").Text = code;
                Dialogs.Invoke(form, "mdNumPad_ClickOK", null, System.EventArgs.Empty);
                Dialogs.Invoke(form, "mdNumPad_ClickOK", null, System.EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                return form.clientCommon;
            }
        }
    }
}
