/*
 * Lists the assets a user is related to, with each relation's type and icon. Render runs one query
 * keyed by username and domain, ordered by type name and then asset name. It writes a header and
 * one striped row per relation, linking each asset to its page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/User/Tabs/SubPages/Relations.aspx?Username=&amp;Userdomain=: the user's relations to assets
/// (tblAssetUserRelations with their type from tsysAssetRelationTypes, as the asset relations pages keep them), which the
/// Azure AD and on-premises AD user tabs run in-process. Without relations it writes nothing.</summary>
public class User_Tabs_SubPages_Relations : NoViewStatePage
{
    public User_Tabs_SubPages_Relations()
    {
        AppRelativeVirtualPath = "~/User/Tabs/SubPages/Relations.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void Render(HtmlTextWriter writer)
    {
        // The LEFT JOIN keeps relations whose type id has no tsysAssetRelationTypes row; they show
        // an empty Type and the fallback icon. The INNER JOIN drops relations to assets missing
        // from tblAssets.
        DataTable relations = DB.ExecuteDataset("SELECT r.AssetID, a.AssetName, t.Name AS Type, t.RelationTypeIcon10 FROM tblAssetUserRelations r " +
            "INNER JOIN tblAssets a ON a.AssetID = r.AssetID LEFT JOIN tsysAssetRelationTypes t ON t.RelationTypeID = r.Type " +
            "WHERE r.Username = @username AND r.Userdomain = @userdomain ORDER BY t.Name, a.AssetName",
            DB.NewDBParameter("@username", Request["Username"] ?? ""), DB.NewDBParameter("@userdomain", Request["Userdomain"] ?? ""));
        // With no rows, the header is not written either, so the hosting tab shows no empty
        // section.
        if (relations.Rows.Count == 0) return;
        string prefix = General.PathPrefix();
        writer.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\"><img src=\"" + prefix +
            "images/relationalmapping.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Relations</div>\n        <div>\n" +
            "            <table id=\"userRelationsTable\" width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\">\n                <tr>\n" +
            "                    <td width=\"16\" class=\"tblcell\">&nbsp;</td>\n                    <td valign=\"middle\" class=\"tblcell\">Type</td>\n" +
            "                    <td valign=\"middle\" class=\"tblcell\">Asset</td>\n                    <td width=\"100%\" class=\"tblcell\">&nbsp;</td>\n                </tr>\n");
        // Row counter for striping; even rows (2, 4, …) get class "ne".
        int i = 0;
        foreach (DataRow relation in relations.Rows)
        {
            // A null icon column gives an empty string here, which the blank test below turns into
            // link.png.
            string icon = relation["RelationTypeIcon10"].ToString();
            // The icon name is attribute-encoded because it comes from the database. Type, AssetID
            // and AssetName are HTML-encoded like the other cells.
            writer.Write("                <tr" + (++i % 2 == 0 ? " class=\"ne\"" : "") + ">\n                    <td class=\"lef\"><img src=\"" + prefix + "images/" +
                HttpUtility.HtmlAttributeEncode(string.IsNullOrWhiteSpace(icon) ? "link.png" : icon) + "\" alt=\"\" width=\"16\" height=\"16\" /></td>\n" +
                "                    <td class=\"lef\" style=\"white-space: nowrap;\">" + HttpUtility.HtmlEncode(relation["Type"]) + "</td>\n" +
                "                    <td class=\"lef\" style=\"white-space: nowrap;\"><a href=\"" + prefix + "asset.aspx?AssetID=" + HttpUtility.HtmlEncode(relation["AssetID"]) +
                "\">" + HttpUtility.HtmlEncode(relation["AssetName"]) + "</a></td>\n                    <td class=\"lef\">&nbsp;</td>\n                </tr>\n");
        }
        // Closes the table and div that the header opened.
        writer.Write("            </table>\n            <br />\n        </div>\n");
    }
}
