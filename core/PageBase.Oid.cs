/// <summary>What the custom OID scanning pages (~/Scanning/CustomOidScanning/Default.aspx, MibBrowser.aspx) read from
/// their base page.</summary>
public partial class PageBase
{
    /// <summary>Locks the targets' add, edit and delete controls while the console migrates to network discovery;
    /// nothing in this build migrates, so false.</summary>
    public bool MigrateToNetworkDiscovery;

    /// <summary>The console's licence, under the name that these pages use.</summary>
    public LS.License License
    {
        get { return Licence; }
    }
}
