/*
 * Runs one web application through start.sh as a child process, blocks until its home page
 * answers, then lets tests send HTTP requests and query its SQLite file directly. Dispose stops
 * the script's whole process group.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using Mono.Data.Sqlite;

namespace Solrilio.Tests
{
    /// <summary>
    /// One program started as README starts it (bash start.sh PART), on a fresh database, for the
    /// tests of one class; stopped with its whole process group.
    /// </summary>
    public abstract class Server : IDisposable
    {
        internal static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        readonly Process process;
        readonly string database;
        /// <summary>
        /// Redirects are not followed, so Post can return the Location header instead of the page
        /// behind it.
        /// </summary>
        public readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(3) };

        protected Server(string part, string folder)
        {
            database = Path.Combine(Root, folder, "src/App_Data/solrilio.db");
            var start = new ProcessStartInfo("setsid", "bash start.sh " + part) { WorkingDirectory = Root, UseShellExecute = false };
            start.EnvironmentVariables["SOLRILIO_FRESH"] = "1";
            process = Process.Start(start);
            // The port is 80 plus the part without its first digit: "003" gives 8003.
            Http.BaseAddress = new Uri("http://127.0.0.1:80" + part.Substring(1) + "/");
            // Up to 240 tries half a second apart; a refused connection surfaces as
            // AggregateException from Result and, like any status other than OK, means try again.
            for (int i = 0; i < 240; i++)
            {
                try
                {
                    if (Http.GetAsync("").Result.StatusCode == HttpStatusCode.OK) return;
                }
                catch (AggregateException) { }
                Thread.Sleep(500);
            }
            throw new TimeoutException("start.sh " + part + " did not answer");
        }

        public string Get(string url, params string[] header)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            // A header is added only when exactly a name and a value are given; any other count is
            // ignored.
            if (header.Length == 2) request.Headers.Add(header[0], header[1]);
            return Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts a form (name=value&amp;...); answers the page shown, or the address redirected to.
        /// </summary>
        public string Post(string url, string form)
        {
            var answer = Http.PostAsync(url, new StringContent(form, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
            return answer.Headers.Location != null ? "-> " + answer.Headers.Location : answer.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row: null when
        /// no row matches, DBNull.Value for an SQL NULL.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // setsid gave the script its own process group; the minus before the id signals that
            // whole group, then the script itself gets up to ten seconds to exit.
            Process.Start("kill", "-TERM -- -" + process.Id).WaitForExit();
            process.WaitForExit(10000);
        }
    }

    public class Server004 : Server { public Server004() : base("004", "TelerikMvcApplication1") { } }

    public class Server003 : Server { public Server003() : base("003", "Solrilio") { } }
}
