/*
 * Checks that the plain-text cache dump pages under Cache/ list rows that were written straight
 * into the database. Each theory case inserts one row through the fixture's SQL, clears every
 * cache through the configuration actions page, then fetches that kind's dump as the administrator
 * and looks for a "Field: value" line. The auto-closing rule is tested on its own: it is asked for
 * by id, with its linked ticket states, and an unknown id must give the not-found text.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The cache dumps ~/Cache/&lt;X&gt;.aspx (parts 002 and 045) that were out of the build.</summary>
    [Collection("site")]
    public class CacheDumpTests
    {
        private readonly SiteFixture site;

        public CacheDumpTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each row gives the dump page's name, an insert that creates one item of that kind, and
        /// the text the dump must contain; the credential case expects two fields joined by
        /// &lt;/br&gt;.
        /// </summary>
        [Theory]
        [InlineData("News", "INSERT INTO htblnews (type, text) VALUES (4, 'dump news 7')", "Text: dump news 7")]
        [InlineData("Event", "INSERT INTO htblschedule (title, [date], deleted) VALUES ('dump event 7', '2026-12-20 10:00:00', 0)", "Title: dump event 7")]
        [InlineData("Source", "INSERT INTO htblsources (name, icon) VALUES ('dump source 7', 'phone.png')", "Name: dump source 7")]
        [InlineData("HDReport", "INSERT INTO htblreports (name) VALUES ('dump report 7')", "Name: dump report 7")]
        [InlineData("EventType", "INSERT INTO htblscheduletypes (name, color) VALUES ('dump type 7', '#fff')", "Name: dump type 7")]
        [InlineData("Client", "INSERT INTO htblusers (username, userdomain, displayname) VALUES ('dumpclient7', 'CONSOLE', 'dump client 7')", "Name: dump client 7")]
        [InlineData("CredentialMapping", "INSERT INTO tsysCredentialMappings (CredentialName, Target) VALUES ('dump credential 7', '10.7.0.0/16')", "CredentialName: dump credential 7</br>Target: 10.7.0.0/16")]
        [InlineData("CustomField", "INSERT INTO htblcustomfields (name, labeltext) VALUES ('dump field 7', 'Floor:')", "Name: dump field 7")]
        [InlineData("KBArticle", "INSERT INTO htblknowledgebase (name, message) VALUES ('dump article 7', 'text')", "Name: dump article 7")]
        public void DumpListsTheItemsFromTheDatabase(string kind, string insert, string expected)
        {
            // The insert comes first so that the cache, once cleared, is refilled from a table
            // that already holds the new row.
            site.Sql(insert);
            // Other pages may have cached the kind before the insert.
            site.Get(@"CONSOLE\admin", "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            Assert.Contains(expected, site.Get(@"CONSOLE\admin", "Cache/" + kind + ".aspx"));
        }

        [Fact]
        public void ClosingRuleDumpShowsOneRuleWithItsStatesAndAnUnknownIdIsNotFound()
        {
            site.Sql("INSERT INTO htblautomaticclose (name) VALUES ('dump rule 7')");
            // MAX(autocloseid) is taken as the id of the rule just inserted. This holds only while
            // ids grow and nothing else inserts in between.
            object id = site.Sql("SELECT MAX(autocloseid) FROM htblautomaticclose");
            // Two state rows, 3 and 4, are linked to the rule, and the dump lists them after its
            // name as "TicketStates: 3, 4".
            site.Sql("INSERT INTO htblautomaticcloseticketstates (autocloseid, ticketstateid) VALUES (" + id + ", 3), (" + id + ", 4)");
            Assert.Contains("Name: dump rule 7</br>TicketStates: 3, 4", site.Get(@"CONSOLE\admin", "Cache/AutoClosingRule.aspx?id=" + id));
            // An id that has no rule gives the bare text "Item not found"; Trim removes the
            // whitespace around the response.
            Assert.Equal("Item not found", site.Get(@"CONSOLE\admin", "Cache/AutoClosingRule.aspx?id=99999").Trim());
        }
    }
}
