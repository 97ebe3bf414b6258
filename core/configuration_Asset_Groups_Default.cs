using System;
using LS.Enums;
using LS.Models.ViewModels.AssetGroups;

/// <summary>~/configuration/Assetgroups/Default.aspx: IP address range locations, static and dynamic asset groups.</summary>
public class configuration_Asset_Groups_Default : LS.NoViewStatePage
{
    public AssetGroupsViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        ViewModel = LS.CF.AssetGroups.Load();
    }
}
