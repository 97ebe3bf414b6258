/*
 * Renders the hard-disk label and value cells of an asset summary from DsDiskspace, and writes
 * nothing when it has no rows. Each drive row gets an icon, its caption and an optional volume
 * name. When size and free space both parse as numbers, WriteUsageBar adds a 140-pixel usage bar
 * with a "free of total" caption; when only the size parses, the size alone is shown in
 * human-readable form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;

public partial class Asset_Summary_Diskspace : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        EnableViewState = false;
        base.OnInit(e);
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (DsDiskspace.Rows.Count == 0)
            return;

        writer.Write("\n    <td align=\"right\" valign=\"top\" ><b>Harddisk:</b>&nbsp;</td>\n    <td align=\"left\" style=\"white-space: wrap;max-width:300px; word-break: break-all;\">\n        ");

        foreach (DataRow drive in DsDiskspace.Rows)
        {
            writer.Write("\n            <img align=\"absbottom\" alt=\"\" height=\"16\"  src=\"" + LS.General.PathPrefix() + "images/drives.png\"  width=\"16\" /> ");
            writer.Write(HttpUtility.HtmlEncode(drive["caption"]));
            writer.Write(" \n            ");

            if (drive["volumename"].ToString() != "")
            {
                writer.Write(HttpUtility.HtmlEncode(drive["volumename"]));
                writer.Write(" ");
            }

            double size;
            // A size that does not parse skips the rest of this drive, so neither the bar nor the
            // size text is written, but the caption already written stays.
            if (!double.TryParse(drive["size"].ToString(), out size))
                continue;

            double free;
            if (double.TryParse(drive["freespace"].ToString(), out free))
                WriteUsageBar(writer, drive, size, free);
            else
                writer.Write("\n                    &nbsp;" + LS.General.ConvertSizeToHumanReadableFormat(drive["size"].ToString(), true) + "\n                ");
        }

        writer.Write("\n    </td>\n");
    }

    private static void WriteUsageBar(HtmlTextWriter writer, DataRow drive, double size, double free)
    {
        // Red is chosen when less than 10% is free: size 100 with free 5 gives 5 < 10, so
        // "diskred", while free 20 gives "diskblue".
        string image = free < size * 0.1 ? "diskred" : "diskblue";

        writer.Write("\n                    <br/>\n                    <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                        <tr>\n                            <td>\n");
        writer.Write("                                <table width=\"140\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                                    <tr>\n                                        <td>\n");
        writer.Write("                                            <div style=\"border-top:solid 1px #b2b2b2;border-bottom:solid 1px #8c8c8c;border-left:solid 1px #b2b2b2;border-right:solid 1px #b2b2b2; height: 10px;\">\n");
        writer.Write("                                                <img alt=\"\" src=\"" + LS.General.PathPrefix() + "images/" + HttpUtility.HtmlEncode(image) + ".png\" style=\"float: left;\" \n");
        writer.Write("                                                    width=\"");
        // The filled width is the used share of 140 pixels, rounded: size 100 with free 5 gives 95
        // / 100 * 140 = 133.
        writer.Write(Math.Round((size - free) / size * 140d, 0));
        writer.Write("\" height=\"10\" title=\"");
        // The drive's lastchanged value, HTML-encoded, becomes the bar's tooltip.
        writer.Write(HttpUtility.HtmlEncode(drive["lastchanged"]));
        writer.Write("\"/>\n                                            </div>\n                                        </td>\n                                    </tr>\n                                </table>\n                            </td>\n");
        writer.Write("                            <td><span class=\"sml\">&nbsp;");
        writer.Write(LS.General.ConvertSizeToHumanReadableFormat(drive["freespace"].ToString(), true));
        writer.Write(" free of ");
        writer.Write(LS.General.ConvertSizeToHumanReadableFormat(drive["size"].ToString(), true));
        writer.Write("</span></td>\n                        </tr>\n                    </table>\n                ");
    }
}
