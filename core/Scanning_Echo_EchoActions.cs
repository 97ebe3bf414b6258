using System;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/Scanning/Echo/EchoActions.aspx, the server half of the agent assets page (~/Assets/Echo/EchoAssets.aspx,
/// part 031): EnableAssets sets the selected agent assets (echoAssetIds, comma separated tblEchoAssets ids) enabled
/// (rel=1) or not (rel=0); DeleteAssets removes them. Like the page, it needs ViewScanning, and a licence that opens
/// the features (else it refuses). Answered with JSON {Error, Emsg}; the page reloads its list either way.</summary>
public class Scanning_Echo_EchoActions : NoViewStatePage
{
    public Scanning_Echo_EchoActions()
    {
        AppRelativeVirtualPath = "~/Scanning/Echo/EchoActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        string action = Request["action"];
        if (action != "EnableAssets" && action != "DeleteAssets") return;
        LS.User.Current().CheckRoleRedirect(Permission.ViewScanning);
        string error = "";
        if (!((License)LS.Controllers.CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures())
            error = "Agent assets are not included in your license.";
        else
        {
            foreach (string value in (Request["echoAssetIds"] ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(value, out id)) continue;
                if (action == "DeleteAssets")
                    DB.ExecuteSQL("DELETE FROM tblEchoAssets WHERE EchoAssetID = @id", DB.NewDBParameter("@id", id));
                else
                    DB.ExecuteSQL("UPDATE tblEchoAssets SET Enabled = @enabled WHERE EchoAssetID = @id",
                        DB.NewDBParameter("@enabled", Request["rel"] == "1"), DB.NewDBParameter("@id", id));
            }
        }
        Response.Write(JsonConvert.SerializeObject(new { Error = error != "", Emsg = error }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
