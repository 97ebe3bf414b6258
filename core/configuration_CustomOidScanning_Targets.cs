using System;
using System.Linq;
using LS.Models.CustomOidScanning;
using LS.Models.ViewModels.CustomOidScanning;

/// <summary>Code-behind of ~/Scanning/CustomOidScanning/OidTargets.aspx: the custom OID scanning targets table, which
/// Default.aspx runs in place on its first showing and loads again (a POST of the filter form) on every filter, sort
/// or page change. A field that is absent or not a number keeps the filter's default.</summary>
public class configuration_CustomOidScanning_Targets : System.Web.UI.Page
{
    public OidTargetsViewModel ViewModel = new OidTargetsViewModel();

    protected void Page_Load(object sender, EventArgs e)
    {
        ViewModel.MigrateToNetworkDiscovery = LS.General.MigrateToNetworkDiscovery;
        OidTargetFilter filter = ViewModel.TargetFilter;
        filter.Selected = Request.Form["selected"] ?? "";
        filter.TargetType = Number("targettypefilter", filter.TargetType);
        filter.Target = Request.Form["targetfilter"] ?? "";
        filter.Manufacturer = Request.Form["manufacturerfilter"] ?? "";
        filter.Model = Request.Form["modelfilter"] ?? "";
        filter.OidFilter = Request.Form["oidfilter"] ?? "";
        filter.Enabled = Number("enabledfilter", filter.Enabled);
        filter.DeleteOnRescan = Number("deleteonrescanfilter", filter.DeleteOnRescan);
        filter.Description = Request.Form["descriptionfilter"] ?? "";
        filter.Sort = Number("sort", filter.Sort);
        filter.Order = Request.Form["order"] ?? filter.Order;
        filter.Page = Number("page", filter.Page);
        filter.MappingsOpen = (Request.Form["mappingsopen"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        int count;
        ViewModel.Targets = OidTarget.GetPage(filter, out count);
        ViewModel.TargetsCount = count;
        ViewModel.TargetTypes = OidTargetType.GetAll();
    }

    private int Number(string field, int absent)
    {
        int value;
        return int.TryParse(Request.Form[field], out value) ? value : absent;
    }
}
