/*
 * Seeds two knowledge-base articles and requests the article page by the second one's kbid. It
 * checks that the page carries that article's stored HTML unencoded and nothing from the other
 * article.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The knowledge-base article page (part 104).</summary>
    [Collection("site")]
    public class KnowledgebaseArticleTests
    {
        private readonly SiteFixture site;

        public KnowledgebaseArticleTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ArticlePageShowsTheArticleTheQueryStringNames()
        {
            // A decoy article is inserted first, so a page that ignored kbid and showed another
            // row would fail.
            site.Sql("INSERT INTO htblknowledgebase (name, message, added, altered) VALUES ('Other article', '<p>not this one</p>', '2026-12-01 10:00:00', '2026-12-01 10:00:00')");
            site.Sql("INSERT INTO htblknowledgebase (name, message, added, altered) VALUES ('Printer jam', '<p>Open tray 2 and pull the sheet</p>', '2026-12-01 10:00:00', '2026-12-02 10:00:00')");
            // MAX(kbid) is taken as the article inserted last, Printer jam.
            object kbid = site.Sql("SELECT MAX(kbid) FROM htblknowledgebase");
            string page = site.Get(@"CONSOLE\admin", "Knowledgebase/KBArticle.aspx?kbid=" + kbid);
            Assert.Contains("<p>Open tray 2 and pull the sheet</p>", page);
            Assert.DoesNotContain("not this one", page);
        }
    }
}
