/*
 * Web Forms page exposing public AwsContainer and AwsInstance properties; its Page_Load handler
 * does no work.
 */
using System;
using LS.Models.AWS;
using LS.WS;
using LS.Models.Assets;

public partial class Asset_Summary_Aws : System.Web.UI.Page
{
    public AwsContainer DsAwsContainer { get; set; }
    public AwsInstance DsAwsInstance { get; set; }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
