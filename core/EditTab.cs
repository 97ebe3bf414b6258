using System;
using System.Data;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/EditTab.aspx?tabID=N: the dashboard's "Edit Tab" dialog. A GET shows the tab's name and the link that
/// deletes the tab (the dashboard's DeleteTab, which refuses the last tab); its post renames
/// the tab and answers JSON {Error, Emsg}. A global tab is renamed only by a user with EditTablesPages, a user's own
/// tab only by that user.</summary>
public class EditTab : NoViewStatePage
{
    public EditTab()
    {
        AppRelativeVirtualPath = "~/EditTab.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        var user = LS.User.Current();
        user.CheckUserWebsiteAccess();
        int tabId;
        int.TryParse(Request["tabID"], out tabId);
        DataTable tab = DB.ExecuteDataset("SELECT tabname FROM tsyswebtabs WHERE tabid = @tabId AND (pageid = @pageId" +
            (user.IsInRole(Permission.EditTablesPages) ? " OR globaltabs = 1)" : ")"),
            DB.NewDBParameter("@tabId", tabId), DB.NewDBParameter("@pageId", user.PageId));
        if (tab.Rows.Count == 0)
        {
            Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("You have no permissions to edit this tab.") }));
            return;
        }
        if (Request.HttpMethod != "POST")
        {
            // The dashboard's DeleteTab(link) deletes the tab that the link's parent names in xml:lang.
            Response.Write(TabForm.Html(Convert.ToString(tab.Rows[0]["tabname"])) + "<span xml:lang=\"" + tabId +
                "\"><a href=\"#\" id=\"btnDeleteTab\" onclick=\"return DeleteTab(this);\">" + Tr.Do("Delete tab") + "</a></span>");
            return;
        }
        string name = (Request.Form["tabname"] ?? "").Trim();
        if (name == "")
        {
            Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("Please enter a tab name.") }));
            return;
        }
        DB.ExecuteSQL("UPDATE tsyswebtabs SET tabname = @name WHERE tabid = @tabId", DB.NewDBParameter("@name", name), DB.NewDBParameter("@tabId", tabId));
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "" }));
    }

    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
    }
}
