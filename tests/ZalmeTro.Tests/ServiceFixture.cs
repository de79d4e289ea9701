/*
 * Starts the ZalmeTro service as a child dotnet process for the test collection. It gives tests an
 * HttpClient to that service and the IDs of rows seeded for them. The constructor picks or creates
 * the database, seeds it, starts the service on a free loopback port with the connection string on
 * its command line, and blocks until the health endpoint answers ok. The process output is kept
 * for error messages. Dispose stops the client and the process, and drops the database only if the
 * fixture created it.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using LormeVan.BusinesLogic;
using Npgsql;
using Xunit;

namespace ZalmeTro.Tests;

/// <summary>
/// The service on 127.0.0.1 (a free port) against a PostgreSQL database: the one named by
/// ZALMETRO_TEST_DB (a connection string to a database the product created), else a new database
/// made from LormeVan.Database's CreateBase.json / CREATE_TABLE_*.psql scripts. Holds the rows the tests read.
/// </summary>
public sealed class ServiceFixture : IDisposable
{
    /// <summary>
    /// A superuser connection to the maintenance database, used only to create and drop the test
    /// database.
    /// </summary>
    private const string AdminConnection = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=postgres";
    private readonly Process service;
    /// <summary>
    /// Filled from the process's output events, which arrive on other threads, hence the locks.
    /// </summary>
    private readonly List<string> serviceOutput = new();
    /// <summary>
    /// Null when ZALMETRO_TEST_DB was given, in which case Dispose leaves the database alone.
    /// </summary>
    private readonly string createdDatabase;

    public string ConnectionString { get; }
    public HttpClient Http { get; }
    public string BaseUrl { get; }
    /// <summary>
    /// Eight hex characters of a new GUID, which make the seeded names, the password and a created
    /// database name unique to one run.
    /// </summary>
    public string Tag { get; } = Guid.NewGuid().ToString("N").Substring(0, 8);
    public string WaiterPassword => "pw" + Tag;
    public int ObjectId { get; private set; }
    public int UserId { get; private set; }
    public int GoodId { get; private set; }
    public int TableId { get; private set; }
    public string GoodName => "Борщ " + Tag;
    public string TableName => "Стол " + Tag;

    public ServiceFixture()
    {
        ConnectionString = Environment.GetEnvironmentVariable("ZALMETRO_TEST_DB");
        // An empty or blank variable counts as unset.
        if (string.IsNullOrWhiteSpace(ConnectionString))
        {
            createdDatabase = "zalmetro_test_" + Tag;
            ConnectionString = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=" + createdDatabase;
            CreateDatabaseFrom018();
        }

        // Seeding runs on both paths, so an existing database gets a new set of rows with this
        // run's tag.
        Seed();

        int port = FreePort();
        BaseUrl = "http://127.0.0.1:" + port;
        // The service is started from the assembly of its Program type, with that folder as the
        // working directory.
        string dll = typeof(Program).Assembly.Location;
        // DOTNET_HOST_PATH, when set, names the dotnet host running the tests. Otherwise dotnet is
        // looked up on the path.
        var psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            WorkingDirectory = Path.GetDirectoryName(dll),
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false
        };
        psi.ArgumentList.Add(dll);
        psi.ArgumentList.Add("--urls=" + BaseUrl);
        // Command-line keys, with colons as section separators, override the service's own
        // configuration.
        psi.ArgumentList.Add("--ConnectionStrings:DefaultConnection=" + ConnectionString);
        psi.ArgumentList.Add("--Logging:LogLevel:Default=Warning");
        service = Process.Start(psi);
        // Handlers are attached before BeginOutputReadLine so no line is missed. e.Data is null
        // when a stream closes.
        service.OutputDataReceived += (_, e) => { lock (serviceOutput) serviceOutput.Add(e.Data); };
        service.ErrorDataReceived += (_, e) => { lock (serviceOutput) serviceOutput.Add(e.Data); };
        service.BeginOutputReadLine();
        service.BeginErrorReadLine();

        Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(30) };
        // The constructor returns only once the service answers, or throws with its output.
        WaitUntilStarted();
    }

    private void WaitUntilStarted()
    {
        // Polls for up to 60 seconds, giving up early if the process exits.
        DateTime until = DateTime.UtcNow.AddSeconds(60);
        while (DateTime.UtcNow < until && !service.HasExited)
        {
            try
            {
                // The call is waited on synchronously. A refused connection or an error status
                // throws, and the catch waits 250 ms before the next try.
                if (Http.GetStringAsync("/health/signalr").Result == "ok")
                    return;
            }
            catch
            {
                Thread.Sleep(250);
            }
        }
        // The collected output is appended, so the reason for a failed start shows in the test
        // result.
        throw new InvalidOperationException("The service did not start:\n" + ServiceOutput());
    }

    public string ServiceOutput()
    {
        lock (serviceOutput)
            return string.Join("\n", serviceOutput);
    }

    private void CreateDatabaseFrom018()
    {
        using (var admin = new NpgsqlConnection(AdminConnection))
        {
            admin.Open();
            // The name is quoted so PostgreSQL uses it exactly as given.
            using var create = new NpgsqlCommand($"CREATE DATABASE \"{createdDatabase}\"", admin);
            create.ExecuteNonQuery();
        }

        // The scripts are read from the LormeVan.Database project under the repository root.
        string queries = Path.Combine(RepositoryRoot(), "LormeVan.Database", "src", "Query", "PostgreSQL");
        using JsonDocument createBase = JsonDocument.Parse(File.ReadAllText(Path.Combine(queries, "CreateBase.json")));
        using var con = new NpgsqlConnection(ConnectionString);
        con.Open();
        // CreateBase.json lists table names under TablesForCreated. Each name runs
        // CREATE_TABLE_<name>.psql, in list order.
        foreach (JsonElement table in createBase.RootElement.GetProperty("TablesForCreated").EnumerateArray())
        {
            using var cmd = new NpgsqlCommand(File.ReadAllText(Path.Combine(queries, "CREATE_TABLE_" + table.GetString() + ".psql")), con);
            cmd.ExecuteNonQuery();
        }
    }

    private static string RepositoryRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        // Walks up from the test binaries until a folder holds Program.sln, and throws after
        // passing the root.
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Program.sln")))
            dir = dir.Parent;
        return dir?.FullName ?? throw new DirectoryNotFoundException("Program.sln not found above " + AppContext.BaseDirectory);
    }

    /// <summary>An object, a waiter, a good on a menu with a price, a table.</summary>
    private void Seed()
    {
        using var con = new NpgsqlConnection(ConnectionString);
        con.Open();
        // The users row gets Crypto.Encrypt's output, while WaiterPassword stays in plain form on
        // the fixture for tests to send.
        string password = Crypto.Encrypt(WaiterPassword, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", "SHA1", 2, "IV_PLACEHOLDER16", 256);

        // Each Insert returns the new row's id through RETURNING. The good's price of 150 goes
        // into price group 2, the same group the object is given.
        ObjectId = Insert(con, "INSERT INTO objects (displayname, pricegroupid, docprefix) VALUES (@p0, 2, 'T') RETURNING id", "Объект " + Tag);
        UserId = Insert(con, "INSERT INTO users (displayname, password, roleid, status) VALUES (@p0, @p1, 4, 1) RETURNING id", "Официант " + Tag, password);
        GoodId = Insert(con, "INSERT INTO goods (displayname, printname, status) VALUES (@p0, @p0, 1) RETURNING id", GoodName);
        Insert(con, "INSERT INTO goodsprices (goodid, pricegroupid, price, attributeid) VALUES (@p0, 2, 150, 0) RETURNING id", GoodId);
        int menuId = Insert(con, "INSERT INTO menu (name) VALUES (@p0) RETURNING id", "Меню " + Tag);
        int groupId = Insert(con, "INSERT INTO goodsgroups (name, menuid, parentid) VALUES (@p0, @p1, 0) RETURNING id", "Супы " + Tag, menuId);
        // menugoods returns goodid rather than an id, and the result is discarded.
        Insert(con, "INSERT INTO menugoods (menugroupid, goodid) VALUES (@p0, @p1) RETURNING goodid", groupId, GoodId);
        // The table's code is the tag itself, and its display and print names share @p1.
        TableId = Insert(con, "INSERT INTO tables (code, displayname, printname, location, groupid, status) VALUES (@p0, @p1, @p1, 'Зал', 0, 1) RETURNING id", Tag, TableName);
    }

    private static int Insert(NpgsqlConnection con, string sql, params object[] values)
    {
        using var cmd = new NpgsqlCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("p" + i, values[i]);
        return Convert.ToInt32(cmd.ExecuteScalar());
    }

    /// <summary>
    /// Runs a scalar query, such as a count, on a new connection and returns it as a long, binding
    /// parameters as Insert does.
    /// </summary>
    public long Count(string sql, params object[] values)
    {
        using var con = new NpgsqlConnection(ConnectionString);
        con.Open();
        using var cmd = new NpgsqlCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("p" + i, values[i]);
        return Convert.ToInt64(cmd.ExecuteScalar());
    }

    private static int FreePort()
    {
        // Port 0 lets the system choose a free port. The listener is stopped at once so the
        // service can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        Http.Dispose();
        // Kill(true) ends the whole process tree, and the wait allows up to ten seconds for it to
        // exit.
        if (!service.HasExited)
            service.Kill(true);
        service.WaitForExit(10000);
        if (createdDatabase != null)
        {
            // Pooled connections would keep the database in use, so the pools are cleared and WITH
            // (FORCE) ends any other sessions before the drop.
            NpgsqlConnection.ClearAllPools();
            using var admin = new NpgsqlConnection(AdminConnection);
            admin.Open();
            using var drop = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{createdDatabase}\" WITH (FORCE)", admin);
            drop.ExecuteNonQuery();
        }
    }
}

/// <summary>
/// Tests in the collection named service share one ServiceFixture, started once for all of them.
/// </summary>
[CollectionDefinition("service")]
public sealed class ServiceCollection : ICollectionFixture<ServiceFixture>
{
}
