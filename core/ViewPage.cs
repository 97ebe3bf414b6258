using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;

/// <summary>Code-behind of ~/Default.aspx, the dashboard. Its tabs are the user's own (tsyswebtabs rows of the user's
/// page) and the global ones; the current tab is the one that ?tabID= names, else the first. The page shows the
/// widget catalogue (tsyswebwidgets) and, in the columns of the tab's layout template, a box for each widget on the
/// tab (tsyswebtabwidgets), whose body the browser fetches from the widget's own page (Loadertext).</summary>
public class ViewPage : System.Web.UI.Page
{
    protected HtmlGenericControl Div1;
    protected HtmlGenericControl body;
    protected HtmlGenericControl pageHeader;
    protected HtmlGenericControl mainWidgets;
    protected RadioButtonList template;
    protected DataList listDiv;

    /// <summary>The current tab; 0 when the user has no tab.</summary>
    public int tabID;
    public bool isGlobal;
    public int NumberOfWidgets;
    /// <summary>Script statements that load the bodies of the tab's widgets.</summary>
    public string Loadertext = "";
    public DataTable DsTabs;
    /// <summary>When the current tab's data were last synchronized (UTC); null for tabs that are not synchronized.</summary>
    public DateTime? LastScan;

    /// <summary>Column widths in percent of the layout templates 1 to 8 (images/template1.png ... template8.png).</summary>
    static readonly int[][] Templates =
    {
        new[] { 33, 33, 33 },
        new[] { 50, 50 },
        new[] { 100 },
        new[] { 25, 25, 25, 25 },
        new[] { 66, 33 },
        new[] { 33, 66 },
        new[] { 25, 50, 25 },
        new[] { 50, 25, 25 },
    };

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        DsTabs = DB.ExecuteDataset("SELECT tabid, tabname AS TabName, globaltabs AS GlobalTabs, template, lastsync FROM tsyswebtabs " +
            "WHERE pageid = @pageId OR globaltabs = 1 ORDER BY taborder, tabid", DB.NewDBParameter("@pageId", LS.User.Current().PageId));

        int requested;
        int.TryParse(Request.QueryString["tabID"], out requested);
        DataRow current = DsTabs.Rows.Count > 0 ? DsTabs.Rows[0] : null;
        foreach (DataRow row in DsTabs.Rows)
            if (Convert.ToInt32(row["tabid"]) == requested) current = row;

        int layout = 1;
        if (current != null)
        {
            tabID = Convert.ToInt32(current["tabid"]);
            isGlobal = Convert.ToBoolean(current["GlobalTabs"]);
            if (current["lastsync"] != DBNull.Value) LastScan = Convert.ToDateTime(current["lastsync"]);
            if (current["template"] != DBNull.Value) layout = Convert.ToInt32(current["template"]);
        }
        if (layout < 1 || layout > Templates.Length) layout = 1;
        template.SelectedValue = layout.ToString();

        listDiv.DataSource = DB.ExecuteDataset("SELECT controlid AS ControlID, controlname AS Controlname, icon AS Icon FROM tsyswebwidgets ORDER BY controlname");
        listDiv.DataBind();

        DataTable widgets = DB.ExecuteDataset("SELECT tsyswebtabwidgets.tabcontrolid, tsyswebtabwidgets.columnnr, tsyswebwidgets.controlname, " +
            "tsyswebwidgets.icon, tsyswebwidgets.url FROM tsyswebtabwidgets JOIN tsyswebwidgets ON tsyswebwidgets.controlid = tsyswebtabwidgets.controlid " +
            "WHERE tsyswebtabwidgets.tabid = @tabId ORDER BY tsyswebtabwidgets.columnnr, tsyswebtabwidgets.rownr, tsyswebtabwidgets.tabcontrolid",
            DB.NewDBParameter("@tabId", tabID));
        NumberOfWidgets = widgets.Rows.Count;

        // Each column is one of the tab's layout; a widget in a column that the layout lacks goes into the last one.
        int[] widths = Templates[layout - 1];
        var columns = new StringBuilder[widths.Length];
        for (int c = 0; c < widths.Length; c++) columns[c] = new StringBuilder();
        var loader = new StringBuilder();
        string prefix = General.PathPrefix();
        foreach (DataRow widget in widgets.Rows)
        {
            string id = widget["tabcontrolid"].ToString();
            int column = Math.Min(Math.Max(Convert.ToInt32(widget["columnnr"]), 1), widths.Length);
            columns[column - 1].Append("<div class=\"dragbox drbox\" xml:lang=\"" + id + "\" id=\"DragControl" + id + "\"><div class=\"box_top\" style=\"padding-left:4px;\">" +
                " <div><img id=\"WIcon" + id + "\" src=\"" + HttpUtility.HtmlAttributeEncode(widget["icon"].ToString()) + "\" height=\"16\" width=\"16\"/></div>" +
                "<span id=\"WTitle" + id + "\"> " + HttpUtility.HtmlEncode(widget["controlname"].ToString()) + " </span>" +
                "<img class=\"DeleteWidget\" src=\"" + prefix + "images/close.png\" height=\"16\" width=\"16\" title=\"" + Tr.Do("Delete", Tr.TranslationEncoding.Attribute) + "\"/>" +
                "<img class=\"arrow-4\" src=\"" + prefix + "images/move.png\" height=\"16\" width=\"16\" title=\"" + Tr.Do("Move", Tr.TranslationEncoding.Attribute) + "\"/>" +
                "<img class=\"editb\" src=\"" + prefix + "images/edit.png\" title=\"" + Tr.Do("Edit", Tr.TranslationEncoding.Attribute) + "\"/></div>" +
                "<div id=\"drbox" + id + "\" class=\"box_main\"><div style=\"text-align:center\"><img class=\"loadingGif\" src=\"" + prefix +
                "images/loading.gif\" width=\"32\" height=\"32\"/></div></div></div>\n");
            loader.Append("$.get('" + HttpUtility.JavaScriptStringEncode(prefix + widget["url"].ToString().TrimStart('/')) + "', { TabControlID: " + id +
                ", _: $.now() }, function(data) { $('#drbox" + id + "').html(data); widgetLoadedCount++; });\n            ");
        }
        Loadertext = loader.ToString();

        var html = new StringBuilder();
        for (int c = 0; c < widths.Length; c++)
            html.Append("<div class=\"column\" id=\"column" + (c + 1) + "\" xml:lang=\"" + (c + 1) + "\" style=\"float: left; width: " + widths[c] + "%;\">\n" +
                columns[c] + "</div>\n");
        html.Append("<div class=\"clear\"></div>\n");
        mainWidgets.Controls.Add(new LiteralControl(html.ToString()));
    }
}
