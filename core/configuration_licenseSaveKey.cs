using System;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/licenseSaveKey.aspx: the licence page's "License Key" dialog. A GET shows the form; its
/// post stores the key and answers JSON {Error, Emsg}: an empty key is an error, and a stored key that is not accepted
/// (key validation rests on code that the first commit hides, so no key is) gives the warning in Emsg.</summary>
public class configuration_licenseSaveKey : NoViewStatePage
{
    public configuration_licenseSaveKey()
    {
        AppRelativeVirtualPath = "~/configuration/licenseSaveKey.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (!LS.User.Current().IsInRole(Permission.EditServerConfiguration))
        {
            Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("You do not have the permissions to change the license.") }));
            return;
        }
        if (Request.HttpMethod != "POST")
        {
            Response.Write("<form method=\"post\" action=\"#\">" + General.GetCsrfHtml() + "<label for=\"license\">" + Tr.Do("License key") +
                "</label><br /><textarea id=\"license\" name=\"license\" class=\"keyArea required\" rows=\"8\" cols=\"60\"></textarea></form>");
            return;
        }
        string key = (Request.Form["license"] ?? "").Trim();
        if (key == "")
        {
            Response.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = Tr.Do("Trial or license key is required.") }));
            return;
        }
        License.SaveKey(key);
        var license = (License)LS.Controllers.CacheController.GetFromCache(CacheItem.License);
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = license.Status == LicenseStatus.Valid ? "" : Tr.Do("The license key is not valid.") }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
