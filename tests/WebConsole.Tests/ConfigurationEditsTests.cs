/*
 * Drives configuration edits the way the pages' scripts post them, then checks both the JSON
 * answers and the rows left in the database. Asset groups are created and deleted through the
 * asset groups actions page, whose answers carry the new group's id. Package share locations are
 * added, edited in their dialog and renamed in place, and an e-mail report row is given a mail
 * group. The dashboard tests place two chart widgets on a new tab and open a procedure report from
 * the all-reports widget.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The configuration pages' deletes, in-place renames and edit dialogs as their scripts post them (asset
    /// groups, package share locations, e-mail report rows), and the dashboard's chart and all-reports widgets.</summary>
    [Collection("site")]
    public class ConfigurationEditsTests
    {
        private const string Admin = @"CONSOLE\admin";
        /// <summary>
        /// Action names are appended to this query string; the same actions page also serves the IP
        /// range locations.
        /// </summary>
        private const string Actions = "configuration/Assetgroups/AssetgroupsActions.aspx?action=";
        private readonly SiteFixture site;

        public ConfigurationEditsTests(SiteFixture site)
        {
            this.site = site;
        }

        // A new group's id: a static group's row ends with it, a dynamic group's has two empty cells after it.
        private static string Id(string answer) => Regex.Match(answer, ",(\\d+)(,\"\",\"\")?\\]\\]").Groups[1].Value;

        [Fact]
        public void StaticAndDynamicGroupsAreDeletedWithTheirMembersEachByItsOwnLink()
        {
            // Id parses each add's answer: an answer ending in ,42,"",""]] gives 42, and one
            // ending in ,41]] gives 41.
            string group = Id(site.Post(Admin, Actions + "frmAddGroup", "groupname", "Delete 29"));
            string dynamic = Id(site.Post(Admin, Actions + "addDynamicGroup", "groupname", "Delete dyn 29"));
            // Asset 1 is linked into the static group so the test can check that the group's
            // delete removes its links too.
            site.Sql("INSERT INTO tblAssetGroupLink (AssetGroupID, AssetID) VALUES (" + group + ", 1)");
            // The dynamic groups' link leaves a static group alone.
            site.Post(Admin, Actions + "deldynassetgroup", "groupID", group, "groupName", "Delete 29");
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM tblAssetGroups WHERE AssetGroupID = " + group));
            // Deleting the static group answers the error-free JSON envelope with an empty
            // AddedRows.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}", site.Post(Admin, Actions + "delassetgroup", "groupID", group));
            site.Post(Admin, Actions + "deldynassetgroup", "groupID", dynamic, "groupName", "Delete dyn 29");
            // Both groups are gone, and the static group's link rows went with it.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tblAssetGroups WHERE AssetGroupID IN (" + group + ", " + dynamic + ")"));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tblAssetGroupLink WHERE AssetGroupID = " + group));
            Assert.DoesNotContain("Delete 29", site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
        }

        [Fact]
        public void DynamicGroupIsRenamedInPlaceButNotToNothing()
        {
            string id = Id(site.Post(Admin, Actions + "addDynamicGroup", "groupname", "Laptops 29"));
            // A value of one space counts as no name, so the rename is refused with Error true.
            Assert.Contains("\"Error\":true", site.Post(Admin, Actions + "dynAssetGroupTbl", "value", " ", "originalvalue", "Laptops 29", "groupID", id));
            // The answer echoes the new name HTML-encoded (& as &amp;), and the groups page then
            // shows that same encoded text in the group's cell.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"Notebooks &amp; tablets 29\"]]}",
                site.Post(Admin, Actions + "dynAssetGroupTbl", "value", "Notebooks & tablets 29", "originalvalue", "Laptops 29", "groupID", id, "action", "dynAssetGroupTbl"));
            Assert.Contains("<td axis=\"groupName\">Notebooks &amp; tablets 29</td>", site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
        }

        [Fact]
        public void PackageShareLocationIsEditedInItsDialogAndRenamedInPlace()
        {
            site.Post(Admin, Actions + "frmaddiprangelocation", "IPLocation", "Depot 29", "StartIP", "10.29.0.1", "EndIP", "10.29.0.99");
            // The dialog is addressed by the range's start and end, which identify the location
            // just added.
            string edit = Actions + "editIPLocation&startIP=10.29.0.1&endIP=10.29.0.99";
            Assert.Contains("name=\"IPLocation\" class=\"required\" style=\"width: 250px;\" value=\"Depot 29\"", site.Get(Admin, edit));
            // The edited row lists the new name and the new range, then two nulls, then the start
            // and end it had before the edit, then 1.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"Store 29\",\"10.29.0.1\",\"10.29.0.200\",null,null,\"10.29.0.1\",\"10.29.0.99\",\"1\"]]}",
                site.Post(Admin, edit, "IPLocation", "Store 29", "StartIP", "10.29.0.1", "EndIP", "10.29.0.200"));
            site.Post(Admin, Actions + "iprangelocations", "value", "Shop 29", "originalvalue", "Store 29", "Realstart", "10.29.0.1", "Realend", "10.29.0.200",
                "PackageShare", "", "ShareUsername", "");
            Assert.Contains("<td axis=\"IPLocation\" >Shop 29</td>", site.Get(Admin, "deployment/PackageShares.aspx"));
        }

        [Fact]
        public void AddedReportRowOffersTheMailGroupsAndTakesOneWithoutAReload()
        {
            const string alerts = "configuration/Emailalerts/";
            // A scan server row is inserted because the mail group and the report are both added
            // under the server name EDITSRV29.
            site.Sql("INSERT INTO tsysasservers (servername) VALUES ('EDITSRV29')");
            site.Post(Admin, alerts + "Emailactions.aspx?action=addmailgroup", "Mailgroup", "Ops 29", "Members", "ops@mail.test", "servername", "EDITSRV29");
            Assert.Contains("\"Error\":false", site.Post(Admin, alerts + "Mailreports.aspx?servername=EDITSRV29", "reportquery", "web50AssetsWithScanningIssues"));
            // The add fetches the page again and shows the new row as it is drawn there.
            string page = alerts + "default.aspx?server=EDITSRV29";
            string row = Regex.Match(site.Get(Admin, page), "<tr id=\"web50AssetsWithScanningIssues\" class=\"reportrow\">.*?</tr>", RegexOptions.Singleline).Value;
            // The new row's select must already offer the mail group added above.
            Assert.Contains("<option value=\"Ops 29\" >Ops 29</option>", row);
            using (var client = site.As(Admin))
            {
                // The edit is posted with the alerts page as referrer, as a browser on that page
                // would send it.
                client.DefaultRequestHeaders.Referrer = new Uri(site.BaseAddress, page);
                var posted = new Dictionary<string, string> { { "Reportquery", "web50AssetsWithScanningIssues" }, { "Reporttitle", "Assets with scanning issues" },
                    { "row_id", "web50AssetsWithScanningIssues" }, { "action", "edittsysreports" }, { "Mailgroup", "Ops 29" } };
                client.PostAsync(alerts + "Emailactions.aspx?action=edittsysreports", new FormUrlEncodedContent(posted)).Wait();
            }
            // The mail group chosen in the edit is stored on the server's report row.
            Assert.Equal("Ops 29", site.Sql("SELECT Mailgroup FROM tsysreports WHERE Servername = 'EDITSRV29'"));
        }

        [Fact]
        public void TwoChartsOnOneTabBothDrawAfterTheSecondIsPlaced()
        {
            // AddTabs answers the new tab's id in the Emsg field.
            string tab = Regex.Match(site.Post(Admin, "AddTabs.aspx", "tabname", "Charts 29"), "\"Emsg\":\"(\\d+)\"").Groups[1].Value;
            string chart = site.Sql("SELECT controlid FROM tsyswebwidgets WHERE url = 'Widgets/Chart.aspx'").ToString();
            string reportId = site.Sql("SELECT reportid FROM report WHERE ReportTitle = 'Assets by type'").ToString();
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('two charts pc')");
            try
            {
                // GetWidgets answers text separated by |; its first field is used as the placed
                // widget's TabControlID.
                string first = site.Post(Admin, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", chart, "column", "1", "tabID", tab).Split('|')[0];
                // Only the first chart is configured, as a bar chart of the report; the second is
                // placed after it.
                site.Post(Admin, "Widgets/Chart.aspx?TabControlID=" + first, "report", reportId, "charttype", "bar", "txtshowtop", "10", "txtheight", "200");
                string second = site.Post(Admin, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", chart, "column", "2", "tabID", tab).Split('|')[0];
                // Both charts must render type: 'bar', and the first must still draw after the
                // second has been placed.
                Assert.Contains("type: 'bar'", site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + second));
                Assert.Contains("type: 'bar'", site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + first));
            }
            finally
            {
                // The asset is removed even if an assertion fails.
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'two charts pc'");
            }
        }

        [Fact]
        public void ProcedureReportOpenedFromTheAllReportsWidgetAnswersItsTitle()
        {
            string widget = site.Get(Admin, "Widgets/AllReports.aspx?TabControlID=729");
            // The link is read from the widget's HTML. Its leading slash is dropped so it resolves
            // against the fixture's base address, and its &amp; is decoded.
            string link = WebUtility.HtmlDecode(Regex.Match(widget, "href=\"/(Report/report.aspx\\?det=Web50getdomain[^\"]*)\"").Groups[1].Value);
            Assert.Contains("<h1 class=\"reporttitle\">Assets in a domain</h1>", site.Get(Admin, link));
        }
    }
}
