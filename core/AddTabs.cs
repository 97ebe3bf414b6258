using System;
using System.Web;
using LS;
using Newtonsoft.Json;

/// <summary>~/AddTabs.aspx: the dashboard's "Add Tab" dialog. A GET shows the form; its post adds a tab to the user's
/// dashboard page (made on the user's first tab) and answers JSON {Error, Emsg = the new tab's id}.</summary>
public class AddTabs : NoViewStatePage
{
    public AddTabs()
    {
        AppRelativeVirtualPath = "~/AddTabs.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        var user = LS.User.Current();
        user.CheckUserWebsiteAccess();
        if (Request.HttpMethod != "POST")
        {
            Response.Write(TabForm.Html(""));
            return;
        }
        string name = (Request.Form["tabname"] ?? "").Trim();
        if (name == "")
        {
            Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("Please enter a tab name.") }));
            return;
        }
        if (user.PageId == 0)
            DB.ExecuteSQL("INSERT INTO tsyswebpages (userid) VALUES (@userId)", DB.NewDBParameter("@userId", user.UserId));
        object id = DB.ExecuteScalar("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder, template) VALUES (@pageId, @name, 0, " +
            "(SELECT COUNT(*) FROM tsyswebtabs WHERE pageid = @pageId), 1); SELECT scope_identity()",
            DB.NewDBParameter("@pageId", user.PageId), DB.NewDBParameter("@name", name));
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = Convert.ToString(id) }));
    }

    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
    }
}

/// <summary>The form of the tab dialogs (AddTabs.aspx, EditTab.aspx): the tab's name.</summary>
public static class TabForm
{
    public static string Html(string name)
    {
        return "<form method=\"post\" action=\"#\">" + General.GetCsrfHtml() + "<table><tr><td>" + Tr.Do("Name") +
            ":</td><td><input type=\"text\" id=\"tabname\" name=\"tabname\" class=\"required\" maxlength=\"150\" value=\"" +
            HttpUtility.HtmlAttributeEncode(name) + "\" /></td></tr></table></form>";
    }
}
