/*
 * Cache page with an empty load handler that writes nothing itself.
 */
using System;
using System.Web.UI;

public partial class Cache_Default : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
