/*
 * Page with an empty load handler where Profile and ApplicationInstance re-read Context on each
 * access and cast the result to concrete types.
 */
using System;
using LS.Controllers.Helpdesk;

public partial class Cache_KBArticle : LS.NoViewStatePage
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
