using System.Data;
using System.Linq;

/// <summary>Members that the handler's markup (~/configuration/HelpdeskUsers/HelpdeskUsersActions.aspx) and code read
/// and its code-behind lacks: the Active Directory users to pick from (data) and their domains (userdoms) for the
/// select-users form, the licence, and FixSelection, the form field name of a user. Also the saves that the users page
/// sends and the code-behind lacks (addteam, selectteams, changeuserrole and those in the .Saves file), and that only the
/// form the action names is drawn (the markup holds five).</summary>
public partial class configuration_HelpdeskUsers_HelpdeskUsersActions
{
    protected DataTable data;
    protected DataTable userdoms;
    protected LS.License license;

    /// <summary>The form that each dialog action shows.</summary>
    private static readonly System.Collections.Generic.Dictionary<string, string> Forms = new System.Collections.Generic.Dictionary<string, string>
    {
        { "addteam", "frmaddteam" }, { "newteam", "frmaddteam" }, { "addclient", "addclientfrm" }, { "selectuser", "selectuserfrm" },
        { "changeteams", "frmchangeteams" }, { "selectteams", "frmchangeteams" }, { "addpermission", "frmaddpermission" },
        { "addadclients", "selectuserfrm" }, { "addlocalclients", "addclientfrm" },
    };

    protected override void OnLoad(System.EventArgs e)
    {
        license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
        string domain = Request["domain"];
        data = LS.DB.ExecuteDataset(string.IsNullOrEmpty(domain)
            ? "SELECT Username, Userdomain, Displayname FROM tblADusers ORDER BY Displayname"
            : "SELECT Username, Userdomain, Displayname FROM tblADusers WHERE Userdomain = @p1 ORDER BY Displayname",
            LS.DB.NewDBParameter("@p1", domain));
        userdoms = LS.DB.ExecuteDataset("SELECT DISTINCT Userdomain FROM tblADusers ORDER BY Userdomain");
        string action = Request.QueryString["action"] ?? "";
        string form;
        Forms.TryGetValue(action, out form);
        bool save = Request.HttpMethod == "POST" && Request["isLoad"] == null;
        string firstCommitSave = save ? StartFirstCommitSave(action) : null;
        if (action == "uploadhduserimage") System.IO.Directory.CreateDirectory(Server.MapPath("../images/"));
        base.OnLoad(e);

        if (firstCommitSave != null)
        {
            if (firstCommitSave != "") AnswerFirstCommitSave(firstCommitSave);
            form = null;
        }
        else if (save)
        {
            switch (action)
            {
                case "addteam": AddTeam(); form = null; break;
                case "selectteams": SelectTeams(); form = null; break;
                case "changeuserrole": ChangeUserRole(); form = null; break;
                case "agentactivity": AgentActivity(); break;
                case "teamcolor": TeamColor(); break;
                case "tblteams": Rename("UPDATE htblteams SET teamname = @p1 WHERE teamid = @p2", "teamid", "A team name is required."); break;
                case "tblpermissions": Rename("UPDATE tsysroles SET name = @p1 WHERE roleid = @p2", "permissionid", "A role name is required."); break;
                case "delpermission": DeleteRole(); break;
                case "addcsvusers": ImportUsers(); break;
            }
        }
        foreach (System.Web.UI.Control control in Controls)
            if (control is System.Web.UI.HtmlControls.HtmlForm) control.Visible = control.ID == form;
    }

    /// <summary>The Add Team dialog's save: the team, answered as the teams table's new row (name, id).</summary>
    private void AddTeam()
    {
        string name = (Request.Form["teamname"] ?? "").Trim();
        if (name == "")
        {
            Answer(true, "A team name is required.");
            return;
        }
        int teamid = System.Convert.ToInt32(LS.DB.ExecuteScalar("INSERT INTO htblteams (teamname, color) VALUES (@p1, @p2); SELECT CAST(scope_identity() AS int)",
            LS.DB.NewDBParameter("@p1", name), LS.DB.NewDBParameter("@p2", Request.Form["color"] ?? "#000000")));
        foreach (string id in (Request.Form["typeids"] ?? "").Split(',').Where(id => id.Trim() != ""))
            LS.DB.ExecuteSQL("INSERT INTO tblitemteams (itemteamid, itemid) VALUES (@p1, @p2)", LS.DB.NewDBParameter("@p1", teamid), LS.DB.NewDBParameter("@p2", id));
        Answer(false, "", new[] { new object[] { name, teamid } });
    }

