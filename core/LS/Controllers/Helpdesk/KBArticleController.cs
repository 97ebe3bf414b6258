/*
 * Reads a knowledge-base article from its main row, attaches its category from
 * KBCategoryController's copies and adds each translation row under its language.
 * GetClonedCachedKbArticles repeats that read for every kbid, in id order.
 */
using System;
using System.Data;
using LS.Enums;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>Knowledge-base articles (htblknowledgebase, htblknowledgebaseLang).</summary>
    public static partial class KBArticleController
    {
        /// <summary>The article with its translations, read from the database; null where there is none.</summary>
        public static KBArticle GetCachedArticle(int kbid)
        {
            DataRow row = DB.GetFirstDataRow("SELECT kbid, kbcategoryid, name, message, createdby, alteredby, added, altered FROM htblknowledgebase WHERE kbid = @kbid",
                DB.NewDBParameter("@kbid", kbid));
            // A missing article returns null before the category and translation queries run.
            if (row == null) return null;
            int categoryId = Utils.FixDbNull<int>(row["kbcategoryid"]);
            // The whole category set is copied on every call, though only one entry is used.
            var categories = KBCategoryController.GetClonedCachedKbCategories();
            // A category id absent from the category set gets a placeholder with that id and an
            // empty name, so Category is never null.
            var article = new KBArticle
            {
                KBID = kbid,
                Category = categories.ContainsKey(categoryId) ? categories[categoryId] : new KBCategory { KBCatergoryID = categoryId, Name = "" },
                Name = Convert.ToString(row["name"]),
                Message = Convert.ToString(row["message"]),
                CreatedBy = Utils.FixDbNull<int>(row["createdby"]),
                AlteredBy = Utils.FixDbNull<int>(row["alteredby"]),
                Added = Utils.FixDbNull<DateTime>(row["added"]),
                Altered = Utils.FixDbNull<DateTime>(row["altered"]),
            };
            foreach (DataRow lang in DB.ExecuteDataset("SELECT [language], name, message FROM htblknowledgebaseLang WHERE kbid = @kbid",
                DB.NewDBParameter("@kbid", kbid)).Rows)
            {
                // The stored number is cast straight to Language, and the name and message of one
                // row go into both translation maps under that same key.
                var language = (Language)Convert.ToInt32(lang["language"]);
                article.NameTranslations[language] = Convert.ToString(lang["name"]);
                article.MessageTranslations[language] = Convert.ToString(lang["message"]);
            }
            return article;
        }

        /// <summary>Every article with its translations, by id; read afresh, so the caller holds its own copies.</summary>
        public static System.Collections.Generic.Dictionary<int, KBArticle> GetClonedCachedKbArticles()
        {
            var articles = new System.Collections.Generic.Dictionary<int, KBArticle>();
            // Each id converts the column twice and triggers the full set of queries in
            // GetCachedArticle.
            foreach (DataRow row in DB.ExecuteDataset("SELECT kbid FROM htblknowledgebase ORDER BY kbid").Rows)
                articles[Convert.ToInt32(row["kbid"])] = GetCachedArticle(Convert.ToInt32(row["kbid"]));
            return articles;
        }
    }
}
