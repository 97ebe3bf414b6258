/*
 * Builds the cache viewer's article list from the helpdesk articles. For each article it adds a
 * tag-free text, its attachment file names and the attachment content ids that its HTML refers to.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using LS.Controllers.Helpdesk;
using LS.Models.Alerting;

namespace LS.Controllers
{
    /// <summary>The knowledge-base articles as the cache viewer lists them (LS.Models.Alerting.HDKBArticle).</summary>
    public static class HDKBArticleController
    {
        /// <summary>Every article by id, read afresh with its attachments, so the caller holds its own copies.</summary>
        public static Dictionary<int, HDKBArticle> GetClonedCachedHDKBArticles()
        {
            var items = new Dictionary<int, HDKBArticle>();
            foreach (var article in KBArticleController.GetClonedCachedKbArticles().Values)
            {
                // This runs one query per article, and the rows are enumerated twice below: once
                // for content ids and once for file names.
                var files = DB.ExecuteDataset("SELECT filename, contentid FROM htblknowledgebaseattachments WHERE kbid = @kbid ORDER BY kbattachmentid",
                    DB.NewDBParameter("@kbid", article.KBID)).Rows.Cast<DataRow>();
                // Category.Name requires every article to have a category. PlainContent strips
                // tags before decoding entities, so "<b>x &amp; y</b>" becomes "x & y", and an
                // encoded "&lt;b&gt;" survives as literal text. Replace keeps only non-empty
                // content ids that occur in the message, e.g. ids "a1" and "" with "a1" in the
                // HTML give "a1".
                items[article.KBID] = new HDKBArticle
                {
                    KBID = article.KBID,
                    Category = article.Category.Name,
                    Name = article.Name,
                    CreatedBy = article.CreatedBy,
                    AlteredBy = article.AlteredBy,
                    Added = article.Added,
                    Altered = article.Altered,
                    Content = article.Message,
                    PlainContent = HttpUtility.HtmlDecode(Regex.Replace(article.Message, "<[^>]*>", "")),
                    Replace = string.Join(", ", files.Select(f => f["contentid"].ToString()).Where(c => c != "" && article.Message.Contains(c))),
                    QueryString = "kbid=" + article.KBID,
                    LinkData = string.Join(", ", files.Select(f => f["filename"].ToString())),
                };
            }
            return items;
        }
    }
}
