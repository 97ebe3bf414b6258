/// <summary>Code-behind of ~/Scanning/CustomOidScanning/MibBrowser.aspx (the MIB importer). The markup reads only the
/// licence, which the base page gives.</summary>
public class Scanning_MibBrowser_Default : PageBase
{
}
