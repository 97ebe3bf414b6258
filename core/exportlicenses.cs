/*
 * Turns the licence figures loaded by the base page's OnLoad into a downloadable Excel XML
 * workbook with two sheets. OnLoad must call base.OnLoad first, because that call fills
 * dscomputers, licenseTypes and missingLicenses; they are only read here. Each sheet is a list of
 * object arrays whose first array is the header. Spreadsheet writes cells in sequence with no
 * column index, so each data row must keep the header's column count and order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using LS;

/// <summary>~/exportlicenses.aspx?type=sql, the SQL Server licence compliance page's "Export to Excel"
/// (~/Software/licenses/licensecalcSQL.aspx, part 111): what that page computes (licensecalsSQL) as an Excel XML
/// spreadsheet. The sheet "SQL Server licenses" has a row a licence with the columns the page shows for its type
/// (the server counts for types 1 and 4, the unit counts for the others) and the cost of what is missing; the sheet
/// "Missing licenses" has the installations whose edition no licence covers. Another type is not known: 404.</summary>
public class exportlicenses : licensecalsSQL
{
    public exportlicenses()
    {
        AppRelativeVirtualPath = "~/exportlicenses.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Discards any output buffered so far, so the body holds only the workbook or the 404
        // text.
        Response.Clear();
        if (Request["type"] != "sql")
        {
            Response.StatusCode = 404;
            Response.Write("Unknown export.");
            Response.End();
            return;
        }
        var licenses = new List<object[]>
        {
            new object[] { "License type", "License", "Price/Server", "Servers in use", "Servers purchased", "Servers missing", "Unit",
                "Price/Unit", "Units in use", "Units purchased", "Units missing", "Missing cost", "Owner", "Contact" }
        };
        // Only the first row of each LicenseID is used, so every per-licence value comes from that
        // one row.
        foreach (DataRow row in dscomputers.Rows.Cast<DataRow>().GroupBy(r => r["LicenseID"]).Select(g => g.First()))
        {
            int type = Utils.FixDbNull<int>(row["TypeID"]);
            // Type 1 fills only the server columns, type 4 fills both sets, and every other type
            // fills only the unit columns. For example, type 4 with 2 servers missing at 100 and 5
            // units missing at 10 gives a missing cost of 250.
            bool servers = type == 1 || type == 4, units = type != 1;
            // Math.Max turns a surplus (a negative missing count) into 0, so a surplus adds no
            // cost and cannot cancel the other count's cost.
            double serverCost = servers ? Math.Max(0, Utils.FixDbNull<int>(row["ServersMissing"])) * Utils.FixDbNull<double>(row["PricePerServer"]) : 0;
            double unitCost = units ? Math.Max(0, Utils.FixDbNull<int>(row["Missing"])) * Utils.FixDbNull<double>(row["PricePerTerm"]) : 0;
            // A column that is hidden for this type yields DBNull, which Spreadsheet writes as an
            // empty cell.
            object Server(string column) => servers ? row[column] : DBNull.Value;
            object Unit(string column) => units ? row[column] : DBNull.Value;
            licenses.Add(new[]
            {
                licenseTypes.Rows.Cast<DataRow>().Where(t => Utils.FixDbNull<int>(t["TypeID"]) == type).Select(t => t["LicenseTypeName"]).FirstOrDefault() ?? type,
                row["license"], Server("PricePerServer"), Server("ServersInUse"), Server("ServersPurchased"), Server("ServersMissing"),
                units ? (type == 2 ? "Processor" : type == 3 ? "Core" : type == 4 ? "CAL" : "Month") : "", Unit("PricePerTerm"), Unit("InUse"),
                Unit("Purchased"), Unit("Missing"), serverCost + unitCost, row["LicenseOwner"], row["LicenseContact"],
            });
        }
        var missing = new List<object[]> { new object[] { "SQL Server edition", "AssetID", "Asset name" } };
        missing.AddRange(missingLicenses.Rows.Cast<DataRow>().Select(r => new[] { r["Name"], r["AssetID"], r["AssetName"] }));

        Response.ContentType = "application/vnd.ms-excel";
        Response.ContentEncoding = Encoding.UTF8;
        Response.AddHeader("Content-Disposition", "attachment; filename=\"sqllicenses.xls\"");
        Response.Write(Spreadsheet(Tuple.Create("SQL Server licenses", licenses), Tuple.Create("Missing licenses", missing)));
        Response.End();
    }

    /// <summary>An Excel XML spreadsheet with a worksheet a (name, rows); numbers as numbers, empty values as empty cells.</summary>
    static string Spreadsheet(params Tuple<string, List<object[]>>[] sheets)
    {
        const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
        var text = new System.IO.StringWriter();
        using (var xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
        {
            xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            xml.WriteStartElement("Workbook", ss);
            xml.WriteAttributeString("xmlns", "ss", null, ss);
            foreach (var sheet in sheets)
            {
                xml.WriteStartElement("Worksheet", ss);
                xml.WriteAttributeString("Name", ss, sheet.Item1);
                xml.WriteStartElement("Table", ss);
                foreach (object[] line in sheet.Item2)
                {
                    xml.WriteStartElement("Row", ss);
                    foreach (object value in line)
                    {
                        xml.WriteStartElement("Cell", ss);
                        // Null and DBNull still produce an empty Cell element, which keeps the
                        // cells after it in their columns.
                        if (value != null && value != DBNull.Value)
                        {
                            // Only int and double become Number cells; any other value, including
                            // a decimal, is written as a String.
                            bool number = value is int || value is double;
                            xml.WriteStartElement("Data", ss);
                            xml.WriteAttributeString("Type", ss, number ? "Number" : "String");
                            // The invariant culture always writes a decimal point, for example
                            // 12.5 rather than 12,5.
                            xml.WriteString(number ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : value.ToString());
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                // Closes Table, then Worksheet, in the reverse of the order they were opened.
                xml.WriteEndElement();
            }
            // Closes the open Workbook element before the writer is disposed.
            xml.WriteEndDocument();
        }
        return text.ToString();
    }
}
