/*
 * Web Forms page code-behind with an empty Page_Load handler.
 */
using System;

public partial class Asset_Summary_HyperVguests : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
