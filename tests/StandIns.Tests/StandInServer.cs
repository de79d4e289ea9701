/*
 * Starts the built ServiceStandIns as a child dotnet process on two free loopback ports, one plain
 * http and one https, and blocks until it answers. Tests then call Put, Post, Get or Send with
 * paths relative to the http address, and a non-success answer throws. The child's stdout and
 * stderr are collected only so that a failed start can report them. Dispose kills the process.
 * Listen and FreePort are static helpers for tests that need a small HTTP server of their own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace StandIns.Tests
{
    /// <summary>
    /// The stand-in server (stubs/ServiceStandIns) on a free 127.0.0.1 port; the tests point the program's service
    /// settings at its route groups and fill its records through its own endpoints.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly Process server;
        /// <summary>
        /// Holds lines from the child's stdout and stderr in arrival order. The process raises its
        /// data events on other threads, so every access takes the lock.
        /// </summary>
        private readonly List<string> output = new List<string>();

        public string BaseUrl { get; }
        public string SecureUrl { get; }
        public HttpClient Http { get; }

        public StandInServer()
        {
            // The program's start configures the log; AppLogs needs a configuration to write to.
            NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
            // Each call gets its own port from the OS, so the http and https addresses differ.
            BaseUrl = "http://127.0.0.1:" + FreePort();
            SecureUrl = "https://127.0.0.1:" + FreePort();
            string dll = Path.Combine(RepositoryRoot(), "stubs", "ServiceStandIns", "bin", "Debug", "net10.0", "ServiceStandIns.dll");
            // When DOTNET_HOST_PATH is set, it names the host to run the dll. Otherwise dotnet is
            // looked up on PATH. Both addresses go to --urls joined by a semicolon, so the server
            // listens on both.
            var psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", $"\"{dll}\" --urls \"{BaseUrl};{SecureUrl}\"")
            {
                WorkingDirectory = Path.GetDirectoryName(dll),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            server = Process.Start(psi);
            // The handlers are attached before the Begin…ReadLine calls, so no line is lost. The
            // null Data raised at end of stream is added too and joins as an empty line.
            server.OutputDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.ErrorDataReceived += (_, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(30) };
            WaitUntilStarted();
        }

        public void Put(string path, string body) => Send(HttpMethod.Put, path, body);

        public string Post(string path, string body, string apiKey = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
            if (apiKey != null)
                request.Headers.Add("X-Api-Key", apiKey);
            return Answer(Http.SendAsync(request).Result, path);
        }

        public string Get(string path)
        {
            var response = Http.GetAsync(path).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        public string Send(HttpMethod method, string path, string body, string mediaType = "application/json") =>
            Answer(Http.SendAsync(new HttpRequestMessage(method, path) { Content = new StringContent(body, Encoding.UTF8, mediaType) }).Result, path);

        private static string Answer(HttpResponseMessage response, string path)
        {
            // The body is read before the status is checked, so a failure such as 400 throws
            // "path: 400 " followed by the server's own text.
            string text = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(path + ": " + (int)response.StatusCode + " " + text);
            return text;
        }

        private void WaitUntilStarted()
        {
            DateTime until = DateTime.UtcNow.AddSeconds(60);
            // Polls every 250 ms for up to 60 seconds. GetAsync does not throw on an HTTP status,
            // so even a 404 for "/" counts as started. A refused connection throws, and the loop
            // sleeps and tries again. The loop stops early if the child has exited.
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
            // Reached on timeout or when the child has exited. The lock keeps the reader threads
            // from adding lines while the list is joined.
            lock (output)
                throw new InvalidOperationException("The stand-in server did not start:\n" + string.Join("\n", output));
        }

        /// <summary>A server on a free 127.0.0.1 port that answers every request with the status and JSON the function gives.</summary>
        internal static HttpListener Listen(Func<HttpListenerRequest, (int status, string json)> answer, out string url)
        {
            url = "http://127.0.0.1:" + FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            // Serves requests one at a time on a background task. GetContext throws once the
            // caller stops or closes the returned listener, and that ends the loop.
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    var (status, json) = answer(context.Request);
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }

        internal static int FreePort()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped at once so the caller
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string RepositoryRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries' folder to the first folder holding Program.sln.
            // Past the file system root, dir becomes null and the next line throws.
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

    /// <summary>
    /// xUnit makes one StandInServer for every test class marked [Collection("StandIns")] and
    /// disposes it after the last of them.
    /// </summary>
    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandInServer>
    {
    }
}
