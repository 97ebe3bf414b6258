using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS;

/// <summary>The users page's saves that the handler's code-behind lacks or keeps out of reach: an agent switched on or
/// off, a team's colour and name, a role's name and its deletion, the CSV user import, the picture upload's form, and the
/// first commit's changeteams, addclient and selectuser saves reached as the dialogs post them.</summary>
public partial class configuration_HelpdeskUsers_HelpdeskUsersActions
{
    /// <summary>The highest user id before a first-commit save that adds users: the users above it are the ones added.</summary>
    private int lastUserId;

    /// <summary>The first commit's saves of changeteams, addclient and selectuser run only with b=save, which their dialogs
    /// do not post (StandardDialog and .AddForm post the form alone): a dialog's save (its fields posted) becomes the
    /// request of that save with b=save. The local user dialog (addlocalclients) is addclient; the directory user dialog
    /// (addadclients) is selectuser, whose save reads the users picked (userSelect, "name|||domain") as user, "domain\name".
    /// Adding users is for users who may change them (044's select-user dialog offers Add user only to them). Returns the
    /// save started, "" when the request is refused here, null when it is no such save.</summary>
    private string StartFirstCommitSave(string action)
    {
        string save = action == "changeteams" && Request.Form["teams"] != null ? "changeteams"
            : (action == "addclient" || action == "addlocalclients") && Request.Form["name"] != null ? "addclient"
            : action == "addadclients" && Request.Form["displayUsersSelect"] != null ? "selectuser" : null;
        if (save == null) return null;
        var users = (Request.Form["userSelect"] ?? "").Split(',').Select(u => u.Split(new[] { "|||" }, StringSplitOptions.None))
            .Where(u => u.Length == 2).Select(u => u[1] + "\\" + u[0]).ToList();
        string refusal = save != "changeteams" && !LS.User.Current().IsInRole(LS.Enums.Permission.ModifyUsers) ? "You are not allowed to change users"
            : save == "addclient" && Request.Form["name"].Trim() == "" ? "A name is required."
            : save == "selectuser" && users.Count == 0 ? "Select one or more users." : null;
        if (refusal != null)
        {
            Answer(true, refusal);
            return "";
        }
        lastUserId = Convert.ToInt32(DB.ExecuteScalar("SELECT COALESCE(MAX(userid), 0) FROM htblusers"));
        var query = HttpUtility.ParseQueryString(Request.Url.Query);
        query["action"] = save;
        query["b"] = "save";
        if (save == "selectuser") query["user"] = string.Join(",", users);
        Context.RewritePath(Request.FilePath, Request.PathInfo, query.ToString());
        return save;
    }

