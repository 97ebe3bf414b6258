using System;
using LS.Enums;
using LS.Models.Assets;

/// <summary>Code-behind of ~/Assets.aspx, the list of all assets (for users who may view assets). The page class writes
/// the list's frame from ViewModel; its script pages, sorts and filters the rows through
/// AssetActions.aspx?action=getallassets, and edits them there (?edit=1).</summary>
public class Assets : System.Web.UI.Page
{
    public AssetListViewModel ViewModel;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
        ViewModel = AssetListViewModel.Load();
    }
}
