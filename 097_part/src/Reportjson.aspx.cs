using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using LS;

public partial class Reportjson : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;
    }
}