    /// <summary>The Make agent dialog's save: the user's role and e-mail as chosen; the teams and leaders go back to the
    /// page, which sends them on with changeuserrole.</summary>
    private void SelectTeams()
    {
        int role;
        if (int.TryParse(Request.Form["agentrole"], out role) && role > 0)
            LS.DB.ExecuteSQL("UPDATE htblusers SET roleid = @p1 WHERE userid = @p2", LS.DB.NewDBParameter("@p1", role), LS.DB.NewDBParameter("@p2", Request["uid"]));
        if (!string.IsNullOrEmpty(Request.Form["email"]))
            LS.DB.ExecuteSQL("UPDATE htblusers SET email = @p1 WHERE userid = @p2", LS.DB.NewDBParameter("@p1", Request.Form["email"]), LS.DB.NewDBParameter("@p2", Request["uid"]));
        Answer(false, "", new[] { new object[] { Request.Form["teams"] ?? "", Request.Form["leaders"] ?? "" } });
    }

    /// <summary>Makes user id an agent (toagent=1) in the teams given, active while agent licences are left (Emsg "True"),
    /// else inactive; toagent=0 makes the agent a normal user again.</summary>
    private void ChangeUserRole()
    {
        var userid = LS.DB.NewDBParameter("@p1", Request["id"]);
        LS.DB.ExecuteSQL("DELETE FROM htblagentteam WHERE agentid IN (SELECT agentid FROM htblagents WHERE userid = @p1)", userid);
        if (Request["toagent"] != "1")
        {
            LS.DB.ExecuteSQL("DELETE FROM htblagents WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
            LS.AppDataCacheController.ClearAllCache();
            Answer(false, "");
            return;
        }
        int agentCount = System.Convert.ToInt32(LS.DB.ExecuteScalar("SELECT COUNT(agentid) FROM htblagents WHERE active = 1 AND userid <> @p1", LS.DB.NewDBParameter("@p1", Request["id"])));
        bool active = license.AgentTrial || agentCount < license.LicensedAgents;
        object agentid = LS.DB.ExecuteScalar("SELECT agentid FROM htblagents WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
        if (agentid == null)
            agentid = LS.DB.ExecuteScalar("INSERT INTO htblagents (userid, active, dateformat) VALUES (@p1, @p2, '{YEAR}-{MONTH}-{DAY}'); SELECT CAST(scope_identity() AS int)",
                LS.DB.NewDBParameter("@p1", Request["id"]), LS.DB.NewDBParameter("@p2", active));
        else
            LS.DB.ExecuteSQL("UPDATE htblagents SET active = @p1 WHERE agentid = @p2", LS.DB.NewDBParameter("@p1", active), LS.DB.NewDBParameter("@p2", agentid));
        string[] leaders = (Request.Form["leaders"] ?? "").Split(',');
        foreach (string team in (Request.Form["teams"] ?? "").Split(',').Where(t => t.Trim() != ""))
            LS.DB.ExecuteSQL("INSERT INTO htblagentteam (agentid, teamid, webroleid) VALUES (@p1, @p2, @p3)", LS.DB.NewDBParameter("@p1", agentid),
                LS.DB.NewDBParameter("@p2", team), LS.DB.NewDBParameter("@p3", (int)(leaders.Contains(team) ? LS.Models.Webrole.Teamleader : LS.Models.Webrole.Agent)));
        LS.AppDataCacheController.ClearAllCache();
        Answer(false, active ? "True" : "False");
    }

    /// <summary>The teams dialog's check boxes carry no names: its hidden fields teams and leaders, which the saves read,
    /// are kept to the teams and leaders ticked (a leader only of a ticked team), and its select-all links tick or clear
    /// them all.</summary>
    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
        base.Render(writer);
        if (Request.QueryString["action"] == "uploadhduserimage" && Request.HttpMethod == "GET") WriteUploadForm(writer);
        if (!FindControl("frmchangeteams").Visible) return;
        writer.Write(@"<script type=""text/javascript"">(function () {
    var form = $('#frmchangeteams');
    function sync() {
        form.find('input.team').each(function () {
            var leader = $(this).closest('tr').find('input.leader').prop('disabled', !this.checked);
            if (!this.checked) leader.prop('checked', false);
            leader.closest('label').css('color', this.checked ? '' : '#aaa');
        });
        $('#teams').val(form.find('input.team:checked').map(function () { return this.value; }).get().join(','));
        $('#leaders').val(form.find('input.leader:checked').map(function () { return this.value; }).get().join(','));
    }
    form.on('change', 'input.team, input.leader', sync);
    form.on('click', '#selectallteams, #selectallleader', function (e) {
        e.preventDefault();
        var all = $(this).attr('data-all') == '1';
        $(this).attr('data-all', all ? '0' : '1');
        if (this.id == 'selectallteams') form.find('input.team').prop('checked', !all);
        sync();
        if (this.id == 'selectallleader') form.find('input.leader:enabled').prop('checked', !all);
        sync();
    });
    sync();
})();</script>");
    }

    private void Answer(bool error, string message, object[][] rows = null)
    {
        Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows ?? new object[0][] }));
    }

    /// <summary>A value as a form field name: the characters that a field name cannot hold become "_".</summary>
    protected string FixSelection(string value)
    {
        return System.Text.RegularExpressions.Regex.Replace(value ?? "", "[^A-Za-z0-9_]", "_");
    }
}
