using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using StandIns.Tests;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The partner card on a database of its own (made through the product's DatabaseManager), with the
    /// Dadata lookup pointed at the stand-in server.
    /// </summary>
    [Collection("StandIns")]
    public sealed class PartnerCardTests : IDisposable
    {
        private readonly StandInServer server;
        private readonly ProgramDatabase database = new ProgramDatabase();

        public PartnerCardTests(StandInServer server)
        {
            this.server = server;
            CurrentSettings_v2.ApiUrlDadata = server.BaseUrl + "/dadata";
        }

        /// <summary>The INN lookup of the partner card fills the partner's names, KPP and OGRN from Dadata.</summary>
        [Fact]
        public void InnLookupFillsPartnerFromDadata()
        {
            server.Put("/dadata/party", "{\"value\":\"ООО \\\"РОМАШКА\\\"\",\"data\":{\"inn\":\"7707083893\",\"kpp\":\"773601001\",\"ogrn\":\"1027700132195\"," +
                "\"name\":{\"short_with_opf\":\"ООО \\\"РОМАШКА\\\"\",\"full_with_opf\":\"ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \\\"РОМАШКА\\\"\"}," +
                "\"address\":{\"value\":\"г Москва, ул Вавилова, д 19\"}}}");
            var partner = new Partner_v3();

            using (var form = new FPartnersEdit(partner, TypesChanges.Создание))
            {
                form.Show();
                Application.DoEvents();
                form.Controls.Find("ktbIdentityNumber", true)[0].Text = "7707083893";
                Dialogs.Invoke(form, "btnGetData_Click", null, EventArgs.Empty);
            }

            Assert.Equal("ООО \"РОМАШКА\"", partner.DisplayName);
            Assert.Equal("ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \"РОМАШКА\"", partner.PrintName);
            Assert.Equal("773601001", partner.TaxNumber);
            Assert.Equal("1027700132195", partner.RegistrationNumber);
        }

        public void Dispose() => database.Dispose();
    }
}
