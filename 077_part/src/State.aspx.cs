/*
 * Page class deriving from LS.NoViewStatePage whose Page_Load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class Cache_State : LS.NoViewStatePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
