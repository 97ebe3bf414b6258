using System.Web;
using LS.Controllers.Aws;
using LS.Controllers.Azure;
using LS.Controllers.ChromeOs;
using LS.Controllers.HyperV;
using LS.Controllers.Intune;
using LS.Controllers.Sccm;
using LS.Controllers.VMwareWorkspaceOneUem;
using LS.Controllers.WindowsCluster;
using LS.DAL;

namespace LS.Controllers
{
    /// <summary>Assets across their sources. The first commit hands it the controller or repository of every asset
    /// source; GetAssetLink, its only member called here, needs none of them.</summary>
    public class AssetController
    {
        public AssetController(AssetRepository assetRepository, VmwareRepository vmwareRepository, LsAgentRepository lsAgentRepository,
            AssetMacAddressRepository assetMacAddressRepository, OidRepository oidRepository, AzureController azureController,
            IntuneController intuneController, AwsController awsController, AssetRelationController assetRelationController,
            ChromeOsController chromeOsController, WindowsClusterNodeController windowsClusterNodeController,
            WindowsClusterLogController windowsClusterLogController, WindowsClusterController windowsClusterController,
            HyperVGuestController hyperVGuestController, HyperVLogController hyperVLogController,
            VMwareWorkspaceOneUemController vmwareWorkspaceOneUemController, SccmController sccmController, AzureAdController azureAdController,
            CertificateController certificateController, OtController otController, MacOsRepository macOsRepository,
            LinuxSystemRepository linuxSystemRepository)
        {
        }

        /// <summary>A link (markup) to the asset's page, named as the asset; "" when there is no such asset.</summary>
        public string GetAssetLink(int assetId)
        {
            string name = DB.GetFirstFieldValueString("SELECT AssetName FROM tblAssets WHERE AssetID = @assetId", DB.NewDBParameter("@assetId", assetId));
            if (name == "") return "";
            return "<a href=\"" + General.PathPrefix() + "asset.aspx?AssetID=" + assetId + "\" class=\"popup\" rel=\"" + assetId + "\">" +
                HttpUtility.HtmlEncode(name) + "</a>";
        }
    }
}
