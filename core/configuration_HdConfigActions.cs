/*
 * Opens a dialog for editing a reply template's or custom field's name, and a template's text, in
 * each enabled language, then saves what the dialog posts. OnLoad checks the action and the
 * permission, then reads the enabled languages from the cache. A GET goes to Render and a POST
 * goes to Save, and both read the stored values through Texts. Save writes language 1 to the
 * item's own row and every other language to the matching Lang table, then answers in JSON through
 * Write. The empty Render override means only the text written during OnLoad reaches the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models;
using Newtonsoft.Json;

/// <summary>~/configuration/HdConfigActions.aspx?action=altertextlanguages&amp;type=template|customfield&amp;id=: the
/// dialog in which a reply template's name and text (htbltemplates, other languages in htbltemplatesLang) or a custom
/// field's name (htblcustomfields, htblcustomfieldsLang) are written in each enabled language, one table a language
/// (name lang{n}, text lang{n}x) as the knowledge base's language dialog has them. Posting the form saves them and
/// answers JSON {Error, Emsg, AddedRows [[the name in the user's language]]}. Templates are changed by the users
/// that may manage them, as the template picker shows its language link.</summary>
public class configuration_HdConfigActions : System.Web.UI.Page
{
    /// <summary>
    /// Any type other than "customfield", a missing one included, selects templates, so the table
    /// and key names put into the SQL strings are always one of these two fixed pairs.
    /// </summary>
    private string Table => Request["type"] == "customfield" ? "htblcustomfields" : "htbltemplates";
    private string Key => Request["type"] == "customfield" ? "fieldid" : "templateid";
    /// <summary>
    /// Custom fields have only a name. HasText leaves out every text column, input and parameter
    /// use for them.
    /// </summary>
    private bool HasText => Request["type"] != "customfield";

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Other actions fall through and get no output, because Render writes nothing.
        if (Request["action"] != "altertextlanguages") return;
        if (!LS.User.Current().IsInRole(Permission.ManageTemplates))
        {
            Write(new { Error = true, Emsg = Tr.Do("You are not allowed to change these texts"), AddedRows = new object[0] });
            return;
        }
        // int.Parse throws when id is missing or not a whole number, so such a request gets no
        // JSON reply.
        int id = int.Parse(Request["id"]);
        var languages = ((Dictionary<int, LanguageModel>)CacheController.GetFromCache(CacheItem.Languages)).Where(x => x.Value.Enabled).ToList();
        if (Request.HttpMethod == "POST") Save(id, languages);
        else Render(id, languages);
    }

    /// <summary>The texts by language: language 1 from the item's own row, the others from its language table.</summary>
    private Dictionary<int, string[]> Texts(int id)
    {
        // For custom fields a literal empty string fills the third column, so both halves of the
        // UNION match and every dictionary value is a two-element name/text array.
        string text = HasText ? "text" : "''";
        // Language 1 always comes from the main row. The Lang table's rows for language 1 are
        // excluded, so each language is a dictionary key at most once.
        return DB.ExecuteDataset("SELECT 1 AS [language], name, " + text + " AS text FROM " + Table + " WHERE " + Key + " = @id UNION ALL SELECT [language], name, " + text + " AS text FROM " + Table + "Lang WHERE " + Key + " = @id AND [language] <> 1",
            DB.NewDBParameter("@id", id)).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["language"]), r => new[] { Convert.ToString(r["name"]), Convert.ToString(r["text"]) });
    }

    private void Render(int id, List<KeyValuePair<int, LanguageModel>> languages)
    {
        var texts = Texts(id);
        Response.Write("<form id=\"altertextlanguagesfrm\" class=\"frmConfigPopup\" method=\"post\">\n<table style=\"margin-bottom: 7px; border-bottom: solid 2px #ccc;\"><tr><td><label>" + Tr.Do("Language", Tr.TranslationEncoding.Html) + ":</label></td><td><select id=\"languages\">");
        foreach (var lang in languages)
            Response.Write("<option value=\"" + lang.Key + "\">" + HttpUtility.HtmlEncode(string.IsNullOrEmpty(lang.Value.Name) ? lang.Value.EnglishName : lang.Value.Name) + "</option>");
        Response.Write("</select></td></tr></table>\n");
        foreach (var lang in languages)
        {
            // A language that has no stored row yet gets empty name and text boxes.
            string[] text = texts.TryGetValue(lang.Key, out string[] t) ? t : new[] { "", "" };
            // Only the first enabled language's table is visible at first. The select's change
            // handler then shows one table at a time.
            Response.Write("<table id=\"item" + lang.Key + "\" class=\"difflangtables\"" + (lang.Key == languages[0].Key ? "" : " style=\"display: none;\"") + "><tr><td><label for=\"lang" + lang.Key + "\">" + Tr.Do("Name", Tr.TranslationEncoding.Html)
                + ":</label></td><td><input type=\"text\" style=\"width: 400px;\" id=\"lang" + lang.Key + "\" name=\"lang" + lang.Key + "\" value=\"" + HttpUtility.HtmlAttributeEncode(text[0]) + "\"" + (lang.Key == 1 ? " class=\"required\"" : "") + "/></td></tr>");
            if (HasText)
                Response.Write("<tr><td valign=\"top\"><label for=\"lang" + lang.Key + "x\">" + Tr.Do("Text", Tr.TranslationEncoding.Html) + ":</label></td><td><textarea id=\"lang" + lang.Key + "x\" name=\"lang" + lang.Key + "x\" cols=\"80\" rows=\"10\">" + HttpUtility.HtmlEncode(text[1]) + "</textarea></td></tr>");
            Response.Write("</table>\n");
        }
        // Removing the delegated handler before binding it again keeps repeated openings of the
        // dialog from stacking handlers.
        Response.Write("<script type=\"text/javascript\">$(document).off('change', '#altertextlanguagesfrm #languages'); $(document).on('change', '#altertextlanguagesfrm #languages', function () { $('#altertextlanguagesfrm .difflangtables').hide(); $('#altertextlanguagesfrm #item' + $(this).val()).show(); });</script>\n</form>");
    }

    private void Save(int id, List<KeyValuePair<int, LanguageModel>> languages)
    {
        string english = (Request.Form["lang1"] ?? "").Trim();
        // Language 1's name is the only required value. The check runs before anything is written,
        // so a rejected post changes nothing.
        if (english == "")
        {
            Write(new { Error = true, Emsg = Tr.Do("The name is required"), AddedRows = new object[0] });
            return;
        }
        foreach (var lang in languages)
        {
            string name = (Request.Form["lang" + lang.Key] ?? "").Trim();
            string text = LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(Request.Form["lang" + lang.Key + "x"] ?? "");
            // Language 1 updates the item's own row. Each other language deletes its Lang row and
            // inserts a new one only when the name is non-empty. For example, language 2 posted
            // with an empty name and the text "abc" ends with no row, and the text is dropped.
            if (lang.Key == 1)
                DB.ExecuteSQL("UPDATE " + Table + " SET name = @name" + (HasText ? ", text = @text" : "") + " WHERE " + Key + " = @id", DB.NewDBParameter("@name", name), DB.NewDBParameter("@text", text), DB.NewDBParameter("@id", id));
            else
            {
                DB.ExecuteSQL("DELETE FROM " + Table + "Lang WHERE " + Key + " = @id AND [language] = @language", DB.NewDBParameter("@id", id), DB.NewDBParameter("@language", lang.Key));
                if (name != "")
                    DB.ExecuteSQL("INSERT INTO " + Table + "Lang (" + Key + ", [language], name" + (HasText ? ", text" : "") + ") VALUES (@id, @language, @name" + (HasText ? ", @text" : "") + ")",
                        DB.NewDBParameter("@id", id), DB.NewDBParameter("@language", lang.Key), DB.NewDBParameter("@name", name), DB.NewDBParameter("@text", text));
            }
        }
        var texts = Texts(id);
        int userLanguage = (int)LS.User.Current().Lang;
        // Shows the name in the user's language when that name exists and is non-empty, and
        // otherwise language 1's name. For example, a user on language 3 with no language 3 row
        // sees language 1's name.
        string shown = texts.ContainsKey(userLanguage) && texts[userLanguage][0] != "" ? texts[userLanguage][0] : texts[1][0];
        Write(new { Error = false, Emsg = "", AddedRows = new[] { new object[] { HttpUtility.HtmlEncode(shown) } } });
    }

    private void Write(object reply)
    {
        // Clearing the response first means the body holds only the JSON object.
        Response.Clear();
        Response.Write(JsonConvert.SerializeObject(reply));
    }

    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
    }
}
