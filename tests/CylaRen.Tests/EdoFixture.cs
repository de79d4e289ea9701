using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Npgsql;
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
        private readonly Process server;
        private readonly List<string> output = new List<string>();
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "edotest_" + Guid.NewGuid().ToString("N"));

        public string BaseUrl { get; }
        public HttpClient Http { get; }
        public X509Certificate2 Certificate { get; }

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

            // The operator's test contour and the marking service are the stand-in.
            CurrentSettings_v2.EDOIsTestContur = true;
            CurrentSettings_v2.HostEdoPlatformaTest = BaseUrl;
            CurrentSettings_v2.HostChz = BaseUrl + "/chz";
            CurrentSettings_v2.HostChzTest = BaseUrl + "/chz";

            Certificate = InstallCertificate();
            OurGid = (string)Newtonsoft.Json.Linq.JObject.Parse(Post("/platforma/subscribers", $"{{\"inn\":\"{OurInn}\",\"kpp\":\"770701001\",\"name\":\"ООО Покупатель\"}}"))["gid"];
            Post("/platforma/subscribers", $"{{\"inn\":\"{SupplierInn}\",\"kpp\":\"773601001\",\"name\":\"ООО Поставщик\"}}");

            // The EDO settings CheckConfiguration takes from the active EDO device.
            CurrentSettings_v2.EDOProvider = 1;
            CurrentSettings_v2.EDOCertificate = Certificate.Thumbprint;
            CurrentSettings_v2.EDOObject = TeltaRexData.Objects.First(o => o.ID == 1);
        }

        public string Post(string path, string json)
        {
            var response = Http.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json")).Result;
            string text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, path + ": " + text);
            return text;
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

        /// <summary>
        /// A qualified certificate of our organisation (INN in OID 1.2.643.100.4) with its key, put into the
        /// user's store by Mono's certmgr; the PKCS#12 uses the legacy encryption Mono reads.
        /// </summary>
        private X509Certificate2 InstallCertificate()
        {
            Directory.CreateDirectory(workDir);
            File.WriteAllText(Path.Combine(workDir, "req.cnf"),
                "oid_section = oids\n[oids]\ninnle = 1.2.643.100.4\n[req]\ndistinguished_name = dn\nprompt = no\nstring_mask = utf8only\nutf8 = yes\n" +
                "[dn]\nCN = Иванов Иван\nGN = Иван Иванович\ntitle = Директор\ninnle = " + OurInn + "\n");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -config req.cnf -days 30");
            Run("openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in cert.pem -inkey key.pem -out cert.pfx -passout pass:edo");
            Run("certmgr", "-add -c -p edo My cert.pfx");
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
