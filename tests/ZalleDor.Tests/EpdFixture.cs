using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager.Models.Devices_v3;
using Npgsql;
using StandIns.Tests;
using Xunit;
using ZalleDor;

// The EPD context and the settings are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    /// <summary>
    /// A database of its own (through the product's DatabaseManager), the stand-in server on a free 127.0.0.1
    /// port as the operator's test contour, a signing certificate of our organisation in the user's store, and the
    /// EPD context the program prepares for an EPD device.
    /// </summary>
    public sealed class EpdFixture : IDisposable
    {
        public const string OurInn = "7707083893";
        public const string ConsigneeInn = "5001007329";
        public const string CarrierInn = "6901012348";

        private readonly string configFile = AppSettings.configFile_v2;
        private readonly DatabaseManagerModel model;
        private readonly StandInServer server;
        private readonly TestCertificate certificate;

        public string BaseUrl => server.BaseUrl;
        public X509Certificate2 Certificate => certificate.Certificate;

        public EpdFixture()
        {
            // The program's start configures the log; AppLogs needs a configuration to write to.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            AppSettings.configFile_v2 = "app_epdtest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            model = ServerModel();
            Assert.True(DatabaseManager.Get(model).Create("epdtest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);

            server = new StandInServer();

            CurrentSettings_v2.HostEpdApiTest = BaseUrl;
            CurrentSettings_v2.HostEpdEdoTest = BaseUrl;
            CurrentSettings_v2.HostWorldTime = BaseUrl;

            certificate = new TestCertificate("CN = ООО Отправитель", OurInn);
            Register(OurInn, "770701001", "ООО Отправитель");
            Register(ConsigneeInn, "500101001", "ООО Получатель");
            Register(CarrierInn, "690101001", "ООО Перевозчик");

            var device = new EpdDevice { Name = "ЭПД", ObjectID = 1, Sert = Certificate.Thumbprint, InnOrg = OurInn, IsTestContur = true };
            var prepared = EpdDeviceBootstrap.TryPrepare(device, null);
            Assert.True(prepared.Ok, prepared.Error);
            EpdModule.SetContext(prepared.Data);
        }

        public string Post(string path, string json) => server.Post(path, json);

        private void Register(string inn, string kpp, string name) =>
            Post("/platforma/subscribers", $"{{\"inn\":\"{inn}\",\"kpp\":\"{kpp}\",\"name\":\"{name}\"}}");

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
