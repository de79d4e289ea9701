using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Modules.TelraTix;
using TelteVia;
using Xunit;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// M20: the in-store price checker (015 TelteVia).
    /// </summary>
    [Collection("Modules")]
    public class PriceCheckerTests
    {
        [Fact]
        public void ScannedBarcodeShowsTheGoodAndItsPrice()
        {
            Good_v3 good = ModulesDatabase.NewGood("Сок яблочный 1 л", "4600000000055", 89.90m);

            using (var checker = new FPriceChecker())
            {
                checker.Show();
                Application.DoEvents();
                var search = Dialogs.Field<TextBox>(checker, "tbSearch");
                search.Text = good.Barcode;
                Dialogs.Invoke(checker, "tbSearch_KeyDown", search, new KeyEventArgs(Keys.Return));

                Assert.Equal("Сок яблочный 1 л", Dialogs.Field<Label>(checker, "lblPrintName").Text);
                Assert.Equal(string.Format("{0:C2}", 89.90m), Dialogs.Field<Label>(checker, "lblPrice").Text);
                Assert.Equal(string.Empty, search.Text);
                checker.Close();
            }
        }

        [Fact]
        public void SecondHandShopShowsThePriceWithTheDayDiscount()
        {
            Good_v3 good = ModulesDatabase.NewGood("Куртка муж", "4600000000062", 100m);
            CurrentSettings_v2.GeneralMethodOfWork = 1;
            Configuration_v2.AddUpdate("TelraTixStart", "True", CurrentSettings_v2.ActiveUser.ID);
            // The markdown cycle started today: the first days give 20%.
            TelraTix.TelraTixDiscount = DateTime.Now.ToShortDateString();

            try
            {
                using (var checker = new FPriceChecker())
                {
                    checker.Show();
                    Application.DoEvents();
                    var search = Dialogs.Field<TextBox>(checker, "tbSearch");
                    search.Text = good.Barcode;
                    Dialogs.Invoke(checker, "tbSearch_KeyDown", search, new KeyEventArgs(Keys.Return));

                    Assert.Equal(string.Format("{0:C2}", 100m), Dialogs.Field<Label>(checker, "lblPrice").Text);
                    Assert.Equal(string.Format("{0:C2}", 80m), Dialogs.Field<Label>(checker, "lblPriceDiscount").Text);
                    checker.Close();
                }
            }
            finally
            {
                CurrentSettings_v2.GeneralMethodOfWork = 0;
                TelraTix.TelraTixDiscount = null;
            }
        }
    }
}
