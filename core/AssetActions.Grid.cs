/*
 * Answers AssetActions' data actions: the asset list and the asset picker, mass and inline field
 * edits, removal, rescans and Wake-on-LAN. Both lists build a parameterised WHERE on AssetsFrom,
 * count the matching assets, then fetch one page through ROW_NUMBER between @first and @last, and
 * pass every value through Cell. FilteredAssets turns the list's numbered filters into conditions
 * through GridColumns, ListFilters and NoneFilters. Mass edits flow from MassEditFields through
 * PostedFields, which validates them, to SetField for each selected asset. SetField is also the
 * write path of EditField.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Web;
using LS;
using LS.Enums;
using Newtonsoft.Json;

public partial class AssetActions
{
    /// <summary>
    /// Shared by the count and page queries. It starts with a space so it can follow the select
    /// list directly. The LEFT JOINs keep assets that lack a custom row, type, OS, AD entry,
    /// location or user. tblState joins on COALESCE(State, 1), so an asset without a custom state
    /// shows state 1.
    /// </summary>
    const string AssetsFrom = " FROM tblAssets" +
        " LEFT JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID" +
        " LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype" +
        " LEFT JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode" +
        " LEFT JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID" +
        " LEFT JOIN tblState ON tblState.State = COALESCE(tblAssetCustom.State, 1)" +
        " LEFT JOIN tsysIPLocations ON tsysIPLocations.LocationID = tblAssets.LocationID" +
        " LEFT JOIN tblADusers ON tblADusers.Username = tblAssets.Username AND tblADusers.Userdomain = tblAssets.Userdomain";

    /// <summary>The asset list's columns by their sort and filter number (s1 ... s55, orderby). 52 and 53 are the SCCM
    /// columns, which only stand when SCCM scans exist; no table here holds them.</summary>
    static readonly Dictionary<int, string> GridColumns = BuildGridColumns();

    /// <summary>
    /// Keys 1-31, 54 and 55 are listed; the loop adds 32-51. Key 52 or 53 is never present, so
    /// filters s52 and s53 are skipped and orderby 52 or 53 falls back to 1.
    /// </summary>
    static Dictionary<int, string> BuildGridColumns()
    {
        var columns = new Dictionary<int, string>
        {
            { 1, "tblAssets.AssetName" }, { 2, "tblAssets.Assettype" }, { 3, "tblAssets.Domain" }, { 4, "tblAssets.Username" },
            { 5, "tsysOS.OSname" }, { 6, "tblAssetCustom.Model" }, { 7, "tblAssetCustom.Manufacturer" }, { 8, "tblAssets.IPAddress" },
            { 9, "tblAssets.LocationID" }, { 10, "tblAssets.Mac" }, { 11, "tblADComputers.OU" }, { 12, "COALESCE(tblAssetCustom.State, 1)" },
            { 13, "tblAssets.Firstseen" }, { 14, "tblAssets.Lastseen" }, { 15, "tblAssets.Lasttried" }, { 16, "tblAssets.Description" },
            { 17, "tblAssetCustom.PurchaseDate" }, { 18, "tblAssetCustom.Warrantydate" }, { 19, "tblAssets.FQDN" }, { 20, "tblAssets.DNSName" },
            { 21, "tblAssetCustom.LastPatched" }, { 22, "tblAssetCustom.LastFullBackup" }, { 23, "tblAssetCustom.LastFullimage" },
            { 24, "tblAssetCustom.Location" }, { 25, "tblAssetCustom.Building" }, { 26, "tblAssetCustom.Department" },
            { 27, "tblAssetCustom.Branchoffice" }, { 28, "tblAssetCustom.BarCode" }, { 29, "tblAssetCustom.Contact" },
            { 30, "tblAssetCustom.Serialnumber" }, { 31, "tblAssetCustom.OrderNumber" },
            { 54, "COALESCE(tblAssets.PreventCleanup, 0)" }, { 55, "tblAssets.Scanserver" },
        };
        // i = 1 gives key 32 = Custom1; i = 20 gives key 51 = Custom20.
        for (int i = 1; i <= 20; i++) columns[31 + i] = "tblAssetCustom.Custom" + i;
        return columns;
    }

    /// <summary>The filters that are a list of chosen values (comma separated); the others match the text anywhere in
    /// the value. NoneFilters: the lists that offer "None" (-1, no value); elsewhere -1 is a value (asset type Windows).</summary>
    static readonly int[] ListFilters = { 2, 3, 5, 6, 7, 9, 12, 24, 25, 55 };
    /// <summary>
    /// Every entry is also in ListFilters. Only in these lists does a chosen -1 become IS NULL; in
    /// s2 (asset type) it is compared as a value.
    /// </summary>
    static readonly int[] NoneFilters = { 3, 5, 6, 7, 24, 25 };

    /// <summary>action=getallassets: one page of the asset list, filtered and sorted as the list's script asks
    /// (page, top, order, orderby, s1 ... s55): {Error, Emsg = the number of assets the filters leave, AddedRows, ReturnValues
    /// {ScanningIssues}}. A row holds the cells at the places where the script reads them.</summary>
    object AllAssets()
    {
        // The filter parameters collected here bind both the count and the page query. @first and
        // @last are appended only after the count has run.
        var values = new List<System.Data.IDbDataParameter>();
        string from = FilteredAssets(Request.QueryString, values);
        // The count covers every asset the filters leave, not just this page; it is returned as
        // Emsg.
        int total = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*)" + from, values.ToArray()));

        int orderby, page, top;
        // Missing, non-numeric or unknown sort numbers sort by asset name (key 1).
        if (!int.TryParse(Request.QueryString["orderby"], out orderby) || !GridColumns.ContainsKey(orderby)) orderby = 1;
        if (!int.TryParse(Request.QueryString["page"], out page) || page < 1) page = 1;
        // A missing or non-positive page gives 1, and a missing or non-positive top gives 50.
        if (!int.TryParse(Request.QueryString["top"], out top) || top < 1) top = 50;
        // Type and state sort by their display names rather than the stored numbers. Any order
        // other than "desc" sorts ascending.
        string order = (orderby == 2 ? "tsysAssetTypes.AssetTypename" : orderby == 12 ? "tblState.Statename" : GridColumns[orderby]) +
            (Request.QueryString["order"] == "desc" ? " DESC" : " ASC");
        // Example: page 3 and top 50 give @first 100 and @last 150, so rownr 101-150 is returned.
        values.Add(DB.NewDBParameter("@first", (page - 1) * top));
        values.Add(DB.NewDBParameter("@last", page * top));
        // The select list's order fixes row positions 0-31 (AssetID, icon, AssetName ...
        // AssetUnique), which the cell loop copies by index. AssetID follows the chosen sort in
        // ROW_NUMBER, so ties still page in a fixed order.
        DataTable rows = DB.ExecuteDataset("SELECT * FROM (SELECT tblAssets.AssetID, COALESCE(tsysAssetTypes.AssetTypeIcon10, '') AS icon, " +
            "tblAssets.AssetName, tsysAssetTypes.AssetTypename, tblAssets.Domain, tsysOS.OSname, tblAssetCustom.Model, tblAssetCustom.Manufacturer, " +
            "tblAssets.IPAddress, tsysIPLocations.IPLocation, tblAssets.Mac, tblADComputers.OU, tblState.Statename, tblAssets.Firstseen, " +
            "tblAssets.Lastseen, tblAssets.Lasttried, tblAssets.Description, tblAssetCustom.PurchaseDate, tblAssetCustom.Warrantydate, " +
            "tblAssets.FQDN, tblAssets.DNSName, tblAssetCustom.LastPatched, tblAssetCustom.LastFullBackup, tblAssetCustom.LastFullimage, " +
            "tblAssetCustom.Location, tblAssetCustom.Building, tblAssetCustom.Department, tblAssetCustom.Branchoffice, tblAssetCustom.BarCode, " +
            "tblAssetCustom.Contact, tblAssetCustom.Serialnumber, tblAssets.AssetUnique, " +
            string.Join(", ", Enumerable.Range(1, 20).Select(i => "tblAssetCustom.Custom" + i)) + ", " +
            "tblAssets.Assettype, COALESCE(tblAssetCustom.State, 1) AS State, COALESCE(tblAssets.ScanningIssues, 0) AS ScanningIssues, " +
            "COALESCE(tblAssets.PreventCleanup, 0) AS PreventCleanup, tblAssets.Scanserver, tblAssetCustom.OrderNumber, tblAssets.Username, " +
            "tblAssets.Userdomain, tblADusers.Displayname, ROW_NUMBER() OVER (ORDER BY " + order + ", tblAssets.AssetID) AS rownr" + from +
            ") paged WHERE rownr > @first AND rownr <= @last ORDER BY rownr", values.ToArray());

        var added = new List<string[]>();
        foreach (DataRow row in rows.Rows)
        {
            // 74 slots, filled by position. Slots not set below (52-56, 58-59, 61-63 and 71-73)
            // stay empty strings.
            var cells = Enumerable.Repeat("", 74).ToArray();
            // 0-31: the id, the icon, then the list's columns in their order (31: the row's check box name).
            for (int i = 0; i <= 31; i++) cells[i] = Cell(row[i]);
            // i = 1 puts Custom1 in cells[32]; i = 20 puts Custom20 in cells[51], just after
            // AssetUnique in 31.
            for (int i = 1; i <= 20; i++) cells[31 + i] = Cell(row["Custom" + i]);
            // The raw type and state numbers travel beside their names in cells 3 and 12.
            cells[57] = Cell(row["Assettype"]);
            cells[60] = Cell(row["State"]);
            cells[64] = Cell(row["ScanningIssues"]);
            // PreventCleanup is already 0 when null (COALESCE), so this gives "no" rather than
            // failing.
            cells[65] = Convert.ToBoolean(row["PreventCleanup"]) ? "yes" : "no";
            cells[66] = Cell(row["Scanserver"]);
            cells[67] = Cell(row["OrderNumber"]);
            cells[68] = Cell(row["Username"]);
            cells[69] = Cell(row["Userdomain"]);
            // Without an AD display name, the already encoded user name is shown.
            cells[70] = row.IsNull("Displayname") ? cells[68] : Cell(row["Displayname"]);
            added.Add(cells);
        }
        // The flag counts scanning issues across all assets, not only the filtered ones.
        bool scanningIssues = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets WHERE ScanningIssues > 0")) > 0;
        return new { Error = false, Emsg = total.ToString(), AddedRows = added, ReturnValues = new { ScanningIssues = scanningIssues ? "1" : "0" } };
    }

    /// <summary>The FROM and WHERE of the assets that the asset list's filters (s1 ... s55) leave, with their values.</summary>
    public static string FilteredAssets(System.Collections.Specialized.NameValueCollection query, List<System.Data.IDbDataParameter> values)
    {
        var where = new List<string>();
        // The custom field types are read once per call; IsChoiceField looks up keys 32-51 in
        // them.
        DataTable customFields = DB.ExecuteDataset("SELECT Customname, Type FROM tsysCustomNames");
        foreach (var column in GridColumns)
        {
            string filter = query["s" + column.Key];
            // An empty filter adds no condition, and s54 = -1 means "any" for prevent cleanup.
            if (string.IsNullOrEmpty(filter) || (column.Key == 54 && filter == "-1")) continue;
            string name = "@s" + column.Key;
            // Custom fields whose type is a combobox or multiselect filter by exact choice, like
            // ListFilters; all other fields match text.
            bool list = ListFilters.Contains(column.Key) || (column.Key >= 32 && column.Key <= 51 && IsChoiceField(customFields, "Custom" + (column.Key - 31)));
            // s54 compares with a number: "1" gives 1, any other value 0.
            if (column.Key == 54)
            {
                where.Add(column.Value + " = " + name);
                values.Add(DB.NewDBParameter(name, filter == "1" ? 1 : 0));
            }
            else if (list)
            {
                var alternatives = new List<string>();
                // Example: s5 = "Windows 10,-1" gives (tsysOS.OSname = @s5_0 OR tsysOS.OSname IS
                // NULL) with @s5_0 = "Windows 10".
                string[] chosen = filter.Split(',');
                for (int i = 0; i < chosen.Length; i++)
                {
                    if ((chosen[i] == "-1" && NoneFilters.Contains(column.Key)) || (column.Key == 5 && chosen[i] == "Not scanned"))
                        alternatives.Add(column.Value + " IS NULL");
                    else
                    {
                        // The index suffix gives each chosen value its own parameter. An index
                        // taken by IS NULL leaves an unused name, which does no harm.
                        alternatives.Add(column.Value + " = " + name + "_" + i);
                        // State values go through State so that "3" binds as the number 3.
                        values.Add(DB.NewDBParameter(name + "_" + i, column.Key == 12 ? State(chosen[i]) : chosen[i]));
                    }
                }
                where.Add("(" + string.Join(" OR ", alternatives) + ")");
            }
            else
            {
                where.Add(column.Value + " LIKE " + name);
                // The value is wrapped in % on both sides, so it matches anywhere in the column.
                values.Add(DB.NewDBParameter(name, "%" + filter + "%"));
            }
        }
        // All conditions are ANDed; the alternatives within one list are ORed.
        return AssetsFrom + (where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where));
    }

    /// <summary>A chosen state as the number it is compared with (COALESCE(State, 1) has no column type to convert
    /// a text to).</summary>
    static object State(string value)
    {
        int state;
        // Non-numeric text is passed on unchanged.
        return int.TryParse(value, out state) ? (object)state : value;
    }

    static bool IsChoiceField(DataTable customFields, string column)
    {
        // Names match without regard to case. A missing row or a null Type counts as a text field.
        DataRow field = customFields.Select().FirstOrDefault(r => string.Equals(Convert.ToString(r["Customname"]), column, StringComparison.OrdinalIgnoreCase));
        if (field == null || field.IsNull("Type")) return false;
        int type = Convert.ToInt32(field["Type"]);
        return type == (int)LS.CF.Models.Fields.FieldType.Combobox || type == (int)LS.CF.Models.Fields.FieldType.MultiSelect;
    }

    /// <summary>A cell as the list's script writes it into the page: HTML-encoded, dates in the user's format.</summary>
    static string Cell(object value)
    {
        // Null and DBNull both become an empty cell.
        if (value == null || value == DBNull.Value) return "";
        // Dates take the current user's DateTimeFormat and are not HTML-encoded; every other value
        // is encoded.
        if (value is DateTime) return ((DateTime)value).ToString(LS.User.Current().DateTimeFormat);
        return HttpUtility.HtmlEncode(value.ToString());
    }

    // The asset picker's columns from the third on (the first two are the check box and the icon): its filters s0-s8
    // and its sort column (orderby = column index, 2-10) name them in this order. s2 is an asset type name, s3 a state.
    static readonly string[] PickerColumns = { "tblAssets.AssetName", "tblAssets.Domain", "tsysAssetTypes.AssetTypename", "tblState.Statename",
        "tblADComputers.OU", "tblAssets.IPAddress", "tblAssetCustom.Model", "tblAssetCustom.Manufacturer", "tsysOS.OSname" };

    /// <summary>action=getassets (the asset picker's list): {AddedRows: [id, icon, the nine columns], Emsg = the number
    /// of assets the filters leave}.</summary>
    object SelectableAssets()
    {
        var where = new List<string>();
        var values = new List<System.Data.IDbDataParameter>();
        for (int i = 0; i < PickerColumns.Length; i++)
        {
            // Picker filters come from the posted form, not the query string as in AllAssets.
            string filter = Request.Form["s" + i];
            if (string.IsNullOrEmpty(filter)) continue;
            // s2 and s3 match exactly. s3 is compared with the state number from COALESCE(State,
            // 1), not with the Statename column listed in PickerColumns.
            if (i == 2 || i == 3)
            {
                where.Add((i == 2 ? PickerColumns[i] : "COALESCE(tblAssetCustom.State, 1)") + " = @s" + i);
                values.Add(DB.NewDBParameter("@s" + i, i == 3 ? State(filter) : filter));
            }
            else
            {
                where.Add(PickerColumns[i] + " LIKE @s" + i);
                values.Add(DB.NewDBParameter("@s" + i, "%" + filter + "%"));
            }
        }
        string from = AssetsFrom + (where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where));
        int total = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*)" + from, values.ToArray()));
        int orderby, page, top;
        // A failed parse leaves 0, which the range check below sends to the first column.
        int.TryParse(Request.Form["orderby"], out orderby);
        if (!int.TryParse(Request.Form["page"], out page) || page < 1) page = 1;
        if (!int.TryParse(Request.Form["top"], out top) || top < 1) top = 50;
        // The column index is shifted by the check box and icon. Example: orderby 4 gives
        // PickerColumns[2] (type name); orderby 11 is past the end and gives AssetName.
        string order = (orderby >= 2 && orderby - 2 < PickerColumns.Length ? PickerColumns[orderby - 2] : PickerColumns[0]) +
            (Request.Form["dir"] == "desc" ? " DESC" : " ASC");
        values.Add(DB.NewDBParameter("@first", (page - 1) * top));
        values.Add(DB.NewDBParameter("@last", page * top));
        DataTable rows = DB.ExecuteDataset("SELECT * FROM (SELECT tblAssets.AssetID, COALESCE(tsysAssetTypes.AssetTypeIcon10, '') AS icon, " +
            string.Join(", ", PickerColumns) + ", ROW_NUMBER() OVER (ORDER BY " + order + ", tblAssets.AssetID) AS rownr" + from +
            ") paged WHERE rownr > @first AND rownr <= @last ORDER BY rownr", values.ToArray());
        var added = new List<string[]>();
        foreach (DataRow row in rows.Rows)
            added.Add(Enumerable.Range(0, 2 + PickerColumns.Length).Select(i => Cell(row[i])).ToArray());
        return new { Error = false, Emsg = total.ToString(), AddedRows = added };
    }

    /// <summary>The asset picker's save: the chosen assets (addingassets, comma separated) as {AddedRows: [id, name, icon]}.</summary>
    object SelectedAssets()
    {
        var added = new List<string[]>();
        // Empty entries are dropped. int.Parse throws on a non-numeric id.
        foreach (string id in (Request.Form["addingassets"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            DataRow row = DB.GetFirstDataRow("SELECT tblAssets.AssetID, tblAssets.AssetName, COALESCE(tsysAssetTypes.AssetTypeIcon10, '') AS icon FROM tblAssets " +
                "LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype WHERE tblAssets.AssetID = @id", DB.NewDBParameter("@id", int.Parse(id)));
            // Ids without an asset row are skipped; if none is found, the answer is the error
            // below.
            if (row != null) added.Add(new[] { Cell(row["AssetID"]), Cell(row["AssetName"]), Cell(row["icon"]) });
        }
        if (added.Count == 0) return new { Error = true, Emsg = "No asset selected." };
        return new { Error = false, Emsg = "", AddedRows = added };
    }

    /// <summary>The fields that the mass edit changes: the asset's own editable columns, then the custom fields that have
    /// a name (tsysCustomNames).</summary>
    static readonly string[][] StandardFields =
    {
        new[] { "Description", "Description", "1" }, new[] { "Manufacturer", "Manufacturer", "0" }, new[] { "Model", "Model", "0" },
        new[] { "State", "State", "state" }, new[] { "PurchaseDate", "Purchase date", "2" }, new[] { "Warrantydate", "Warranty date", "2" },
        new[] { "Location", "Location", "0" }, new[] { "Building", "Building", "0" }, new[] { "Department", "Department", "0" },
        new[] { "Branchoffice", "Branch office", "0" }, new[] { "BarCode", "Barcode", "0" }, new[] { "Contact", "Contact", "0" },
        new[] { "Serialnumber", "Serial number", "0" }, new[] { "OrderNumber", "Order number", "0" },
    };

    static DataTable MassEditFields()
    {
        // The columns have no type given, so they default to strings.
        var fields = new DataTable();
        foreach (string column in new[] { "Customname", "Displayname", "Info", "Type", "Values" }) fields.Columns.Add(column);
        // The standard fields come first, with empty Info and Values. Their Type is a FieldType
        // number or "state".
        foreach (string[] field in StandardFields) fields.Rows.Add(field[0], field[1], "", field[2], "");
        // Only custom fields that have a display name are offered, in column-name order.
        foreach (DataRow custom in DB.ExecuteDataset("SELECT Customname, Displayname, Info, Type, [Values] FROM tsysCustomNames " +
            "WHERE Displayname IS NOT NULL AND Displayname <> '' ORDER BY Customname").Rows)
            fields.Rows.Add(custom["Customname"], custom["Displayname"], custom["Info"], custom["Type"], custom["Values"]);
        return fields;
    }

    /// <summary>The posted mass edit (xx + field = value) as column and value, checked against the fields the dialog
    /// offers; null values clear the field.</summary>
    List<KeyValuePair<string, string>> PostedFields(out string error)
    {
        error = null;
        var changes = new List<KeyValuePair<string, string>>();
        DataTable fields = MassEditFields();
        foreach (DataRow field in fields.Rows)
        {
            string column = field["Customname"].ToString();
            // Only the fields ticked in fieldSelect are changed; the rest are left as they are.
            bool chosen = (Request.Form.GetValues("fieldSelect") ?? new string[0]).Contains(column);
            if (!chosen) continue;
            string value = Request.Form["xx" + column];
            string type = field["Type"].ToString();
            // A check box (type 3) is never null: "on" gives "Yes", anything else "No".
            if (type == "3") value = value == "on" ? "Yes" : "No";
            // A choice field (type 4) set to -1 clears the field.
            if (type == "4" && value == "-1") value = null;
            // The number check accepts a comma as the decimal point ("3,5" parses as 3.5). Each
            // failing field overwrites error, so the last one is reported.
            if (!string.IsNullOrEmpty(value) && (value.Contains("<") || value.Contains(">"))) error = "HTML tags not allowed";
            else if (!string.IsNullOrEmpty(value) && type == "2" && !TryParseDate(value)) error = "Invalid date: " + value;
            else if (!string.IsNullOrEmpty(value) && (type == "7" || type == "8") && !double.TryParse(value.Replace(',', '.'),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)) error = "Invalid numeric value: " + value;
            // The change is collected even when its value failed a check; callers must test error
            // before using the list.
            changes.Add(new KeyValuePair<string, string>(column, string.IsNullOrEmpty(value) ? null : value));
        }
        // error stays null unless a check failed or nothing was chosen.
        if (changes.Count == 0 && error == null) error = "No field selected.";
        return changes;
    }

    static bool TryParseDate(string value)
    {
        // The text must match the user's DateFormat exactly, with invariant culture.
        return DateTime.TryParseExact(value, LS.User.Current().DateFormat, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out _);
    }

    /// <summary>action=testfieldschange: whether the mass edit can be saved as posted ({Error, Emsg}).</summary>
    object TestFieldsChange()
    {
        string error;
        // Runs the same checks as ChangeFields and discards the changes, so the dialog can test
        // before saving.
        PostedFields(out error);
        return new { Error = error != null, Emsg = error ?? "" };
    }

    /// <summary>The mass edit's save: the posted fields on each selected asset; AddedRows: [field, value] for the list.</summary>
    object ChangeFields()
    {
        string error;
        List<KeyValuePair<string, string>> changes = PostedFields(out error);
        // A single invalid field stops the save before any asset is written.
        if (error != null) return new { Error = true, Emsg = error };
        // Every change is applied to every selected asset, one UPDATE per field and asset.
        foreach (int asset in AssetIds(Request.Form["ChangeField(s)"]))
            foreach (var change in changes)
                SetField(asset, change.Key, change.Value);
        // Cleared fields come back as "" for the list.
        return new { Error = false, Emsg = "", AddedRows = changes.Select(c => new[] { c.Key, HttpUtility.HtmlEncode(c.Value ?? "") }).ToList() };
    }

    /// <summary>The asset list's columns that its edit mode changes (data-field) with their table; the custom
    /// fields (CustomN) are tblAssetCustom's too.</summary>
    static readonly Dictionary<string, string> EditableFields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        { "Assettype", "tblAssets" }, { "Domain", "tblAssets" }, { "IPAddress", "tblAssets" }, { "Mac", "tblAssets" }, { "Description", "tblAssets" },
        { "FQDN", "tblAssets" }, { "DNSName", "tblAssets" }, { "Scanserver", "tblAssets" }, { "PreventCleanup", "tblAssets" }, { "AssetName", "tblAssets" },
        { "Model", "tblAssetCustom" }, { "Manufacturer", "tblAssetCustom" }, { "State", "tblAssetCustom" }, { "PurchaseDate", "tblAssetCustom" },
        { "Warrantydate", "tblAssetCustom" }, { "LastPatched", "tblAssetCustom" }, { "LastFullBackup", "tblAssetCustom" },
        { "LastFullimage", "tblAssetCustom" }, { "Location", "tblAssetCustom" }, { "Building", "tblAssetCustom" },
        { "Department", "tblAssetCustom" }, { "Branchoffice", "tblAssetCustom" }, { "BarCode", "tblAssetCustom" },
        { "Contact", "tblAssetCustom" }, { "Serialnumber", "tblAssetCustom" }, { "OrderNumber", "tblAssetCustom" },
    };

    static void SetField(int asset, string field, object value)
    {
        string table;
        // The field name is put into the SQL text, so it must be an EditableFields key (any case)
        // or Custom1-Custom20; anything else throws.
        if (!EditableFields.TryGetValue(field, out table))
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(field, @"^Custom([1-9]|1[0-9]|20)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new ArgumentException("Unknown field " + field);
            table = "tblAssetCustom";
        }
        // An asset without a tblAssetCustom row gets one first, so the UPDATE below has a row to
        // change.
        if (table == "tblAssetCustom")
            DB.ExecuteSQL("INSERT INTO tblAssetCustom (AssetID) SELECT @asset WHERE NOT EXISTS (SELECT 1 FROM tblAssetCustom WHERE AssetID = @asset)",
                DB.NewDBParameter("@asset", asset));
        // A null value is stored as DBNull, which clears the column.
        DB.ExecuteSQL("UPDATE " + table + " SET " + field + " = @value WHERE AssetID = @asset",
            DB.NewDBParameter("@value", value ?? DBNull.Value), DB.NewDBParameter("@asset", asset));
    }

    /// <summary>action=editcustomfield (the list's edit mode): data = {data, field, type, assetid}; {Error, Emsg,
    /// ReturnValue = the new asset type's icon}.</summary>
    object EditField()
    {
        // The indexers for field, data and assetid throw if the key is missing; type is optional.
        var edit = JsonConvert.DeserializeObject<Dictionary<string, string>>(Request.Form["data"]);
        string field = edit["field"], data = edit["data"], type = edit.ContainsKey("type") ? edit["type"] : "";
        int asset = int.Parse(edit["assetid"]);
        // Outside EditableFields, only Custom1-Custom20 with exactly that capitalisation pass this
        // check.
        if (!EditableFields.ContainsKey(field) && !System.Text.RegularExpressions.Regex.IsMatch(field, @"^Custom([1-9]|1[0-9]|20)$"))
            return new { Error = true, Emsg = "This field cannot be changed." };
        if (data != null && (data.Contains("<") || data.Contains(">"))) return new { Error = true, Emsg = "HTML tags not allowed" };
        // Empty data clears the field.
        object value = string.IsNullOrEmpty(data) ? null : data;
        // A check box becomes 1 or 0, even when data is empty.
        if (type == "3") value = data == "on" ? 1 : 0;
        else if (type == "2" && value != null)
        {
            DateTime date;
            if (!DateTime.TryParseExact(data, LS.User.Current().DateFormat, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out date)) return new { Error = true, Emsg = "Invalid date" };
            value = date;
        }
        else if (type == "mac" && value != null) value = data.ToUpperInvariant();
        SetField(asset, field, value);
        string icon = "";
        // The icon of the new asset type; if the type has no row it is an empty string.
        if (type == "assettype")
            icon = Convert.ToString(DB.ExecuteScalar("SELECT AssetTypeIcon10 FROM tsysAssetTypes WHERE AssetType = @type", DB.NewDBParameter("@type", data)));
        return new { Error = false, Emsg = "", ReturnValue = icon };
    }

    /// <summary>action=remove: deletes the posted assets with their custom data, group memberships, relations and
    /// comments; ReturnValues.vmsDeleted: the virtual machines that went with a deleted Azure resource group.</summary>
    object RemoveAssets()
    {
        int vmsDeleted = 0;
        // For each posted asset, the virtual machines of an Azure resource group it stands for are
        // deleted first, then the asset itself.
        foreach (int asset in AssetIds(Request.Form["AssetIDS"]))
        {
            var id = DB.NewDBParameter("@asset", asset);
            foreach (DataRow vm in DB.ExecuteDataset("SELECT AssetId FROM tblAzureVirtualMachine WHERE ResourceGroupAssetId = @asset AND AssetId IS NOT NULL", id).Rows)
            {
                DeleteAsset(Convert.ToInt32(vm["AssetId"]));
                // Counts each VM deleted for a posted group; this total is returned as vmsDeleted.
                vmsDeleted++;
            }
            DeleteAsset(asset);
        }
        return new { Error = false, Emsg = "", ReturnValues = new { vmsDeleted } };
    }

    static void DeleteAsset(int asset)
    {
        // The dependent rows go before the tblAssets row. Relations are removed whether the asset
        // is parent or child.
        foreach (string sql in new[] { "DELETE FROM tblAssetCustom WHERE AssetID = @asset", "DELETE FROM tblAssetGroupLink WHERE AssetID = @asset",
            "DELETE FROM tblAssetRelations WHERE ParentAssetID = @asset OR ChildAssetID = @asset", "DELETE FROM tblAssetUserRelations WHERE AssetID = @asset",
            "DELETE FROM tblAssetComments WHERE AssetID = @asset", "DELETE FROM tblADComputers WHERE AssetID = @asset", "DELETE FROM tblAssets WHERE AssetID = @asset" })
            DB.ExecuteSQL(sql, DB.NewDBParameter("@asset", asset));
    }

    /// <summary>action=rescans: queues a priority scan of each posted asset for its scan server (tsysCurrentScans,
    /// scantype 1, which the scanning service takes up); refused above the licence's asset limit.</summary>
    object Rescan()
    {
        // The limit is checked against the total number of assets, not against the number posted.
        License license = (License)LS.Controllers.CacheController.GetFromCache(CacheItem.License);
        if (!license.IsAssetScanningAllowed(AssetCount()))
            return new { Error = true, Emsg = "This installation's licensed asset limit has been reached." };
        // The INSERT ... SELECT adds nothing for an id with no asset row.
        foreach (int asset in AssetIds(Request.Form["AssetIDS"]))
            DB.ExecuteSQL("INSERT INTO tsysCurrentScans (target, scanserver, priority, scantype, IPAddress) " +
                "SELECT AssetName, Scanserver, 1, 1, IPAddress FROM tblAssets WHERE AssetID = @asset", DB.NewDBParameter("@asset", asset));
        return new { Error = false, Emsg = "" };
    }

    /// <summary>action=wol: sends a Wake-on-LAN magic packet (6 x FF, then the MAC address 16 times) for each posted
    /// asset that has a MAC address, by UDP to the port that the asset pages' settings hold (tsysconfig.wolport, 9 when
    /// unset) at the appSetting WakeOnLanAddress (the broadcast address on a real network).</summary>
    object WakeOnLan()
    {
        // A null or DBNull port means port 9 at send time.
        object port = DB.ExecuteScalar("SELECT wolport FROM tsysconfig WHERE Config = @config", DB.NewDBParameter("@config", "LSW"));
        // Without the WakeOnLanAddress appSetting, packets go to 255.255.255.255.
        string address = System.Configuration.ConfigurationManager.AppSettings["WakeOnLanAddress"] ?? "255.255.255.255";
        int sent = 0;
        using (var udp = new UdpClient())
        {
            udp.EnableBroadcast = true;
            foreach (int asset in AssetIds(Request.Form["AssetIDS"]))
            {
                string mac = Convert.ToString(DB.ExecuteScalar("SELECT Mac FROM tblAssets WHERE AssetID = @asset", DB.NewDBParameter("@asset", asset)));
                // Removes separators: "00-1A-2B-3C-4D-5E" becomes "001A2B3C4D5E", 12 hex digits.
                string hex = System.Text.RegularExpressions.Regex.Replace(mac ?? "", "[^0-9A-Fa-f]", "");
                // An asset with no MAC, or one that does not yield 12 hex digits, is skipped and
                // not counted.
                if (hex.Length != 12) continue;
                // 102 bytes = 6 of 0xFF plus 16 copies of the 6-byte MAC address.
                var packet = new byte[102];
                for (int i = 0; i < 6; i++) packet[i] = 0xFF;
                // i % 6 * 2 cycles through offsets 0, 2 ... 10: i = 7 reads offset 2, the second
                // byte of the second copy.
                for (int i = 0; i < 96; i++) packet[6 + i] = Convert.ToByte(hex.Substring(i % 6 * 2, 2), 16);
                udp.Send(packet, packet.Length, address, port == null || port == DBNull.Value ? 9 : Convert.ToInt32(port));
                sent++;
            }
        }
        // ReturnValue is the number of packets sent.
        return new { Error = false, Emsg = "", ReturnValue = sent.ToString() };
    }
}
