using System;
using System.Data;
using System.Web.UI.HtmlControls;
using LS.CF;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/Assetgroups/AssetgroupsJson.aspx: the assets of a group as JSON for the asset groups page
/// (action=getassetsingroup&amp;id=, none for a blank id, and deletefromgroup with the posted row ids), and the "add assets to group" dialog
/// (action=addassets&amp;to=): its asset types, the assets not in the group that its script asks for (getassets), and
/// its save (the posted addingassets).</summary>
public class configuration_Assetgroups_AssetgroupsJson : LS.NoViewStatePage
{
    protected HtmlInputHidden addingassets;
    protected DataTable Assettypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        int total;
        switch (Request["action"])
        {
            case "addassets":
                if (Request.HttpMethod == "POST") AssetGroups.AddAssets(int.Parse(Request["to"]), Request.Form["addingassets"]);
                Assettypes = AssetGroups.AssetTypes();
                break;
            case "getassets":
                WriteRows(AssetGroups.Assets(int.Parse(Request["to"]), false, Request, out total), total);
                break;
            case "getassetsingroup":
                // The page asks with a blank id when no group row is chosen (its template row): no assets.
                if ((Request["id"] ?? "").Trim() == "")
                {
                    WriteRows(new object[0], 0);
                    break;
                }
                // The asset groups page writes these cells into its table as they come.
                var rows = AssetGroups.Assets(int.Parse(Request["id"]), true, Request, out total);
                foreach (object[] row in rows)
                    for (int i = 0; i < row.Length; i++) row[i] = Server.HtmlEncode((string)row[i]);
                WriteRows(rows, total);
                break;
            case "deletefromgroup":
                AssetGroups.DeleteFromGroup(Request.Form["id"]);
                break;
        }
    }

    void WriteRows(object rows, int total)
    {
        Response.ContentType = "application/json";
        Response.Write(JsonConvert.SerializeObject(new { AddedRows = rows, Emsg = total.ToString() }));
    }
}
