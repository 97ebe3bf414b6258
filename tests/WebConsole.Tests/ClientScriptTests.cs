/*
 * Checks that the script references in the pages resolve. The pages cover the dashboard, the
 * configuration pages and pages under several masters. Each one is fetched as the administrator
 * and must reference jquery-ui. Every <script src> in it is then requested, resolved against the
 * page's own URL, and must answer 200 with a JavaScript content type and a body that is not empty.
 * A second test reads the generated configuration-table script and checks two fixed snippets in
 * it.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The scripts that the pages load in a browser: those that the masters add and those that the pages name.</summary>
    [Collection("site")]
    public class ClientScriptTests
    {
        private readonly SiteFixture site;

        public ClientScriptTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void EveryScriptThatTheDashboardTheConfigurationPageAndAPageOfEachMasterNameIsServed()
        {
            // An asset is inserted so that the history page has an AssetID to show.
            site.Sql("INSERT INTO tblAssets (AssetName, Firstseen) VALUES ('script pc', '2026-11-01 08:15:00')");
            object asset = site.Sql("SELECT MAX(AssetID) FROM tblAssets WHERE AssetName = 'script pc'");
            string[] pages =
            {
                "Default.aspx", "configuration/Default.aspx", "configuration/Api/HelpdeskApi.aspx", "configuration/WebUsers/Default.aspx",
                "hist.aspx?AssetID=" + asset, "Software/licenses/licensecalcSQL.aspx", "Scanning/CustomOidScanning/Default.aspx",
                "deployment/PackageShares.aspx", "Assets/Echo/EchoAssets.aspx", "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx",
            };
            int scripts = 0;
            using (var client = site.As(@"CONSOLE\admin"))
                foreach (string page in pages)
                {
                    // Resolving src against the page's URL, not the site root, lets relative paths
                    // work from pages in subfolders.
                    var pageUri = new Uri(site.BaseAddress, page);
                    string html = site.Get(@"CONSOLE\admin", page);
                    Assert.Contains("/js/jquery-ui.min.js", html);
                    foreach (Match script in Regex.Matches(html, "<script[^>]*\\ssrc=\"([^\"]+)\""))
                    {
                        // HtmlDecode turns &amp; in an src attribute back into & before the
                        // request is made.
                        var response = client.GetAsync(new Uri(pageUri, WebUtility.HtmlDecode(script.Groups[1].Value))).Result;
                        Assert.True(response.StatusCode == HttpStatusCode.OK, page + ": " + script.Groups[1].Value + " answers " + response.StatusCode);
                        Assert.Contains("javascript", response.Content.Headers.ContentType.MediaType);
                        Assert.NotEqual("", response.Content.ReadAsStringAsync().Result.Trim());
                        scripts++;
                    }
                }
            // With 10 pages, this requires more than 80 script requests in all, so a pattern that
            // finds too few tags fails here.
            Assert.True(scripts > pages.Length * 8);
        }

        [Fact]
        public void ConfigurationTablesLeaveTheCellsOfSelectsAndBoxesAsTheyAreAndRunThePagesCallbackOnTheDocument()
        {
            // Such a cell's control posts itself (the e-mail alerts' report rows); the callbacks look up from this (the role filter).
            string script = site.Get(@"CONSOLE\admin", "js/ConfigTable.js.aspx");
            Assert.Contains("cells.filter(\"[axis]:not(.lock, .dummy, :has(select, input:checkbox))\").editable(", script);
            Assert.Contains("callback: typeof callback === \"function\" ? callback.bind(document) : null", script);
        }
    }
}
