/*
 * The only thing done on load is General.CheckWebsiteAccess, so whatever this page returns comes
 * from that shared call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using LS;

public partial class CredentialCheck : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        General.CheckWebsiteAccess();
    }
}
