/*
 * Builds the agent asset list as raw HTML in Render. It validates the sort column and paging
 * values, and turns each filled filter into a parameterised condition. It then reads all matching
 * rows sorted and writes the total, a header showing the filters' current values, and only the
 * current page's rows. Columns and Titles are index-aligned and define both the SQL columns and
 * the header, so they must change together.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/Assets/Echo/Assets.aspx: the agent assets list (tblEchoAssets) that ~/Assets/Echo/EchoAssets.aspx (part 031)
/// runs in-process and reloads with its sorting (sort: the header's 1-based column, order asc/desc), filters (s1..s6 on
/// the data columns, the enabled select -1 for all), page and page size (top). It writes the count (#assetstotal), the
/// fixed header with the filters (#assetstablefixed) and the rows (#assetstable, a row a data-assetid).</summary>
public class Assets_Echo_Assets : NoViewStatePage
{
    /// <summary>
    /// Only these fixed names are concatenated into the SQL; request values reach the query as
    /// parameters.
    /// </summary>
    private static readonly string[] Columns = { "Enabled", "AssetName", "Domain", "IPAddress", "Version", "LastSeen" };
    private static readonly string[] Titles = { "Enabled", "Name", "Domain", "IP address", "Agent version", "Last seen" };

    public Assets_Echo_Assets()
    {
        AppRelativeVirtualPath = "~/Assets/Echo/Assets.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs in the load stage, before Render, so the permission check comes ahead of any query.
        LS.User.Current().CheckRoleRedirect(Permission.ViewScanning);
    }

    protected override void Render(HtmlTextWriter writer)
    {
        int sort;
        // Header column 1 is the checkbox, so valid values are 2 to 7 and map to Columns[sort -
        // 2]. Anything else falls back to 3, the AssetName column.
        if (!int.TryParse(Request["sort"], out sort) || sort < 2 || sort > Columns.Length + 1) sort = 3;
        bool desc = Request["order"] == "desc";
        int page, top;
        if (!int.TryParse(Request["page"], out page) || page < 1) page = 1;
        if (!int.TryParse(Request["top"], out top) || top < 1) top = 100;

        var where = new StringBuilder(" WHERE 1 = 1");
        var parameters = new System.Collections.Generic.List<System.Data.IDbDataParameter>();
        string enabled = Request["s1"];
        // Any other value, such as the select's -1, adds no condition.
        if (enabled == "0" || enabled == "1")
        {
            where.Append(" AND Enabled = @s1");
            parameters.Add(DB.NewDBParameter("@s1", enabled == "1"));
        }
        for (int i = 2; i <= Columns.Length; i++)
        {
            string filter = Request["s" + i];
            if (string.IsNullOrEmpty(filter)) continue;
            where.Append(" AND " + Columns[i - 1] + " LIKE @s" + i);
            parameters.Add(DB.NewDBParameter("@s" + i, "%" + filter + "%"));
        }
        DataTable assets = DB.ExecuteDataset("SELECT EchoAssetID, " + string.Join(", ", Columns) + " FROM tblEchoAssets" + where +
            " ORDER BY " + Columns[sort - 2] + (desc ? " DESC" : " ASC"), parameters.ToArray());

        // This counts all filtered rows before paging, because paging happens in memory below.
        writer.Write("<input type=\"hidden\" id=\"assetstotal\" value=\"" + assets.Rows.Count + "\" />\n");
        writer.Write("<table id=\"assetstablefixed\">\n<thead>\n");
        WriteHeader(writer, sort, desc);
        writer.Write("<tr><th></th><th><select class=\"colfilter1\"><option value=\"-1\">All</option>");
        foreach (var option in new[] { Tuple.Create("1", "Yes"), Tuple.Create("0", "No") })
            writer.Write("<option value=\"" + option.Item1 + "\"" + (enabled == option.Item1 ? " selected=\"selected\"" : "") + ">" + option.Item2 + "</option>");
        writer.Write("</select></th>");
        for (int i = 2; i <= Columns.Length; i++)
            writer.Write("<th><input type=\"text\" class=\"filtercol colfilter" + i + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Request["s" + i]) + "\" /></th>");
        writer.Write("</tr>\n</thead>\n</table>\n");

        writer.Write("<table id=\"assetstable\" data-sort=\"" + sort + "\" data-order=\"" + (desc ? "desc" : "asc") + "\" data-page=\"" + page + "\">\n<thead>\n");
        WriteHeader(writer, sort, desc);
        writer.Write("</thead>\n<tbody>\n");
        // Example: page 3 with top 100 skips 200 rows and writes rows 201 to 300. A page past the
        // end writes an empty body.
        foreach (DataRow asset in assets.Rows.Cast<DataRow>().Skip((page - 1) * top).Take(top))
        {
            // A NULL Enabled is shown as No, and the row gets the notenabled class.
            bool on = Convert.ToBoolean(asset["Enabled"] == DBNull.Value ? false : asset["Enabled"]);
            writer.Write("<tr data-assetid=\"" + asset["EchoAssetID"] + "\"" + (on ? "" : " class=\"notenabled\"") + "><td><input type=\"checkbox\" class=\"row-selector\" /></td>");
            writer.Write("<td>" + (on ? "Yes" : "No") + "</td>");
            // Starts at 1 because Enabled, which is Columns[0], is written above as Yes or No.
            for (int i = 1; i < Columns.Length; i++)
            {
                object value = asset[Columns[i]];
                writer.Write("<td>" + HttpUtility.HtmlEncode(value is DateTime date ? date.ToString(LS.User.Current().DateTimeFormat) : value) + "</td>");
            }
            writer.Write("</tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }

    private static void WriteHeader(HtmlTextWriter writer, int sort, bool desc)
    {
        writer.Write("<tr><th><input type=\"checkbox\" class=\"toggleAllEchoAssets\" /></th>");
        for (int i = 0; i < Titles.Length; i++)
            writer.Write("<th" + (i + 2 == sort ? " class=\"" + (desc ? "sorting_desc" : "sorting_asc") + "\"" : "") + ">" + Titles[i] + "</th>");
        writer.Write("</tr>\n");
    }
}
