using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/HelpdeskLicensesActions.aspx: the licence page's agent licence keys (tblagentlicenses).
/// addagentlicense and editagentlicense&amp;id show the key's form on a GET and store the posted key; deletekey&amp;id
/// removes it. Each answers JSON {Error, Emsg}; a stored key that is not accepted (key validation rests on code that the
/// first commit hides, so no key is) gives the warning in Emsg.</summary>
public class configuration_HelpdeskLicensesActions : NoViewStatePage
{
    public configuration_HelpdeskLicensesActions()
    {
        AppRelativeVirtualPath = "~/configuration/HelpdeskLicensesActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (!LS.User.Current().IsInRole(Permission.EditServerConfiguration))
        {
            Answer(true, Tr.Do("You do not have the permissions to change the license."));
            return;
        }
        int id;
        int.TryParse(Request["id"], out id);
        string action = Request["action"];
        if (action == "deletekey")
        {
            DB.ExecuteSQL("DELETE FROM tblagentlicenses WHERE licenseid = @id", DB.NewDBParameter("@id", id));
            Answer(false, "");
            return;
        }
        if (action != "addagentlicense" && action != "editagentlicense") return;
        if (Request.HttpMethod != "POST")
        {
            string key = action == "editagentlicense" ? Convert.ToString(DB.ExecuteScalar("SELECT licensekey FROM tblagentlicenses WHERE licenseid = @id",
                DB.NewDBParameter("@id", id))) : "";
            Response.Write("<form method=\"post\" action=\"#\">" + General.GetCsrfHtml() + "<label for=\"license\">" + Tr.Do("Agent license key") +
                "</label><br /><textarea id=\"license\" name=\"license\" class=\"keyArea required\" rows=\"8\" cols=\"60\">" + HttpUtility.HtmlEncode(key) +
                "</textarea></form>");
            return;
        }
        string license = (Request.Form["license"] ?? "").Trim();
        if (license == "")
        {
            Answer(true, Tr.Do("Trial or license key is required."));
            return;
        }
        if (action == "addagentlicense")
            DB.ExecuteSQL("INSERT INTO tblagentlicenses (licensekey) VALUES (@key)", DB.NewDBParameter("@key", license));
        else
            DB.ExecuteSQL("UPDATE tblagentlicenses SET licensekey = @key WHERE licenseid = @id", DB.NewDBParameter("@key", license), DB.NewDBParameter("@id", id));
        Answer(false, Tr.Do("The license key is not valid."));
    }

    private void Answer(bool error, string message)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
