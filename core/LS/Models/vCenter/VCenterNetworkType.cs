namespace LS.Enums
{
    /// <summary>The kind of a vCenter network. No first-commit file names its members (the pages only cast the stored
    /// number to it), so it has none.</summary>
    public enum VCenterNetworkType
    {
    }

    public static class vCenterNetworkTypeMethods
    {
        /// <summary>The image under images/ for a network of the kind: the network image that the vCenter overview
        /// widget shows beside its "Show networks" setting, as no file names one per kind.</summary>
        public static string GetIcon(VCenterNetworkType type)
        {
            return "CitrixNetwork16.png";
        }
    }
}
