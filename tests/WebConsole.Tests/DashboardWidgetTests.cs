/*
 * Drives single dashboard widgets by posting their settings forms and reading the pages back,
 * checking both the HTML and the rows the posts leave behind. Rows that other tests could see are
 * removed in finally blocks.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The dashboard's widgets from the shipped catalogue: the chart's and the all-reports widget's settings, the
    /// edit-tab dialog's delete link and the ticket hover.</summary>
    [Collection("site")]
    public class DashboardWidgetTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public DashboardWidgetTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ChartDrawsTheReportAndTypeChosenInItsSettings()
        {
            // Puts a chart widget on tab 1. Its new tabcontrolid, read next with MAX, is the id
            // that Chart.aspx takes as TabControlID and that box_chart uses as chartid.
            site.Sql("INSERT INTO tsyswebtabwidgets (tabid, controlid) SELECT 1, controlid FROM tsyswebwidgets WHERE url = 'Widgets/Chart.aspx'");
            string id = site.Sql("SELECT MAX(tabcontrolid) FROM tsyswebtabwidgets").ToString();
            string reportId = site.Sql("SELECT reportid FROM report WHERE ReportTitle = 'Assets by type'").ToString();
            string page = "Widgets/Chart.aspx?TabControlID=" + id;
            string form = site.Get(Admin, page);
            Assert.Contains("action=\"/" + page + "\"", form);
            Assert.Contains("value=\"" + reportId + "\">Assets by type</option>", form);
            Assert.Contains("value=\"doughnut\"", form);
            // An asset is added so the report has a row to draw, and the finally block removes it
            // whether or not the asserts pass.
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('chart choice pc')");
            try
            {
                string drawn = site.Post(Admin, page, "report", reportId, "charttype", "doughnut", "txtshowtop", "10", "txtheight", "300",
                    "chkShowlegend", "on", "drplegendposition", "w");
                Assert.Contains("type: 'doughnut'", drawn);
                // With the legend on and position w, the legend container named after the widget
                // id sits in its own table cell.
                Assert.Contains("<td><div id=\"legend" + id + "\"></div></td>", drawn);
                // The chosen report is stored in box_chart, and a fresh GET draws the same chart
                // type, so the settings outlast the post.
                Assert.Equal(reportId, site.Sql("SELECT defaultreportid FROM box_chart WHERE chartid = " + id));
                Assert.Contains("type: 'doughnut'", site.Get(Admin, page));
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'chart choice pc'");
            }
        }

        [Fact]
        public void AllReportsSettingsAreKept()
        {
            const string page = "Widgets/AllReports.aspx?TabControlID=701";
            Assert.Contains("height: 321px", site.Post(Admin, page, "allReportsHeight", "321", "allReportsNoEmpty", "on"));
            Assert.Contains("id=\"allReportsNoEmpty\"  checked=\"checked\"", site.Get(Admin, page));
            // A form post leaves out an unchecked checkbox, so posting only an empty height must
            // turn the no-empty option off again.
            site.Post(Admin, page, "allReportsHeight", "");
            Assert.DoesNotContain("checked=\"checked\"", site.Get(Admin, page));
        }

        [Fact]
        public void EditTabDialogDeletesTheTabButNotTheLastOne()
        {
            const string user = @"CONSOLE\tabdeleter";
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('tabdeleter', 'CONSOLE', 'Tab Deleter')");
            // The user's own tab is the last one only when no shared tab is there too.
            site.Sql("DELETE FROM tsyswebtabs WHERE globaltabs = 1");
            // Splitting on double quotes, index 5 is the third quoted string of the AddTabs.aspx
            // reply, which is taken as the new tab's id. A change in the reply's field order
            // breaks this.
            string first = site.Post(user, "AddTabs.aspx", "tabname", "First").Split('"')[5];
            string second = site.Post(user, "AddTabs.aspx", "tabname", "Second").Split('"')[5];
            Assert.Contains("<span xml:lang=\"" + second + "\"><a href=\"#\" id=\"btnDeleteTab\" onclick=\"return DeleteTab(this);\">",
                site.Get(user, "EditTab.aspx?tabID=" + second));
            // Deleting the second tab answers the id of the remaining first tab. Deleting the
            // first, now the user's last tab, is answered with 0 and leaves it in place, so
            // exactly one of the two rows is left.
            Assert.Equal(first, site.Post(user, "WidgetHandler.ashx", "MethodName", "DeleteTabs", "ID", second));
            Assert.Equal("0", site.Post(user, "WidgetHandler.ashx", "MethodName", "DeleteTabs", "ID", first));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM tsyswebtabs WHERE tabid IN (" + first + ", " + second + ")"));
        }

        [Fact]
        public void TicketHoverShowsTheTicket()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('hoverreq', 'CORP', 'Hover Requester')");
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, fromuserid, [date]) SELECT 'Hover ticket', 2, userid, '2026-12-01 09:00:00' FROM htblusers WHERE username = 'hoverreq'");
            object id = site.Sql("SELECT MAX(ticketid) FROM htblticket");
            // The comp parameter joins hdi and the ticket id with two bars, and an unknown id
            // yields an empty body.
            string hover = site.Get(Admin, "hoverasset.aspx?comp=hdi||" + id);
            Assert.Contains("#" + id + ": Hover ticket", hover);
            Assert.Contains("Hover Requester", hover);
            Assert.Equal("", site.Get(Admin, "hoverasset.aspx?comp=hdi||999999").Trim());
        }
    }
}
