/*
 * Renders a Relations table from the rows of CombinedRelations by writing HTML directly in an
 * overridden Render, and writes nothing when there are no rows. Each row yields eight cells that
 * match the header. These are the start and end dates via WriteDate, a relation icon and the type,
 * two cells from WriteUserCells or WriteAssetCells (chosen by the isuser column), then comments
 * and a filler cell. WriteUserCells picks one of five link styles by testing the row's columns in
 * a fixed order, and icon cells are built by joining IconCellStart, an image name and IconCellEnd.
 * Page_PreInit turns view state off and sets the master page before rendering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class Asset_Summary_ShowRelations : System.Web.UI.Page
{
            /// <summary>
            /// This runs in PreInit, the last stage where ASP.NET accepts a change of
            /// MasterPageFile. The master page path uses the same General.PathPrefix() as the image
            /// and link URLs below.
            /// </summary>
            void Page_PreInit(object sender, EventArgs e)
            {
                this.EnableViewState = false;
                this.MasterPageFile = General.PathPrefix() + "MasterPage.master";

            }

    /// <summary>
    /// This closes the quoted src attribute, the img tag and the icon cell opened by IconCellStart
    /// or by the Azure AD branch's inline markup. It only forms valid HTML when written directly
    /// after an image name.
    /// </summary>
    private const string IconCellEnd = "\" />\n                        </td>\n                        ";

    /// <summary>
    /// This method writes the whole output itself without calling base.Render, so it does not
    /// render the page's control tree.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        // With no rows, the heading and column header are skipped as well, so the section
        // disappears entirely.
        if (CombinedRelations.Rows.Count == 0)
            return;

        string prefix = General.PathPrefix();

        writer.Write("\n    <br />\n    \n    <table class=\"relationstable\" width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\">\n                <strong>\n                    <img src=\""
            + prefix
            + "images/relationalmapping.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />\n                </strong> \n                <strong>Relations</strong>\n            </td>\n        </tr>\n    </table>\n    <table id=\"userRelationsTable\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" style=\"width: 100%; margin-bottom: 15px;\">\n        <tr id=\"relationsHeader\" class=\"sml\">\n            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;\">Start Date</td>\n            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;\">End Date</td>\n            <td width=\"16\" valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;\">Type</td>\n            <td width=\"16\" valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;\">Asset / User / OU / AD group</td>\n            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;\">Comments</td>\n            <td valign=\"middle\" class=\"tblcell\" style=\"width: 100%\">&nbsp;</td>\n        </tr>\n        ");

        int rowIndex = 0;
        foreach (DataRow relation in CombinedRelations.Rows)
        {
            // Even rows get the ne stripe class, and rows whose greyed column is "1" add
            // greyRelation. For example, row 0 greyed gives "ne greyRelation", while row 1 not
            // greyed gives an empty class.
            string rowClass = (rowIndex % 2 == 0 ? "ne " : "") + (relation["greyed"].ToString() == "1" ? "greyRelation" : "");
            writer.Write("\n            <tr class=\"" + rowClass + "\">\n                <td align=\"left\" class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                    ");
            WriteDate(writer, relation["startDate"]);
            writer.Write("\n                </td>\n                <td align=\"left\" class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                    ");
            WriteDate(writer, relation["EndDate"]);

            object iconType = relation["iconType"];
            // A DBNull or blank iconType falls back to link.png, so a value of "   " renders
            // images/link.png.
            object relationIcon = iconType == DBNull.Value || string.IsNullOrWhiteSpace(iconType.ToString()) ? (object)"link.png" : iconType;
            writer.Write("\n                </td>\n                <td width=\"20\" height=\"16\" align=\"center\">\n                    <img width=\"16\" height=\"16\" valign=\"top\" style=\"margin-top: 2px\" \n                        src=\""
                + prefix
                + "images/"
                + HttpUtility.HtmlEncode(relationIcon)
                + "\" />\n                </td>\n                <td align=\"left\" class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                    "
                + HttpUtility.HtmlEncode(relation["Type"])
                + "\n                </td>\n                ");

            // isuser is compared as text, so only a value whose string form is "1" takes the user
            // branch. DBNull and every other value are drawn as an asset.
            if (relation["isuser"].ToString() == "1")
                WriteUserCells(writer, prefix, relation);
            else
                WriteAssetCells(writer, prefix, relation);

            writer.Write("\n                <td class=\"lef\" style=\"width: 100%;\">\n                    "
                + HttpUtility.HtmlEncode(relation["Comments"])
                + "\n                </td>\n                <td style=\"width: 100%;\">&nbsp;</td>\n            </tr>\n            ");
            rowIndex++;
        }

        writer.Write("\n    </table>\n");
    }

    /// <summary>
    /// Casting DBNull or any non-DateTime value throws InvalidCastException, which the catch
    /// swallows. A real date is formatted with the current LS user's DateFormat and HTML-encoded.
    /// </summary>
    private static void WriteDate(HtmlTextWriter writer, object value)
    {
        try
        {
            writer.Write(HttpUtility.HtmlEncode(((DateTime)value).ToString(LS.User.Current().DateFormat)));
        }
        catch
        {
            // empty date cell when no date is set
        }
    }

    /// <summary>
    /// This returns markup that stops inside the open src attribute, so callers must append
    /// IconCellEnd right after it. The image name is inserted without encoding.
    /// </summary>
    private static string IconCellStart(string prefix, string image)
    {
        return "\n                        <td width=\"20\" align=\"center\" class=\"lef\">\n                            <img width=\"16\" height=\"16\" valign=\"top\" style=\"margin-top: 2px\" src=\""
            + prefix + "images/" + image;
    }

    /// <summary>
    /// This writes the icon and name cells for a user-side relation, testing in order: a non-empty
    /// Ou, a non-empty AdObjectId, IsLocalUser equal to "1", both upn and displayName present, and
    /// finally a generic user. The first match wins, so a row carrying both Ou and AdObjectId is
    /// shown as an OU.
    /// </summary>
    private static void WriteUserCells(HtmlTextWriter writer, string prefix, DataRow relation)
    {
        string userDomain = relation["udom"].ToString();
        string userName = relation["uname"].ToString();

        // The OU is URL-encoded where it goes into the query string (as both title and @OU) and
        // HTML-encoded in the title attribute and link text.
        if (!string.IsNullOrEmpty(relation["Ou"].ToString()))
        {
            string ou = relation["Ou"].ToString();
            writer.Write(IconCellStart(prefix, "ou.gif") + IconCellEnd
                + "<td class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                            <a href=\""
                + prefix
                + "Report/report.aspx?det=web50findusersbyOU&title="
                + HttpUtility.UrlEncode(ou)
                + "&@OU="
                + HttpUtility.UrlEncode(ou)
                + "\" title=\""
                + HttpUtility.HtmlEncode(ou)
                + "\">"
                + HttpUtility.HtmlEncode(ou)
                + "</a>\n                        </td>\n                    ");
        }
        else if (!string.IsNullOrEmpty(relation["AdObjectId"].ToString()))
        {
            writer.Write(IconCellStart(prefix, "user2.png") + IconCellEnd
                + "<td class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                            <a href=\""
                + prefix
                + "Report/report.aspx?det=web50usersbyadgroup&title="
                + HttpUtility.UrlEncode(relation["AdGroupName"].ToString())
                + "&@id="
                + HttpUtility.HtmlEncode(relation["AdObjectId"])
                + "\" title=\""
                + HttpUtility.HtmlEncode(relation["AdGroupName"])
                + "\">"
                + HttpUtility.HtmlEncode(relation["AdGroupName"])
                + "</a>\n                        </td>\n                    ");
        }
        else if (relation["IsLocalUser"].ToString() == "1")
        {
            string fullName = Convert.ToString(relation["udom"]) + "\\" + Convert.ToString(relation["uname"]);
            // Names longer than 22 characters are cut to their first 20 plus "...". For example, a
            // 25-character domain\name shows as 23 characters, while one of exactly 22 is shown in
            // full.
            string shownName = fullName.Length > 22 ? fullName.Substring(0, 20) + "..." : fullName;
            writer.Write(IconCellStart(prefix, "user.png") + IconCellEnd
                + "<td class=\"lef\" style=\"white-space: nowrap;\">\n                            <div class=\"relationSelectionLink\">\n                                \n                                <a style=\"color: #0084B4;\" class=\"popup\" rel=\"u||"
                + HttpUtility.UrlEncode(userDomain)
                + "||"
                + HttpUtility.UrlEncode(userName)
                + "\" href=\""
                + prefix
                + "user.aspx?username="
                + HttpUtility.HtmlEncode(userName)
                + "&amp;userdomain="
                + HttpUtility.HtmlEncode(userDomain)
                + "\">"
                + HttpUtility.HtmlEncode(shownName)
                + "</a>\n                            </div>\n                        </td>\n                    ");
        }
        else if (relation["upn"] != DBNull.Value && relation["displayName"] != DBNull.Value)
        {
            string upn = relation["upn"].ToString();
            // This branch writes its opening cell markup inline instead of calling IconCellStart,
            // but still closes it with IconCellEnd. The popup key is the upn URL-encoded then
            // HTML-encoded, and the link text is displayName.
            writer.Write("\n                        <td width=\"20\" align=\"center\"class=\"lef\" >\n                            <img width=\"16\" height=\"16\" valign=\"top\" style=\"margin-top: 2px\" src=\""
                + prefix
                + "images/azureAd16.png" + IconCellEnd
                + "<td class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                            <a style=\"color: #0084B4;\" class=\"popup\" rel=\"upn||"
                + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(upn))
                + "\" href=\""
                + prefix
                + "user.aspx?upn="
                + HttpUtility.HtmlEncode(upn)
                + "\">"
                + HttpUtility.HtmlEncode(relation["displayName"].ToString())
                + "</a>\n                        </td>\n                    ");
        }
        else
        {
            writer.Write(IconCellStart(prefix, "users.png") + IconCellEnd
                + "<td class=\"lef\" style=\"white-space: nowrap; padding-right: 30px;\">\n                            ");

            // A row with domain ".." and name "Unauthenticated" gets a plain Built-in Admin label
            // instead of a link. Other fallback rows link to user.aspx with assetname as the text.
            bool isBuiltInAdmin = userDomain == ".." && userName == "Unauthenticated";
            if (!isBuiltInAdmin)
            {
                writer.Write("\n                                <a style=\"color: #0084B4;\" class=\"popup\" rel=\"u||"
                    + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(userDomain))
                    + "||"
                    + HttpUtility.HtmlEncode(HttpUtility.UrlEncode(userName))
                    + "\" href=\""
                    + prefix
                    + "user.aspx?username="
                    + HttpUtility.HtmlEncode(relation["uname"])
                    + "&amp;userdomain="
                    + HttpUtility.HtmlEncode(relation["udom"])
                    + "\">\n                                    "
                    + HttpUtility.HtmlEncode(relation["assetname"])
                    + "</a>\n                            ");
            }
            else
            {
                writer.Write("\n                                <span>Built-in Admin</span>\n                            ");
            }

            // This closes the name cell opened before the branch, which the link and the label
            // share.
            writer.Write("\n                        </td>\n                    ");
        }
    }

    /// <summary>
    /// This emits exactly two cells, filling the same icon and name columns that WriteUserCells
    /// fills for user rows.
    /// </summary>
    private static void WriteAssetCells(HtmlTextWriter writer, string prefix, DataRow relation)
    {
        // The icon file name is taken from the row and HTML-encoded, and the other asset's id serves
        // as both the popup key and the link target.
        writer.Write("\n                    <td width=\"20\" align=\"center\" class=\"lef\">\n                        <img width=\"16\" height=\"16\" valign=\"top\" style=\"margin-top: 2px\" src=\""
            + prefix
            + "images/"
            + HttpUtility.HtmlEncode(relation["icon"])
            + "\" />\n                    </td>\n                    <td class=\"lef\">\n                        <a class=\"popup\" style=\"padding-right: 30px;\" rel=\""
            + HttpUtility.HtmlEncode(relation["otherassetid"])
            + "\" href=\""
            + prefix
            + "asset.aspx?assetid="
            + HttpUtility.HtmlEncode(relation["otherassetid"])
            + "\">\n                            "
            + HttpUtility.HtmlEncode(relation["assetname"])
            + "\n                        </a>\n                    </td>\n                ");
    }
    }
