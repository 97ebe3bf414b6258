using System;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/licenseActions.aspx: the client library's licence calls (the e-mail capture overlay). isvalidlicense
/// answers JSON {Error, Emsg, ReturnValue}: key validation rests on code that the first commit hides, so every key is
/// refused; islicensefilledin answers whether a key is stored; savelicense stores the key.</summary>
public class licenseActions : NoViewStatePage
{
    public licenseActions()
    {
        AppRelativeVirtualPath = "~/licenseActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        string key = (Request.Form["license"] ?? "").Trim();
        switch (Request["action"])
        {
            case "isvalidlicense":
                Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do(key == "" ? "Trial or license key is required." : "The license key is not valid."), ReturnValue = "" }));
                break;
            case "islicensefilledin":
                Response.Write(JsonConvert.SerializeObject(Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tsyslicensekeys")) > 0));
                break;
            case "savelicense":
                if (!LS.User.Current().IsInRole(Permission.EditServerConfiguration))
                {
                    Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("You do not have the permissions to change the license.") }));
                    break;
                }
                if (key != "") License.SaveKey(key);
                Response.Write(JsonConvert.SerializeObject(new { Error = key == "", Emsg = key == "" ? Tr.Do("Trial or license key is required.") : "" }));
                break;
        }
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
