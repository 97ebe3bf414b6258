/*
 * Code-behind page whose empty Page_Load leaves behavior to LS.NoViewStatePage.
 */
using System;
using System.Web.UI;

public partial class Cache_KBCategory : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
