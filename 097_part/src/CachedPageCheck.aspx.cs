/*
 * Writes a bare 1 when the request has no authenticated identity and there is either no Webuser
 * session entry or the current LS user lacks CustomAuth, and writes 0 in every other case.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;

public partial class CachedPageCheck : System.Web.UI.Page
{
    protected void Page_Load (object sender, EventArgs e)
    {
        if (HttpContext.Current.User.Identity.IsAuthenticated == false)
        {
            if (HttpContext.Current.Session["Webuser"] == null || LS.User.Current().CustomAuth == false)
            {
                Response.Write(1);
            }
            else
            {
                Response.Write(0);
            }
        }
        else
        {
            Response.Write(0);
        }

    }
}
