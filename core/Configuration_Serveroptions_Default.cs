using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using LS;
using LS.Enums;
using LS.Models;
using LS.Models.Warranty;
using Ralvorix.FeatureToggles;

/// <summary>The rest of the server options page (~/configuration/ServerOptions/Default.aspx?server=, part 033): the scan
/// servers (tsysasservers), the one whose options are shown (?server=, else the first), its options and the warranty API
/// keys (tsysWarrantyApiKey). The page's script posts its form back on every change; that post saves the options. Each
/// option is stored in the tsysasservers column named as its control; "Use key file on disk" is global (tsysconfig).</summary>
public partial class Configuration_Serveroptions_Default
{
    /// <summary>Locks the tasks' buttons while the console migrates to network discovery.</summary>
    public bool MigrateToNetworkDiscovery => General.MigrateToNetworkDiscovery;
    public string ServerName = "";
    public List<ScanServer> Servers = new List<ScanServer>();
    /// <summary>The on-premises options that a linked cloud site takes over; nothing links one here, so none.</summary>
    public BlockInOnPrem BlockInOnPrem;
    /// <summary>Whether the console is linked with a cloud site; nothing here links it, so false.</summary>
    public bool HasCloudConfiguration;
    public List<WarrantyApiKey> WarrantyAPiKeys = new List<WarrantyApiKey>();

    private CheckBox[] CheckBoxes => new[]
    {
        MAKEACTIVE, MAKEACTIVEINDIRECT, NACOMP, DELCOMP, NonActiveAssetRadarComp, DelAssetRadarComp, NonActiveAssetRadarCompUnknownOnly,
        DelAssetRadarCompUnknownOnly, RMADCOMP, NAADCOMP, RMDICOMP, NADICOMP, DELSCCMCOMP, RMADUSER, RMDIUSER, RemoveNotFoundAdGroups,
        RemoveNotFoundAzureAdUsers, RemoveDisabledAzureAdUsers, RemoveNotFoundAzureAdGroups, DELHIST, CleanSoftwareUnis, CleanAssetServiceUnis,
        CleanBootConfigurationUnis, CleanExtendedDisplayUnis, CleanFeatureUnis, CleanGroupUnis, CleanQuickFixEngineeringUnis, CleanShareUnis,
        CleanAutorunUnis, CleanDriverUnis, KEEPSCANLOGS, DELETESCANLOGS, enableProxy, enableProxyAuth, chkscanevwarning, chkscanevinformation,
        chkscanevsuccess, chkscanevfailure, renamedComputerDetection, renamedComputerDetectionWithoutMac, fallbackScanning,
    };

    private TextBox[] NumberBoxes => new[]
    {
        NACOMPDAYS, DELCOMPDAYS, NonActiveAssetRadarCompDays, DelAssetRadarDays, NonActiveAssetRadarCompUnknownOnlyDays,
        DelAssetRadarCompUnknownOnlyDays, DELSCCMCOMPDAYS, DELHISTDAYS, DELEVENTDAYS, DELSYSLOGDAYS, DELLOGONINFO, DELUptimeDays,
        DELDEPLOYMENTLOGDAYS, delconfigurationlogdays, delloginlogdays, delPerformanceCounterDays, delWindowsClusterLogsDays, delHyperVLogsDays,
        DelAssetRadarLogDays, DelLapsDays, UniTableCleanupDays, KEEPSCANLOGSDAYS, proxyPort, ProxyTimeout, Listenport, ConcurrentThreads,
        IPscanThreads, MaxDeploymentThreads, NumberOfDevicesToSetInterfaceAsUplink,
    };

    private TextBox[] TextBoxes => new[] { proxyName, proxyLogin, proxyDomain };