    /// <summary>The answer of a first-commit save in place of its redirect: changeteams the agent's teams as the users list
    /// shows them; addclient and selectuser the users added (id, name, e-mail, domain\user name), where the agents that
    /// selectuser makes stay active only while agent licences are left (as the teams dialog warns). A redirect with a
    /// message is the save's licence refusal.</summary>
    private void AnswerFirstCommitSave(string save)
    {
        bool refused = (Response.RedirectLocation ?? "").Contains("mes=");
        Response.ClearContent();
        Response.StatusCode = 200;
        Response.RedirectLocation = null;
        if (refused)
        {
            Answer(true, "There are no more user licenses left.");
            return;
        }
        if (save == "changeteams")
        {
            Answer(false, "", new[] { new object[] { configuration_HelpdeskUsers_CurrentUsers.TeamList(DB.ExecuteDataset(@"SELECT htblteams.teamname, htblteams.color
                FROM htblagentteam INNER JOIN htblteams ON htblteams.teamid = htblagentteam.teamid INNER JOIN htblagents ON htblagents.agentid = htblagentteam.agentid
                WHERE htblagents.userid = @p1 ORDER BY htblteams.teamname", DB.NewDBParameter("@p1", Request["id"])).Rows.Cast<DataRow>()) } });
            return;
        }
        DataTable added = DB.ExecuteDataset(@"SELECT htblusers.userid, htblusers.displayname, htblusers.email, htblusers.userdomain, htblusers.username, htblagents.agentid
            FROM htblusers LEFT JOIN htblagents ON htblagents.userid = htblusers.userid WHERE htblusers.userid > @p1 ORDER BY htblusers.userid", DB.NewDBParameter("@p1", lastUserId));
        foreach (DataRow user in added.Rows)
            if (user["agentid"] != DBNull.Value && !AgentLicenseLeft(user["agentid"]))
                DB.ExecuteSQL("UPDATE htblagents SET active = 0 WHERE agentid = @p1", DB.NewDBParameter("@p1", user["agentid"]));
        LS.AppDataCacheController.ClearAllCache();
        Answer(false, "", added.Rows.Cast<DataRow>().Select(u => new object[] { u["userid"], u["displayname"], u["email"], u["userdomain"] + "\\" + u["username"] }).ToArray());
    }

    /// <summary>Whether an agent may be active: the agent trial runs, or fewer other agents are active than the licence
    /// allows, counted as the teams dialog counts them.</summary>
    private bool AgentLicenseLeft(object agentid)
    {
        return license.AgentTrial || Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(htblagents.agentid) FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid
            WHERE htblusers.userid > 0 AND htblagents.active = 1 AND htblagents.agentid <> @p1", DB.NewDBParameter("@p1", agentid))) < license.LicensedAgents;
    }

    /// <summary>The Active box of agent ?id= (active=1 or 0); switching on is refused while no agent licence is left.</summary>
    private void AgentActivity()
    {
        int agentid = int.Parse(Request["id"]);
        bool active = Request["active"] == "1";
        if (active && !AgentLicenseLeft(agentid))
        {
            Answer(true, "There are no more agent licenses left.");
            return;
        }
        DB.ExecuteSQL("UPDATE htblagents SET active = @p1 WHERE agentid = @p2", DB.NewDBParameter("@p1", active), DB.NewDBParameter("@p2", agentid));
        LS.AppDataCacheController.ClearAllCache();
        Answer(false, "");
    }

    /// <summary>Team ?id='s colour (color), answered with the team's name (as markup) and colour.</summary>
    private void TeamColor()
    {
        string color = Request.Form["color"] ?? "#000000";
        DB.ExecuteSQL("UPDATE htblteams SET color = @p1 WHERE teamid = @p2", DB.NewDBParameter("@p1", color), DB.NewDBParameter("@p2", int.Parse(Request["id"])));
        LS.AppDataCacheController.ClearAllCache();
        Answer(false, "", new[] { new object[] { HttpUtility.HtmlEncode(Convert.ToString(DB.ExecuteScalar("SELECT teamname FROM htblteams WHERE teamid = @p1", DB.NewDBParameter("@p1", int.Parse(Request["id"]))))), color } });
    }

    /// <summary>A name cell's edit in the teams or roles table: the new name (value) of the row whose key the cell named
    /// key holds, answered as markup; an empty name is refused with message.</summary>
    private void Rename(string sql, string key, string message)
    {
        string name = (Request.Form["value"] ?? "").Trim();
        if (name == "")
        {
            Answer(true, message);
            return;
        }
        DB.ExecuteSQL(sql, DB.NewDBParameter("@p1", name), DB.NewDBParameter("@p2", int.Parse(Request.Form[key])));
        LS.AppDataCacheController.ClearAllCache();
        Answer(false, "", new[] { new object[] { HttpUtility.HtmlEncode(name) } });
    }

    /// <summary>The roles table's delete link: the role (permissionid) with its permissions and Windows groups; its users
    /// keep no role. The answer names the action and the role, which the page drops from its role lists.</summary>
    private void DeleteRole()
    {
        int role = int.Parse(Request.Form["permissionid"]);
        foreach (string sql in new[] { "DELETE FROM tsysrolepermissions WHERE roleid = @p1", "DELETE FROM tsysrolemembers WHERE roleid = @p1",
            "UPDATE htblusers SET roleid = NULL WHERE roleid = @p1", "DELETE FROM tsysroles WHERE roleid = @p1" })
            DB.ExecuteSQL(sql, DB.NewDBParameter("@p1", role));
        LS.AppDataCacheController.ClearAllCache();
        Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = false, Emsg = "", AddedRows = new object[0], action = "delpermission", permissionid = role }));
    }

    /// <summary>The user import (the page's Import Users, template ~/templates/clients.xlsx): a .CSV (importFile) with a
    /// header row naming the columns NAME and EMAIL (both required), DESCRIPTION, ADDRESS, TELEPHONE, MOBILE, FAX, COMPANY,
    /// DEPARTMENT and INFO; each row a local user, as the Add User dialog stores one. Answers JSON {error, message,
    /// success, failure, rowerrors [{rowNumber, message}]}.</summary>
    private void ImportUsers()
    {
        var rowErrors = new List<object>();
        int success = 0;
        HttpPostedFile file = Request.Files["importFile"];
        string message = "";
        if (!LS.User.Current().IsInRole(LS.Enums.Permission.ModifyUsers)) message = "You are not allowed to change users";
        else if (file == null || !file.FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)) message = "Only .CSV files are accepted";
        else
        {
            var lines = new System.IO.StreamReader(file.InputStream).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
            var header = helpdesk_HelpdeskActions.CsvFields(lines[0]).Select(h => h.Trim().ToUpperInvariant()).ToList();
            for (int i = 1; i < lines.Count; i++)
            {
                if (lines[i].Trim() == "") continue;
                var values = helpdesk_HelpdeskActions.CsvFields(lines[i]);
                Func<string, string> col = name => header.IndexOf(name) is int k && k >= 0 && k < values.Count ? values[k].Trim() : "";
                if (col("NAME") == "") rowErrors.Add(new { rowNumber = i + 1, message = "The name is empty" });
                else if (col("EMAIL") == "") rowErrors.Add(new { rowNumber = i + 1, message = "The e-mail address is empty" });
                else
                {
                    DB.ExecuteSQL(@"INSERT INTO htblusers (Username, Userdomain, Email, Displayname, Department, Address, Phone, Mobile, Fax, Title, Description, Rate, Company, info, profileurl, Boss, Bosscomment, Roleid, Teamlead, Password, Salt, Version, Active)
                        VALUES (@name, 'Local', @email, @name, @department, @address, @telephone, @mobile, @fax, '', @description, '', @company, @info, '', 0, '', 0, 0, '', '', 0, 1)",
                        new[] { "name", "email", "department", "address", "telephone", "mobile", "fax", "description", "company", "info" }.Select(c => DB.NewDBParameter("@" + c, col(c.ToUpperInvariant()))).ToArray());
                    success++;
                }
            }
            if (rowErrors.Count > 0) message = "Some rows could not be imported";
        }
        Response.Clear();
        Response.ContentType = "application/json";
        Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { error = message != "", message, success, failure = rowErrors.Count, rowerrors = rowErrors }));
        Response.End();
    }

    /// <summary>The picture upload's form in 044's upload dialog (initFileUpload's iframe, whose OK clicks #btnOK2): the
    /// picture posted with b=save to the first commit's save, which stores it and sends the frame back here (rurl, relative:
    /// the save's check of it takes a path from the root for a file address under Mono).</summary>
    private void WriteUploadForm(System.Web.UI.HtmlTextWriter writer)
    {
        string url = HttpUtility.HtmlAttributeEncode("HelpdeskUsersActions.aspx" + Request.Url.Query);
        writer.Write("<form id=\"frmuploadhduserimage\" method=\"post\" enctype=\"multipart/form-data\" action=\"" + url + "\">" +
            "<input type=\"hidden\" name=\"b\" value=\"save\"/><input type=\"hidden\" name=\"rurl\" value=\"" + url + "\"/>" +
            "<input type=\"file\" name=\"userimage\" accept=\".png,.jpg,.jpeg\"/> <input type=\"submit\" id=\"btnOK2\" class=\"btn\" value=\"Upload\"/>" +
            "<span id=\"loading\" style=\"visibility: hidden;\">Uploading ...</span></form>");
    }
}
