using System;
using LS.DBModels.Computer.Asset;
using LS.DBModels.Computer.Navigation;
using LS.DBModels.Computer.Navigation.Enums;
using LS.Models.AWS;
using LS.Models.Serials;
using LS.Tables;
using LS.WS;
using LS.Constants;
using LS.Models.Assets;

public partial class Asset_Summary_Aws : System.Web.UI.Page
{
    /// <summary>
    /// Read by the markup; when both this and DsAwsInstance are null the page renders nothing.
    /// </summary>
    public AwsContainer DsAwsContainer { get; set; }
    /// <summary>
    /// The markup reads AwsContainer through this without a null check.
    /// </summary>
    public AwsInstance DsAwsInstance { get; set; }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
