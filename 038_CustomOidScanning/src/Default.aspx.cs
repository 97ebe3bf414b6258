using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Scanning_CustomOidScanning_Default : PageBase
{
    
}
