using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;
using StandIns.Tests;
using Xunit;

// The EDO module works on the program's static settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CylaRen.Tests
{
    /// <summary>
    /// A database of its own made by the product's DatabaseManager with the reference data the start
    /// loads, the stand-in server on a free 127.0.0.1 port as the EDO operator's test contour and the
    /// marking service, and a signing certificate of our organisation in the user's store.
    /// </summary>
    public sealed class EdoFixture : IDisposable
    {
        public const string OurInn = "7707083893";
        public const string SupplierInn = "7736207543";

        private readonly string configFile = AppSettings.configFile_v2;
        private readonly DatabaseManagerModel model;
        private readonly StandInServer server;
        private readonly TestCertificate certificate;

        public string BaseUrl => server.BaseUrl;
        public HttpClient Http => server.Http;
        public X509Certificate2 Certificate => certificate.Certificate;

        /// <summary>Our organisation's id at the operator.</summary>
        public string OurGid { get; }

        public EdoFixture()
        {
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            AppSettings.configFile_v2 = "app_edotest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            AppSettings.IsConfigExists();
            model = ServerModel();
            Assert.True(DatabaseManager.Get(model).Create("edotest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);
            Assert.True(DatabaseManager.Verify());

            // What the start loads before the main window opens.
            Configuration_v2.GetAll();
            Setting.PreparingGlobalOptions();
            User_v3.GetUsers();
            Object_v3.GetObjects();
            Organization_v3.GetOrganizations();
            Partner_v3.GetAll();
            TeltaRexData.LoadConfiguration();
            TeltaRexData.LoadGoods();
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);

            server = new StandInServer();

            // The operator's test contour and the marking service are the stand-in.
            CurrentSettings_v2.EDOIsTestContur = true;
            CurrentSettings_v2.HostEdoPlatformaTest = BaseUrl;
            CurrentSettings_v2.HostChz = BaseUrl + "/chz";
            CurrentSettings_v2.HostChzTest = BaseUrl + "/chz";

            certificate = new TestCertificate("CN = Иванов Иван\nGN = Иван Иванович\ntitle = Директор", OurInn);
            OurGid = (string)Newtonsoft.Json.Linq.JObject.Parse(Post("/platforma/subscribers", $"{{\"inn\":\"{OurInn}\",\"kpp\":\"770701001\",\"name\":\"ООО Покупатель\"}}"))["gid"];
            Post("/platforma/subscribers", $"{{\"inn\":\"{SupplierInn}\",\"kpp\":\"773601001\",\"name\":\"ООО Поставщик\"}}");

            // The EDO settings CheckConfiguration takes from the active EDO device.
            CurrentSettings_v2.EDOProvider = 1;
            CurrentSettings_v2.EDOCertificate = Certificate.Thumbprint;
            CurrentSettings_v2.EDOObject = TeltaRexData.Objects.First(o => o.ID == 1);
        }

        public string Post(string path, string json) => server.Post(path, json);

        /// <summary>Gives organisation 1 our INN, KPP and address, as the seller of the outgoing documents; returns it.</summary>
        public static Organization_v3 OurOrganization()
        {
            Organization_v3 org = TeltaRexData.Organizations.First(o => o.ID == 1);
            org.DisplayName = "ООО Продавец";
            org.IdentityNumber = OurInn;
            org.TaxNumber = "770701001";
            org.Address = "Москва, ул. Тверская, 1";
            Assert.True(org.Update());
            return org;
        }

        public string Scalar(string sql, params (string, object)[] parameters)
        {
            using (var con = new NpgsqlConnection(CurrentSettings_v2.ConnectionString))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con))
                {
                    foreach (var (name, value) in parameters)
                        cmd.Parameters.AddWithValue(name, value);
                    return cmd.ExecuteScalar()?.ToString();
                }
            }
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
            certificate.Dispose();
            server.Dispose();
            File.Delete(Paths.PathDataApp + AppSettings.configFile_v2);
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

    [CollectionDefinition("Edo")]
    public class EdoCollection : ICollectionFixture<EdoFixture>
    {
    }
}
