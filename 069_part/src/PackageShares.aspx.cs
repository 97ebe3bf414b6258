/*
 * Supplies the package-share page with settings and package-share collections taken from a
 * BasePage, the current user's IP-range share locations, and a network-discovery migration flag.
 * Location rows lacking a SharePassword get one decrypted from PackageSharePass before the table
 * is returned.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using System.Web.Configuration;
using System.Data.SqlClient;
using Ralvorix;

public partial class deployment_PackageShares : System.Web.UI.Page {
    Ralvorix.Website.BasePage BasePage {
        get {
            if (Page is Ralvorix.Website.BasePage) return (Ralvorix.Website.BasePage)Page;
            else {
                // When the page isn't a BasePage, each access builds a new instance, so nothing
                // set on it persists between reads.
                var wsPage = new Ralvorix.Website.BasePage();
                return (Ralvorix.Website.BasePage)wsPage;
            }
        }
    }

    protected NameValueCollection Settings {
        get { return BasePage.Settings; }
    }

    protected NameValueCollection PackageShare {
        get { return BasePage.PackageShare; }
    }

    protected DataTable IprangeLocations {
        get {
            // The query runs again on every read of this property.
            var dt = LS.General.Database.GetPackageShareIpLocations(Bus.UserId);
            foreach (DataRow row in dt.Rows)
            {
                if (row["SharePassword"].AsString() == "")
                {
                    try
                    {
                        // A failed decryption is ignored, leaving SharePassword empty for that
                        // row.
                        row["SharePassword"] = LS.CredentialEncryption.Decrypt(row["PackageSharePass"].AsString());
                    }
                    catch { }
                }
                dt.AcceptChanges();
            }
            return dt;
        }
    }

    protected bool MigrateToNetworkDiscovery {
        get {
            return LS.General.MigrateToNetworkDiscovery;
        }
    }
}
