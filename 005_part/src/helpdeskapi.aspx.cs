using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using LS;

public partial class configuration_Api_HelpdeskApi : System.Web.UI.Page
{
    /// <summary>
    /// Static, so the list loads once per application domain and every request shares it.
    /// </summary>
    public static DataTable apikeys = LsApiKey.GetApiKeyList();
}
