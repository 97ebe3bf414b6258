/*
 * Builds the reply templates in two passes: the first reads htbltemplates and attaches each
 * template's category, the second adds each row of htbltemplatesLang as a name under its language
 * on the matching template. TemplateCategoryController reads htbltemplatecategories afresh on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The reply templates (htbltemplates) with their categories and their names in other languages
    /// (htbltemplatesLang), read from the database.</summary>
    public static class TemplateController
    {
        public static Dictionary<int, Template> GetCachedTemplates()
        {
            // Categories are read once before the loop and then looked up for each template.
            var categories = TemplateCategoryController.GetClonedCachedTemplateCategories();
            var templates = new Dictionary<int, Template>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT templateid, categoryid, name, text FROM htbltemplates").Rows)
            {
                int id = Convert.ToInt32(row["templateid"]);
                int categoryId = Utils.FixDbNull<int>(row["categoryid"]);
                // A categoryid with no matching category gets a placeholder holding that id and an
                // empty name, so Category is never null.
                templates[id] = new Template
                {
                    TemplateID = id,
                    Name = Convert.ToString(row["name"]),
                    Text = Convert.ToString(row["text"]),
                    Category = categories.ContainsKey(categoryId) ? categories[categoryId] : new TemplateCategory { TemplateCatergoryID = categoryId, Name = "" },
                };
            }
            // This query must run after every template exists, because TryGetValue skips rows
            // whose templateid matched no template.
            foreach (DataRow row in DB.ExecuteDataset("SELECT templateid, [language], name FROM htbltemplatesLang").Rows)
            {
                Template template;
                if (templates.TryGetValue(Convert.ToInt32(row["templateid"]), out template))
                    template.NameTranslations[(LS.Enums.Language)Convert.ToInt32(row["language"])] = Convert.ToString(row["name"]);
            }
            return templates;
        }
    }

    /// <summary>The reply template categories (htbltemplatecategories).</summary>
    public static class TemplateCategoryController
    {
        public static Dictionary<int, TemplateCategory> GetClonedCachedTemplateCategories()
        {
            var categories = new Dictionary<int, TemplateCategory>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT categoryid, name FROM htbltemplatecategories").Rows)
            {
                int id = Convert.ToInt32(row["categoryid"]);
                // Indexed assignment keeps the last row if a categoryid repeats, and a NULL name
                // becomes an empty string.
                categories[id] = new TemplateCategory { TemplateCatergoryID = id, Name = Convert.ToString(row["name"]) };
            }
            return categories;
        }
    }
}
