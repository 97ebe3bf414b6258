using System.Collections.Specialized;
using System.Web.UI;

/// <summary>The console's main master (~/main.master) as the section masters inside it read it: the console's settings
/// and the default package share, as Ralvorix.Website.BasePage reads them; each is read when first asked for.</summary>
public class wsMainMaster : MasterPage
{
    NameValueCollection _settings, _packageShares;

    public NameValueCollection settings => _settings ??= Ralvorix.Website.BasePage.LoadSettings();

    public NameValueCollection packageShares => _packageShares ??= Ralvorix.Website.BasePage.LoadPackageShare();
}
