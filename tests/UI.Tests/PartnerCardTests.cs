using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;
using static UI.Tests.DictionaryJobsTests;

namespace UI.Tests
{
    /// <summary>
    /// The partner card and the partners dictionary on a database of its own (made through the product's
    /// DatabaseManager), with the Dadata lookup and the SMS gateway pointed at the stand-in server.
    /// </summary>
    [Collection("StandIns")]
    public sealed class PartnerCardTests : IDisposable
    {
        private readonly StandInServer server;
        /// <summary>
        /// xUnit makes a new instance for every test, so each test builds its own database here.
        /// </summary>
        private readonly ProgramDatabase database = new ProgramDatabase();

        public PartnerCardTests(StandInServer server)
        {
            this.server = server;
            // The setting is static, so it has to be set before any form is made, and it stays for
            // later tests.
            CurrentSettings_v2.ApiUrlDadata = server.BaseUrl + "/dadata";
        }

        /// <summary>The INN lookup of the partner card fills the partner's names, KPP and OGRN from Dadata.</summary>
        [Fact]
        public void InnLookupFillsPartnerFromDadata()
        {
            // The asserts map short_with_opf to DisplayName, full_with_opf to PrintName, kpp to
            // TaxNumber and ogrn to RegistrationNumber.
            server.Put("/dadata/party", "{\"value\":\"ООО \\\"РОМАШКА\\\"\",\"data\":{\"inn\":\"7707083893\",\"kpp\":\"773601001\",\"ogrn\":\"1027700132195\"," +
                "\"name\":{\"short_with_opf\":\"ООО \\\"РОМАШКА\\\"\",\"full_with_opf\":\"ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \\\"РОМАШКА\\\"\"}," +
                "\"address\":{\"value\":\"г Москва, ул Вавилова, д 19\"}}}");
            var partner = new Partner_v3();

            using (var form = new FPartnersEdit(partner, TypesChanges.Создание))
            {
                form.Show();
                // Lets the form's load handling run before the INN field is written.
                Application.DoEvents();
                form.Controls.Find("ktbIdentityNumber", true)[0].Text = "7707083893";
                Dialogs.Invoke(form, "btnGetData_Click", null, EventArgs.Empty);
            }

            // The form fills the same partner object it was given, so the asserts can read it
            // after the form is disposed.
            Assert.Equal("ООО \"РОМАШКА\"", partner.DisplayName);
            Assert.Equal("ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \"РОМАШКА\"", partner.PrintName);
            Assert.Equal("773601001", partner.TaxNumber);
            Assert.Equal("1027700132195", partner.RegistrationNumber);
        }

        /// <summary>
        /// «Отправить SMS» of the partners dictionary sends the typed text to the current partner's phone through the
        /// SMS account kept in the common settings.
        /// </summary>
        [Fact]
        public void SmsSentToCurrentPartner()
        {
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
            CurrentSettings_v2.HostTargetSms = server.BaseUrl + "/targetsms";
            server.Put("/targetsms/accounts/partners-shop", "secret");
            Configuration_v2.AddUpdateCommon("SMSServiceLogin", Crypto.Encrypt("partners-shop", "<passphrase>", "<salt>", "SHA1", 2, "<init-vector>", 256));
            Configuration_v2.AddUpdateCommon("SMSServicePassword", Crypto.Encrypt("secret", "<passphrase>", "<salt>", "SHA1", 2, "<init-vector>", 256));
            var partner = new Partner_v3 { Code = "00042", DisplayName = "Петров", PrintName = "Петров", Phone = "89123456780" };
            // Saving gives the partner the ID that Select uses to make it the current row.
            Assert.True(partner.Add());

            // When FSendSMS opens, this handler fills in the sender and the text and then presses
            // OK.
            using (var dialogs = new Dialogs().On("FSendSMS", sms =>
            {
                Dialogs.Find<Control>(sms, "tbSender").Text = "Магазин";
                Dialogs.Find<Control>(sms, "tbMessage").Text = "Скидка 10% до воскресенья";
                Dialogs.Invoke(sms, "btnOK_Click", null, EventArgs.Empty);
            }))
            using (var form = Open(ECodeDataType.Partners))
            {
                Select(form, partner.ID);
                Dialogs.Invoke(form, "tsmiSendSMS_Click", null, EventArgs.Empty);
                // The error text becomes the failure message, so a thrown exception shows up in
                // the result.
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                Assert.Equal(new[] { "Отправлено SMS: 1 из 1" }, dialogs.Messages);
            }

            var sent = Newtonsoft.Json.Linq.JArray.Parse(server.Get("/targetsms/accounts/partners-shop/messages")).Single();
            Assert.Equal(("89123456780", "Магазин", "Скидка 10% до воскресенья"), ((string)sent["dadr"], (string)sent["sadr"], (string)sent["text"]));
        }

        public void Dispose() => database.Dispose();
    }
}
