using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Modules.TelraTix;
using TelteVia;
using Xunit;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// The in-store price checker (TelteVia).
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
                Scan(checker, good.Barcode);

                Assert.Equal("Сок яблочный 1 л", Dialogs.Field<Label>(checker, "lblPrintName").Text);
                var price = Dialogs.Field<Label>(checker, "lblPrice");
                Assert.Equal(string.Format("{0:C2}", 89.90m), price.Text);
                // Mono's Label draws only whole lines: a label lower than its font's line stays empty.
                int line = TextRenderer.MeasureText(price.Text, price.Font).Height;
                Assert.True(price.Height >= line, price.Height + " < " + line);
                Assert.Contains(Dialogs.OnScreen(price), pixel => pixel != price.BackColor.ToArgb());
                Assert.Equal(string.Empty, Dialogs.Field<TextBox>(checker, "tbSearch").Text);
                checker.Close();
            }
        }

        /// <summary>Between scans the price checker shows the pictures of the media folder as adverts.</summary>
        [Fact]
        public void AdvertFromMediaFolderIsShown()
        {
            string advert = Paths.GetPathMedia + "advert_" + Guid.NewGuid().ToString("N") + ".png";
            using (var picture = new Bitmap(37, 23))
            using (var file = File.Create(advert))
                picture.Save(file, ImageFormat.Png);

            try
            {
                using (var checker = new FPriceChecker())
                {
                    checker.Show();
                    Application.DoEvents();
                    // What the advertising timer does every few seconds; another picture may be picked first.
                    var shown = Dialogs.Field<PictureBox>(checker, "pbAdvertising");
                    for (int tick = 0; tick < 20 && shown.Image?.Width != 37; tick++)
                        Dialogs.Invoke(checker, "tAdvertising_Tick", null, EventArgs.Empty);
                    Assert.Equal(new Size(37, 23), shown.Image?.Size);
                    checker.Close();
                }
            }
            finally
            {
                File.Delete(advert);
            }
        }

        /// <summary>
        /// The goods refresh setting in minutes: unset or 0 takes the default, and a month's wait is longer than the
        /// timer holds in milliseconds. The checker starts in both cases.
        /// </summary>
        [Theory]
        [InlineData("0")]
        [InlineData("43200")]
        public void CheckerStartsWithUnsetOrLongRefreshSetting(string minutes)
        {
            string saved = CurrentSettings_v2.ToSetting("PriceCheckerRefreshData", null).ToString();
            "PriceCheckerRefreshData".SetSetting(minutes);
            try
            {
                using (var checker = new FPriceChecker())
                {
                    checker.Show();
                    Application.DoEvents();
                    Assert.True(checker.Visible);
                    checker.Close();
                }
            }
            finally
            {
                "PriceCheckerRefreshData".SetSetting(saved);
            }
        }

        [Fact]
        public void SecondHandShopShowsThePriceWithTheDayDiscount()
        {
            Good_v3 good = ModulesDatabase.NewGood("Куртка муж", "4600000000062", 100m);
            // The markdown cycle started today: the first days give 20%.
            ScanInSecondHandShop(good, DateTime.Now.ToShortDateString(), null, checker =>
            {
                Assert.Equal(string.Format("{0:C2}", 100m), Dialogs.Field<Label>(checker, "lblPrice").Text);
                Assert.Equal(string.Format("{0:C2}", 80m), Dialogs.Field<Label>(checker, "lblPriceDiscount").Text);
            });
        }

        /// <summary>With the discount by display date, a good without a modification is shown with its price.</summary>
        [Fact]
        public void SecondHandShopWithDiscountByDateShowsAGoodWithoutModification()
        {
            Good_v3 good = ModulesDatabase.NewGood("Шарф", "4600000000086", 100m);
            ScanInSecondHandShop(good, DateTime.Now.ToShortDateString(), "{\"IsAdditionalDiscount\": true}", checker =>
            {
                Assert.Equal("Шарф", Dialogs.Field<Label>(checker, "lblPrintName").Text);
                // No display date, so no discount by date.
                Assert.Equal(string.Format("{0:C2}", 100m), Dialogs.Field<Label>(checker, "lblPriceDiscount").Text);
            });
        }

        [Fact]
        public void SecondHandShopWithStoppedDiscountsShowsTheRegularPrice()
        {
            Good_v3 good = ModulesDatabase.NewGood("Куртка жен", "4600000000079", 100m);
            // "-1": the markdown cycle is stopped, no discount today.
            ScanInSecondHandShop(good, "-1", null, checker =>
            {
                Assert.Equal(string.Format("{0:C2}", 100m), Dialogs.Field<Label>(checker, "lblPriceDiscount").Text);
                Assert.Equal("Скидка для не действует", Dialogs.Field<Label>(checker, "lblDescriptionTitle").Text);
            });
        }

        /// <summary>Scans a barcode into the price checker as its scanner types it.</summary>
        private static void Scan(FPriceChecker checker, string barcode)
        {
            var search = Dialogs.Field<TextBox>(checker, "tbSearch");
            search.Text = barcode;
            Dialogs.Invoke(checker, "tbSearch_KeyDown", search, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Opens the price checker of a second-hand shop whose markdown cycle has the given discount and method settings,
        /// scans the good and checks the window.
        /// </summary>
        private static void ScanInSecondHandShop(Good_v3 good, string discount, string method, Action<FPriceChecker> check)
        {
            CurrentSettings_v2.GeneralMethodOfWork = 1;
            Configuration_v2.AddUpdate("TelraTixStart", "True", CurrentSettings_v2.ActiveUser.ID);
            TelraTix.TelraTixDiscount = discount;
            TelraTix.TelraTixMethodDiscount = method;

            try
            {
                using (var checker = new FPriceChecker())
                {
                    checker.Show();
                    Application.DoEvents();
                    Scan(checker, good.Barcode);
                    check(checker);
                    checker.Close();
                }
            }
            finally
            {
                CurrentSettings_v2.GeneralMethodOfWork = 0;
                TelraTix.TelraTixDiscount = null;
                TelraTix.TelraTixMethodDiscount = null;
            }
        }
    }
}
