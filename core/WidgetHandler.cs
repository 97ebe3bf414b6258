/*
 * Answers the dashboard's AJAX posts: ProcessRequest checks website access, then dispatches on the
 * posted MethodName to add, move or remove a placed widget, delete a tab or reorder tabs. Every
 * write is limited by the SQL subquery from EditableTabs, which refers to @pageId, so each
 * statement that embeds it must also pass that parameter. A request for a tab the user may not
 * edit then matches no rows and changes nothing, rather than failing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/WidgetHandler.ashx: the dashboard's (~/Default.aspx) posts by MethodName. GetWidgets places a widget of
/// the catalogue on a tab and answers "tabcontrolid|title|icon|canEdit|bodyUrl" (or "nopermissions", "error");
/// Sort and DeleteWidgets move and remove a placed widget; DeleteTabs answers "0" for the last tab, else the tab to
/// open next; ChangeTabOrder answers JSON {Error, Emsg}. A global tab is changed only by a user with
/// EditTablesPages, a user's own tab only by that user.</summary>
public class WidgetHandler : IHttpHandler, IRequiresSessionState
{
    private const string PagePath = "~/WidgetHandler.ashx";

    public bool IsReusable
    {
        get { return false; }
    }

    /// <summary>
    /// Posted numbers go through ToInt, so a missing or malformed ID, row, column or tab becomes 0;
    /// an unknown MethodName writes nothing.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        var request = context.Request;
        var response = context.Response;
        var user = User.Current();
        user.CheckUserWebsiteAccess();
        switch (request.Form["MethodName"])
        {
            case "GetWidgets":
                response.Write(AddWidget(user, ToInt(request.Form["ID"]), ToInt(request.Form["column"]), ToInt(request.Form["tabID"])));
                break;
            case "Sort":
                DB.ExecuteSQL("UPDATE tsyswebtabwidgets SET rownr = @row, columnnr = @column WHERE tabcontrolid = @id AND tabid IN (" + EditableTabs(user) + ")",
                    DB.NewDBParameter("@row", ToInt(request.Form["row"])), DB.NewDBParameter("@column", ToInt(request.Form["column"])),
                    DB.NewDBParameter("@id", ToInt(request.Form["ID"])), DB.NewDBParameter("@pageId", user.PageId));
                break;
            case "DeleteWidgets":
                DeleteWidgets("tabcontrolid = @id AND tabid IN (" + EditableTabs(user) + ")",
                    () => new[] { DB.NewDBParameter("@id", ToInt(request.Form["ID"])), DB.NewDBParameter("@pageId", user.PageId) });
                break;
            case "DeleteTabs":
                response.Write(DeleteTab(user, ToInt(request.Form["ID"])));
                break;
            case "ChangeTabOrder":
                // Position in the list becomes taborder, counting from 0: "12,7,,9" gives tabs 12,
                // 7 and 9 the orders 0, 1 and 2, and the empty entry is dropped. The reply reports
                // success whatever the updates matched.
                string[] order = (request.Form["order"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < order.Length; i++)
                    DB.ExecuteSQL("UPDATE tsyswebtabs SET taborder = @order WHERE tabid = @tabId AND tabid IN (" + EditableTabs(user) + ")",
                        DB.NewDBParameter("@order", i), DB.NewDBParameter("@tabId", ToInt(order[i])), DB.NewDBParameter("@pageId", user.PageId));
                response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "" }));
                break;
        }
    }

    private static string AddWidget(User user, int controlId, int column, int tabId)
    {
        DataTable tab = DB.ExecuteDataset("SELECT globaltabs, pageid FROM tsyswebtabs WHERE tabid = @tabId", DB.NewDBParameter("@tabId", tabId));
        DataTable widget = DB.ExecuteDataset("SELECT controlname, icon, url FROM tsyswebwidgets WHERE controlid = @id", DB.NewDBParameter("@id", controlId));
        if (tab.Rows.Count == 0 || widget.Rows.Count == 0) return "error";
        // A NULL globaltabs counts as not global, so the owner's pageid check applies.
        bool global = tab.Rows[0]["globaltabs"] != DBNull.Value && Convert.ToBoolean(tab.Rows[0]["globaltabs"]);
        if (global ? !user.IsInRole(Permission.EditTablesPages) : Convert.ToInt32(tab.Rows[0]["pageid"]) != user.PageId) return "nopermissions";
        // The new placement goes to row 1 of the column, and a column below 1 becomes 1;
        // scope_identity() returns the new tabcontrolid that starts the reply.
        object id = DB.ExecuteScalar("INSERT INTO tsyswebtabwidgets (tabid, controlid, columnnr, rownr) VALUES (@tabId, @controlId, @column, 1); SELECT scope_identity()",
            DB.NewDBParameter("@tabId", tabId), DB.NewDBParameter("@controlId", controlId), DB.NewDBParameter("@column", column < 1 ? 1 : column));
        DataRow row = widget.Rows[0];
        // For example, id 57 and url "/Widgets/X.aspx" give "57|title|icon|true|" followed by the
        // path prefix and "Widgets/X.aspx"; the leading slash is trimmed before the prefix is
        // prepended.
        return Convert.ToInt32(id) + "|" + row["controlname"] + "|" + row["icon"] + "|true|" + General.PathPrefix() + row["url"].ToString().TrimStart('/');
    }

    private static string DeleteTab(User user, int tabId)
    {
        DataTable tabs = DB.ExecuteDataset("SELECT tabid FROM tsyswebtabs WHERE pageid = @pageId OR globaltabs = 1 ORDER BY taborder, tabid",
            DB.NewDBParameter("@pageId", user.PageId));
        // The count covers the user's own tabs and the global tabs; with one or none, nothing is
        // deleted and "0" is answered.
        if (tabs.Rows.Count <= 1) return "0";
        DeleteWidgets("tabid = @tabId AND tabid IN (" + EditableTabs(user) + ")",
            () => new[] { DB.NewDBParameter("@tabId", tabId), DB.NewDBParameter("@pageId", user.PageId) });
        DB.ExecuteSQL("DELETE FROM tsyswebtabs WHERE tabid = @tabId AND tabid IN (" + EditableTabs(user) + ")",
            DB.NewDBParameter("@tabId", tabId), DB.NewDBParameter("@pageId", user.PageId));
        // The list was read before the delete, so the deleted id is skipped here; the first
        // remaining tab by taborder, then tabid, is the one to open next.
        foreach (DataRow tab in tabs.Rows)
            if (Convert.ToInt32(tab["tabid"]) != tabId) return tab["tabid"].ToString();
        return "0";
    }

    private static void DeleteWidgets(string where, Func<IDbDataParameter[]> parameters)
    {
        // Settings go first because their subquery finds the widgets through tsyswebtabwidgets;
        // deleting those rows first would leave the settings behind. The factory is called once
        // per statement, so each command gets its own parameter objects.
        DB.ExecuteSQL("DELETE FROM tsyswebwidgetsettings WHERE tabcontrolid IN (SELECT tabcontrolid FROM tsyswebtabwidgets WHERE " + where + ")", parameters());
        DB.ExecuteSQL("DELETE FROM tsyswebtabwidgets WHERE " + where, parameters());
    }

    /// <summary>The tabs (a subquery on @pageId) whose widgets and order the user may change.</summary>
    private static string EditableTabs(User user)
    {
        return "SELECT tabid FROM tsyswebtabs WHERE pageid = @pageId" + (user.IsInRole(Permission.EditTablesPages) ? " OR globaltabs = 1" : "");
    }

    /// <summary>
    /// TryParse sets number to 0 when the text is null, empty or not an integer, so 0 is what a
    /// failed parse returns.
    /// </summary>
    private static int ToInt(string value)
    {
        int number;
        int.TryParse(value, out number);
        return number;
    }
}
