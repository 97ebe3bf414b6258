/*
 * Empty page class; all of its behavior comes from its LS.Page base.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class configuration_HelpdeskSetup_Default : LS.Page
{
    public configuration_HelpdeskSetup_Default()
    {
    }
}
