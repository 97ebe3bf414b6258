/*
 * Resolves which AWS summary section a request shows from the "subdet" query value. It sets the
 * section's icon, display name and show-all flag, then builds the path of the matching section
 * page. A value that fails the filename check ends the request with a 404.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;

public partial class Asset_Aws_AwsConfig : DBAccess
{
    #region Members - END EXAMPLE

    /// <summary>
    /// Default icon, kept when "subdet" matches none of the known sections.
    /// </summary>
    public string imagePath = LS.General.PathPrefix() + "images/amazon.png";

    public String sectionPath; 
    /// <summary>
    /// Only the "AWSEvent" section sets this to true.
    /// </summary>
    public bool showAll = false;
    public string sectionName;

    #endregion

    #region Event Handlers - END EXAMPLE


    /// <summary>
    /// Called When The Page Loads
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing or unknown value matches no case, so the default icon stays and sectionName
        // stays null.
        switch (Request["subdet"])
        {
            case "AWSOverview":
                imagePath = LS.General.PathPrefix() + "images/overview.png";
                sectionName = "Overview";
                break;
            case "AWSEvent":
                imagePath = LS.General.PathPrefix() + "images/clock16.png";
                sectionName = "Event history";
                showAll = true;
                break;
            case "AWSInterfaces":
                imagePath = LS.General.PathPrefix() + "images/ips.png";
                sectionName = "Interfaces";
                break;
            case "AWSVolumes":
                imagePath = LS.General.PathPrefix() + "images/aws_volume.png";
                sectionName = "Volumes";
                break;
            case "AWSSecurityGroups":
                imagePath = LS.General.PathPrefix() + "images/aws_security_group.png";
                sectionName = "Security Groups";
                break;


        }
            
            
        // A missing value becomes empty here, so the filename check below gets a string rather
        // than null.
        string subdet = Request["subdet"] ?? string.Empty;
        // Rejects any character that is not valid in a file name, and any "..", before the value
        // is joined into a path.
        if (subdet.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || subdet.Contains(".."))
            throw new HttpException(404, "Section not found");

        // For example, "AWSVolumes" gives the prefix plus
        // "Asset/Aws/SummarySections/AWSVolumes.aspx".
        sectionPath = LS.General.PathPrefix() + "Asset/Aws/SummarySections/" + subdet+".aspx";
        

    }

    #endregion
}
