/*
 * Checks the grid on Default.aspx by reading the rendered HTML. Headers reads the captions and
 * Rows reads each data row's cells. The tests cover the first render, a Save postback, and a
 * column moved by a header postback that must keep its place after a later postback. That last
 * test depends on the grid keeping its column order in view state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace IE9test.Tests
{
    [Collection("site")]
    public class GridTests(Site site)
    {
        private static readonly string[] Cities = { "Hyderabad", "Vizag", "Chennai", "Bangalore", "Mumbai", "Srinagar" };

        /// <summary>
        /// Skips the optional "&lt;a …&gt;&amp;lt;&lt;/a&gt; " prefix that comes before every
        /// caption but the first when moving on the server is allowed.
        /// </summary>
        private static string[] Headers(Answer page) =>
            Regex.Matches(page.Body, @"<th[^>]*>(?:<a[^>]*>&lt;</a> )?([^<]*)</th>").Select(m => m.Groups[1].Value).ToArray();

        /// <summary>
        /// Only rows whose first cell is a td match, so the header row of th cells is left out.
        /// </summary>
        private static List<string[]> Rows(Answer page) =>
            Regex.Matches(page.Body, @"<tr>\s*(<td.*?)</tr>", RegexOptions.Singleline)
                .Select(row => Regex.Matches(row.Groups[1].Value, @"<td[^>]*>(.*?)</td>").Select(c => c.Groups[1].Value).ToArray())
                .ToList();

        [Fact]
        public void First_request_shows_three_columns_and_six_rows()
        {
            var page = new Client(site).Get("/Default.aspx");
            // " State" keeps its leading space as the page renders it.
            Assert.Equal(new[] { "Country", " State", "City" }, Headers(page));
            var rows = Rows(page);
            Assert.Equal(Cities, rows.Select(r => r[2]));
            Assert.All(rows, r => Assert.Equal(new[] { "<input type=\"checkbox\" />", "<input type=\"checkbox\" />" }, r.Take(2)));
        }

        [Fact]
        public void Save_postback_keeps_columns_and_rows()
        {
            var page = new Client(site).Post("/Default.aspx", new() { ["btSave"] = "Save" });
            Assert.Equal(new[] { "Country", " State", "City" }, Headers(page));
            Assert.Equal(Cities, Rows(page).Select(r => r[2]));
        }

        [Fact]
        public void Moved_column_keeps_its_place_across_postbacks()
        {
            var client = new Client(site);
            var page = client.Get("/Default.aspx");
            // Argument 2 is the third column's move link, so posting it swaps State and City and
            // leaves City at index 1.
            var move = Regex.Match(page.Body, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;2&#39;\)");
            page = client.Post("/Default.aspx", new() { ["__EVENTTARGET"] = move.Groups[1].Value, ["__EVENTARGUMENT"] = "2" }, page.Body);
            Assert.Equal(new[] { "Country", "City", " State" }, Headers(page));
            Assert.Equal(Cities, Rows(page).Select(r => r[1]));
            page = client.Post("/Default.aspx", new() { ["btNew"] = "New" }, page.Body);
            Assert.Equal(new[] { "Country", "City", " State" }, Headers(page));
            Assert.Equal(Cities, Rows(page).Select(r => r[1]));
        }
    }
}
