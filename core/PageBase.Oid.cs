/// <summary>What the custom OID scanning pages (~/Scanning/CustomOidScanning/Default.aspx, MibBrowser.aspx) read from
/// their base page.</summary>
public partial class PageBase
{
    /// <summary>Locks the targets' add, edit and delete controls while the console migrates to network discovery.</summary>
    public bool MigrateToNetworkDiscovery => LS.General.MigrateToNetworkDiscovery;

    /// <summary>The console's licence, under the name that these pages use.</summary>
    public LS.License License
    {
        get { return Licence; }
    }
}
