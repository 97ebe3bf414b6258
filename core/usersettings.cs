using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;
using Ralvorix.FeatureToggles;

/// <summary>Code-behind of ~/usersettings.aspx, the signed-in user's settings panel. A GET shows the settings; the
/// panel's script posts its form back to save them: ?action=datelang (the selects) and ?action=agentmails (the
/// switches). The dashboard posts ?action=savetemplate&amp;tabID=&amp;template= to change a tab's layout. A save
/// changes the session's user too, so the next page shows it.</summary>
public class usersettings : System.Web.UI.Page
{
    protected HtmlForm frmusersettings;
    /// <summary>The name shown at the top of the panel.</summary>
    protected string webusername;
    /// <summary>The user's date format, as User.AcceptedDateFormats lists it.</summary>
    protected string dateformat;
    protected Language language;
    /// <summary>The agent's mail options and shortcuts switch (htblagentconfig), one row; agents only.</summary>
    protected DataTable agconf;
    /// <summary>The kinds of e-mail template (htblemailtemplates.replytype) with how many templates each has; agents only.</summary>
    protected Dictionary<int, int> templatetypes;
    /// <summary>The helpdesk setup (Application["hdsetup"]), one row.</summary>
    protected DataTable hdSettings;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LS.User user = LS.User.Current();
        hdSettings = (DataTable)Application["hdsetup"];
        switch (Request["action"])
        {
            case "datelang":
                SaveDateLang(user);
                Response.End();
                return;
            case "agentmails":
                SaveAgentMails(user);
                Response.End();
                return;
            case "savetemplate":
                SaveTemplate(user);
                Response.End();
                return;
        }

