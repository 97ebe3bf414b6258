/*
 * Posts CSV text as a multipart file upload to the article-import handler, then checks its JSON
 * reply and what lands in htblknowledgebase. The Import helper builds the same request for every
 * test: UTF-8 bytes in the importFile part with a .csv file name, sent as the admin account, with
 * the reply read synchronously. One test covers a clean import and the other a row that is
 * rejected and reported.
 */
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The knowledge-base article import (~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx), which
    /// posts a .CSV to ~/Knowledgebase/KnowledgebasePageActions.aspx?action=importarticles.</summary>
    [Collection("site")]
    public class KnowledgebaseImportTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public KnowledgebaseImportTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Import(string csv)
        {
            using (var client = site.As(Admin))
            {
                var form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv)), "importFile", "articles.csv");
                return client.PostAsync("Knowledgebase/KnowledgebasePageActions.aspx?action=importarticles", form).Result.Content.ReadAsStringAsync().Result;
            }
        }

        [Fact]
        public void ImportedRowBecomesAnArticleOfItsCategory()
        {
            site.Sql("INSERT INTO htblknowledgebasecategories (name) VALUES ('Imported printers')");
            // The quoted Text field spans a CRLF, so the one data row holds two-line text, and the
            // stored message shows that break as <br />.
            string reply = Import("Title,Category,Text\r\nClear an imported jam,Imported printers,\"Open tray 2\r\nand pull the sheet\"\r\n");
            Assert.Contains("\"error\":false", reply);
            // success is 1 for the single data row.
            Assert.Contains("\"success\":1", reply);
            Assert.Equal("Open tray 2<br />and pull the sheet", site.Sql("SELECT message FROM htblknowledgebase WHERE name = 'Clear an imported jam' AND kbcategoryid = (SELECT kbcategoryid FROM htblknowledgebasecategories WHERE name = 'Imported printers')"));
        }

        [Fact]
        public void RowOfAnUnknownCategoryIsReportedByItsRowNumber()
        {
            // The columns come in a different order here and lines end in LF alone; the bad row is
            // reported as number 2, with the header as row 1.
            string reply = Import("Category,Title,Text\nNo such category,Lost article,x\n");
            Assert.Contains("\"error\":true", reply);
            Assert.Contains("{\"rowNumber\":2,\"message\":\"The category was not found: No such category\"}", reply);
            // A row whose category is not found stores no article.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM htblknowledgebase WHERE name = 'Lost article'"));
        }
    }
}
