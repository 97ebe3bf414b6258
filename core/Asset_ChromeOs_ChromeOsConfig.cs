using System;

/// <summary>Code-behind of ~/Asset/ChromeOs/ChromeOsConfig.aspx: the section links of a Chrome OS device (Request["AssetID"])
/// and the section that Request["subdet"] names, whose rows ConfigListView.aspx writes (run with this request's query string).</summary>
public class Asset_ChromeOs_ChromeOsConfig : System.Web.UI.Page
{
    /// <summary>The query string that every section link starts with.</summary>
    public string Parameters;
    public string ImagePath;
    public string SectionName;
    public string SectionPath = LS.General.PathPrefix() + "Asset/ChromeOs/ConfigListView.aspx";

    protected void Page_Load(object sender, EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        Parameters = "AssetID=" + assetId;
        switch (Request["subdet"])
        {
            case "ChromeOsEntity":
                ImagePath = LS.General.PathPrefix() + "images/ChromeOs16.png";
                SectionName = "Chrome OS";
                break;
            case "RecentUsers":
                ImagePath = LS.General.PathPrefix() + "images/users.png";
                SectionName = "Recent users";
                break;
            case "Tpm":
                ImagePath = LS.General.PathPrefix() + "images/tpm.png";
                SectionName = "Trusted platform modules";
                break;
            case "Volumes":
                ImagePath = LS.General.PathPrefix() + "images/diskpartition.png";
                SectionName = "Volumes";
                break;
            case "Uptime":
                ImagePath = LS.General.PathPrefix() + "images/book.png";
                SectionName = "Uptime";
                break;
        }
    }
}
