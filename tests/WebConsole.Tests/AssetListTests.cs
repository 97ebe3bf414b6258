using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Net;
using System.Net.Http;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The asset list (~/Assets.aspx), its actions (~/AssetActions.aspx) and the QR label sheets (~/QRCodes.aspx).</summary>
    [Collection("site")]
    public class AssetListTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public AssetListTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// extra and extraValues are spliced in after the fixed columns and values, each starting
        /// with a comma. For example, Asset("x", ", Mac", ", 'aa'") also sets Mac to 'aa'. The id
        /// comes from MAX(AssetID), and the name must contain no quote.
        /// </summary>
        private int Asset(string name, string extra = "", string extraValues = "")
        {
            site.Sql("INSERT INTO tblAssets (AssetName, Assettype, Domain, IPAddress" + extra + ") VALUES ('" + name + "', 1, 'LISTDOM', '127.0.0.1'" + extraValues + ")");
            int id = System.Convert.ToInt32(site.Sql("SELECT MAX(AssetID) FROM tblAssets"));
            site.Sql("INSERT INTO tblAssetCustom (AssetID, Model, Serialnumber) VALUES (" + id + ", 'Model " + name + "', 'SN-" + name + "')");
            return id;
        }

        /// <summary>
        /// Posts the form as the given user, the admin by default, and returns the body text.
        /// </summary>
        private string Post(string path, Dictionary<string, string> form, string user = Admin)
        {
            using (var client = site.As(user))
                return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The asset names of the rows of a list answer (each row: id, icon, name ...).</summary>
        private static string[] Names(string json)
        {
            // Matches rows whose first cell is a quoted number and takes the third cell. For
            // example, ["12","pc.png","gridpc-c",...] yields gridpc-c. Rows without a quoted
            // numeric id are skipped.
            return Regex.Matches(json, @"\[""\d+"",""[^""]*"",""([^""]*)""").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void AssetListPagesSortsAndFiltersTheAssets()
        {
            Asset("gridpc-b");
            Asset("gridpc-a");
            Asset("gridpc-c");
            string page = site.Get(Admin, "Assets.aspx");
            Assert.Contains("All Assets", page);
            Assert.Contains("AssetActions.aspx?action=getallassets", page);

            // Page 1 with two rows per page, sorted descending on column 1 and filtered on gridpc.
            // Emsg carries the total of 3 matches even though only two rows come back, and page 2
            // holds the remaining one.
            string first = site.Get(Admin, "AssetActions.aspx?action=getallassets&page=1&top=2&order=desc&orderby=1&s1=gridpc");
            Assert.Contains("\"Error\":false,\"Emsg\":\"3\"", first);
            Assert.Equal(new[] { "gridpc-c", "gridpc-b" }, Names(first));
            Assert.Contains("Model gridpc-c", first);
            Assert.Equal(new[] { "gridpc-a" }, Names(site.Get(Admin, "AssetActions.aspx?action=getallassets&page=2&top=2&order=desc&orderby=1&s1=gridpc")));
        }

        [Theory]
        [InlineData("addcomment", null, "name=\"txtcomment\"", null)]
        [InlineData("addDoc", null, "Display name:", null)]
        [InlineData("addtogroup", "INSERT INTO tblAssetGroups (AssetGroup, Builtin, Dynamic) VALUES ('Dialog static group', 0, NULL), ('Dialog built-in group', 1, NULL), ('Dialog dynamic group', 0, 1)",
            "Dialog static group", "Dialog built-in group")]
        [InlineData("editcomment&commentId=9701", "INSERT INTO tblAssetComments (CommentID, AssetID, Comment, AddedBy, Added) VALUES (9701, 1, 'Dialog comment text', 'x', '2026-01-01')",
            "Dialog comment text</textarea>", null)]
        [InlineData("qrcodes", "UPDATE tsysconfig SET Qrcodehostname = 'https://labels.example/' WHERE Config = 'LSW'", "value=\"https://labels.example/\"", null)]
        [InlineData("labeldocs&current=8x3&orientation=2", null, "html(24)", null)]
        [InlineData("qrcodesingle", null, "<option value=\"24\">889</option>", null)]
        [InlineData("assetfieldschange", "INSERT INTO tsysCustomNames (Customname, Displayname, Info, Type, [Values]) VALUES ('Custom3', 'Dialog cost centre', '', 4, 'North,South')",
            "Dialog cost centre", null)]
        [InlineData("selectasset", "INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (9701, 'Dialog asset type')", "Dialog asset type", null)]
        [InlineData("selectuser&relations=1", "INSERT INTO tblADusers (Username, Userdomain) VALUES ('dialoguser', 'DIALOGDOM')", "<option value=\"DIALOGDOM\">", null)]
        [InlineData("addrelation", "INSERT INTO tsysAssetRelationTypes (Name, AppliesTo) VALUES ('Dialog user relation', 1)", "Connected to</option>", "Dialog user relation")]
        [InlineData("imgupload", null, "Accepted file extensions", null)]
        [InlineData("addtolocation&assetid=0", "INSERT INTO tblAssets (AssetName, Assettype) VALUES ('Dialog location', 66)", "Dialog location</option>", null)]
        [InlineData("masseditinfo", null, "name=\"seenit\"", null)]
        public void EachDialogIsFilledFromTheDatabase(string action, string sql, string expected, string unexpected)
        {
            // sql sets up the rows that the dialog should list. unexpected names what the dialog
            // must leave out: the built-in group for addtogroup, and the relation type inserted
            // with AppliesTo 1 for addrelation.
            if (sql != null) site.Sql(sql);
            string dialog = site.Get(Admin, "AssetActions.aspx?action=" + action);
            Assert.Contains(expected, dialog);
            if (unexpected != null) Assert.DoesNotContain(unexpected, dialog);
        }

        /// <summary>
        /// Reads any single value as text through Convert.ToString, so ids and column texts compare
        /// as strings too; a null result reads as an empty string.
        /// </summary>
        private string Count(string sql)
        {
            return System.Convert.ToString(site.Sql(sql));
        }

        [Fact]
        public void DialogSavesChangeTheSelectedAssets()
        {
            int a = Asset("savepc-a"), b = Asset("savepc-b");
            site.Sql("INSERT INTO tblAssetGroups (AssetGroup, Builtin, Dynamic) VALUES ('Save group', 0, 0)");
            string group = Count("SELECT AssetGroupID FROM tblAssetGroups WHERE AssetGroup = 'Save group'");
            // A selection is a JSON array of asset ids as strings, for example ["5","6"].
            string selection = "[\"" + a + "\",\"" + b + "\"]";
            Assert.Contains("\"Error\":false", Post("AssetActions.aspx?action=addtogroup", new Dictionary<string, string> { { "AddToGroup", selection }, { "AddToGroupSelect", group } }));
            Assert.Equal("2", Count("SELECT COUNT(*) FROM tblAssetGroupLink WHERE AssetGroupID = " + group));

            var badDate = new Dictionary<string, string> { { "fieldSelect", "PurchaseDate" }, { "xxPurchaseDate", "not a date" }, { "assets", selection } };
            // testfieldschange checks the value before any save, and the dialog's fields carry an
            // xx prefix before the column name.
            Assert.Contains("Invalid date", Post("AssetActions.aspx?action=testfieldschange", badDate));
            // The selection travels under the key ChangeField(s). The answer echoes the field and
            // its new value, and both assets must now hold the model.
            string changed = Post("AssetActions.aspx?action=assetfieldschange", new Dictionary<string, string> { { "ChangeField(s)", selection }, { "fieldSelect", "Model" }, { "xxModel", "Mass edited model" } });
            Assert.Contains("[\"Model\",\"Mass edited model\"]", changed);
            Assert.Equal("2", Count("SELECT COUNT(*) FROM tblAssetCustom WHERE Model = 'Mass edited model'"));

            // editcustomfield takes a single JSON object in the data field. The second call
            // renames the field to one that does not exist, and that call must fail.
            string edit = "{\"data\":\"Inline description\",\"field\":\"Description\",\"type\":\"1\",\"assetid\":\"" + a + "\"}";
            Assert.Contains("\"Error\":false", Post("AssetActions.aspx?action=editcustomfield", new Dictionary<string, string> { { "data", edit } }));
            Assert.Equal("Inline description", Count("SELECT Description FROM tblAssets WHERE AssetID = " + a));
            Assert.Contains("\"Error\":true", Post("AssetActions.aspx?action=editcustomfield", new Dictionary<string, string> { { "data", edit.Replace("Description\"", "Nonexistent\"") } }));
        }

        [Fact]
        public void RemoveRescanAndWakeOnLanActOnTheSelectedAssets()
        {
            // Only the kept asset gets a MAC and a scan server, which the rescan and Wake-on-LAN
            // steps below use.
            int keep = Asset("actionpc-keep", ", Mac, Scanserver", ", '00:1A:2B:3C:4D:5E', 'ACTSRV'"), gone = Asset("actionpc-gone");
            Post("AssetActions.aspx?action=remove", new Dictionary<string, string> { { "AssetIDS", "[\"" + gone + "\"]" } });
            Assert.Equal("0", Count("SELECT COUNT(*) FROM tblAssets WHERE AssetID = " + gone));
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tblAssets WHERE AssetID = " + keep));

            Post("AssetActions.aspx?action=rescans", new Dictionary<string, string> { { "AssetIDS", "[\"" + keep + "\"]" } });
            // A rescan queues a tsysCurrentScans row with the asset's name as target and its own
            // scan server.
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tsysCurrentScans WHERE target = 'actionpc-keep' AND scanserver = 'ACTSRV' AND scantype = 1"));

            // Port 0 lets the OS choose a free loopback port. That port is then stored as wolport,
            // so the packet the handler sends arrives here. The 5 second timeout makes Receive
            // throw instead of hanging if no packet comes.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                site.Sql("UPDATE tsysconfig SET wolport = " + ((IPEndPoint)listener.Client.LocalEndPoint).Port + " WHERE Config = 'LSW'");
                listener.Client.ReceiveTimeout = 5000;
                Post("AssetActions.aspx?action=wol", new Dictionary<string, string> { { "AssetIDS", "[\"" + keep + "\"]" } });
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet = listener.Receive(ref from);
                // A Wake-on-LAN magic packet is 6 bytes of 0xFF followed by 16 copies of the
                // 6-byte MAC, which gives 6 + 96 = 102. The first 12 bytes are the preamble and
                // the first copy of the MAC.
                Assert.Equal(102, packet.Length);
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, packet.Take(12).ToArray());
            }
        }

        [Fact]
        public void CommentsAreAddedEditedAndDeleted()
        {
            int asset = Asset("commentpc");
            string added = Post("AssetActions.aspx?action=addcomment&assetId=" + asset, new Dictionary<string, string> { { "txtcomment", "First <note>" } });
            // The angle brackets of the comment have to come back HTML-escaped in the answer.
            Assert.Contains("First &lt;note&gt;", added);
            string id = Count("SELECT CommentID FROM tblAssetComments WHERE AssetID = " + asset);
            Post("AssetActions.aspx?action=editcomment&commentId=" + id, new Dictionary<string, string> { { "txtcomment", "Edited note" } });
            Assert.Equal("Edited note", Count("SELECT Comment FROM tblAssetComments WHERE CommentID = " + id));
            Post("AssetActions.aspx?action=delcomment&commentId=" + id, new Dictionary<string, string>());
            Assert.Equal("0", Count("SELECT COUNT(*) FROM tblAssetComments WHERE AssetID = " + asset));
        }

        [Fact]
        public void PickersListAndReturnTheChosenAssetOrUserAndRelationsAreSaved()
        {
            int parent = Asset("pickpc-parent", ", Username, Userdomain", ", 'lastuser', 'PICKDOM'"), child = Asset("pickpc-child");
            // The picker dialogs load by a POST of the client library (data=), which renders them.
            Assert.Contains("id=\"addingassets\"", Post("AssetActions.aspx?action=selectasset&append=1&type=relation", new Dictionary<string, string> { { "data", "" } }));
            Assert.Contains("name=\"selectedType\"", Post("AssetActions.aspx?action=selectuser&append=1&relations=1", new Dictionary<string, string> { { "data", "" } }));
            // A list query through the action field of the form, filtered on pickpc and sorted
            // descending on column 2. The expected order puts the parent before the child.
            string list = Post("AssetActions.aspx", new Dictionary<string, string> { { "action", "getassets" }, { "s0", "pickpc" }, { "s3", "1" }, { "page", "1" }, { "top", "10" }, { "orderby", "2" }, { "dir", "desc" } });
            Assert.Equal(new[] { "pickpc-parent", "pickpc-child" }, Names(list));
            // Selecting an asset answers with a row that starts with its id and name.
            Assert.Contains("[\"" + child + "\",\"pickpc-child\"", Post("AssetActions.aspx?action=selectasset&append=1", new Dictionary<string, string> { { "addingassets", child.ToString() } }));

            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Enabled) VALUES ('pickuser', 'PICKDOM', 'Pick User', 0)");
            // The user was inserted with Enabled 0, which appears as "False" in the fifth cell.
            Assert.Contains("[\"pickuser\",\"Pick User\",\"PICKDOM\",\"\",\"False\"]",
                Post("AssetActions.aspx", new Dictionary<string, string> { { "action", "showusers" }, { "dom", "PICKDOM" }, { "username", "pick" }, { "page", "1" }, { "display", "250" } }));
            // userSelect carries the user name and domain separated by |||. The answer holds the
            // selected type, the name, the display name and the domain.
            Assert.Equal("[\"1\",\"pickuser\",\"Pick User\",\"PICKDOM\"]",
                Post("AssetActions.aspx?action=selectuser&append=1", new Dictionary<string, string> { { "selectedType", "1" }, { "userSelect", "pickuser|||PICKDOM|||||" } }));

            // Relies on a relation type named Used by being already present in the database.
            string type = Count("SELECT RelationTypeID FROM tsysAssetRelationTypes WHERE Name = 'Used by'");
            var relation = new Dictionary<string, string> { { "AddRelation(s)", "[\"" + parent + "\"]" }, { "typeSelect", type }, { "assetOrUser", "1" }, { "assetOrUserData", child.ToString() }, { "comments", "picked" } };
            // assetOrUser 1 links an asset by its id, and 2 links a user given as name|||domain.
            // The third call, with -1 and -1|||-1, must link the parent's own last user, lastuser
            // of PICKDOM, which the third count below checks.
            Assert.Equal("ok", Post("AssetActions.aspx?action=addrelation", relation));
            relation["assetOrUser"] = "2";
            relation["assetOrUserData"] = "pickuser|||PICKDOM";
            Assert.Equal("ok", Post("AssetActions.aspx?action=addrelation", relation));
            relation["assetOrUser"] = "-1";
            relation["assetOrUserData"] = "-1|||-1";
            Assert.Equal("ok", Post("AssetActions.aspx?action=addrelation", relation));
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tblAssetRelations WHERE ParentAssetID = " + parent + " AND ChildAssetID = " + child + " AND Type = " + type));
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tblAssetUserRelations WHERE AssetID = " + parent + " AND Username = 'pickuser' AND Userdomain = 'PICKDOM'"));
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tblAssetUserRelations WHERE AssetID = " + parent + " AND Username = 'lastuser' AND Userdomain = 'PICKDOM'"));
            // The edit view lists the child with its relation type, followed by the two user
            // relations in the order shown.
            Assert.Matches("Child</td><td><a [^>]*>pickpc-child</a></td><td>Used by</td>[\\s\\S]*PICKDOM\\\\pickuser[\\s\\S]*PICKDOM\\\\lastuser",
                site.Get(Admin, "Asset/Relations/EditRelations.aspx?AssetID=" + parent));

            // An OU and an AD group picked in the same dialog are kept as such, and the relations section links their reports.
            site.Sql("INSERT INTO tblADGroups (Name) VALUES ('Pick group')");
            relation["assetOrUser"] = "2";
            // assetUserRelationType 2 sends a distinguished name as the data. Type 4, below, sends
            // an AD group's ADObjectID.
            relation["assetUserRelationType"] = "2";
            relation["assetOrUserData"] = "OU=Pick,DC=corp";
            Assert.Equal("ok", Post("AssetActions.aspx?action=addrelation", relation));
            relation["assetUserRelationType"] = "4";
            relation["assetOrUserData"] = Count("SELECT MAX(ADObjectID) FROM tblADGroups");
            Assert.Equal("ok", Post("AssetActions.aspx?action=addrelation", relation));
            string section = site.Get(Admin, "Asset/Summary/ShowRelations.aspx?AssetID=" + parent);
            // The link is URL-encoded: = becomes %3d, a comma becomes %2c, and in the group link a
            // space becomes +.
            Assert.Contains("det=web50findusersbyOU&title=OU%3dPick%2cDC%3dcorp&@OU=OU%3dPick%2cDC%3dcorp", section);
            Assert.Contains("det=web50usersbyadgroup&title=Pick+group&@id=" + relation["assetOrUserData"], section);
        }

        [Fact]
        public void TheListFiltersByStateAndTypeAndALabelFormatIsPicked()
        {
            int windows = Asset("filterpc-windows"), retired = Asset("filterpc-retired"), printer = Asset("filterpc-printer");
            site.Sql("UPDATE tblAssets SET Assettype = -1 WHERE AssetID IN (" + windows + ", " + retired + ")");
            site.Sql("UPDATE tblAssets SET Assettype = 16 WHERE AssetID = " + printer);
            site.Sql("UPDATE tblAssetCustom SET State = 2 WHERE AssetID = " + retired);
            // With s12=1, the asset whose State was set to 2 is left out, and the other two come
            // back sorted by name.
            Assert.Equal(new[] { "filterpc-printer", "filterpc-windows" }, Names(site.Get(Admin, "AssetActions.aspx?action=getallassets&s1=filterpc&s12=1")));
            // s2=-1 also restricts the list to Assettype -1, which the answer shows as the type
            // name Windows.
            string list = site.Get(Admin, "AssetActions.aspx?action=getallassets&s1=filterpc&s2=-1&s12=1");
            Assert.Equal(new[] { "filterpc-windows" }, Names(list));
            Assert.Contains("\"Windows\"", list);

            // Posting data= renders the label format dialog, while posting LabelDocSelect answers
            // with the chosen format.
            Assert.Contains("<option value=\"8x2\">", Post("AssetActions.aspx?action=labeldocs&current=5x3&orientation=2&col=000000", new Dictionary<string, string> { { "data", "" } }));
            Assert.Equal("8x2", Post("AssetActions.aspx?action=labeldocs&current=5x3&orientation=2&col=000000", new Dictionary<string, string> { { "LabelDocSelect", "8x2" } }));
            using (var client = site.As(Admin))
            {
                // The selection and format are posted on the same client that then fetches the
                // PDF, so the sheet uses what this post stored.
                client.PostAsync("AssetActions.aspx?action=qrcodes", new FormUrlEncodedContent(new Dictionary<string, string> { { "Ok", "[\"" + windows + "\"]" }, { "ToAppend", "8x2" } })).Wait();
                Assert.StartsWith("%PDF-1.4", client.GetStringAsync("QRCodes.aspx?type=2&orientation=2&document=8x2&color=000000&papertype=1&url=0&textalign=0&titleposition=0").Result);
            }
        }

        [Fact]
        public void QRCodeSheetsHoldTheSelectedAssets()
        {
            int asset = Asset("qrpc");
            using (var client = site.As(Admin))
            {
                var options = new Dictionary<string, string> { { "Ok", "[\"" + asset + "\"]" }, { "hostname", "http://labels.test/" }, { "typeselect", "2" },
                    { "papertype", "1" }, { "orientation", "2" }, { "ToAppend", "5x3" }, { "url", "on" }, { "color", "000000" } };
                string answer = client.PostAsync("AssetActions.aspx?action=qrcodes", new FormUrlEncodedContent(options)).Result.Content.ReadAsStringAsync().Result;
                // The echoed values come in the same order as the QRCodes.aspx query below: type,
                // orientation, document, colour, paper type, url, text alignment and title
                // position. The url field, posted as "on", becomes "1".
                Assert.Equal("[\"2\",\"2\",\"5x3\",\"000000\",\"1\",\"1\",\"0\",\"0\"]", answer);
                var pdf = client.GetAsync("QRCodes.aspx?type=2&orientation=2&document=5x3&color=000000&papertype=1&url=1&textalign=0&titleposition=0").Result;
                Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
                string sheet = pdf.Content.ReadAsStringAsync().Result;
                Assert.StartsWith("%PDF-1.4", sheet);
                // In PDF content, "(text) Tj" draws a string, so the asset name and its URL must
                // appear as text on the sheet. " re f" is a filled rectangle, so at least one is
                // drawn.
                Assert.Contains("(qrpc) Tj", sheet);
                Assert.Contains("(http://labels.test/asset.aspx?AssetID=" + asset + ") Tj", sheet);
                Assert.Contains(" re f", sheet);

                options["typeselect"] = "3";
                client.PostAsync("AssetActions.aspx?action=qrcodesingle", new FormUrlEncodedContent(options)).Wait();
                byte[] image = client.GetAsync("QRCodes.aspx?single=1&type=3&color=000000&size=3&showname=1").Result.Content.ReadAsByteArrayAsync().Result;
                // A JPEG file starts with the bytes FF D8, so type 3 must return a JPEG image.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, image.Take(2).ToArray());
            }
        }

        [Fact]
        public void PingAnswersForTheAssetsAddress()
        {
            int local = Asset("pingpc"), none = Asset("pingpc-none");
            site.Sql("UPDATE tblAssets SET IPAddress = NULL WHERE AssetID = " + none);
            Assert.Equal("{\"Status\":1}", site.Get(Admin, "ping.aspx?assetid=" + local));
            Assert.Equal("{\"Status\":0}", site.Get(Admin, "ping.aspx?assetid=" + none));
        }

        [Fact]
        public void ExportDownloadsTheSelectedOrFilteredAssets()
        {
            int first = Asset("exportpc-1");
            Asset("exportpc-2");
            using (var client = site.As(Admin))
            {
                Assert.Contains("\"IsAllowed\":true", client.PostAsync("Export.aspx?action=checkIsAllowed", null).Result.Content.ReadAsStringAsync().Result);
                string all = client.GetAsync("export.aspx?export=csv&type=2&det=allassets&s1=exportpc").Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("\"exportpc-1\"", all);
                Assert.Contains("\"exportpc-2\"", all);
                // The export selection is a JSON object keyed by asset id. Once it is set, the XML
                // export below holds only that asset even though the filter matches both.
                client.PostAsync("AssetActions.aspx?action=setassetsexport", new FormUrlEncodedContent(new Dictionary<string, string> { { "AssetIDS", "{\"" + first + "\":\"x\"}" } })).Wait();
                byte[] xml = client.GetAsync("export.aspx?export=xml&type=2&det=allassets&s1=exportpc").Result.Content.ReadAsByteArrayAsync().Result;
                var assets = System.Xml.Linq.XDocument.Load(new MemoryStream(xml)).Root.Elements("Asset").ToList();
                Assert.Equal(new[] { "exportpc-1" }, assets.Select(a => (string)a.Element("AssetName")));
                // The xls export must parse as XML, because Load throws if it does not.
                System.Xml.Linq.XDocument.Load(client.GetStreamAsync("export.aspx?export=xls&type=2&det=allassets&s1=exportpc").Result);
            }
        }

        [Fact]
        public void PagesRefuseUsersWithoutThePermission()
        {
            site.Sql("INSERT INTO tsysroles (name) VALUES ('Asset viewer')");
            string role = Count("SELECT MAX(roleid) FROM tsysroles");
            // This role holds only permission 1, which is not enough to remove an asset.
            site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", 1)");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('assetviewer', 'CONSOLE', 'Viewer', " + role + ")");
            int asset = Asset("refusedpc");
            // nobody has no htblusers row, and each of these pages must answer 302 instead of its
            // content.
            using (var nobody = site.As(@"CONSOLE\nobody"))
                foreach (string page in new[] { "Assets.aspx", "QRCodes.aspx", "ping.aspx?assetid=" + asset, "Export.aspx?action=checkIsAllowed" })
                    Assert.Equal(HttpStatusCode.Found, nobody.GetAsync(page).Result.StatusCode);
            Assert.Contains("\"Error\":true", Post("AssetActions.aspx?action=remove", new Dictionary<string, string> { { "AssetIDS", "[\"" + asset + "\"]" } }, @"CONSOLE\assetviewer"));
            Assert.Equal("1", Count("SELECT COUNT(*) FROM tblAssets WHERE AssetID = " + asset));
            // An empty selection is refused with a message.
            Assert.Contains("No Assets selected.", Post("AssetActions.aspx?action=qrcodes", new Dictionary<string, string> { { "Ok", "[]" } }));
        }

        [Fact]
        public void AboveTheLicencesAssetLimitScanningAndExportStop()
        {
            int before = System.Convert.ToInt32(site.Sql("SELECT COUNT(*) FROM tblAssets"));
            // Inserts rows until the table holds at least 101 assets. Starting from 40, for
            // example, the loop runs i = 40 to 100 and adds 61 rows; if the table already holds
            // more than 100, it adds none.
            for (int i = before; i <= 100; i++) site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('limitpc')");
            try
            {
                Assert.Contains("\"Error\":true", site.Get(Admin, "AssetActions.aspx?action=aboveassetlimit"));
                Assert.Matches(LimitReached, site.Get(Admin, "Assets.aspx"));
                Assert.Contains("\"IsAllowed\":false", Post("Export.aspx?action=checkIsAllowed", new Dictionary<string, string>()));
                Assert.Contains("licensed asset limit", Post("AssetActions.aspx?action=rescans", new Dictionary<string, string> { { "AssetIDS", "[]" } }));
            }
            finally
            {
                // Deleting the limitpc rows in the finally block keeps the asset count low for
                // other tests. The checks after it expect the list to be below the limit again.
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'limitpc'");
            }
            Assert.Contains("\"Error\":false", site.Get(Admin, "AssetActions.aspx?action=aboveassetlimit"));
            Assert.DoesNotMatch(LimitReached, site.Get(Admin, "Assets.aspx"));
        }

        /// <summary>The line that the asset list writes into its script when the licence allows no more scanning.</summary>
        private static readonly Regex LimitReached = new Regex(@"^\s*window\.proceed = 0;\s*$", RegexOptions.Multiline);

        [Fact]
        public void AnUploadedPictureBecomesTheAssetsThumbnail()
        {
            int asset = Asset("picturepc");
            using (var client = site.As(Admin))
            {
                string dialog = client.GetStringAsync("AssetActions.aspx?action=imgupload&assetid=" + asset).Result;
                // The upload dialog carries an antiforgery token. The upload below must send that
                // same token, and the last post, which sends a wrong one, must fail.
                string token = Regex.Match(dialog, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"(\\w+)\"").Groups[1].Value;
                var png = new MemoryStream();
                // A 40 by 20 bitmap saved as PNG; the thumbnail must keep that size.
                using (var bitmap = new System.Drawing.Bitmap(40, 20)) bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                var form = new MultipartFormDataContent { { new StringContent(token), "__RequestVerificationToken" }, { new ByteArrayContent(png.ToArray()), "FileText", "picture.png" } };
                Assert.Contains("\"Error\":false", client.PostAsync("AssetActions.aspx?action=imgupload&assetid=" + asset, form).Result.Content.ReadAsStringAsync().Result);
                using (var thumbnail = System.Drawing.Image.FromStream(client.GetStreamAsync("Thumbnail.aspx?assetid=" + asset).Result))
                    Assert.Equal(new System.Drawing.Size(40, 20), thumbnail.Size);
                var stale = new MultipartFormDataContent { { new StringContent("stale"), "__RequestVerificationToken" }, { new ByteArrayContent(png.ToArray()), "FileText", "picture.png" } };
                Assert.Contains("\"Error\":true", client.PostAsync("AssetActions.aspx?action=imgupload&assetid=" + asset, stale).Result.Content.ReadAsStringAsync().Result);
            }
            // Removes the picture file that the upload stored under the site's assetpictures
            // folder. This runs only when every assertion above has passed.
            File.Delete(Path.Combine(SiteFixture.Root, "out", "site", "assetpictures", asset + ".jpg"));
        }

        [Fact]
        public void EditModeIsForUsersWhoMayModifyAssetsAndItsHelpCanBeDismissed()
        {
            // The client is made before the editor's user row exists; all of its requests come
            // after that insert.
            using (var client = site.As(@"CONSOLE\editor"))
            {
                site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('editor', 'CONSOLE', 'Editor', 1)");
                string edit = client.GetStringAsync("Assets.aspx?edit=1").Result;
                Assert.Contains("$('.editCustom').click(editCustom);", edit);
                Assert.Contains("AssetActions.aspx?action=masseditinfo', \"Mass edit info\"", edit);
                // Posting seenit dismisses the mass edit help, so the next edit page no longer
                // offers it.
                client.PostAsync("AssetActions.aspx?action=masseditinfo", new FormUrlEncodedContent(new Dictionary<string, string> { { "seenit", "on" } })).Wait();
                Assert.DoesNotContain("action=masseditinfo", client.GetStringAsync("Assets.aspx?edit=1").Result);
            }
            site.Sql("INSERT INTO tsysroles (name) VALUES ('Edit mode viewer')");
            string role = Count("SELECT MAX(roleid) FROM tsysroles");
            site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", 1)");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('editviewer', 'CONSOLE', 'Viewer', " + role + ")");
            // A user whose role holds only permission 1 gets the edit page without the script that
            // enables editing.
            Assert.DoesNotContain("$('.editCustom').click(editCustom);", site.Get(@"CONSOLE\editviewer", "Assets.aspx?edit=1"));
        }

        [Theory]
        [InlineData("action=getous&userdomain=LISTOUDOM&username=sales&page=1&display=250",
            "INSERT INTO tblADusers (Username, Userdomain, OU) VALUES ('ouuser', 'LISTOUDOM', 'OU=Sales,DC=list')", "[\"1\",\"OU=Sales,DC=list\"]")]
        [InlineData("action=getadgroups&userdomain=LISTGRPDOM&ou=&page=1&display=250",
            "INSERT INTO tblADGroups (Name) VALUES ('List group'); INSERT INTO tblADusers (Username, Userdomain) VALUES ('grpuser', 'LISTGRPDOM'); " +
            "INSERT INTO tblADMembership (ADObjectID, ADUserID) SELECT (SELECT MAX(ADObjectID) FROM tblADGroups), MAX(ADUserID) FROM tblADusers", "\"List group\"]")]
        [InlineData("action=getlocalusers&username=localadm&page=1&display=250",
            "INSERT INTO tblUsers (AssetID, Domainname, Username) VALUES (1, 'LISTPC', 'localadmin')", "[\"1\",[\"LISTPC\",\"localadmin\"]]")]
        [InlineData("action=getazureadusers&upn=entra.list&page=1&display=250",
            "INSERT INTO tblAzureAdUser (DisplayName, UserPrincipalName) VALUES ('Entra List', 'entra.list@example.test')",
            "{\"Count\":1,\"AzureAdUsers\":[{\"DisplayName\":\"Entra List\",\"UserPrincipalName\":\"entra.list@example.test\"}]}")]
        [InlineData("action=labeldocs&LabelDocSelect=8x2", null, "8x2")]
        [InlineData("action=checkcdrscanninginprogress", "UPDATE tsysconfig SET CdrScanningInProgress = 1 WHERE Config = 'LSW'", "\"ReturnValue\":\"1\"")]
        public void PickerListsAndStatusActionsAnswerFromTheDatabase(string form, string sql, string expected)
        {
            // sql may hold several statements separated by semicolons, and they are run one at a
            // time.
            if (sql != null) foreach (string statement in sql.Split(';')) site.Sql(statement);
            // Turns the form string into fields. A pair such as ou= gives an empty value, which is
            // why no value may contain & or =.
            var fields = form.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
            // The action travels as a form field, so the post goes to AssetActions.aspx with no
            // query string.
            Assert.Contains(expected, Post("AssetActions.aspx", fields));
        }
    }
}
