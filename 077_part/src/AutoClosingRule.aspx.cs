/*
 * Code-behind page deriving from LS.NoViewStatePage; its Page_Load handler does nothing.
 */
using System;
using System.Web.UI;

public partial class Cache_AutoClosingRule : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
