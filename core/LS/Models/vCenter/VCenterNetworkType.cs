namespace LS.Enums
{
    /// <summary>The kind of a vCenter network. The asset page's VMware section names the kinds "physical" and "virtual"
    /// (by their descriptions); no first-commit file gives their numbers, which are own.</summary>
    public enum VCenterNetworkType
    {
        [System.ComponentModel.Description("Physical")]
        Physical = 1,
        [System.ComponentModel.Description("Virtual")]
        Virtual = 2,
    }

    public static class vCenterNetworkTypeMethods
    {
        /// <summary>The image under images/ for a network of the kind: the network image that the vCenter overview
        /// widget shows beside its "Show networks" setting, as no file names one per kind.</summary>
        public static string GetIcon(VCenterNetworkType type)
        {
            return "CitrixNetwork16.png";
        }

        /// <summary>The image under images/ beside the heading of the kind's interface table.</summary>
        public static string GetHeadIcon(VCenterNetworkType type)
        {
            return type == VCenterNetworkType.Physical ? "network.png" : "CitrixVirtualInterface16.png";
        }
    }
}
