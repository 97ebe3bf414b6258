using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using LS;

public partial class configuration_Api_HelpdeskApi : System.Web.UI.Page
{
    /// <summary>
    /// Loaded with each request's page, so keys added, edited or deleted show at once.
    /// </summary>
    public DataTable apikeys = LsApiKey.GetApiKeyList();
}
