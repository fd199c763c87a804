/*
 * Starts the site once for all test classes in the "site" collection and gives tests an HTTP
 * visitor for it. Site walks up from the test output folder to find run.sh, then picks a free
 * loopback port. It starts the script with PORT set and polls About.aspx until the site answers.
 * Dispose sends SIGTERM and waits for the exit. Client.Post rebuilds an ASP.NET postback from a
 * page's hidden fields, and Answer exposes status, Location, body and visible text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace IE9test.Tests
{
    /// <summary>Starts the site with ./run.sh on a free port and stops it at the end.</summary>
    public sealed class Site : IDisposable
    {
        private readonly Process process;
        public readonly string Root;

        public Site()
        {
            string dir = AppContext.BaseDirectory;
            // If no folder up to the root holds run.sh, GetDirectoryName eventually gives null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "run.sh")))
                dir = Path.GetDirectoryName(dir);
            // Port 0 makes the system choose a free port, and the listener is stopped at once so
            // the site can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Root = "http://127.0.0.1:" + port;
            var start = new ProcessStartInfo("bash", "run.sh") { WorkingDirectory = dir };
            start.Environment["PORT"] = port.ToString();
            process = Process.Start(start);
            var client = new Client(this);
            // Retries once a second. The filter swallows a failed request only within four minutes
            // and while the script is running; after that the exception escapes and the fixture
            // fails. A successful GET returns.
            for (var until = DateTime.Now.AddMinutes(4); ; Thread.Sleep(1000))
                try { client.Get("/About.aspx"); return; }
                catch (HttpRequestException) when (DateTime.Now < until && !process.HasExited) { }
        }

        public void Dispose()
        {
            // Signals the script's process by id, waits for kill itself, then waits for the script
            // to exit.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    public record Answer(int Status, string Location, string Body)
    {
        /// <summary>
        /// Removes tags, collapses whitespace runs to one space, then decodes entities, so
        /// assertions can match visible text such as "Welcome u…!".
        /// </summary>
        public string Text => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Body, "<[^>]+>", ""), @"\s+", " "));
    }

    /// <summary>A visitor with its own cookies, who follows no redirect by itself.</summary>
    public class Client
    {
        private readonly HttpClient http;
        private readonly Site site;

        public Client(Site site)
        {
            this.site = site;
            // Redirects stay visible as Location, and each instance gets its own cookie jar.
            http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });
            http.Timeout = TimeSpan.FromMinutes(3);
        }

        public Answer Get(string url) => Send(url, null);

        /// <summary>Posts the form of the page at url back, with the fields whose names end in the keys set.</summary>
        public Answer Post(string url, Dictionary<string, string> fields, string page = null)
        {
            page ??= Get(url).Body;
            // Collects hidden inputs such as view state with their values decoded. The pattern
            // only matches the attribute order type, name, id, value.
            var form = Regex.Matches(page, @"<input type=""hidden"" name=""([^""]+)"" id=""[^""]*"" value=""([^""]*)""")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            var names = Regex.Matches(page, @"name=""([^""]+)""").Select(m => m.Groups[1].Value).ToList();
            foreach (var field in fields)
                form[field.Key.StartsWith("__") ? field.Key : names.Single(n => n.EndsWith("$" + field.Key))] = field.Value;
            // Only hidden fields and the given fields are sent, so other visible inputs are left
            // out of the post.
            return Send(url, new FormUrlEncodedContent(form));
        }

        private Answer Send(string url, HttpContent content)
        {
            var request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, site.Root + url) { Content = content };
            var response = http.Send(request);
            // OriginalString keeps Location as the server sent it, such as "/About.aspx", without
            // making it absolute.
            return new Answer((int)response.StatusCode, response.Headers.Location?.OriginalString,
                response.Content.ReadAsStringAsync().Result);
        }
    }

    [Collection("site")]
    public class AboutTests(Site site)
    {
        [Fact]
        public void About_answers_through_the_master_page()
        {
            var about = new Client(site).Get("/About.aspx");
            Assert.Equal(200, about.Status);
            Assert.Contains("<h2>About</h2>", about.Body);
            // \w* lets the id carry whatever prefix the master page gives its controls.
            Assert.Matches(@"<a id=""\w*HeadHomeLink"" href=""Default.aspx"">Home</a>", about.Body);
            Assert.Matches(@"<a id=""\w*HeadAboutLink"" href=""About.aspx"">About</a>", about.Body);
            Assert.Contains(@"<a href=""Account/Login.aspx"">Log In</a>", about.Body);
        }
    }
}
