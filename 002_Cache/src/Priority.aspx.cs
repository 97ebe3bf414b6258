/*
 * Page with no load behaviour that casts the context's profile and application instance to
 * concrete types.
 */
using System;

public partial class Cache_Priority : LS.NoViewStatePage
{
    new protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    new protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
