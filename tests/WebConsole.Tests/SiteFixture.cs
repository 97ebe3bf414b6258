using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Starts the built site with start.sh on a free port and a fresh database, for all tests.</summary>
    public sealed class SiteFixture : IDisposable
    {
        /// <summary>
        /// Found once by walking up from the test binaries to the folder holding start.sh;
        /// ServiceRun uses it too.
        /// </summary>
        public static readonly string Root = FindRoot();
        private readonly Process site;
        /// <summary>
        /// Passed to start.sh as WEBCONSOLE_DATA. Sql reads webconsole.db in this folder, and
        /// Dispose deletes the folder.
        /// </summary>
        internal readonly string data = Path.Combine(Path.GetTempPath(), "webconsole-tests-" + Guid.NewGuid().ToString("N"));
        public readonly Uri BaseAddress;

        /// <summary>
        /// Picks a free port by binding to port 0 and releasing it, starts the site with start.sh
        /// on that port, and then polls it.
        /// </summary>
        public SiteFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
            var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh") + " " + port) { UseShellExecute = false };
            start.EnvironmentVariables["WEBCONSOLE_DATA"] = data;
            site = Process.Start(start);
            // Tries once a second for up to 120 seconds. A refused connection surfaces from Result
            // as an AggregateException and is ignored, and any status below 500 counts as started.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    using (var client = new HttpClient())
                        if ((int)client.GetAsync(BaseAddress + "BrowserNotSupported.aspx").Result.StatusCode < 500) return;
                }
                catch (AggregateException) { }
                Thread.Sleep(1000);
            }
            throw new TimeoutException("the site did not start");
        }

        /// <summary>A client that signs in as DOMAIN\name through the sign-in stand-in's header.</summary>
        public HttpClient As(string user)
        {
            // Auto-redirect is off so tests can assert on 302 answers. The X-Remote-User header is
            // how the site learns who is signed in.
            var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = BaseAddress };
            client.DefaultRequestHeaders.Add("X-Remote-User", user);
            return client;
        }

        public string Get(string user, string path)
        {
            using (var client = As(user))
            {
                var response = client.GetAsync(path).Result;
                // Get is only for pages the user may see; any other status fails the test.
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>Posts the form (name, value, name, value ...) as DOMAIN\name and returns the answer.</summary>
        public string Post(string user, string path, params string[] fields)
        {
            var form = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            // Fields are read in pairs, with each even index a name and the next a value.
            for (int i = 0; i < fields.Length; i += 2) form.Add(new System.Collections.Generic.KeyValuePair<string, string>(fields[i], fields[i + 1]));
            using (var client = As(user))
                return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The site-relative path of the one compiled page under the folder whose name ends so
        /// (read from the build's bin/*.compiled mapping).</summary>
        public string MappedPath(string folder, string ending)
        {
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "out", "site", "bin"), "*.compiled"))
            {
                // The folder text becomes part of the pattern as given, while the ending is
                // escaped. The match ends at the first quote and must not contain a slash after
                // the folder.
                var match = Regex.Match(File.ReadAllText(file), "virtualPath=\"(" + folder + "[^\"/]*" + Regex.Escape(ending) + ")\"");
                // The leading slash is removed so the path can be used relative to the client's
                // BaseAddress.
                if (match.Success) return match.Groups[1].Value.TrimStart('/');
            }
            throw new FileNotFoundException(folder + "*" + ending);
        }

        /// <summary>Runs SQL against the site's database and returns the first value.</summary>
        public object Sql(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(data, "webconsole.db")))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Sends TERM to the process that start.sh started, then waits up to ten seconds before
            // deleting the data folder.
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(10000);
            Directory.Delete(data, true);
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    /// <summary>
    /// Every test class in the "site" collection shares one SiteFixture, and so one running site
    /// and one database.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
