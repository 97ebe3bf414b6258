/*
 * Gathers every knowledge-base article by reading all kbid values and calling GetCachedArticle for
 * each, so every article costs its own row, category and translation queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    public static partial class KBArticleController
    {
        /// <summary>Every article with its translations, by id, as new objects.</summary>
        public static Dictionary<int, KBArticle> GetClonedCachedArticles()
        {
            var articles = new Dictionary<int, KBArticle>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT kbid FROM htblknowledgebase").Rows)
            {
                int id = Convert.ToInt32(row["kbid"]);
                articles[id] = GetCachedArticle(id);
            }
            return articles;
        }
    }
}
