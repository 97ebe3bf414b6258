using System.Collections.Generic;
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

        private int Asset(string name, string extra = "", string extraValues = "")
        {
            site.Sql("INSERT INTO tblAssets (AssetName, Assettype, Domain, IPAddress" + extra + ") VALUES ('" + name + "', 1, 'LISTDOM', '127.0.0.1'" + extraValues + ")");
            int id = System.Convert.ToInt32(site.Sql("SELECT MAX(AssetID) FROM tblAssets"));
            site.Sql("INSERT INTO tblAssetCustom (AssetID, Model, Serialnumber) VALUES (" + id + ", 'Model " + name + "', 'SN-" + name + "')");
            return id;
        }

        private string Post(string path, Dictionary<string, string> form, string user = Admin)
        {
            using (var client = site.As(user))
                return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The asset names of the rows of a list answer (each row: id, icon, name ...).</summary>
        private static string[] Names(string json)
        {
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
        [InlineData("addrelation", "INSERT INTO tsysAssetRelationTypes (Name, AppliesTo) VALUES ('Dialog ticket relation', 32), ('Dialog user relation', 1)",
            "Dialog ticket relation", "Dialog user relation")]
        [InlineData("imgupload", null, "Accepted file extensions", null)]
        [InlineData("addtolocation&assetid=0", "INSERT INTO tblAssets (AssetName, Assettype) VALUES ('Dialog location', 66)", "Dialog location</option>", null)]
        [InlineData("masseditinfo", null, "name=\"seenit\"", null)]
        public void EachDialogIsFilledFromTheDatabase(string action, string sql, string expected, string unexpected)
        {
            if (sql != null) site.Sql(sql);
            string dialog = site.Get(Admin, "AssetActions.aspx?action=" + action);
            Assert.Contains(expected, dialog);
            if (unexpected != null) Assert.DoesNotContain(unexpected, dialog);
        }
    }
}
