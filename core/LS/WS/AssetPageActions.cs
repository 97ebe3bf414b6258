using System.Text;
using System.Web;
using LS.Models.Assets;

namespace LS.WS
{
    /// <summary>The rows that the asset page's summary sections (~/Asset/Summary/*.aspx) write.</summary>
    public static class AssetPageActions
    {
        /// <summary>A section's heading row, spanning colspan cells: the title, with an image under ~/images/ before it
        /// and an id on the row when given.</summary>
        public static string MakeSummaryHeaderRow(string title, bool collapsed, int colspan, string image, string id, string cssClass, string info)
        {
            var html = new StringBuilder("<tr");
            if (!string.IsNullOrEmpty(id)) html.Append(" id=\"").Append(HttpUtility.HtmlAttributeEncode(id)).Append('"');
            html.Append("><td colspan=\"").Append(colspan).Append("\" valign=\"middle\" class=\"compmenu");
            if (!string.IsNullOrEmpty(cssClass)) html.Append(' ').Append(HttpUtility.HtmlAttributeEncode(cssClass));
            html.Append("\">");
            if (!string.IsNullOrEmpty(image))
                html.Append("<img src=\"").Append(General.PathPrefix()).Append("images/").Append(HttpUtility.HtmlAttributeEncode(image))
                    .Append("\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /> ");
            html.Append("<strong>").Append(HttpUtility.HtmlEncode(title)).Append("</strong>");
            if (!string.IsNullOrEmpty(info)) html.Append(" <span class=\"sml\">").Append(HttpUtility.HtmlEncode(info)).Append("</span>");
            return html.Append("</td></tr>").ToString();
        }

        /// <summary>A summary row: "Title:" and its value (as text, behind the icon, a link when Url is set, with the
        /// explanation as the cell's tooltip).</summary>
        public static string MakeSummaryRow(AssetSummaryRow row)
        {
            var html = new StringBuilder("<tr");
            if (!string.IsNullOrEmpty(row.Id)) html.Append(" id=\"").Append(HttpUtility.HtmlAttributeEncode(row.Id)).Append('"');
            html.Append("><td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><b>").Append(HttpUtility.HtmlEncode(row.Title))
                .Append(":</b></td><td align=\"left\" style=\"white-space: wrap;max-width:300px; word-break: break-all;\"");
            if (!string.IsNullOrEmpty(row.Info)) html.Append(" title=\"").Append(HttpUtility.HtmlAttributeEncode(row.Info)).Append('"');
            html.Append('>');
            if (!string.IsNullOrEmpty(row.Icon))
                html.Append("<img src=\"").Append(General.PathPrefix()).Append("images/").Append(HttpUtility.HtmlAttributeEncode(row.Icon))
                    .Append("\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> ");
            if (!string.IsNullOrEmpty(row.Url))
            {
                html.Append("<a href=\"").Append(row.Url).Append('"');
                if (!string.IsNullOrEmpty(row.Class)) html.Append(" class=\"").Append(HttpUtility.HtmlAttributeEncode(row.Class)).Append('"');
                if (!string.IsNullOrEmpty(row.Rel)) html.Append(" rel=\"").Append(HttpUtility.HtmlAttributeEncode(row.Rel)).Append('"');
                html.Append('>').Append(HttpUtility.HtmlEncode(row.Data)).Append("</a>");
            }
            else
                html.Append(HttpUtility.HtmlEncode(row.Data));
            return html.Append("</td></tr>").ToString();
        }

        /// <summary>The bar image of a printer's toner by its colour number as the scanning service stores it (part 082's
        /// PrinterScanner.GetColorNumber: 1 black, 3 cyan, 4 yellow, 5 magenta); other numbers get the grey bar (the name
        /// without ".png").</summary>
        public static string GetTonerImg(object tonerColorNr)
        {
            switch (System.Convert.ToString(tonerColorNr))
            {
                case "1": return "tonerblack";
                case "3": return "tonercyan";
                case "4": return "toneryellow";
                case "5": return "tonermagenta";
                default: return "tonergrey";
            }
        }
    }
}
