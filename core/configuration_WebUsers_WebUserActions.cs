/*
 * Handles the website access settings page's requests, chosen by the action parameter, after one
 * shared EditServerConfiguration check. Each branch writes columns of tsysloginlayout,
 * tsyswebconfig or tsyswebsiteaccess and answers JSON through Answer. Two branches differ:
 * loginlayout serializes the whole layout row itself, and a GET of changewebsiteaccess or
 * addcustomgroup writes an HTML form instead. Render is empty, so the response body is only what
 * OnLoad writes. An action name matching no case writes nothing at all.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/WebUsers/WebUserActions.aspx: the website access page's settings (part 047). loginlayout
/// stores one field of the login page layout (tsysloginlayout) and answers JSON {Error, Emsg, AddedRows[0] = the layout,
/// in the order the page's preview reads it}; toggleHttps, customlogin and setbanner store tsyswebconfig's ForceHttps,
/// adminlogin, showbanner and banner. customlogin refuses to turn the built-in admin off for that admin itself (Emsg
/// ex1) or while no user's role holds EditServerConfiguration (ex3), and says so when turning it on (ex2). Website access
/// (tsyswebsiteaccess): clearwebsiteaccess removes the groups posted (ids), or all of them; changewebsiteaccess (dialog)
/// adds the directory groups checked; addcustomgroup (dialog) adds a user or group by its name.</summary>
public class configuration_WebUsers_WebUserActions : NoViewStatePage
{
    /// <summary>
    /// Allow-list of tsysloginlayout columns. loginlayout splices a column name into SQL only when
    /// it equals one of these, and the reply array follows this order, so reordering the list moves
    /// every value the preview reads.
    /// </summary>
    static readonly string[] LayoutFields =
    {
        "loginlogo", "loginheaderheight", "loginheaderimg", "loginheadercolor", "loginfootertext", "loginfootertextcolor", "loginfooterheight",
        "loginfooterimg", "loginfootercolor", "loginmessage", "loginmessagecolor", "showloginmessage", "showloginheader", "showloginfooter",
        "loginmessageposition",
    };

    public configuration_WebUsers_WebUserActions()
    {
        AppRelativeVirtualPath = "~/configuration/WebUsers/WebUserActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        var user = LS.User.Current();
        // Every action shares this gate; a refused request gets the JSON error, and nothing is
        // stored.
        if (!user.IsInRole(Permission.EditServerConfiguration))
        {
            Answer(true, Tr.Do("You do not have the permissions to change the website settings."));
            return;
        }
        switch (Request["action"])
        {
            case "loginlayout":
                // FirstOrDefault yields null for any name not in LayoutFields, including a missing
                // form field, so only listed column names reach the concatenated UPDATE below.
                string field = LayoutFields.FirstOrDefault(name => name == Request.Form["name"]);
                if (field == null)
                {
                    Answer(true, Tr.Do("Unknown layout field."));
                    return;
                }
                // The UPDATE has no WHERE, so it sets the column on every row of tsysloginlayout;
                // a missing value is stored as an empty string.
                DB.ExecuteSQL("UPDATE tsysloginlayout SET " + field + " = @value", DB.NewDBParameter("@value", Request.Form["value"] ?? ""));
                // The layout is read back after the update, so the reply carries the stored values
                // in LayoutFields order.
                DataRow layout = DB.GetFirstDataRow("SELECT " + string.Join(", ", LayoutFields) + " FROM tsysloginlayout");
                Response.Write(JsonConvert.SerializeObject(new
                {
                    Error = false, Emsg = "",
                    AddedRows = new[] { LayoutFields.Select(name => layout[name] is bool flag ? (flag ? "1" : "0") : Convert.ToString(layout[name])).ToArray() },
                }));
                break;
            case "toggleHttps":
                // Only the exact string "true" turns ForceHttps on; any other value, or none,
                // stores false.
                DB.ExecuteSQL("UPDATE tsyswebconfig SET ForceHttps = @value", DB.NewDBParameter("@value", Request["value"] == "true"));
                Answer(false, "");
                break;
            case "customlogin":
                // adm "1" asks to turn the built-in admin login on; any other value, or none, asks
                // to turn it off.
                bool on = Request.Form["adm"] == "1";
                // True when at least one htblusers row has a role that tsysrolepermissions grants
                // EditServerConfiguration; for example, two such users give COUNT 2, and 2 > 0 is
                // true.
                bool configurators = Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(*) FROM htblusers JOIN tsysrolepermissions ON tsysrolepermissions.roleid = htblusers.roleid
                    WHERE tsysrolepermissions.permissionid = @permission", DB.NewDBParameter("@permission", (int)Permission.EditServerConfiguration))) > 0;
                // Only turning off can be refused: a CustomAuth user gets ex1, which takes
                // precedence, and otherwise the lack of any configurator gives ex3. Turning on
                // always passes this check.
                if (!on && (user.CustomAuth || !configurators))
                {
                    Answer(true, user.CustomAuth ? "ex1" : "ex3");
                    return;
                }
                DB.ExecuteSQL("UPDATE tsyswebconfig SET adminlogin = @value", DB.NewDBParameter("@value", on));
                // Turning on with no configurator still stores the change and answers Error false,
                // with ex2 in Emsg as a warning.
                Answer(false, on && !configurators ? "ex2" : "");
                break;
            case "clearwebsiteaccess":
                string groups = Request.Form["groups"] ?? "";
                // An empty or missing groups value deletes every row; the loop below then finds no
                // ids to run over.
                if (groups == "") DB.ExecuteSQL("DELETE FROM tsyswebsiteaccess");
                // Each comma-separated id goes through int.Parse, so a non-numeric entry throws
                // FormatException, and rows deleted for earlier entries stay deleted.
                foreach (string id in groups.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    DB.ExecuteSQL("DELETE FROM tsyswebsiteaccess WHERE groupid = @id", DB.NewDBParameter("@id", int.Parse(id)));
                Answer(false, "");
                break;
            case "changewebsiteaccess":
                // A GET writes the dialog: a form with the CSRF field around the list that
                // WebsiteAccessGroups.aspx renders with includewebsiteaccess=0, which is the
                // directory groups not yet granted.
                if (Request.HttpMethod != "POST")
                {
                    Response.Write("<form method=\"post\" action=\"#\">" + General.GetCsrfHtml());
                    Server.Execute(General.PathPrefix() + "configuration/WebsiteAccessGroups.aspx?includewebsiteaccess=0");
                    Response.Write("</form>");
                    return;
                }
                string chosen = Request.Form["groups"] ?? "";
                if (chosen == "")
                {
                    Answer(true, Tr.Do("No groups selected."));
                    return;
                }
                // The INSERT copies the group's Name from tblADGroups and skips names already in
                // tsyswebsiteaccess. Posting an already granted group therefore adds nothing, and
                // an id matching no directory group inserts nothing.
                foreach (string id in chosen.Split(','))
                    DB.ExecuteSQL("INSERT INTO tsyswebsiteaccess (name) SELECT Name FROM tblADGroups WHERE ADObjectID = @id AND Name NOT IN (SELECT name FROM tsyswebsiteaccess)",
                        DB.NewDBParameter("@id", int.Parse(id)));
                Answer(false, "");
                break;
            case "addcustomgroup":
                if (Request.HttpMethod != "POST")
                {
                    Response.Write("<form method=\"post\" action=\"#\">" + General.GetCsrfHtml() + "<table><tr><td>" + Tr.Do("User or group") +
                        ":</td><td><input type=\"text\" id=\"groupname\" name=\"groupname\" class=\"required\" maxlength=\"250\" /></td></tr></table></form>");
                    return;
                }
                string name = (Request.Form["groupname"] ?? "").Trim();
                if (name == "")
                {
                    Answer(true, Tr.Do("Please enter a user or group."));
                    return;
                }
                // The name is inserted only when the lookup for it yields null, so posting the
                // same name twice leaves one row.
                if (DB.ExecuteScalar("SELECT groupid FROM tsyswebsiteaccess WHERE name = @name", DB.NewDBParameter("@name", name)) == null)
                    DB.ExecuteSQL("INSERT INTO tsyswebsiteaccess (name) VALUES (@name)", DB.NewDBParameter("@name", name));
                Answer(false, "");
                break;
            case "setbanner":
                // showbanner "1" shows the banner and any other value hides it. The banner text is
                // stored as posted, and a missing one becomes an empty string.
                DB.ExecuteSQL("UPDATE tsyswebconfig SET showbanner = @show, banner = @banner",
                    DB.NewDBParameter("@show", Request.Form["showbanner"] == "1"), DB.NewDBParameter("@banner", Request.Form["banner"] ?? ""));
                Answer(false, "");
                break;
        }
    }

    /// <summary>
    /// The {Error, Emsg} reply shared by every branch except the successful loginlayout answer,
    /// which also carries AddedRows.
    /// </summary>
    private void Answer(bool error, string message)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message }));
    }

    /// <summary>
    /// Left empty so that no page markup follows the JSON or form written in OnLoad.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
    }
}
