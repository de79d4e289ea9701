using System;
using System.Reflection;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.UI;
using Npgsql;
using StandIns.Tests;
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
        private readonly string configFile = AppSettings.configFile_v2;
        private readonly DatabaseManagerModel model;

        public PartnerCardTests(StandInServer server)
        {
            this.server = server;
            AppSettings.configFile_v2 = "app_uitest_" + Guid.NewGuid().ToString("N") + ".json";
            System.IO.Directory.CreateDirectory(Paths.PathDataApp);
            model = ServerModel();
            Assert.True(DatabaseManager.Get(model).Create("uitest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);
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
                typeof(FPartnersEdit).GetMethod("btnGetData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
            }

            Assert.Equal("ООО \"РОМАШКА\"", partner.DisplayName);
            Assert.Equal("ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \"РОМАШКА\"", partner.PrintName);
            Assert.Equal("773601001", partner.TaxNumber);
            Assert.Equal("1027700132195", partner.RegistrationNumber);
        }

        private static DatabaseManagerModel ServerModel()
        {
            var server = new DatabaseManagerModel(2)
            {
                ServerName = "127.0.0.1",
                DatabaseLogin = "postgres",
                DatabasePassword = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            };
            server.PreparingConnectionString();
            return server;
        }

        public void Dispose()
        {
            AppSettings.configFile_v2 = configFile;
            NpgsqlConnection.ClearAllPools();
            using (var con = new NpgsqlConnection(ServerModel().ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{model.DatabaseName}\" WITH (FORCE)", con))
                    cmd.ExecuteNonQuery();
            }
        }
    }
}
