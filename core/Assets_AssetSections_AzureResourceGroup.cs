using System;
using System.Collections.Generic;
using LS.DAL;
using LS.Models.Azure;

namespace ASP.Assets.AssetSections
{
    /// <summary>Code-behind of ~/Asset/Azure/SummarySections/AzureResourceGroup.aspx?AssetID=N: the resources of the Azure
    /// resource group that asset N is. The markup shows each kind that has any, its rows only when the licence has
    /// features (else the FeatureError banner).</summary>
    public class Assets_AssetSections_AzureResourceGroup : System.Web.UI.Page
    {
        protected LS.License License = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);

        protected List<AzureVirtualMachine> AzureVMs;
        protected List<AzureNetworkInterface> NetworkInterfaces;
        protected List<AzureDisk> Disks;
        protected List<AzureNetworkSecurityGroup> NetworkSecurityGroups;
        protected List<AzureNetwork> Networks;

        protected void Page_Load(object sender, EventArgs e)
        {
            int assetId;
            int.TryParse(Request["AssetID"], out assetId);
            var repository = new AzureResourceGroupRepository();
            AzureVMs = repository.GetVirtualMachines(assetId);
            NetworkInterfaces = repository.GetNetworkInterfaces(assetId);
            Disks = repository.GetDisks(assetId);
            NetworkSecurityGroups = repository.GetNetworkSecurityGroups(assetId);
            Networks = repository.GetNetworks(assetId);
        }
    }
}
