/*
 * Renders the ChromeOS section of an asset summary from ChromeOsEntity, ChromeOsLastUser and
 * UserData, and writes nothing when ChromeOsEntity is null. After the header row come two user
 * cells. Each is built by pairing WriteUserCellStart with WriteUserCellEnd around either a linked
 * user (WriteUserLink) or plain text (WriteUnknownUser). The remaining attributes become standard
 * rows through WriteRow and are written only when they hold a value. No enclosing table element is
 * written here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS.Models.Assets;

public partial class Asset_Summary_ChromeOsSummaryData : System.Web.UI.Page
{
    /// <summary>
    /// View state is disabled before base initialisation, so none is saved for this page.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        EnableViewState = false;
        base.OnInit(e);
    }

    /// <summary>
    /// Base rendering is replaced, and only what this method writes reaches the response.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        if (ChromeOsEntity == null)
            return;

        writer.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("ChromeOS", false, 2, "", "", "", ""));

        // The last-user cell appears whenever a last-user object exists. It becomes a link only
        // when both domain and username are set; otherwise the user's email is shown as plain
        // text.
        if (ChromeOsLastUser != null)
        {
            WriteUserCellStart(writer, "Last user:", null);
            if (!string.IsNullOrEmpty(ChromeOsLastUser.Userdomain) && !string.IsNullOrEmpty(ChromeOsLastUser.Username))
            {
                string display = ChromeOsLastUser.Displayname != ""
                    ? ChromeOsLastUser.Displayname
                    : ChromeOsLastUser.Userdomain + "\\" + ChromeOsLastUser.Username;
                WriteUserLink(writer, ChromeOsLastUser.Userdomain, ChromeOsLastUser.Username, display);
            }
            else
            {
                WriteUnknownUser(writer, ChromeOsLastUser.Email);
            }
            WriteUserCellEnd(writer);
        }

        // The cell is triggered by the entity's AnnotatedUser string, but the link comes from the
        // first UserData row. When that row is missing or lacks ChromeUserdomain or
        // ChromeUsername, the raw AnnotatedUser text is shown instead. Only this cell gets the
        // "stippel" class.
        if (!string.IsNullOrEmpty(ChromeOsEntity.AnnotatedUser))
        {
            WriteUserCellStart(writer, "Annotated user:", "stippel");
            if (UserData.Rows.Count > 0
                && !string.IsNullOrEmpty(UserData.Rows[0]["ChromeUserdomain"].ToString())
                && !string.IsNullOrEmpty(UserData.Rows[0]["ChromeUsername"].ToString()))
            {
                DataRow user = UserData.Rows[0];
                string domain = user["ChromeUserdomain"].ToString();
                string name = user["ChromeUsername"].ToString();
                string display = user["ChromeDisplayname"].ToString() != ""
                    ? user["ChromeDisplayname"].ToString()
                    : domain + "\\" + name;
                WriteUserLink(writer, domain, name, display);
            }
            else
            {
                WriteUnknownUser(writer, ChromeOsEntity.AnnotatedUser);
            }
            WriteUserCellEnd(writer);
        }

        if (!string.IsNullOrEmpty(ChromeOsEntity.FirmwareVersion))
            WriteRow(writer, new AssetSummaryRow { Title = "Firmware version", Data = ChromeOsEntity.FirmwareVersion, Icon = "version.png" });

        if (!string.IsNullOrEmpty(ChromeOsEntity.OsVersion))
        {
            // The version is URL-encoded once and used both in the report title and as the
            // @version parameter.
            string version = HttpUtility.UrlEncode(ChromeOsEntity.OsVersion);
            WriteRow(writer, new AssetSummaryRow
            {
                Title = "OS version",
                Data = ChromeOsEntity.OsVersion,
                Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getbychromeososversion&title=All%20Chrome%20OS%20assets%20with%20OS%20version%20" + version + "&@version=" + version,
                Icon = "ChromeOs16.png"
            });
        }

        if (!string.IsNullOrEmpty(ChromeOsEntity.PlatformVersion))
            WriteRow(writer, new AssetSummaryRow { Title = "Platform version", Data = ChromeOsEntity.PlatformVersion, Icon = "ChromeOs16.png" });

        if (!string.IsNullOrEmpty(ChromeOsEntity.BootMode))
            WriteRow(writer, new AssetSummaryRow { Title = "Boot mode", Data = ChromeOsEntity.BootMode, Icon = "boot.png" });

        if (!string.IsNullOrEmpty(ChromeOsEntity.Meid))
            WriteRow(writer, new AssetSummaryRow { Title = "MEID", Data = ChromeOsEntity.Meid, Icon = "barcode.png" });

        // Nullable values are tested with HasValue, so a missing value leaves out the row rather
        // than printing a default date.
        if (ChromeOsEntity.LastEnrollmentTime.HasValue)
            WriteRow(writer, new AssetSummaryRow { Title = "Last enrollment", Data = FormatDate(ChromeOsEntity.LastEnrollmentTime.Value), Icon = "calendar-select.png" });

        if (ChromeOsEntity.LastSync.HasValue)
            WriteRow(writer, new AssetSummaryRow { Title = "Last sync", Data = FormatDate(ChromeOsEntity.LastSync.Value), Icon = "arrow_refresh.png" });

        if (!string.IsNullOrEmpty(ChromeOsEntity.Notes))
            WriteRow(writer, new AssetSummaryRow { Title = "Notes", Data = ChromeOsEntity.Notes, Icon = "pencil.png" });

        if (!string.IsNullOrEmpty(ChromeOsEntity.Status))
        {
            string status = HttpUtility.UrlEncode(ChromeOsEntity.Status);
            WriteRow(writer, new AssetSummaryRow
            {
                Id = "ChromeOsDeviceStatusSummaryRow",
                Title = "Device status",
                Data = ChromeOsEntity.Status,
                Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getbychromeosstatus&title=All%20Chrome%20OS%20assets%20with%20the%20status%20" + status + "&@status=" + status
            });
        }

        if (!string.IsNullOrEmpty(ChromeOsEntity.OrgUnitPath))
        {
            string ou = HttpUtility.UrlEncode(ChromeOsEntity.OrgUnitPath);
            WriteRow(writer, new AssetSummaryRow
            {
                Title = "OU",
                Data = ChromeOsEntity.OrgUnitPath,
                Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getbychromeosou&title=" + ou + "&@ou=" + ou
            });
        }

        if (!string.IsNullOrEmpty(ChromeOsEntity.DeviceId))
            WriteRow(writer, new AssetSummaryRow { Title = "Device ID", Data = ChromeOsEntity.DeviceId.ToString() });

        if (!string.IsNullOrEmpty(ChromeOsEntity.OrderNumber))
            WriteRow(writer, new AssetSummaryRow { Title = "Order number", Data = ChromeOsEntity.OrderNumber });

        if (ChromeOsEntity.SupportEndDate.HasValue)
            WriteRow(writer, new AssetSummaryRow { Title = "Support end date", Data = FormatDate(ChromeOsEntity.SupportEndDate.Value) });

        // True and false map to "yes" and "no"; a null value leaves out the row.
        if (ChromeOsEntity.WillAutoRenew.HasValue)
            WriteRow(writer, new AssetSummaryRow { Title = "Will auto renew", Data = ChromeOsEntity.WillAutoRenew.Value ? "yes" : "no" });
    }

    private static void WriteRow(HtmlTextWriter writer, AssetSummaryRow row)
    {
        writer.Write(LS.WS.AssetPageActions.MakeSummaryRow(row));
        writer.Write("\n    ");
    }

    /// <summary>
    /// Uses the format string of LS.User.Current(), so the same date renders differently for users
    /// with different settings.
    /// </summary>
    private static string FormatDate(DateTime value)
    {
        return value.ToString(LS.User.Current().DateTimeFormat);
    }

    /// <summary>
    /// Opens a table row with a bold label and leaves the value cell open, so every call must be
    /// followed by WriteUserCellEnd to close the cell and the row. The title is written as given,
    /// and both callers pass fixed literals. A null cellClass leaves out the class attribute.
    /// </summary>
    private static void WriteUserCellStart(HtmlTextWriter writer, string title, string cellClass)
    {
        writer.Write("\n        <tr>\n            <td align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><b>");
        writer.Write(title);
        writer.Write("</b>&nbsp;</td>\n            <td align=\"left\"");
        if (cellClass != null)
            writer.Write(" class=\"" + cellClass + "\"");
        writer.Write(" style=\"white-space: wrap;max-width:300px; word-break: break-all;\" >\n                ");
    }

    private static void WriteUserCellEnd(HtmlTextWriter writer)
    {
        writer.Write("\n            </td>\n        </tr>\n    ");
    }

    /// <summary>
    /// Writes a 16-pixel avatar and a profile link whose popup rel has the form "u||domain||name",
    /// using URL-encoded parts. The visible display text is HTML-encoded.
    /// </summary>
    private static void WriteUserLink(HtmlTextWriter writer, string domain, string name, string display)
    {
        string encodedName = HttpUtility.UrlEncode(name);
        string encodedDomain = HttpUtility.UrlEncode(domain);

        // "&amp;" is needed here because the query string sits inside an HTML attribute. The
        // image-version suffix written next is appended straight after size=16.
        writer.Write("\n                    <img src=\"Thumbnail.aspx?user=" + encodedName + "&amp;domain=" + encodedDomain + "&amp;size=16");
        writer.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", domain, name));
        writer.Write("\" alt=\"\" border=\"0\" class=\"avatar\" style=\"border: 0px;\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n");
        writer.Write("                    <a href=\"" + LS.General.PathPrefix() + "user.aspx?username=" + encodedName + "&amp;userdomain=" + encodedDomain);
        writer.Write("\" class=\"popup\" rel=\"u||" + encodedDomain + "||" + encodedName + "\" style=\"color: #0084B4;\">\n                        ");
        writer.Write(HttpUtility.HtmlEncode(display));
        writer.Write("\n                    </a>\n                ");
    }

    /// <summary>
    /// Shows a generic user icon next to the given text, HTML-encoded; used when no domain account
    /// could be resolved.
    /// </summary>
    private static void WriteUnknownUser(HtmlTextWriter writer, string text)
    {
        writer.Write("\n                    <img src=\"" + LS.General.PathPrefix() + "images/user.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" />\n                    ");
        writer.Write(HttpUtility.HtmlEncode(text));
        writer.Write("\n                ");
    }
}
