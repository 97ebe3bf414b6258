/*
 * Passes through the settings and package-share collections of the enclosing wsMainMaster master
 * page, so content pages using this master can read them.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Ralvorix;

public partial class deployment_Deployment : System.Web.UI.MasterPage {
    protected NameValueCollection Settings {
        get { return ((wsMainMaster)Master).settings; }
    }

    protected NameValueCollection PackageShare {
        get { return ((wsMainMaster)Master).packageShares; }
    }
}
