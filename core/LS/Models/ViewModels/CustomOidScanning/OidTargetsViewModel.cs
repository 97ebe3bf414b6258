using System.Collections.Generic;
using LS.Models.CustomOidScanning;

namespace LS.Models.ViewModels.CustomOidScanning
{
    /// <summary>What the custom OID scanning targets table (~/Scanning/CustomOidScanning/OidTargets.aspx) shows: the
    /// filter it was asked with, the page of targets, how many match on all pages, the target types, and whether the
    /// toggles are locked for the migration to network discovery (nothing in this build migrates, so false).</summary>
    public class OidTargetsViewModel
    {
        public OidTargetFilter TargetFilter = new OidTargetFilter();
        public List<OidTarget> Targets = new List<OidTarget>();
        public int TargetsCount;
        public List<OidTargetType> TargetTypes = new List<OidTargetType>();
        public bool MigrateToNetworkDiscovery;
    }
}
