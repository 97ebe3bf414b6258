/*
 * Renders the Active Directory section of an asset summary as an HTML table built from the first
 * row of DsActiveDirectory, and writes nothing when that table has no rows. Render writes a header
 * row and then one row per AD attribute: standard rows go through WriteRow to
 * AssetPageActions.MakeSummaryRow, and the manager row is written by hand. The URL-encoded domain
 * is computed once, so the OU, company and location report links all filter by the same domain.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS.Models.Assets;

public partial class Asset_Summary_ActiveDirectory : System.Web.UI.Page
{
    /// <summary>
    /// Turning view state off before base initialisation means no view state is saved for this
    /// page.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        EnableViewState = false;
        base.OnInit(e);
    }

    /// <summary>
    /// Replaces rendering completely: base.Render is never called, so the response contains only
    /// what this method writes.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        if (DsActiveDirectory.Rows.Count <= 0)
            return;

        // Only the first row is read; any further rows are ignored.
        DataRow ad = DsActiveDirectory.Rows[0];
        string domain = HttpUtility.UrlEncode(ad["Domain"].ToString());

        writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"3\" cellspacing=\"1\" style=\"border-collapse: collapse\">\n        ");
        writer.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("Active Directory", false, 2, "", "", "", ""));
        writer.Write("\n    ");

        // The guard also skips DBNull, since its string form is empty. The comma replacement is
        // for display only, turning e.g. "OU=A,DC=B" into "OU=A, DC=B", while the link carries the
        // original value URL-encoded.
        if (!string.IsNullOrEmpty(ad["OU"].ToString()))
        {
            string ou = HttpUtility.UrlEncode(ad["OU"].ToString());
            WriteRow(writer, new AssetSummaryRow
            {
                Title = "OU",
                Data = LS.Strings.Replace(ad["OU"].ToString(), ",", ", "),
                Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50FindbyDomainandOU&amp;title=" + ou + "&amp;@ou=" + ou + "&amp;@domain=" + domain,
                Icon = "ou.gif"
            });
        }

        // The comments, company, description and location rows are written unconditionally, even
        // when the column is empty.
        WriteRow(writer, new AssetSummaryRow { Title = "AD comments", Data = ad["Comment"].ToString(), Icon = "activedirectory.png" });

        string company = HttpUtility.UrlEncode(ad["Company"].ToString());
        WriteRow(writer, new AssetSummaryRow
        {
            Title = "AD company",
            Data = ad["Company"].ToString(),
            Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50FindByDomainAndCompany&amp;title=Assets%20in%20company:%20" + company + "&amp;@company=" + company + "&amp;@domain=" + domain,
            Icon = "activedirectory.png"
        });

        WriteRow(writer, new AssetSummaryRow { Title = "AD description", Data = ad["Description"].ToString(), Icon = "activedirectory.png" });

        string location = HttpUtility.UrlEncode(ad["Location"].ToString());
        WriteRow(writer, new AssetSummaryRow
        {
            Title = "AD location",
            Data = ad["Location"].ToString(),
            Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50FindByDomainAndLocation&amp;title=Assets%20in%20location:%20" + location + "&amp;@location=" + location + "&amp;@domain=" + domain,
            Icon = "activedirectory.png"
        });

        // Both the manager domain and the username must be present, because the thumbnail and the
        // profile link are keyed on that pair.
        if (!string.IsNullOrEmpty(ad["ManagerUserdomain"].ToString()) && !string.IsNullOrEmpty(ad["ManagerUsername"].ToString()))
            WriteManagerRow(writer, ad);

        // This check filters out DBNull, whose string form is empty, so the unboxing cast below
        // only runs on a stored value. The one boolean then picks the label, icon, report title
        // and the 1/0 report parameter.
        if (!string.IsNullOrEmpty(ad["IsEnabled"].ToString()))
        {
            bool enabled = (bool)ad["IsEnabled"];
            WriteRow(writer, new AssetSummaryRow
            {
                Title = "Enabled in AD",
                Data = enabled ? "Enabled" : "Disabled",
                Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50AssetsDisabledEnabledInAd&title=" + (enabled ? "Enabled" : "Disabled") + "%20in%20AD&@enabled=" + (enabled ? "1" : "0"),
                Icon = enabled ? "tick.png" : "tick_red.png"
            });
        }

        writer.Write("\n    </table>\n");
    }

    private static void WriteRow(HtmlTextWriter writer, AssetSummaryRow row)
    {
        writer.Write(LS.WS.AssetPageActions.MakeSummaryRow(row));
        writer.Write("\n    ");
    }

    private static void WriteManagerRow(HtmlTextWriter writer, DataRow ad)
    {
        string managerDomain = ad["ManagerUserdomain"].ToString();
        string managerName = ad["ManagerUsername"].ToString();
        string encodedDomain = HttpUtility.UrlEncode(managerDomain);
        string encodedName = HttpUtility.UrlEncode(managerName);
        string display = ad["ManagerDisplayname"].ToString() != ""
            ? ad["ManagerDisplayname"].ToString()
            : managerDomain + "\\" + managerName;

        writer.Write("\n      <tr >\n          <td align=\"right\" valign=\"top\"><b>AD manager:</b></td>\n");
        writer.Write("          <td align=\"left\" style=\"white-space: wrap;max-width:300px; word-break: break-all;\">\n");
        writer.Write("              <img src=\"" + LS.General.PathPrefix() + "Thumbnail.aspx?user=" + encodedName + "&amp;domain=" + encodedDomain + "&amp;size=16");
        writer.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", managerDomain, managerName));
        writer.Write("\" alt=\"\" border=\"0\" class=\"avatar\" style=\"border: 0px;\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n");
        writer.Write("                <a href=\"" + LS.General.PathPrefix() + "user.aspx?username=" + encodedName + "&amp;userdomain=" + encodedDomain);
        writer.Write("\" class=\"popup\" rel=\"u||" + encodedDomain + "||" + encodedName + "\" style=\"color: #0084B4;\">\n                    ");
        // The visible text is HTML-encoded, while the domain and name inside the URLs are
        // URL-encoded.
        writer.Write(HttpUtility.HtmlEncode(display));
        writer.Write("\n                </a>\n          </td>\n      </tr>\n    ");
    }
}
