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
    }
}
