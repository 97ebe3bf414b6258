using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Controllers;
using LS.Enums;

/// <summary>Base page of the dashboard widgets (~/Widgets/*.aspx). The dashboard loads a widget's body with
/// ?TabControlID=N, the id of the placed widget (tsyswebtabwidgets.tabcontrolid). A widget's settings are kept per
/// TabControlID in tsyswebwidgetsettings, one row a value; the widget's own settings form posts them back to the page,
/// which stores them and then renders the widget afresh with them.</summary>
public partial class PageBase : System.Web.UI.Page
{
    /// <summary>The placed widget that this request renders (?TabControlID=); 0 when the request names none.</summary>
    public int TabControlID
    {
        get
        {
            int id;
            int.TryParse(Request.QueryString["TabControlID"], out id);
            return id;
        }
    }

    /// <summary>The console's licence, as CacheController keeps it.</summary>
    public LS.License Licence
    {
        get { return (LS.License)CacheController.GetFromCache(CacheItem.License); }
    }

    /// <summary>The settings of the placed widgets. A name is matched in any case (the forms post SelectPage, the
    /// code reads Selectpage).</summary>
    public static class Config
    {
        public static bool ValueExists(string name, int tabControlId)
        {
            return Read(name, tabControlId).Rows.Count > 0;
        }

        /// <summary>The value saved under the name; null when none is.</summary>
        public static string Value(string name, int tabControlId)
        {
            DataTable value = Read(name, tabControlId);
            return value.Rows.Count > 0 ? value.Rows[0]["value"].ToString() : null;
        }

        private static DataTable Read(string name, int tabControlId)
        {
            return DB.ExecuteDataset("SELECT value FROM tsyswebwidgetsettings WHERE tabcontrolid = @id AND name = @name",
                DB.NewDBParameter("@id", tabControlId), DB.NewDBParameter("@name", name.ToLowerInvariant()));
        }

        /// <summary>The posted form becomes the widget's settings: every field but ASP.NET's own (__VIEWSTATE ...),
        /// each under its name. A box left unticked is not posted, so it is saved as absent.</summary>
        public static void Save(int tabControlId, NameValueCollection form)
        {
            DB.ExecuteSQL("DELETE FROM tsyswebwidgetsettings WHERE tabcontrolid = @id", DB.NewDBParameter("@id", tabControlId));
            foreach (string name in form.AllKeys)
            {
                if (string.IsNullOrEmpty(name) || name.StartsWith("__")) continue;
                DB.ExecuteSQL("INSERT INTO tsyswebwidgetsettings (tabcontrolid, name, value) VALUES (@id, @name, @value)",
                    DB.NewDBParameter("@id", tabControlId), DB.NewDBParameter("@name", name.ToLowerInvariant()),
                    DB.NewDBParameter("@value", form[name]));
            }
        }
    }

    /// <summary>A script that reloads the widget's body into its box on the dashboard every so many seconds
    /// (the dashboard keeps the timers in window.WidgetIntervals, by TabControlID, and stops one when its widget is
    /// deleted).</summary>
    public string AutoRefresh(int seconds)
    {
        int id = TabControlID;
        return "<script type=\"text/javascript\">\n" +
            "    if (window.WidgetIntervals) {\n" +
            "        clearInterval(window.WidgetIntervals[" + id + "]);\n" +
            "        window.WidgetIntervals[" + id + "] = setInterval(function () {\n" +
            "            $.get('" + HttpUtility.JavaScriptStringEncode(Request.Path) + "', { TabControlID: " + id + ", _: $.now() }, function (data) { $('#drbox" + id + "').html(data); });\n" +
            "        }, " + seconds * 1000 + ");\n" +
            "    }\n" +
            "</script>\n";
    }

    /// <summary>ChromeOsOUOverview.aspx reads the signed-in user's name from the session.</summary>
    protected override void OnPreInit(EventArgs e)
    {
        if (Context.Session != null && Session["currentuser"] == null) Session["currentuser"] = Context.User != null ? Context.User.Identity.Name : "";
        base.OnPreInit(e);
    }

    /// <summary>A post of a widget's settings form is saved, and the page then runs as on a first request, so
    /// that the widget shows itself with the saved settings.</summary>
    protected override NameValueCollection DeterminePostBackMode()
    {
        NameValueCollection posted = base.DeterminePostBackMode();
        if (posted == null || TabControlID == 0 || Request.HttpMethod != "POST") return posted;
        Config.Save(TabControlID, Request.Form);
        return null;
    }

    /// <summary>The dashboard posts a widget's form to the form's action from its own page, so the action names
    /// the widget page by its full path.</summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        if (Form != null && TabControlID != 0) Form.Action = Request.Path + "?TabControlID=" + TabControlID;
    }
}
