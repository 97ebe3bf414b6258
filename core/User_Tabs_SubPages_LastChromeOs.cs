/*
 * Lists the Chrome OS devices recently used by one e-mail address. Render does all the work: one
 * query joins the recent-user rows to their asset and Chrome OS rows. The output is a header and
 * one striped table row per device, with names linking to the asset page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/User/Tabs/SubPages/LastChromeOs.aspx?email=: the Chrome OS devices whose recent users hold the e-mail
/// address (tblChromeOsRecentUsers), most recently synchronised first; the on-premises AD user tab runs it in-process.
/// Without such a device it writes nothing.</summary>
public class User_Tabs_SubPages_LastChromeOs : NoViewStatePage
{
    public User_Tabs_SubPages_LastChromeOs()
    {
        AppRelativeVirtualPath = "~/User/Tabs/SubPages/LastChromeOs.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void Render(HtmlTextWriter writer)
    {
        // INNER JOINs drop recent-user rows that lack a matching asset or Chrome OS row. DISTINCT
        // collapses identical result rows, such as the same device recorded twice for the address.
        // The email parameter is bound, not concatenated.
        DataTable devices = DB.ExecuteDataset("SELECT DISTINCT a.AssetID, a.AssetName, c.Model, c.OsVersion, c.LastSync FROM tblChromeOsRecentUsers r " +
            "INNER JOIN tblAssets a ON a.AssetID = r.AssetID INNER JOIN tblChromeOs c ON c.AssetID = r.AssetID WHERE r.Email = @email ORDER BY c.LastSync DESC",
            DB.NewDBParameter("@email", Request["email"] ?? ""));
        // With no rows, not even the header is written, so the hosting tab shows no empty section.
        if (devices.Rows.Count == 0) return;
        string prefix = General.PathPrefix();
        writer.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\"><img src=\"" + prefix +
            "images/chromeos.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Last Chrome OS devices</div>\n        <div>\n" +
            "            <table id=\"lastChromeOs\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\">\n                <tr>\n" +
            "                    <td valign=\"middle\" class=\"tblcell\">Name</td>\n                    <td valign=\"middle\" class=\"tblcell\">Model</td>\n" +
            "                    <td valign=\"middle\" class=\"tblcell\">OS version</td>\n                    <td valign=\"middle\" class=\"tblcell\">Last sync</td>\n" +
            "                    <td width=\"100%\" class=\"tblcell\">&nbsp;</td>\n                </tr>\n");
        // Counts the rows for striping: ++i makes the first row 1 (plain), the second 2 (class
        // "ne"), and so on.
        int i = 0;
        foreach (DataRow device in devices.Rows)
        {
            // Every field is HTML-encoded, including the AssetID in the link. A null LastSync is
            // not a DateTime, so its cell stays empty. Otherwise it is formatted with the current
            // user's DateTimeFormat.
            writer.Write("                <tr" + (++i % 2 == 0 ? " class=\"ne\"" : "") + ">\n                    <td class=\"lef\" style=\"white-space: nowrap;\"><a href=\"" +
                prefix + "asset.aspx?AssetID=" + HttpUtility.HtmlEncode(device["AssetID"]) + "\">" + HttpUtility.HtmlEncode(device["AssetName"]) + "</a></td>\n" +
                "                    <td class=\"lef\" style=\"white-space: nowrap;\">" + HttpUtility.HtmlEncode(device["Model"]) + "</td>\n" +
                "                    <td class=\"lef\" style=\"white-space: nowrap;\">" + HttpUtility.HtmlEncode(device["OsVersion"]) + "</td>\n" +
                "                    <td class=\"lef\" style=\"white-space: nowrap;\">" + (device["LastSync"] is DateTime sync ? HttpUtility.HtmlEncode(sync.ToString(LS.User.Current().DateTimeFormat)) : "") + "</td>\n" +
                "                    <td class=\"lef\">&nbsp;</td>\n                </tr>\n");
        }
        // Closes the table and div that the header opened.
        writer.Write("            </table>\n            <br />\n        </div>\n");
    }
}
