/*
 * Page whose load event passes all of its work to the static, argument-free CleditorActions.Load
 * call.
 */
using LS;
using LS.CF;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.Profile;

public partial class cleditor_CleditorActions : NoViewStatePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        CleditorActions.Load();
    }

}
