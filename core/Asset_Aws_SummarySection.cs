/*
 * Writes one AWS section of an asset. It picks the section from the requested page's file name,
 * loads that instance's rows with the asset id as the only query parameter, and runs a compiled
 * view page into the same writer. Security groups go to their own view. Every other section fills
 * the fields of the shared table view, so that view works from what Render sets rather than from
 * the request.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web.Compilation;
using System.Web.UI;
using LS;
using LS.DAL.Aws;

/// <summary>The AWS instance sections ~/Asset/Aws/SummarySections/&lt;subdet&gt;.aspx?AssetID=N that AwsConfig.aspx runs:
/// each loads the rows of the instance that the asset is and hands them to the view that writes them,
/// ~/Asset/Aws/ConfigDataTableView.aspx (a table whose columns are the rows' columns) or, for the security groups,
/// ~/Asset/Aws/SecurityGroups.aspx. The section is the page's own file name.</summary>
public class Asset_Aws_SummarySection : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        int assetId;
        // A missing or non-numeric AssetID leaves 0, and every query then runs for asset 0.
        int.TryParse(Request["AssetID"], out assetId);
        string section = Path.GetFileNameWithoutExtension(Request.CurrentExecutionFilePath);
        // This check runs before the switch and ignores case. The return after it means only one
        // view is written per request.
        if (section.Equals("AWSSecurityGroups", StringComparison.OrdinalIgnoreCase))
        {
            var groups = (Asset_Aws_SecurityGroups)BuildManager.CreateInstanceFromVirtualPath("~/Asset/Aws/SecurityGroups.aspx", typeof(Asset_Aws_SecurityGroups));
            groups.InstanceSecurityGroups = AwsRepository.GetInstanceSecurityGroups(assetId);
            // With preserveForm false, the executed page gets a cleared query string and form, so
            // it works only from the list set on it just above.
            Server.Execute(groups, writer, false);
            return;
        }
        var view = (Asset_Aws_ConfigDataTableView)BuildManager.CreateInstanceFromVirtualPath("~/Asset/Aws/ConfigDataTableView.aspx", typeof(Asset_Aws_ConfigDataTableView));
        // The lists and arrays start empty here so each case below can add its own hover or memory
        // columns. The view gets empty ones for any kind a section does not use.
        view.hoverColumns = new ArrayList();
        view.urlColumns = new string[0];
        view.urlDetails = new string[0];
        view.memoryColumns = new ArrayList();
        // The name is lower-cased first, so AwsOverview.aspx and awsoverview.aspx pick the same
        // case.
        switch (section.ToLowerInvariant())
        {
            case "awsoverview":
                view.imagePath = General.PathPrefix() + "images/aws_instance16.png";
                view.dataTable = Rows(@"SELECT InstanceId, InstanceType, State, Platform, Architecture, LaunchTime FROM tblAwsInstance
                    WHERE AssetId = @assetId", assetId);
                break;
            case "awsevent":
                view.imagePath = General.PathPrefix() + "images/clock16.png";
                view.dataTable = Rows(@"SELECT tblAwsEvent.EventTime, tblAwsEvent.EventName, tblAwsEvent.EventSource, tblAwsEvent.Username
                    FROM tblAwsEvent INNER JOIN tblAwsInstance ON tblAwsInstance.AwsInstanceId = tblAwsEvent.AwsInstanceId
                    WHERE tblAwsInstance.AssetId = @assetId ORDER BY tblAwsEvent.EventTime DESC", assetId);
                break;
            case "awsinterfaces":
                view.imagePath = General.PathPrefix() + "images/ips.png";
                view.hoverColumns.Add("description");
                view.dataTable = Rows(@"SELECT tblAwsNetworkInterface.NetworkInterfaceId, tblAwsNetworkInterface.PrivateIpAddress,
                    tblAwsNetworkInterface.MacAddress, tblAwsNetworkInterface.Status, tblAwsNetworkInterface.Description FROM tblAwsNetworkInterface
                    INNER JOIN tblAwsInstance ON tblAwsInstance.AwsInstanceId = tblAwsNetworkInterface.AwsInstanceId
                    WHERE tblAwsInstance.AssetId = @assetId ORDER BY tblAwsNetworkInterface.NetworkInterfaceId", assetId);
                break;
            case "awsvolumes":
                view.imagePath = General.PathPrefix() + "images/aws_volume.png";
                view.memoryColumns.Add("size");
                view.dataTable = Rows(@"SELECT tblAwsVolume.VolumeId, tblAwsVolume.DeviceName, tblAwsVolume.VolumeType, tblAwsVolume.Size,
                    tblAwsVolume.State, tblAwsVolume.Encrypted, tblAwsVolume.AttachTime FROM tblAwsVolume
                    INNER JOIN tblAwsInstance ON tblAwsInstance.AwsInstanceId = tblAwsVolume.AwsInstanceId
                    WHERE tblAwsInstance.AssetId = @assetId ORDER BY tblAwsVolume.DeviceName", assetId);
                break;
            // An unmatched file name still runs the view, with an empty table and no image path.
            default:
                view.dataTable = new DataTable();
                break;
        }
        Server.Execute(view, writer, false);
    }

    private static DataTable Rows(string sql, int assetId)
    {
        // Binds the parsed id to @assetId, the parameter name every section query uses.
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@assetId", assetId));
    }
}
