/*
 * Provides the shared fixture for all test classes in the "site" collection, together with helpers
 * to open HTTP sessions and query the test database directly. The constructor picks three free
 * ports, builds the connection string, then starts the product copy and the behind copy in that
 * order; each Start blocks until its server answers. Both copies point at the same database port
 * and data folder, so every test sees and changes the same data. Dispose closes the browser, stops
 * the servers in reverse start order, and removes the temporary work folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using MySqlConnector;
using Xunit;

namespace EA.Tests
{
    /// <summary>
    /// xUnit gives every class marked [Collection("site")] the same Site instance and runs those
    /// classes one after another rather than in parallel.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>
    /// Starts, with the project's start.sh, a database of its own from the schema and seed, a copy of
    /// the site (the product) and a copy that begins behind the licence check (tests/BehindCheck), on
    /// free ports, and stops them all at the end.
    /// </summary>
    public class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// A fresh folder per run holds both site copies and the data folder; Dispose deletes it.
        /// </summary>
        private readonly string _work = Path.Combine(Path.GetTempPath(), "ea-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> _servers = new List<Process>();
        private readonly string _connection;
        public readonly string Product, Behind;
        private Browser _browser;

        /// <summary>One headless browser for the tests, started when first asked for.</summary>
        public Browser Browser => _browser ??= new Browser();

        public Site()
        {
            Directory.CreateDirectory(_work);
            // All three ports are chosen before anything starts, so each server is started with
            // its final port.
            int dbPort = FreePort(), productPort = FreePort(), behindPort = FreePort();
            // Rows and Value use this string; it names the same port that is written into both
            // copies' web.config.
            _connection = $"Server=127.0.0.1;Port={dbPort};Database=EA;User ID=ea;Password=ea";
            Product = Start("product", productPort, dbPort, false);
            Behind = Start("behind", behindPort, dbPort, true);
        }

        private static string FindRoot()
        {
            var dir = AppContext.BaseDirectory;
            // Walks up from the test binaries' folder, one parent at a time, until a folder
            // containing start.sh is found.
            while (!File.Exists(Path.Combine(dir, "start.sh")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the OS choose a free port, which is read back and released at
            // once.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private string Start(string name, int port, int dbPort, bool behindCheck)
        {
            var site = Path.Combine(_work, name);
            // WaitForExit makes sure the copy is complete before its web.config is read.
            Process.Start("cp", new[] { "-r", Path.Combine(Root, "src", "EAs"), site }).WaitForExit();
            // The copy's web.config is pointed at this run's database by replacing the port it
            // ships with.
            var config = File.ReadAllText(Path.Combine(site, "web.config")).Replace("Port=3307", "Port=" + dbPort);
            if (behindCheck)
            {
                File.Copy(Path.Combine(Root, "tests", "BehindCheck", "bin", "Debug", "net48", "BehindCheck.dll"), Path.Combine(site, "bin", "BehindCheck.dll"));
                // The module is registered by inserting an httpModules block right after the
                // opening system.web tag.
                config = config.Replace("<system.web>", "<system.web><httpModules><add name=\"BehindCheck\" type=\"BehindCheck.BehindCheckModule, BehindCheck\" /></httpModules>");
            }
            File.WriteAllText(Path.Combine(site, "web.config"), config);
            // Through setsid, start.sh runs in a new session whose process group id is this
            // process's id, which is what Dispose signals.
            var start = new ProcessStartInfo("setsid", new[] { "bash", Path.Combine(Root, "start.sh") }) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["SITE"] = site;
            start.Environment["PORT"] = port.ToString();
            start.Environment["DATA"] = Path.Combine(_work, "data");
            start.Environment["NO_BUILD"] = "1";
            _servers.Add(Process.Start(start));
            var url = $"http://127.0.0.1:{port}/";
            using var http = new HttpClient();
            // Polls the expired page every 500 ms. Connection errors are swallowed only within the
            // first two minutes; after that the AggregateException escapes and the fixture fails.
            // A non-success answer just keeps it polling.
            for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(500))
            {
                try
                {
                    if (http.GetAsync(url + "expired").Result.IsSuccessStatusCode)
                    {
                        return url;
                    }
                }
                catch (AggregateException) when (waited.Elapsed < TimeSpan.FromMinutes(2))
                {
                }
            }
        }

        public void Dispose()
        {
            _browser?.Dispose();
            foreach (var server in Enumerable.Reverse(_servers))
            {
                // The negative id sends TERM to the whole process group started by start.sh; each
                // server then gets up to 20 seconds to exit.
                Process.Start("kill", new[] { "-TERM", "--", "-" + server.Id }).WaitForExit();
                server.WaitForExit(20000);
            }
            Directory.Delete(_work, true);
        }

        /// <summary>A browser's session: its own cookies, no automatic redirects.</summary>
        public HttpClient Client(bool behindCheck = true)
        {
            // A separate cookie container per client keeps sessions apart; behindCheck defaults to
            // true, so callers get the behind copy unless they ask otherwise.
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            return new HttpClient(handler) { BaseAddress = new Uri(behindCheck ? Behind : Product) };
        }

        /// <summary>A session signed in through ~/login as the given user.</summary>
        public HttpClient SignedIn(string user = "tester", bool behindCheck = true)
        {
            var client = Client(behindCheck);
            var token = Data.Token(client.GetStringAsync("login").Result);
            var answer = client.PostAsync("login", Form("__RequestVerificationToken", token, "user", user)).Result;
            // A successful sign-in is recognised only by the 302 answer.
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            return client;
        }

        public static FormUrlEncodedContent Form(params string[] pairs)
        {
            // Arguments are read as name, value pairs; an odd trailing argument is dropped by the
            // integer division, so Form("a", "1", "b") sends only a=1.
            return new FormUrlEncodedContent(Enumerable.Range(0, pairs.Length / 2).Select(i => new KeyValuePair<string, string>(pairs[2 * i], pairs[2 * i + 1])));
        }

        public List<object[]> Rows(string sql, params object[] args)
        {
            using var connection = new MySqlConnection(_connection);
            connection.Open();
            using var command = new MySqlCommand(sql, connection);
            for (int i = 0; i < args.Length; i++)
            {
                // The parameters are named @0, @1 and so on, matching the positional placeholders
                // callers write, as in "id=@0".
                command.Parameters.AddWithValue("@" + i, args[i]);
            }
            using var reader = command.ExecuteReader();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return rows;
        }

        public object Value(string sql, params object[] args)
        {
            // Returns the first column of the first row, or null when the query returns no rows.
            return Rows(sql, args).Select(row => row[0]).FirstOrDefault();
        }
    }
}
