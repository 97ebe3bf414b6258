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
/// ex1) or while no user's role holds EditServerConfiguration (ex3), and says so when turning it on (ex2).</summary>
public class configuration_WebUsers_WebUserActions : NoViewStatePage
{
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
        if (!user.IsInRole(Permission.EditServerConfiguration))
        {
            Answer(true, Tr.Do("You do not have the permissions to change the website settings."));
            return;
        }
        switch (Request["action"])
        {
            case "loginlayout":
                string field = LayoutFields.FirstOrDefault(name => name == Request.Form["name"]);
                if (field == null)
                {
                    Answer(true, Tr.Do("Unknown layout field."));
                    return;
                }
                DB.ExecuteSQL("UPDATE tsysloginlayout SET " + field + " = @value", DB.NewDBParameter("@value", Request.Form["value"] ?? ""));
                DataRow layout = DB.GetFirstDataRow("SELECT " + string.Join(", ", LayoutFields) + " FROM tsysloginlayout");
                Response.Write(JsonConvert.SerializeObject(new
                {
                    Error = false, Emsg = "",
                    AddedRows = new[] { LayoutFields.Select(name => layout[name] is bool flag ? (flag ? "1" : "0") : Convert.ToString(layout[name])).ToArray() },
                }));
                break;
            case "toggleHttps":
                DB.ExecuteSQL("UPDATE tsyswebconfig SET ForceHttps = @value", DB.NewDBParameter("@value", Request["value"] == "true"));
                Answer(false, "");
                break;
            case "customlogin":
                bool on = Request.Form["adm"] == "1";
                bool configurators = Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(*) FROM htblusers JOIN tsysrolepermissions ON tsysrolepermissions.roleid = htblusers.roleid
                    WHERE tsysrolepermissions.permissionid = @permission", DB.NewDBParameter("@permission", (int)Permission.EditServerConfiguration))) > 0;
                if (!on && (user.CustomAuth || !configurators))
                {
                    Answer(true, user.CustomAuth ? "ex1" : "ex3");
                    return;
                }
                DB.ExecuteSQL("UPDATE tsyswebconfig SET adminlogin = @value", DB.NewDBParameter("@value", on));
                Answer(false, on && !configurators ? "ex2" : "");
                break;
            case "setbanner":
                DB.ExecuteSQL("UPDATE tsyswebconfig SET showbanner = @show, banner = @banner",
                    DB.NewDBParameter("@show", Request.Form["showbanner"] == "1"), DB.NewDBParameter("@banner", Request.Form["banner"] ?? ""));
                Answer(false, "");
                break;
        }
    }

    private void Answer(bool error, string message)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
