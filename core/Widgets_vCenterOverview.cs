using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS.Models.vCenter;

/// <summary>Base of ~/Widgets/vCenterOverview.aspx, the dashboard widget that draws the scanned vCenters as a tree.
/// Its settings (the form's showhosts, showguests, shownetworks, showstorages, defaultexpanded and vcenterheight) are
/// kept per TabControlID by PageBase; before any are saved, every kind is shown, collapsed, at automatic height.
/// Centers stays empty: no first-commit file says where scanned vCenter data are stored (and the tree is drawn only
/// for a licence with the vCenter feature).</summary>
public class Widgets_vCenterOverview : PageBase
{
    protected Button save;
    protected HtmlForm WidgetForm;

    public bool Showhosts;
    public bool Showguests;
    public bool Shownetworks;
    public bool Showstorages;
    public bool DefaultExpanded;
    public string Height;
    public List<VCenter> Centers = new List<VCenter>();

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        bool saved = Config.ValueExists("vcenterheight", TabControlID);
        Height = saved ? Config.Value("vcenterheight", TabControlID) : "auto";
        DefaultExpanded = saved && Config.ValueExists("defaultexpanded", TabControlID);
        Showhosts = !saved || Config.ValueExists("showhosts", TabControlID);
        Showguests = !saved || Config.ValueExists("showguests", TabControlID);
        Shownetworks = !saved || Config.ValueExists("shownetworks", TabControlID);
        Showstorages = !saved || Config.ValueExists("showstorages", TabControlID);
    }
}
