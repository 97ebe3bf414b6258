/*
 * Checks the current user's ServerLog permission on page load, redirecting otherwise, then fills
 * the server table, scan server and result table through one call.
 */
using System;
using System.Web;
using LS;
using System.Data;
using LS.Enums;
using LS.Reporting;


public partial class configuration_SystemErrors_Default : LS.NoViewStatePage
{
    public DataTable Result;
    public string Scanserver;
    public DataTable Servers;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ServerLog);
     
        // Passed by ref so the call can assign all three page fields directly.
        LS.CF.ServerLog.Load(ref Servers, ref Scanserver, ref Result);
    }
}
