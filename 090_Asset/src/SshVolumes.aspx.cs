/*
 * Renders a partition table from the rows of DsSSHvolumes by writing HTML directly in an
 * overridden Render, and writes nothing when there are no rows. Each row shows the filesystem
 * name, three size columns converted to readable sizes, a usage bar whose pixel width equals the
 * used percentage, the percentage text and the mount point. Page_PreInit turns view state off and
 * sets the master page before rendering, and Page_Load does nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Net.Mail;
using System.Globalization;

public partial class Asset_Summary_SshVolumes : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// MasterPageFile can only be changed up to PreInit. The path uses the same
    /// General.PathPrefix() as the image URLs.
    /// </summary>
    void Page_PreInit(object sender, EventArgs e)
    {
        this.EnableViewState = false;
        this.MasterPageFile = General.PathPrefix() + "MasterPage.master";
    }

    /// <summary>
    /// This method does not call base.Render, so the page's controls are not rendered by it.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        if (DsSSHvolumes.Rows.Count == 0)
            return;

        string prefix = General.PathPrefix();

        writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n          <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap;\"><strong><img src=\""
            + prefix
            + "images/diskpartition.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /> Partition information</strong></td>\n        </tr>\n        <tr>\n          <td valign=\"top\">\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                <tr class=\"sml\">\n                  <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                  <td valign=\"middle\" class=\"tblcell\">Name</td>\n                  <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Size</td>\n                  <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Available</td>\n                  <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Used</td>\n                  <td colspan=\"2\" valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Space used</td>\n                  <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Mounted on</td>\n                  <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                </tr>\n              \n              ");

        int rowNumber = 1;
        foreach (DataRow volume in DsSSHvolumes.Rows)
        {
            // rowNumber starts at 1, so the second, fourth and later even-numbered rows get the ne
            // stripe class.
            writer.Write("\n             \n                    <tr "
                + (rowNumber % 2 == 0 ? "class=\"ne\" " : "")
                + ">\n                      <td class=\"lef\"><img src=\""
                + prefix
                + "images/diskpartition.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                      <td class=\"lef\" style=\"white-space: nowrap\">"
                + HttpUtility.HtmlEncode(volume["filesystem"])
                + "</td>\n                      ");

            // sizes are reported in kilobytes
            foreach (string column in new[] { "Size", "Available", "used" })
            {
                writer.Write("\n                        <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">\n                            ");
                float size;
                // Values are parsed with the invariant culture so a dot decimal reads the same on
                // any server locale. A value that does not parse is written out unconverted,
                // HTML-encoded.
                if (float.TryParse(volume[column].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out size))
                    writer.Write(General.ConvertSizeToHumanReadableFormat((size * 1024f).ToString(CultureInfo.InvariantCulture), true));
                else
                    writer.Write(HttpUtility.HtmlEncode(volume[column]));
                writer.Write("\n                        </td>\n                      ");
            }

            try
            {
                // The % is removed and the text trimmed before conversion. For example, "87%"
                // gives 87 used and 13 free, drawn blue, while "91%" leaves 9 free, under 11, so
                // the bar is red. A decimal such as "87.5" or an empty value throws
                // FormatException here.
                int usedPercentage = Convert.ToInt32(LS.Strings.Replace(volume["percentage"].ToString(), "%", "").Trim());
                int freePercentage = 100 - usedPercentage;
                // The image width in pixels is the used percentage inside a table 100 pixels wide,
                // so it reads as a share of the full width. This cell and the percentage text cell
                // sit under the header's two-column Space used heading.
                writer.Write("\n                         <td class=\"lef\" style=\"white-space: nowrap\">\n                              <table width=\"100\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                                <tr>\n                                  <td  style=\"border-top:solid 1px #b2b2b2;border-bottom:solid 1px #8c8c8c;border-left:solid 1px #b2b2b2;border-right:solid 1px #b2b2b2;\"><img src=\""
                    + prefix
                    + "images/"
                    + (freePercentage < 11 ? "diskred" : "diskblue")
                    + ".png\" width=\""
                    + HttpUtility.HtmlEncode(usedPercentage)
                    + "\" height=\"9\" /></td>\n                                </tr>\n                              </table>\n                         </td>");
            }
            catch
            {
                // no usage bar when the percentage is not a number
            }

            // The raw percentage text is shown as stored, whether or not the bar above was drawn.
            writer.Write("\n                      <td align=\"right\" class=\"cll\" style=\"white-space: nowrap\">&nbsp;"
                + HttpUtility.HtmlEncode(volume["percentage"])
                + "</td>\n                      <td class=\"lef\" style=\"white-space: nowrap\">"
                + HttpUtility.HtmlEncode(volume["mountedon"])
                + "</td>\n                      <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                    </tr>\n                    ");
            rowNumber++;
        }

        // This closes the inner table, then the outer cell, row and table opened before the loop.
        writer.Write("\n            </table>\n          </td>\n        </tr>\n    </table>\n    <br />\n");
    }
}
