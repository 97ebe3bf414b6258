/*
 * Serves the asset export and its licence check from one load handler. OnLoad checks the user's
 * role and the licence, answers the check request, or builds a column list from the fixed pairs
 * plus the named custom fields. It then reads the filtered (and optionally selected) assets in
 * that column order and turns every cell into text with Text. Csv or Xml builds the whole file as
 * one string, which Download writes before ending the response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using LS;
using LS.Enums;

/// <summary>~/Export.aspx, the asset list's export. action=checkIsAllowed answers {Error, Emsg, ReturnValues {IsAllowed,
/// Message}}: exporting stops, as scanning does, when the installation has more assets than the licence allows. Then
/// ?export=xls|csv|xml&amp;det=allassets with the list's filters (s1 ... s55) downloads the assets that the list selected
/// (AssetActions.aspx?action=setassetsexport), or all that the filters leave when none was selected: the list's named
/// columns and the custom fields that have a name.</summary>
public class Export : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Each pair is the header text and the SQL expression behind it; the array order is both the
    /// header order and the order of the c0, c1, ... aliases.
    /// </summary>
    static readonly string[][] Columns =
    {
        new[] { "AssetID", "tblAssets.AssetID" }, new[] { "AssetName", "tblAssets.AssetName" }, new[] { "Type", "tsysAssetTypes.AssetTypename" },
        new[] { "Domain", "tblAssets.Domain" }, new[] { "Last user", "tblAssets.Username" }, new[] { "OS", "tsysOS.OSname" },
        new[] { "Model", "tblAssetCustom.Model" }, new[] { "Manufacturer", "tblAssetCustom.Manufacturer" }, new[] { "IP address", "tblAssets.IPAddress" },
        new[] { "IP location", "tsysIPLocations.IPLocation" }, new[] { "MAC address", "tblAssets.Mac" }, new[] { "OU", "tblADComputers.OU" },
        new[] { "State", "tblState.Statename" }, new[] { "Created at", "tblAssets.Firstseen" }, new[] { "Last successful scan", "tblAssets.Lastseen" },
        new[] { "Last tried", "tblAssets.Lasttried" }, new[] { "Description", "tblAssets.Description" }, new[] { "Purchase date", "tblAssetCustom.PurchaseDate" },
        new[] { "Warranty date", "tblAssetCustom.Warrantydate" }, new[] { "FQDN", "tblAssets.FQDN" }, new[] { "DNS name", "tblAssets.DNSName" },
        new[] { "Location", "tblAssetCustom.Location" }, new[] { "Building", "tblAssetCustom.Building" }, new[] { "Department", "tblAssetCustom.Department" },
        new[] { "Branch office", "tblAssetCustom.Branchoffice" }, new[] { "Barcode", "tblAssetCustom.BarCode" }, new[] { "Contact", "tblAssetCustom.Contact" },
        new[] { "Serial number", "tblAssetCustom.Serialnumber" }, new[] { "Order number", "tblAssetCustom.OrderNumber" },
    };

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
        License license = (License)LS.Controllers.CacheController.GetFromCache(CacheItem.License);
        // The licence is compared with the count of every asset in tblAssets, not only the ones
        // this export would include.
        bool allowed = license.IsAssetScanningAllowed(Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets")));
        string message = allowed ? "" : "This installation has more assets than its licence allows (" + license.Assets + ").";
        // Clearing first keeps anything already buffered out of the JSON answer or the downloaded
        // file.
        Response.Clear();
        if (Request["action"] == "checkIsAllowed")
        {
            Response.Write(JSONHelper.ToJSON(new { Error = false, Emsg = "", ReturnValues = new { IsAllowed = allowed, Message = message } }));
            Response.End();
            return;
        }
        // Any det value other than allassets, or an installation over its licence, gets a 403 with
        // plain encoded text instead of a file.
        if (!allowed || Request["det"] != "allassets")
        {
            Response.StatusCode = 403;
            Response.Write(HttpUtility.HtmlEncode(allowed ? "Unknown export." : message));
            Response.End();
            return;
        }

        // ToList makes a new list, so the custom columns added below never change the shared
        // static array between requests.
        var columns = Columns.ToList();
        // Only Custom* fields with a display name are exported, sorted as strings, so Custom10
        // comes before Custom2.
        foreach (DataRow custom in DB.ExecuteDataset("SELECT Customname, Displayname FROM tsysCustomNames WHERE Customname LIKE 'Custom%' " +
            "AND Displayname IS NOT NULL AND Displayname <> '' ORDER BY Customname").Rows)
            columns.Add(new[] { Convert.ToString(custom["Displayname"]), "tblAssetCustom." + custom["Customname"] });
        var values = new List<IDbDataParameter>();
        // The returned text follows the select list, so it carries the FROM and any WHERE; values
        // collects the parameters it uses.
        string from = AssetActions.FilteredAssets(Request.QueryString, values);
        var selected = Session[AssetActions.ExportAssetsKey] as List<int>;
        // With no selection in the session, or an empty one, the export covers every asset the
        // filters leave.
        if (selected != null && selected.Count > 0)
            from += (from.Contains(" WHERE ") ? " AND " : " WHERE ") + "tblAssets.AssetID IN (" + string.Join(", ", selected) + ")";
        // Aliasing each expression as c plus its index keeps result column names unique and free
        // of spaces, whatever the headers are.
        DataTable rows = DB.ExecuteDataset("SELECT " + string.Join(", ", columns.Select((c, i) => c[1] + " AS c" + i)) + from + " ORDER BY tblAssets.AssetName",
            values.ToArray());
        string[] names = columns.Select(c => c[0]).ToArray();
        // ItemArray follows the select order, so cell i of each row sits under names[i].
        var cells = rows.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Text).ToArray()).ToList();

        // Any export value other than csv or xml, including none, produces the .xls spreadsheet.
        switch (Request["export"])
        {
            case "csv":
                Download("text/csv", "assets.csv", Csv(names, cells));
                break;
            case "xml":
                Download("text/xml", "assets.xml", Xml(names, cells, false));
                break;
            default:
                Download("application/vnd.ms-excel", "assets.xls", Xml(names, cells, true));
                break;
        }
    }

    static string Text(object value)
    {
        if (value == null || value == DBNull.Value) return "";
        // Dates use the current user's date-time format; every other value uses its own ToString.
        return value is DateTime ? ((DateTime)value).ToString(LS.User.Current().DateTimeFormat) : value.ToString();
    }

    void Download(string type, string file, string content)
    {
        Response.ContentType = type;
        Response.ContentEncoding = Encoding.UTF8;
        // The quoted filename makes the browser save the content instead of showing it.
        Response.AddHeader("Content-Disposition", "attachment; filename=\"" + file + "\"");
        Response.Write(content);
        Response.End();
    }

    static string Csv(string[] names, List<string[]> rows)
    {
        var csv = new StringBuilder();
        foreach (string[] line in new[] { names }.Concat(rows))
            csv.Append(string.Join(",", line.Select(v => "\"" + v.Replace("\"", "\"\"") + "\""))).Append("\r\n");
        return csv.ToString();
    }

    /// <summary>The rows as XML (an Assets element with an Asset element a row), or as an Excel XML spreadsheet, declared
    /// as UTF-8, as Download sends them.</summary>
    static string Xml(string[] names, List<string[]> rows, bool spreadsheet)
    {
        var text = new System.IO.MemoryStream();
        // UTF8Encoding(false) writes no byte-order mark, so the decoded string starts with the XML
        // declaration.
        using (var xml = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            if (spreadsheet)
            {
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", ss);
                // Declaring the ss prefix on the root lets the ss-namespaced attributes below be
                // written as ss:Name and ss:Type.
                xml.WriteAttributeString("xmlns", "ss", null, ss);
                xml.WriteStartElement("Worksheet", ss);
                xml.WriteAttributeString("Name", ss, "Assets");
                xml.WriteStartElement("Table", ss);
                foreach (string[] line in new[] { names }.Concat(rows))
                {
                    xml.WriteStartElement("Row", ss);
                    foreach (string value in line)
                    {
                        xml.WriteStartElement("Cell", ss);
                        xml.WriteStartElement("Data", ss);
                        // Every cell is typed String, so numbers and dates arrive in the sheet as
                        // the text Text produced.
                        xml.WriteAttributeString("Type", ss, "String");
                        xml.WriteString(value);
                        xml.WriteEndElement();
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
            }
            else
            {
                // Plain XML has no header row: each header becomes an element name instead, e.g.
                // "IP address" becomes IPaddress, with EncodeLocalName escaping any character a
                // name cannot hold.
                xml.WriteStartElement("Assets");
                foreach (string[] line in rows)
                {
                    xml.WriteStartElement("Asset");
                    for (int i = 0; i < names.Length; i++) xml.WriteElementString(XmlConvert.EncodeLocalName(names[i].Replace(" ", "")), line[i]);
                    xml.WriteEndElement();
                }
            }
            // WriteEndDocument closes whatever elements are still open, including the
            // spreadsheet's Table, Worksheet and Workbook.
            xml.WriteEndDocument();
        }
        // The stream is read only after the using block has disposed the writer, which flushes all
        // of its output into the stream.
        return Encoding.UTF8.GetString(text.ToArray());
    }
}
