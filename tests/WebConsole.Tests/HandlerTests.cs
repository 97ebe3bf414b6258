using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The server halves of the pages' forms and buttons (handlers that no first-commit file holds).</summary>
    [Collection("site")]
    public class HandlerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public HandlerTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Post(string user, string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            using (var client = site.As(user))
                return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void DashboardTabGetsTheAddedWidgetAndGoesWithItsWidgets()
        {
            const string user = @"CONSOLE\dashuser";
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('dashuser', 'CONSOLE', 'Dash User')");
            site.Sql("INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Asset summary', 'images/summary.png', 'Widgets/OSOverview.aspx')");
            object controlId = site.Sql("SELECT MAX(controlid) FROM tsyswebwidgets");
            Assert.Contains("\"Error\":true", Post(user, "AddTabs.aspx", "tabname", ""));
            string tabId = Post(user, "AddTabs.aspx", "tabname", "Servers").Split('"')[5];
            string added = Post(user, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "2", "tabID", tabId);
            string[] parts = added.Split('|');
            Assert.Equal("Asset summary", parts[1]);
            Assert.EndsWith("Widgets/OSOverview.aspx", parts[4]);
            Assert.Contains("id=\"DragControl" + parts[0] + "\"", site.Get(user, "Default.aspx?tabID=" + tabId));
            Post(user, "AddTabs.aspx", "tabname", "Desktops");
            Assert.NotEqual("0", Post(user, "WidgetHandler.ashx", "MethodName", "DeleteTabs", "ID", tabId));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsyswebtabwidgets WHERE tabid = " + tabId));
        }

        [Fact]
        public void GlobalTabTakesWidgetsOnlyFromUsersWithThePermission()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('plainuser', 'CONSOLE', 'Plain User')");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs) VALUES (0, 'Everyone', 1)");
            object tabId = site.Sql("SELECT MAX(tabid) FROM tsyswebtabs");
            site.Sql("INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Unresolved', 'images/u.png', 'Widgets/Unresolved.aspx')");
            object controlId = site.Sql("SELECT MAX(controlid) FROM tsyswebwidgets");
            Assert.Equal("nopermissions", Post(@"CONSOLE\plainuser", "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "1", "tabID", tabId.ToString()));
            Assert.Contains("|Unresolved|", Post(Admin, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "1", "tabID", tabId.ToString()));
        }
    }
}
