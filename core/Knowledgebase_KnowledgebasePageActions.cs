using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;
using Newtonsoft.Json;

/// <summary>Code-behind of ~/Knowledgebase/KnowledgebasePageActions.aspx (the knowledge-base article popups and the
/// knowledge-base menu entry): the four forms that its markup declares, the session's category map that its
/// markup reads, and the article import that the import page posts (?action=importarticles).</summary>
public class Knowledgebase_KnowledgebasePageActions : Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlForm addkbfrm;
    protected HtmlForm addkbfrm2;
    protected HtmlForm altertextlanguagesfrm;
    protected HtmlForm addkbtickfrm;

    protected override void OnInit(System.EventArgs e)
    {
        base.OnInit(e);
        if (Session["kbcategories"] == null)
            Session["kbcategories"] = LoadSessionCategories();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (Request["action"] != "importarticles") return;
        ImportArticles();
        Response.End();
    }

    /// <summary>The article import (~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx), for the users whom the
    /// menu offers it (KnowledgebaseConfiguration): a .CSV (importFile) with a header row naming the columns CATEGORY (the
    /// name of an existing category), TITLE and TEXT (plain text; a quoted cell may span lines); a row an article.
    /// Attachments are not imported: no code stores knowledge-base files. Answers JSON {error, message, success,
    /// failure, rowerrors [{rowNumber, message}]}.</summary>
    private void ImportArticles()
    {
        var rowErrors = new List<object>();
        int success = 0;
        HttpPostedFile file = Request.Files["importFile"];
        string message = "";
        if (!LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration)) message = LS.Tr.Do("You do not have the permissions to import articles.");
        else if (file == null || !file.FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)) message = LS.Tr.Do("Only .CSV files are accepted");
        else
        {
            var rows = new List<string>();
            foreach (string line in new System.IO.StreamReader(file.InputStream).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                if (rows.Count > 0 && rows[rows.Count - 1].Count(c => c == '"') % 2 == 1) rows[rows.Count - 1] += "\n" + line; else rows.Add(line);
            var header = helpdesk_HelpdeskActions.CsvFields(rows[0]).Select(h => h.Trim().ToUpperInvariant()).ToList();
            for (int i = 1; i < rows.Count; i++)
            {
                if (rows[i].Trim() == "") continue;
                var values = helpdesk_HelpdeskActions.CsvFields(rows[i]);
                Func<string, string> col = name => header.IndexOf(name) is int k && k >= 0 && k < values.Count ? values[k].Trim() : "";
                object category = LS.DB.ExecuteScalar("SELECT MIN(kbcategoryid) FROM htblknowledgebasecategories WHERE name = @name", LS.DB.NewDBParameter("@name", col("CATEGORY")));
                if (category == null || category == DBNull.Value) rowErrors.Add(new { rowNumber = i + 1, message = LS.Tr.Do("The category was not found") + ": " + col("CATEGORY") });
                else if (col("TITLE") == "") rowErrors.Add(new { rowNumber = i + 1, message = LS.Tr.Do("The title is empty") });
                else
                {
                    LS.DB.ExecuteSQL("INSERT INTO htblknowledgebase (kbcategoryid, name, message, createdby, alteredby, added, altered) VALUES (@categoryId, @name, @message, @userId, @userId, GETDATE(), GETDATE())",
                        LS.DB.NewDBParameter("@categoryId", category), LS.DB.NewDBParameter("@name", col("TITLE")), LS.DB.NewDBParameter("@message", HttpUtility.HtmlEncode(col("TEXT")).Replace("\n", "<br />")),
                        LS.DB.NewDBParameter("@userId", LS.User.Current().UserId));
                    success++;
                }
            }
            if (rowErrors.Count > 0) message = LS.Tr.Do("Some rows could not be imported");
        }
        Response.Clear();
        Response.ContentType = "application/json";
        Response.Write(JsonConvert.SerializeObject(new { error = message != "", message, success, failure = rowErrors.Count, rowerrors = rowErrors }));
    }

    /// <summary>Session["kbcategories"]: the categories the user may read, by id; true where the user may also add
    /// articles to it. An agent has every category with true; any other user the categories open to users
    /// (KBCategory.UserAccess), with false.</summary>
    public static Dictionary<int, bool> LoadSessionCategories()
    {
        bool agent = LS.User.Current().IsAgent();
        var categories = new Dictionary<int, bool>();
        foreach (KBCategory category in KBCategoryController.GetClonedCachedKbCategories().Values)
        {
            if (agent) categories[category.KBCatergoryID] = true;
            else if (category.UserAccess) categories[category.KBCatergoryID] = false;
        }
        return categories;
    }
}