    protected void Page_Load(object sender, EventArgs e)
    {
        foreach (DataRow row in DB.ExecuteDataset("SELECT servername, EnableAssetRecognition, enableWarrantyScanning FROM tsysasservers ORDER BY servername").Rows)
            Servers.Add(new ScanServer
            {
                ServerName = row["servername"].ToString(),
                EnableAssetRecognition = IsSet(row["EnableAssetRecognition"]),
                EnableWarrantyScanning = IsSet(row["enableWarrantyScanning"]),
            });
        // The server as the list spells it; an unknown or missing name gives the first server.
        ServerName = Servers.Select(x => x.ServerName).FirstOrDefault(x => string.Equals(x, Request["server"], StringComparison.OrdinalIgnoreCase))
            ?? (Servers.Count > 0 ? Servers[0].ServerName : "");

        if (IsPostBack) Save();
        Show();

        foreach (DataRow row in DB.ExecuteDataset("SELECT WarrantyApiKeyId, Type, [Key], Secret FROM tsysWarrantyApiKey ORDER BY WarrantyApiKeyId").Rows)
            WarrantyAPiKeys.Add(new WarrantyApiKey
            {
                WarrantyApiKeyId = Convert.ToInt32(row["WarrantyApiKeyId"]),
                Type = row["Type"].ToString(),
                Key = row["Key"].ToString(),
                Secret = row["Secret"].ToString(),
            });
    }

    /// <summary>Fills the controls with the server's stored options.</summary>
    private void Show()
    {
        var columns = CheckBoxes.Select(x => x.ID).Concat(NumberBoxes.Select(x => x.ID)).Concat(TextBoxes.Select(x => x.ID));
        DataRow options = DB.GetFirstDataRow("SELECT " + string.Join(", ", columns) + " FROM tsysasservers WHERE servername = @server",
            DB.NewDBParameter("@server", ServerName));
        foreach (CheckBox box in CheckBoxes)
            box.Checked = options != null && IsSet(options[box.ID]);
        foreach (TextBox box in NumberBoxes.Concat(TextBoxes))
            box.Text = options == null ? "" : options[box.ID].ToString();
        UseFileEncryption.Checked = IsSet(DB.ExecuteScalar("SELECT UseFileEncryption FROM tsysconfig WHERE Config = @config", DB.NewDBParameter("@config", "LSW")));
    }

    /// <summary>Stores the posted options. A box that the browser did not send (disabled, or not on the page) keeps its
    /// stored value, and so does a checkbox that the page does not show; an empty number is stored as no value. The proxy
    /// password is not stored: the scanning service reads it only encrypted (with its key hash), by an encryption that
    /// stands nowhere in the first commit. Each save stamps tsysUpdate.proxy: a running scanning service takes the proxy
    /// settings up again only when that stamp changes.</summary>
    private void Save()
    {
        var sets = new List<string>();
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@server", ServerName) };
        foreach (CheckBox box in CheckBoxes.Where(IsShown))
        {
            sets.Add(box.ID + " = @" + box.ID);
            values.Add(DB.NewDBParameter("@" + box.ID, box.Checked));
        }
        foreach (TextBox box in NumberBoxes.Concat(TextBoxes).Where(x => Request.Form[x.UniqueID] != null))
        {
            sets.Add(box.ID + " = @" + box.ID);
            string text = box.Text.Trim();
            values.Add(DB.NewDBParameter("@" + box.ID, !NumberBoxes.Contains(box) ? text : text == "" ? (object)DBNull.Value : int.Parse(text)));
        }
        DB.ExecuteSQL("UPDATE tsysasservers SET " + string.Join(", ", sets) + " WHERE servername = @server", values.ToArray());
        DB.ExecuteSQL("UPDATE tsysUpdate SET proxy = GETDATE()");
        if (Servers.Count > 1)
            DB.ExecuteSQL("UPDATE tsysconfig SET UseFileEncryption = @use WHERE Config = @config",
                DB.NewDBParameter("@use", UseFileEncryption.Checked), DB.NewDBParameter("@config", "LSW"));
    }

    /// <summary>Whether the page shows the checkbox (some follow feature toggles).</summary>
    private bool IsShown(CheckBox box)
    {
        if (box == RemoveNotFoundAdGroups) return FeatureTogglesProvider.IsAdGroupsCleanupEnabled;
        if (box == RemoveNotFoundAzureAdUsers || box == RemoveDisabledAzureAdUsers) return FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled;
        if (box == RemoveNotFoundAzureAdGroups) return FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled && FeatureTogglesProvider.IsAdGroupsCleanupEnabled;
        return true;
    }

    private static bool IsSet(object value)
    {
        return value != null && value != DBNull.Value && Convert.ToBoolean(value);
    }
}