        webusername = string.IsNullOrEmpty(user.Displayname) ? user.UserName : user.Displayname;
        dateformat = user.DateFormat;
        language = user.Lang;
        if (user.IsAgent())
        {
            agconf = AgentConfig(user);
            templatetypes = new Dictionary<int, int>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT replytype, COUNT(*) AS templates FROM htblemailtemplates WHERE replytype IS NOT NULL GROUP BY replytype").Rows)
                templatetypes[Convert.ToInt32(row["replytype"])] = Convert.ToInt32(row["templates"]);
        }
    }

    /// <summary>The agent's row of htblagentconfig, made with every option off when the agent has none yet.</summary>
    static DataTable AgentConfig(LS.User user)
    {
        const string sql = "SELECT emailoncreation, emailonassigned, emailonstatechange, emailonteamchange, emailonmyupdate, emailonagentupdate, " +
            "emailonclientupdate, shortcuts FROM htblagentconfig WHERE agentid = @agentId";
        DataTable conf = DB.ExecuteDataset(sql, DB.NewDBParameter("@agentId", user.AgentId));
        if (conf.Rows.Count > 0) return conf;
        DB.ExecuteSQL("INSERT INTO htblagentconfig (agentid) VALUES (@agentId)", DB.NewDBParameter("@agentId", user.AgentId));
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@agentId", user.AgentId));
    }

    /// <summary>The selects: date format (by its number in AcceptedDateFormats), first weekday, language, note sorting
    /// and, for agents, the default ticket sort.</summary>
    void SaveDateLang(LS.User user)
    {
        string format = user.AcceptedDateFormats[int.Parse(Request.Form["dateformat"])];
        int firstday = int.Parse(Request.Form["firstdayoftheweek"]);
        int lang = int.Parse(Request.Form["language"]);
        bool ascending = Request.Form["sortascending"] == "1";
        DB.ExecuteSQL("UPDATE htblusers SET dateformat = @dateformat, [language] = @language, firstdayofweek = @firstday, sortascending = @ascending WHERE userid = @userId",
            DB.NewDBParameter("@dateformat", LS.User.DateFormatPattern(format)), DB.NewDBParameter("@language", lang),
            DB.NewDBParameter("@firstday", firstday), DB.NewDBParameter("@ascending", ascending), DB.NewDBParameter("@userId", user.UserId));
        user.SetDateFormat(LS.User.DateFormatPattern(format));
        user.Lang = (Language)lang;
        user.Firstdayofweek = firstday;
        user.SortAscending = ascending;

        if (user.IsAgent() && Request.Form["ticketssort"] != null)
        {
            DB.ExecuteSQL("UPDATE htblagents SET ticketssort = @sort WHERE agentid = @agentId",
                DB.NewDBParameter("@sort", Request.Form["ticketssort"]), DB.NewDBParameter("@agentId", user.AgentId));
            user.TicketsSort = Request.Form["ticketssort"];
        }
    }

    /// <summary>The switches: an agent's mail options (and shortcuts, which the form offers while the helpdesk uses
    /// them), "don't send helpdesk e-mails" and dark mode (offered while its toggle is on). A switch that is off is
    /// absent from the post.</summary>
    void SaveAgentMails(LS.User user)
    {
        if (user.IsAgent())
        {
            AgentConfig(user);
            DB.ExecuteSQL("UPDATE htblagentconfig SET emailoncreation = @creation, emailonassigned = @assigned, emailonstatechange = @statechange, " +
                "emailonteamchange = @teamchange, emailonmyupdate = @myupdate, emailonagentupdate = @agentupdate, emailonclientupdate = @clientupdate " +
                "WHERE agentid = @agentId",
                DB.NewDBParameter("@creation", IsOn("emailoncreation")), DB.NewDBParameter("@assigned", IsOn("emailonassigned")),
                DB.NewDBParameter("@statechange", IsOn("emailonstatechange")), DB.NewDBParameter("@teamchange", IsOn("emailonteamchange")),
                DB.NewDBParameter("@myupdate", IsOn("emailonmyupdate")), DB.NewDBParameter("@agentupdate", IsOn("emailonagentupdate")),
                DB.NewDBParameter("@clientupdate", IsOn("emailonclientupdate")), DB.NewDBParameter("@agentId", user.AgentId));
            if (bool.Parse(hdSettings.Rows[0]["shortcuts"].ToString()))
                DB.ExecuteSQL("UPDATE htblagentconfig SET shortcuts = @shortcuts WHERE agentid = @agentId",
                    DB.NewDBParameter("@shortcuts", IsOn("shortcuts")), DB.NewDBParameter("@agentId", user.AgentId));
        }

        user.NoMailAsUser = IsOn("NoMailAsUser");
        DB.ExecuteSQL("UPDATE htblusers SET nomail = @nomail WHERE userid = @userId",
            DB.NewDBParameter("@nomail", user.NoMailAsUser), DB.NewDBParameter("@userId", user.UserId));
        if (FeatureTogglesProvider.IsDarkModeEnabled)
        {
            user.DarkMode = IsOn("darkmode");
            DB.ExecuteSQL("UPDATE htblusers SET darkmode = @darkmode WHERE userid = @userId",
                DB.NewDBParameter("@darkmode", user.DarkMode), DB.NewDBParameter("@userId", user.UserId));
        }
    }

    /// <summary>The dashboard's layout choice (1 to 8) for one of the user's own tabs, or for a global tab when the
    /// user may edit those (the dashboard offers the choice there only then).</summary>
    void SaveTemplate(LS.User user)
    {
        DB.ExecuteSQL("UPDATE tsyswebtabs SET template = @template WHERE tabid = @tabId AND " +
            (user.IsInRole(Permission.EditTablesPages) ? "(pageid = @pageId OR globaltabs = 1)" : "pageid = @pageId"),
            DB.NewDBParameter("@template", int.Parse(Request["template"])), DB.NewDBParameter("@tabId", int.Parse(Request["tabID"])),
            DB.NewDBParameter("@pageId", user.PageId));
    }

    bool IsOn(string field)
    {
        return Request.Form[field] != null;
    }
}
