using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/SshVolumes.aspx?AssetID=N: the partitions that an SSH scan read from df (tblLinuxVolumes):
/// sizes in kilobytes, the used percentage as df writes it ("85%").</summary>
public partial class Asset_Summary_SshVolumes
{
    public DataTable DsSSHvolumes;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsSSHvolumes = DB.ExecuteDataset(@"SELECT Filesystem, Size, Available, Used, Percentage, MountedOn FROM tblLinuxVolumes
            WHERE AssetID = @assetId ORDER BY MountedOn", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
