/*
 * Calls a range of page handlers directly, as the admin account and as the unprivileged
 * CONSOLE\nobody account, and checks both the replies and the stored rows. Most tests seed their
 * own rows and remove them in a finally block, because the "site" collection shares one
 * SiteFixture and its database across classes. A refusal shows here as an "Error":true reply with
 * the row unchanged, a 302 redirect for the unprivileged account, or an empty body.
 */
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>More server halves of the pages' forms and buttons: Asset Radar, agent assets, database options, the SQL
    /// licence export, the hover popup and the user picture upload.</summary>
    [Collection("site")]
    public class MoreHandlerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public MoreHandlerTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AssetRadarPollAnswersTheServersStateAndChangesWaitForTheLicence()
        {
            const string actions = "Scanning/AssetRadar/AssetRadarActions.aspx";
            // Servicelastpolled is set to the database's current local time, and the poll then
            // reports IsServiceRunning as "1".
            site.Sql("INSERT INTO tsysasservers (servername, Servicelastpolled, IsAssetRadarEnabled, IsAssetRadarCompatible, CheckAssetRadarCompatibilityNow) " +
                "VALUES ('RADARSRV1', datetime('now', 'localtime'), 2, 1, 0)");
            try
            {
                // This action is named in the form, not the query string, and the answer holds a
                // Columns list plus one state object per server.
                string state = site.Post(Admin, actions, "action", "getdataforservers", "servername", "RADARSRV1");
                Assert.Contains("\"Columns\":[\"RADARSRV1\"]", state);
                Assert.Contains("\"RADARSRV1\":{\"IsServiceRunning\":\"1\",\"IsAssetRadarEnabled\":2,\"IsAssetRadarCompatible\":\"1\",\"AssetRadarCompatibleLastScanned\":\"\"", state);
                // Both changes are refused with Error true; the queries after them show that the
                // seeded values 2 and 0 were kept.
                Assert.Contains("\"Error\":true", site.Post(Admin, actions, "action", "enableassetradar", "servername", "RADARSRV1", "mode", "0", "enableinterfaces", "0"));
                Assert.Contains("\"Error\":true", site.Post(Admin, actions + "?action=checkcompatibility&servername=RADARSRV1"));
                Assert.Equal("2", site.Sql("SELECT IsAssetRadarEnabled FROM tsysasservers WHERE servername = 'RADARSRV1'").ToString());
                Assert.Equal("0", site.Sql("SELECT CAST(CheckAssetRadarCompatibilityNow AS INTEGER) FROM tsysasservers WHERE servername = 'RADARSRV1'").ToString());
            }
            finally
            {
                // The server row is removed even when an assertion fails, so the shared database
                // does not keep RADARSRV1.
                site.Sql("DELETE FROM tsysasservers WHERE servername = 'RADARSRV1'");
            }
        }

        [Fact]
        public void AgentAssetChangesNeedThePermissionAndTheLicence()
        {
            // The asset is seeded enabled, and both refused requests below must leave Enabled at
            // 1.
            site.Sql("INSERT INTO tblEchoAssets (AssetName, Enabled) VALUES ('AGENT-KEEP', 1)");
            string id = site.Sql("SELECT EchoAssetID FROM tblEchoAssets WHERE AssetName = 'AGENT-KEEP'").ToString();
            // CONSOLE\nobody's delete is answered with 302 Found instead of a JSON reply.
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(System.Net.HttpStatusCode.Found, client.PostAsync("Scanning/Echo/EchoActions.aspx?action=DeleteAssets",
                    new FormUrlEncodedContent(new Dictionary<string, string> { ["echoAssetIds"] = id })).Result.StatusCode);
            // Even the admin's enable with rel 0 is refused with Error true.
            Assert.Contains("\"Error\":true", site.Post(Admin, "Scanning/Echo/EchoActions.aspx?action=EnableAssets", "echoAssetIds", id, "rel", "0"));
            Assert.Equal("1", site.Sql("SELECT CAST(Enabled AS INTEGER) FROM tblEchoAssets WHERE AssetName = 'AGENT-KEEP'").ToString());
            site.Sql("DELETE FROM tblEchoAssets WHERE AssetName = 'AGENT-KEEP'");
        }

        [Fact]
        public void DatabaseOptionShrinksTheLogAndTheSizesListTheTables()
        {
            // The same handler URL switches the option on and off; the shrink field carries the
            // new state.
            const string shrink = "configuration/DatabaseOptions/Options.aspx?description=Shrink%20database%20log&action=shrinkLog";
            // This markup of the checked ShrinkLog box on the database server page is how the
            // stored state is read.
            const string checkbox = "id=\"ShrinkLog\" checked";
            try
            {
                site.Post(Admin, shrink, "shrink", "true");
                Assert.Contains(checkbox, site.Get(Admin, "configuration/DatabaseServer/Default.aspx"));
                // The sizes action renders one table row per table, and tbl_Sites shows 1 in its
                // second cell; the finally block empties tbl_Sites afterwards.
                Assert.Contains("<tr><td>tbl_Sites</td><td>1</td>", site.Get(Admin, "configuration/DatabaseServer/options.aspx?action=getsizes"));
                // The unprivileged post to switch the option off gets a redirect, and the next
                // check finds the box still checked.
                using (var client = site.As(@"CONSOLE\nobody"))
                    Assert.Equal(System.Net.HttpStatusCode.Found, client.PostAsync(shrink, new FormUrlEncodedContent(new Dictionary<string, string> { ["shrink"] = "false" })).Result.StatusCode);
                Assert.Contains(checkbox, site.Get(Admin, "configuration/DatabaseServer/Default.aspx"));
                // Only the admin's post clears the box.
                site.Post(Admin, shrink, "shrink", "false");
                Assert.DoesNotContain(checkbox, site.Get(Admin, "configuration/DatabaseServer/Default.aspx"));
            }
            finally
            {
                site.Sql("DELETE FROM tbl_Sites");
            }
        }

        [Fact]
        public void HoverPopupShowsTheAssetOrTheUserThatTheRelNames()
        {
            // Seeds one row per popup kind: an asset with a type of its own (9901), a directory
            // user and a helpdesk user.
            site.Sql("INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (9901, 'Hover type')");
            site.Sql("INSERT INTO tblAssets (AssetName, Assettype, IPAddress) VALUES ('HOVERPC1', 9901, '10.9.9.1')");
            string asset = site.Sql("SELECT AssetID FROM tblAssets WHERE AssetName = 'HOVERPC1'").ToString();
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Title) VALUES ('h user', 'HOVERDOM', 'Hover User', 'Tester')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('hduhover', 'HOVERDOM', 'Desk Hover', 'desk@hover.example')");
            string helpdeskUser = site.Sql("SELECT userid FROM htblusers WHERE username = 'hduhover'").ToString();
            try
            {
                // The popup goes into the container that the master holds for it.
                Assert.Contains("<div id=\"load\"><div id=\"ac\"></div></div>", site.Get(Admin, "Default.aspx"));
                // A bare asset id in comp shows that asset's name, type name and IP address.
                string popup = site.Get(Admin, "hoverasset.aspx?comp=" + asset);
                Assert.Contains("<b>HOVERPC1</b>", popup);
                Assert.Contains("<td class=\"lg\">Type:</td><td>Hover type</td>", popup);
                Assert.Contains("<td>10.9.9.1</td>", popup);
                // The rel's parts come URL-encoded, and the script encodes the whole rel once more.
                Assert.Contains("<td class=\"lg\">Title:</td><td>Tester</td>", site.Get(Admin, "hoverasset.aspx?comp=u%7C%7CHOVERDOM%7C%7Ch%2Buser"));
                // hdu with a user id selects a helpdesk user, recognised here by its e-mail
                // address.
                Assert.Contains("<td>desk@hover.example</td>", site.Get(Admin, "hoverasset.aspx?comp=hdu%7C%7C" + helpdeskUser));
                // The help text's angle brackets must come back HTML-encoded.
                site.Sql("INSERT INTO tsyshelptexts (helptopicid, text) VALUES (1, 'Keys of the <warranty> sites')");
                Assert.Contains("Keys of the &lt;warranty&gt; sites", site.Get(Admin, "hoverasset.aspx?comp=hpt%7C%7C1"));
                // For the unprivileged account the popup body comes back empty.
                Assert.Equal("", site.Get(@"CONSOLE\nobody", "hoverasset.aspx?comp=" + asset));
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'HOVERPC1'");
                site.Sql("DELETE FROM tsysAssetTypes WHERE AssetType = 9901");
                site.Sql("DELETE FROM tblADusers WHERE Userdomain = 'HOVERDOM'");
                site.Sql("DELETE FROM htblusers WHERE username = 'hduhover'");
            }
        }

        [Fact]
        public void UploadedUserPictureBecomesTheUsersThumbnail()
        {
            // pic+user is "pic user" with + for the space; the same user and domain select the
            // thumbnail later.
            const string upload = "UserActions.aspx?action=imgupload&username=pic+user&userdomain=UPLOADDOM";
            // The domain's picture folder under the built site, which the finally block deletes.
            string folder = System.IO.Path.Combine(SiteFixture.Root, "out", "site", "userpictures", "UPLOADDOM");
            byte[] picture;
            // An 8×8 solid red PNG, built in memory, serves as the picture.
            using (var red = new System.Drawing.Bitmap(8, 8))
            using (var png = new System.IO.MemoryStream())
            {
                using (var g = System.Drawing.Graphics.FromImage(red)) g.Clear(System.Drawing.Color.Red);
                red.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                picture = png.ToArray();
            }
            // Posts the same bytes as the FileText part under the given file name and returns the
            // reply text.
            string Send(string fileName)
            {
                using (var client = site.As(Admin))
                using (var form = new MultipartFormDataContent { { new ByteArrayContent(picture), "FileText", fileName } })
                    return client.PostAsync(upload, form).Result.Content.ReadAsStringAsync().Result;
            }
            try
            {
                // A GET of the upload URL renders the form with a FileText field.
                Assert.Contains("name=\"FileText\"", site.Get(Admin, upload));
                // The same bytes are refused under a .txt name and accepted under a .png name, so
                // here the file name alone decides.
                Assert.Contains("\"Error\":true", Send("red.txt"));
                Assert.Contains("\"Error\":false", Send("red.png"));
                // The thumbnail is fetched at size 8, and its middle pixel is checked against
                // thresholds, not exact red, so the test passes as long as the pixel stays mostly
                // red.
                using (var client = site.As(Admin))
                using (var thumbnail = new System.Drawing.Bitmap(client.GetStreamAsync("Thumbnail.aspx?user=pic+user&domain=UPLOADDOM&size=8").Result))
                    Assert.True(thumbnail.GetPixel(4, 4).R > 200 && thumbnail.GetPixel(4, 4).G < 60);
            }
            finally
            {
                // Removes the folder whether or not the asserts pass, so a rerun starts without
                // the picture.
                if (System.IO.Directory.Exists(folder)) System.IO.Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SqlLicenceExportHoldsTheShortfallAndTheUncoveredServers()
        {
            // XPCORES1 runs an edition that the per-core licence covers, with 8 cores; XPNOLIC1
            // runs an edition that no licence covers.
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('XPCORES1'), ('XPNOLIC1')");
            site.Sql("INSERT INTO tsysSqlServerEditions (Name) VALUES ('Export Enterprise'), ('Export Developer')");
            site.Sql("INSERT INTO tblSqlServers (AssetID, EditionID, Cores) SELECT AssetID, (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Export Enterprise'), 8 FROM tblAssets WHERE AssetName = 'XPCORES1'");
            site.Sql("INSERT INTO tblSqlServers (AssetID, EditionID) SELECT AssetID, (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Export Developer') FROM tblAssets WHERE AssetName = 'XPNOLIC1'");
            site.Sql("INSERT INTO tblSqlLicenses (License, TypeID, PricePerServer, PricePerTerm, Purchased) VALUES ('Export cores', 3, 0, 250.5, 6)");
            site.Sql("INSERT INTO tblSqlLicenseEditions (LicenseID, EditionID) SELECT MAX(LicenseID), (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Export Enterprise') FROM tblSqlLicenses");
            try
            {
                string export = site.Get(Admin, "exportlicenses.aspx?type=sql");
                // Worked figures: 8 cores in use minus 6 purchased leaves 2 short, and 2 × 250.5 =
                // 501. The non-capturing group pins the five empty cells between the licence name
                // and its data.
                Assert.Matches("Per core<.*?>Export cores<(?:/ss:Data></ss:Cell><ss:Cell /><ss:Cell /><ss:Cell /><ss:Cell /><ss:Cell>).*?>Core<.*?>250.5<.*?>8<.*?>6<.*?>2<.*?>501<", export);
                // The uncovered server is listed by edition and asset name under Missing licenses.
                Assert.Matches("Missing licenses.*>Export Developer<.*?>XPNOLIC1<", export);
                using (var client = site.As(Admin))
                    Assert.Equal(System.Net.HttpStatusCode.NotFound, client.GetAsync("exportlicenses.aspx?type=oracle").Result.StatusCode);
            }
            finally
            {
                // Rows that reference others are deleted before the rows they point at.
                site.Sql("DELETE FROM tblSqlLicenseEditions WHERE LicenseID IN (SELECT LicenseID FROM tblSqlLicenses WHERE License = 'Export cores')");
                site.Sql("DELETE FROM tblSqlLicenses WHERE License = 'Export cores'");
                // LIKE 'XP%1' matches both seeded assets, XPCORES1 and XPNOLIC1.
                site.Sql("DELETE FROM tblSqlServers WHERE AssetID IN (SELECT AssetID FROM tblAssets WHERE AssetName LIKE 'XP%1')");
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'XP%1'");
            }
        }
    }
}
