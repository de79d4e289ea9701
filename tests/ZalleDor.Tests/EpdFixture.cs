using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using LormeVan.DeviceManager.Models.Devices_v3;
using Npgsql;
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
        private readonly Process server;
        private readonly List<string> output = new List<string>();
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "epdtest_" + Guid.NewGuid().ToString("N"));

        public string BaseUrl { get; }
        public HttpClient Http { get; }
        public X509Certificate2 Certificate { get; }

        public EpdFixture()
        {
            // The program's start configures the log; AppLogs needs a configuration to write to.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            AppSettings.configFile_v2 = "app_epdtest_" + Guid.NewGuid().ToString("N") + ".json";
            Directory.CreateDirectory(Paths.PathDataApp);
            model = ServerModel();
            Assert.True(DatabaseManager.Get(model).Create("epdtest_" + Guid.NewGuid().ToString("N").Substring(0, 12)));
            DatabaseManager.Init(model);

            BaseUrl = "http://127.0.0.1:" + FreePort();
            string dll = Path.Combine(RepositoryRoot(), "stubs", "ServiceStandIns", "bin", "Debug", "net10.0", "ServiceStandIns.dll");
            server = Process.Start(new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", $"\"{dll}\" --urls {BaseUrl}")
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            });
            server.OutputDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.ErrorDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(30) };
            WaitUntilStarted();

            CurrentSettings_v2.HostEpdApiTest = BaseUrl;
            CurrentSettings_v2.HostEpdEdoTest = BaseUrl;
            CurrentSettings_v2.HostWorldTime = BaseUrl;

            Certificate = InstallCertificate();
            Register(OurInn, "770701001", "ООО Отправитель");
            Register(ConsigneeInn, "500101001", "ООО Получатель");
            Register(CarrierInn, "690101001", "ООО Перевозчик");

            var device = new EpdDevice { Name = "ЭПД", ObjectID = 1, Sert = Certificate.Thumbprint, InnOrg = OurInn, IsTestContur = true };
            var prepared = EpdDeviceBootstrap.TryPrepare(device, null);
            Assert.True(prepared.Ok, prepared.Error);
            EpdModule.SetContext(prepared.Data);
        }

        public string Post(string path, string json)
        {
            var response = Http.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json")).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        private void Register(string inn, string kpp, string name) =>
            Post("/platforma/subscribers", $"{{\"inn\":\"{inn}\",\"kpp\":\"{kpp}\",\"name\":\"{name}\"}}");

        /// <summary>
        /// A qualified certificate of our organisation (INN in OID 1.2.643.100.4) with its key, put into the
        /// user's store by Mono's certmgr; the PKCS#12 uses the legacy encryption Mono reads.
        /// </summary>
        private X509Certificate2 InstallCertificate()
        {
            Directory.CreateDirectory(workDir);
            File.WriteAllText(Path.Combine(workDir, "req.cnf"),
                "oid_section = oids\n[oids]\ninnle = 1.2.643.100.4\n[req]\ndistinguished_name = dn\nprompt = no\nstring_mask = utf8only\nutf8 = yes\n" +
                "[dn]\nCN = ООО Отправитель\ninnle = " + OurInn + "\n");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -config req.cnf -days 30");
            Run("openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in cert.pem -inkey key.pem -out cert.pfx -passout pass:epd");
            Run("certmgr", "-add -c -p epd My cert.pfx");
            return new X509Certificate2(Path.Combine(workDir, "cert.pem"));
        }

        private void Run(string file, string arguments)
        {
            var psi = new ProcessStartInfo(file, arguments) { WorkingDirectory = workDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(psi))
            {
                string text = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, file + " " + arguments + "\n" + text);
            }
        }

        private void WaitUntilStarted()
        {
            DateTime until = DateTime.UtcNow.AddSeconds(60);
            while (DateTime.UtcNow < until && !server.HasExited)
            {
                try
                {
                    Http.GetAsync("/").Wait();
                    return;
                }
                catch
                {
                    Thread.Sleep(250);
                }
            }
            lock (output)
                throw new InvalidOperationException("The stand-in server did not start:\n" + string.Join("\n", output));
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

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string RepositoryRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Program.sln")))
                dir = dir.Parent;
            return dir?.FullName ?? throw new DirectoryNotFoundException("Program.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                foreach (var installed in store.Certificates.Find(X509FindType.FindByThumbprint, Certificate.Thumbprint, false))
                    store.Remove(installed);
            }
            Directory.Delete(workDir, true);
            Http.Dispose();
            if (!server.HasExited)
                server.Kill();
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
