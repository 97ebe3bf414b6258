/*
 * Page_Load hands the whole request to LS.CF.CacheActions.Load and does nothing else itself.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Models.Helpdesk;
using LS.Enums;
using LS.CF;

public class configuration_Cache_CacheActions : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.CF.CacheActions.Load();
    }
}
