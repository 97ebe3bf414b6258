/*
 * Declares the server-side controls of an ASP.NET Web Forms options page as protected fields of a
 * partial Page class, with no logic of its own. At request time the page framework assigns each
 * field the control in the page markup whose ID matches the field name, so renaming a field or an
 * ID breaks that link. The fields fall into day-count text boxes, check boxes and further text
 * boxes.
 */
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Models;
using LS.Models.Warranty;
using Ralvorix;
using LS.CustomControls;
using LS.Enums;

public partial class Configuration_Serveroptions_Default : System.Web.UI.Page
{
    /// <summary>
    /// A TextBox gives its entry as a string, so each of these day counts has to be parsed before
    /// it is used as a number, and a blank or non-numeric entry has to be handled.
    /// </summary>
    protected TextBox NACOMPDAYS;
    protected TextBox DELCOMPDAYS;
    protected TextBox NonActiveAssetRadarCompDays;
    protected TextBox DelAssetRadarDays;
    protected TextBox NonActiveAssetRadarCompUnknownOnlyDays;
    protected TextBox DelAssetRadarCompUnknownOnlyDays;
    protected TextBox DELSCCMCOMPDAYS;
    protected TextBox DELHISTDAYS;
    protected TextBox DELEVENTDAYS;
    protected TextBox DELSYSLOGDAYS;
    protected TextBox DELLOGONINFO;
    protected TextBox DELUptimeDays;
    protected TextBox DELDEPLOYMENTLOGDAYS;
    protected TextBox delconfigurationlogdays;
    protected TextBox delloginlogdays;
    protected TextBox delPerformanceCounterDays;
    protected TextBox delWindowsClusterLogsDays;
    protected TextBox delHyperVLogsDays;
    protected TextBox DelAssetRadarLogDays;
    protected TextBox DelLapsDays;
    protected TextBox UniTableCleanupDays;

    #region OPTIONS CONTROLS

    /// <summary>
    /// Each name in this comma-separated list is a separate CheckBox field, and each one is matched
    /// to its own markup control by ID.
    /// </summary>
    protected CheckBox CleanSoftwareUnis, CleanAssetServiceUnis, CleanBootConfigurationUnis, CleanExtendedDisplayUnis,
                       CleanFeatureUnis,
                       CleanGroupUnis, CleanQuickFixEngineeringUnis, CleanShareUnis, CleanAutorunUnis, CleanDriverUnis;

    protected CheckBox MAKEACTIVE, MAKEACTIVEINDIRECT, DELCOMP,
                       NonActiveAssetRadarComp, DelAssetRadarComp, NonActiveAssetRadarCompUnknownOnly,
                       DelAssetRadarCompUnknownOnly,
                       NACOMP, RMADCOMP, NAADCOMP, RMDICOMP, NADICOMP, DELSCCMCOMP,
                       RMADUSER, RMDIUSER, RemoveNotFoundAdGroups, RemoveNotFoundAzureAdUsers, RemoveDisabledAzureAdUsers, RemoveNotFoundAzureAdGroups,
                       DELHIST;

    protected CheckBox KEEPSCANLOGS, DELETESCANLOGS, enableProxy, enableProxyAuth, chkscanevwarning,
                       chkscanevinformation, chkscanevsuccess, chkscanevfailure, UseFileEncryption,
                       renamedComputerDetection, renamedComputerDetectionWithoutMac, fallbackScanning;

    /// <summary>
    /// These values also arrive as plain strings, including the port and thread counts.
    /// </summary>
    protected TextBox KEEPSCANLOGSDAYS, proxyName, proxyPort, ProxyTimeout, proxyLogin, proxyPassword, proxyDomain,
                      Listenport, ConcurrentThreads, IPscanThreads, MaxDeploymentThreads, NumberOfDevicesToSetInterfaceAsUplink;

    /// <summary>
    /// A Literal adds no wrapping element of its own when the page renders.
    /// </summary>
    protected Literal proxyhash;

    #endregion
}
