/*
 * Web Forms page code-behind whose Page_Load handler does no work.
 */
using System;

public partial class Asset_Summary_GroupAndPicture : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
