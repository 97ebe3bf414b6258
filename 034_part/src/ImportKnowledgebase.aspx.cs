/*
 * Declares a knowledgebase import page whose load handler does nothing, with typed accessors for
 * the profile and the application instance.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using System.Web.Profile;

public class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Hides the base Profile with a typed view. The cast fails at runtime if the context profile
    /// is another type.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
