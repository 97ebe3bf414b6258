/*
 * Writes an HTML table of scan items for the asset given by AssetID, taken from the
 * web50lastscancomp query. Each row shows a status icon, the item name passed through
 * General.MakeTextok and then HTML-encoded, the wait days, the last scan time and the scan
 * duration. The ViewAssets check runs before any output is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using LS;

public partial class scannedpc : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewAssets);

        Response.Write("\n<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"sml\">\n    ");

        DataTable dt = DB.ExecuteObject("web50lastscancomp", true, new[] { DB.NewDBParameter("@comp", Request["AssetID"]) });   

        Int32 i = 0;

        Response.Write("\n    <tr>\n        <td class=\"tblcell\">&nbsp;\n            \n        </td>\n        <td align=\"left\" class=\"tblcell\">\n            <b>Scan item</b>\n        </td>\n        <td align=\"left\" class=\"tblcell\">\n            <b>Wait time (days)</b>\n        </td>\n        <td align=\"left\" class=\"tblcell\">\n            <b>Last scanned</b>\n        </td>\n        <td align=\"left\" class=\"tblcell\">\n            <b>Time (min.)</b>\n        </td>\n    </tr>\n    ");

        foreach (DataRow dr in dt.Rows)
        {
   Response.Write("\n    <tr>\n        <td width=\"16\" align=\"center\" valign=\"middle\">\n            ");

            // A DBNull Lasttime converts to an empty string, so never-scanned items get nok.png
            // and all others get clock.png.
            if (dr["Lasttime"].ToString() == "")
            {
                Response.Write("\n            <img src=\"");
                Response.Write(LS.General.PathPrefix());
                Response.Write("images/nok.png\" />\n            ");
            }
            else
            {
                Response.Write("\n            <img src=\"");
                Response.Write(LS.General.PathPrefix());
                Response.Write("images/clock.png\" />\n            ");
            }
            Response.Write("\n        </td>\n        <td align=\"left\">\n            ");
            Response.Write(HttpUtility.HtmlEncode(General.MakeTextok(dr["CFGname"])));
            Response.Write("&nbsp;\n        </td>\n        <td align=\"right\">\n            ");
            Response.Write(HttpUtility.HtmlEncode(dr["Waitdays"]));
            Response.Write("&nbsp;\n        </td>\n        <td align=\"right\">\n            ");

            // If reading the last-scan value throws, the cell is left with only a non-breaking
            // space instead of failing the page.
            try
            {

                Response.Write(HttpUtility.HtmlEncode(dr["lasttime"]));
                Response.Write("&nbsp;\n            ");

            }
            catch
            {
                Response.Write("\n            &nbsp;\n            ");
            }
            Response.Write("\n        </td>\n        <td align=\"right\">\n            ");

            try
            {

                Response.Write(Convert.ToDouble(dr["Scantime"]).ToString("N2")); Response.Write("\n            ");

            }
            catch
            {
                Response.Write("\n            &nbsp;\n            ");
            }
            Response.Write("\n        </td>\n    </tr>\n    ");

            i++;
        }

        Response.Write("\n</table>\n");
    }

}
