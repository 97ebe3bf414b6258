/*
 * Base of the ticket import page: Page_Load calls CheckRoleRedirect with
 * Permission.ConfigurationPage for the current user, and the class declares read-only session
 * access.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using ASP;
using LS;
using LS.Enums;

public class configuration_TicketTransfer_TicketTransfer : NoViewStatePage, IRequiresSessionState, IReadOnlySessionState
{
    protected DefaultProfile Profile => (DefaultProfile)base.Context.Profile;

    protected global_asax ApplicationInstance => (global_asax)base.Context.ApplicationInstance;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ConfigurationPage);
    }
}
