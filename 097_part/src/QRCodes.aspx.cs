/*
 * After the ViewAssets permission check, emits QR codes through General: QRCodesSingle when any
 * 'single' request value is present, whatever it holds, otherwise QRCodes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;

public partial class qrcodes : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewAssets);

        if (Request["single"] != null)
        {
            General.QRCodesSingle();
        }
        else
        {
            General.QRCodes();
        }
    }

}
