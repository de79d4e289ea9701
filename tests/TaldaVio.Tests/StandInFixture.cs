using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using LormeVan.BusinesLogic;
using TaldaVio.VetisAPI;

namespace TaldaVio.Tests
{
    /// <summary>
    /// The stand-in server (stubs/ServiceStandIns) on a free 127.0.0.1 port; the Vetis host setting points at it.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly Process server;
        private readonly List<string> output = new List<string>();

        public string BaseUrl { get; }
        public string SecureUrl { get; }
        public HttpClient Http { get; }

        public StandInFixture()
        {
            // The program's start configures the log; AppLogs needs a configuration to write to.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            BaseUrl = "http://127.0.0.1:" + FreePort();
            SecureUrl = "https://127.0.0.1:" + FreePort();
            string dll = Path.Combine(RepositoryRoot(), "stubs", "ServiceStandIns", "bin", "Debug", "net10.0", "ServiceStandIns.dll");
            var psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                $"\"{dll}\" --urls \"{BaseUrl};{SecureUrl}\"")
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            server = Process.Start(psi);
            server.OutputDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.ErrorDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(30) };
            WaitUntilStarted();
            // The Vetis clients use transport security; the stand-in's certificate is its own, made at its start.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || (sender as HttpWebRequest)?.RequestUri.Host == "127.0.0.1";
            CurrentSettings_v2.HostVetis = SecureUrl;
        }

        /// <summary>A certificate addressed to the enterprise, as the service would hold it.</summary>
        public void AddCertificate(string enterpriseGuid, VetDocument document)
        {
            var serializer = new XmlSerializer(typeof(VetDocument), new XmlRootAttribute("vetDocument") { Namespace = "http://api.vetrf.ru/schema/cdm/mercury/vet-document/v2" });
            var xml = new StringBuilder();
            using (var writer = new StringWriter(xml))
                serializer.Serialize(writer, document);
            Send(HttpMethod.Post, $"/vetis/enterprises/{enterpriseGuid}/vetDocuments", xml.ToString());
        }

        public void AddUnit(string uuid, string name) => Send(HttpMethod.Put, "/vetis/units/" + uuid, name);

        public void AddBusinessEntity(string uuid, string name) => Send(HttpMethod.Put, "/vetis/businessEntities/" + uuid, name);

        private void Send(HttpMethod method, string path, string body)
        {
            var response = Http.SendAsync(new HttpRequestMessage(method, path) { Content = new StringContent(body, Encoding.UTF8, "text/plain") }).Result;
            response.EnsureSuccessStatusCode();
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
            Http.Dispose();
            if (!server.HasExited)
                server.Kill();
            server.Dispose();
        }
    }
}
