using System.Data;

namespace LS.Models.ViewModels.AssetGroups
{
    /// <summary>What the asset groups page (~/configuration/Assetgroups/Default.aspx) shows. The group tables have the
    /// columns AssetGroupID, AssetGroup and NumberOfAssets; AssetTypes has AssetTypename.</summary>
    public class AssetGroupsViewModel
    {
        /// <summary>Disables the IP range locations' buttons while the console migrates to network discovery.</summary>
        public bool MigrateToNetworkDiscovery;
        /// <summary>The scan server that the "Import from AD" dialog is asked for.</summary>
        public string Servername;
        public DataTable AssetStandardGroups;
        public DataTable AssetGroups;
        public DataTable AssetGroupsDynamic;
        public DataTable AssetTypes;
    }
}
