using System;
using System.Data;
using System.Web.UI.WebControls;
using LS;
using LS.CustomControls;
using Newtonsoft.Json;
using AwsClouds = Ralvorix.Enums.AwsClouds;

/// <summary>~/Scanning/ScanningMethods/ScanningServerActions.aspx (part 099 holds the form's load): the AWS scan-target
/// form (?id= the tsysScanTargetAws row, else a new target), and the server options page's scan-server actions, posted
/// and answered with JSON {Error, Emsg}: delserver&amp;server= removes the scan server, rescanfailedwarranties queues the
/// assets whose last warranty scan failed (tblWarranty.Error) and rescanallwarranties every asset for the warranty
/// scanner (TsysWarrantyQueue).</summary>
public partial class Scanning_ScanningMethods_ScanningServerActions
{
    protected RadioButton editExistingAwsCredential;
    protected RadioButton editNewAwsCredential;
    protected CustomDropDownList ddlStoredAwsCredentials;
    protected DropDownList ddlAwsClouds;
    protected ScanTargetAws scanTargetAws = new ScanTargetAws();

    protected void Page_Init(object sender, EventArgs e)
    {
        string action = Request["action"];
        if (Request.HttpMethod == "POST" && (action == "delserver" || action == "rescanfailedwarranties" || action == "rescanallwarranties"))
        {
            if (action == "delserver")
                DB.ExecuteSQL("DELETE FROM tsysasservers WHERE servername = @server", DB.NewDBParameter("@server", Request["server"] ?? ""));
            else
                DB.ExecuteSQL("INSERT INTO TsysWarrantyQueue (AssetId) SELECT a.AssetID FROM tblAssets a WHERE NOT EXISTS (SELECT 1 FROM TsysWarrantyQueue q WHERE q.AssetId = a.AssetID)" +
                    (action == "rescanfailedwarranties" ? " AND EXISTS (SELECT 1 FROM tblWarranty w WHERE w.AssetId = a.AssetID AND w.Error IS NOT NULL)" : ""));
            // Sent as text: the page's script parses it itself (JSON.parse).
            Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "" }));
            Response.End();
        }

        int id;
        if (!int.TryParse(Request["id"], out id)) return;
        DataRow target = DB.GetFirstDataRow("SELECT t.ScanTargetAwsId, t.AwsCredentialId, c.Name, t.UseDiscovery, t.Cloud FROM tsysScanTargetAws t " +
            "LEFT JOIN tsysAwsCredentials c ON c.AwsCredentialId = t.AwsCredentialId WHERE t.ScanTargetAwsId = @id", DB.NewDBParameter("@id", id));
        if (target == null) return;
        scanTargetAws = new ScanTargetAws
        {
            ScanTargetAwsId = id,
            AwsCredentialId = Utils.FixDbNull<int>(target["AwsCredentialId"]),
            AwsCredentialsName = target["Name"].ToString(),
            UseDiscovery = Utils.FixDbNull<bool>(target["UseDiscovery"]),
            Cloud = (AwsClouds)Utils.FixDbNull<int>(target["Cloud"]),
        };
    }

    private void BindAwsClouds()
    {
        foreach (AwsClouds cloud in Enum.GetValues(typeof(AwsClouds)))
            ddlAwsClouds.Items.Add(new ListItem(cloud.ToString(), ((int)cloud).ToString()) { Selected = cloud == scanTargetAws.Cloud });
    }
}
