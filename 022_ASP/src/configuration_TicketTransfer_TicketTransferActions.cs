/*
 * Base of the TicketTransferActions page: Page_Load makes the same ConfigurationPage
 * CheckRoleRedirect call for the current user, with read-only session access declared.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using ASP;
using LS;
using LS.Enums;

public class configuration_TicketTransfer_TicketTransferActions : NoViewStatePage, IRequiresSessionState, IReadOnlySessionState
{
    protected DefaultProfile Profile => (DefaultProfile)base.Context.Profile;

    protected global_asax ApplicationInstance => (global_asax)base.Context.ApplicationInstance;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ConfigurationPage);
    }
}
