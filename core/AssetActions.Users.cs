/*
 * Serves the user picker, relation and location dialogs of AssetActions from the posted form. The
 * five list actions each build a %text% LIKE pattern, hand their SQL and sort column to Page, and
 * put the total match count ahead of one page of rows. SelectedUser turns the picker's choice into
 * an array that starts with the relation kind. AddRelations splits that choice back up and inserts
 * one relation per selected asset. AddToLocation links a single asset to a location asset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS;
using LS.Enums;

public partial class AssetActions
{
    /// <summary>The page of rows that the user picker's lists ask for (page, display).</summary>
    DataTable Page(string sql, string order, List<IDbDataParameter> values, out int total)
    {
        // Counts every row of the unpaged query with only the caller's parameters; @first and
        // @last are added afterwards, so the count query never carries them.
        total = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM (" + sql + ") counted", values.ToArray()));
        int page, display;
        // A missing, non-numeric or below-one page or display value falls back to page 1 and 250
        // rows.
        if (!int.TryParse(Request.Form["page"], out page) || page < 1) page = 1;
        if (!int.TryParse(Request.Form["display"], out display) || display < 1) display = 250;
        // Rows are numbered from 1 in the given order, and a page keeps rownr in (@first, @last].
        // Page 3 with display 250 gives 500 and 750, so rows 501 to 750. Both parameters stay in
        // the caller's list.
        values.Add(DB.NewDBParameter("@first", (page - 1) * display));
        values.Add(DB.NewDBParameter("@last", page * display));
        return DB.ExecuteDataset("SELECT * FROM (SELECT listed.*, ROW_NUMBER() OVER (ORDER BY " + order + ") AS rownr FROM (" + sql +
            ") listed) paged WHERE rownr > @first AND rownr <= @last ORDER BY rownr", values.ToArray());
    }

    /// <summary>
    /// Turns a database null into an empty string so that no answer holds null; any other value
    /// goes through Convert.ToString.
    /// </summary>
    static string Text(object value) => value == DBNull.Value ? "" : Convert.ToString(value);

    /// <summary>action=showusers: the directory users of the domain dom whose name holds username: [total, [username,
    /// display name, domain, title, enabled]...].</summary>
    object AdUsers()
    {
        // The search text is wrapped as %text% so that LIKE finds it anywhere in the name; with no
        // username posted the pattern is %% and every user of the domain matches.
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@dom", Request.Form["dom"] ?? ""), DB.NewDBParameter("@name", "%" + Request.Form["username"] + "%") };
        int total;
        DataTable rows = Page("SELECT Username, Displayname, Userdomain, Title, Enabled FROM tblADusers WHERE Userdomain = @dom AND " +
            "(LOWER(Username) LIKE @name OR LOWER(Displayname) LIKE @name)", "Username", values, out total);
        // The total goes first, as a string, and counts all matches, while the rows that follow
        // are this page only.
        var answer = new List<object> { total.ToString() };
        // Each row becomes five strings; a null Enabled counts as enabled and gives "True".
        foreach (DataRow row in rows.Rows)
            answer.Add(new[] { Text(row["Username"]), Text(row["Displayname"]), Text(row["Userdomain"]), Text(row["Title"]),
                row["Enabled"] == DBNull.Value || Convert.ToBoolean(row["Enabled"]) ? "True" : "False" });
        return answer;
    }

    /// <summary>action=getous: the organizational units of the domain's users and computers: [total, ou...].</summary>
    object Ous()
    {
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@dom", Request.Form["userdomain"] ?? ""), DB.NewDBParameter("@name", "%" + Request.Form["username"] + "%") };
        int total;
        // DISTINCT keeps one row per OU name, so the total counts OUs, not users; users without an
        // OU are left out.
        DataTable rows = Page("SELECT DISTINCT OU FROM tblADusers WHERE Userdomain = @dom AND OU IS NOT NULL AND LOWER(OU) LIKE @name", "OU", values, out total);
        var answer = new List<object> { total.ToString() };
        answer.AddRange(rows.Rows.Cast<DataRow>().Select(row => (object)Text(row["OU"])));
        return answer;
    }

    /// <summary>action=getadgroups: the directory groups whose name holds ou (the picker's search text) and that have
    /// members of the domain: [total, [id, name]...].</summary>
    object AdGroups()
    {
        // This list reads its search text from the ou field, not from username.
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@dom", Request.Form["userdomain"] ?? ""), DB.NewDBParameter("@name", "%" + Request.Form["ou"] + "%") };
        int total;
        // A group is listed only when at least one of its members is a user of the posted domain;
        // EXISTS keeps one row per group however many members match.
        DataTable rows = Page("SELECT tblADGroups.ADObjectID, tblADGroups.Name FROM tblADGroups WHERE LOWER(tblADGroups.Name) LIKE @name AND EXISTS " +
            "(SELECT 1 FROM tblADMembership INNER JOIN tblADusers ON tblADusers.ADUserID = tblADMembership.ADUserID " +
            "WHERE tblADMembership.ADObjectID = tblADGroups.ADObjectID AND tblADusers.Userdomain = @dom)", "Name", values, out total);
        var answer = new List<object> { total.ToString() };
        answer.AddRange(rows.Rows.Cast<DataRow>().Select(row => (object)new[] { Text(row["ADObjectID"]), Text(row["Name"]) }));
        return answer;
    }

    /// <summary>action=getlocalusers: the computers' local accounts (tblUsers) whose name holds username: [total,
    /// [computer, name]...].</summary>
    object LocalUsers()
    {
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@name", "%" + Request.Form["username"] + "%") };
        int total;
        // DISTINCT folds repeated computer and account pairs; they are sorted by computer, then
        // account name.
        DataTable rows = Page("SELECT DISTINCT Domainname, Username FROM tblUsers WHERE LOWER(Username) LIKE @name", "Domainname, Username", values, out total);
        var answer = new List<object> { total.ToString() };
        answer.AddRange(rows.Rows.Cast<DataRow>().Select(row => (object)new[] { Text(row["Domainname"]), Text(row["Username"]) }));
        return answer;
    }

    /// <summary>action=getazureadusers: the Entra ID users whose principal name holds upn: {Count, AzureAdUsers:
    /// [{DisplayName, UserPrincipalName}]}.</summary>
    object AzureAdUsers()
    {
        // Needs no domain; the one pattern is matched against both the principal name and the
        // display name.
        var values = new List<IDbDataParameter> { DB.NewDBParameter("@upn", "%" + Request.Form["upn"] + "%") };
        int total;
        DataTable rows = Page("SELECT DisplayName, UserPrincipalName FROM tblAzureAdUser WHERE LOWER(UserPrincipalName) LIKE @upn OR LOWER(DisplayName) LIKE @upn",
            "DisplayName", values, out total);
        // Answers an object, with Count as a number, where the other lists answer an array that
        // starts with a string total.
        return new
        {
            Count = total,
            AzureAdUsers = rows.Rows.Cast<DataRow>().Select(row => new { DisplayName = Text(row["DisplayName"]), UserPrincipalName = Text(row["UserPrincipalName"]) }).ToList()
        };
    }

    /// <summary>The user picker's save: the chosen entry of the shown list (selectedType 1-5) as the relation kind and
    /// its parts, in the order that the relation dialog reads them.</summary>
    object SelectedUser()
    {
        // Only "2" to "5" are matched here; "1", any other value or a missing field falls through
        // to the directory user below.
        switch (Request.Form["selectedType"])
        {
            case "2":
                return new[] { ((int)RelationType.OU).ToString(), Request.Form["ouSelect"] ?? "" };
            case "3":
                // Splits at the first '#' only, so "15#Sales#EU" gives id "15" and name
                // "Sales#EU"; with no '#' the name is empty.
                string[] group = (Request.Form["adgroupSelect"] ?? "").Split(new[] { '#' }, 2);
                return new[] { ((int)RelationType.AdGroup).ToString(), group[0], group.Length > 1 ? group[1] : "" };
            case "4":
                // The first backslash separates computer and account: "PC01\admin" gives "PC01"
                // and "admin", sent under the AdUser kind.
                string[] local = (Request.Form["localusersSelect"] ?? "").Split(new[] { '\\' }, 2);
                return new[] { ((int)RelationType.AdUser).ToString(), local[0], local.Length > 1 ? local[1] : "" };
            case "5":
                return new[] { ((int)RelationType.AzureUser).ToString(), Request.Form["azureadusersSelect"] ?? "" };
        }
        // The value is username|||domain, e.g. "user1|||CORP"; without the separator the domain is
        // empty.
        string[] user = (Request.Form["userSelect"] ?? "").Split(new[] { "|||" }, StringSplitOptions.None);
        string username = user[0], domain = user.Length > 1 ? user[1] : "";
        // A missing row makes ExecuteScalar return null, which becomes DBNull.Value so that Text
        // yields "" as it does for a null display name.
        string display = Text(DB.ExecuteScalar("SELECT Displayname FROM tblADusers WHERE Username = @name AND Userdomain = @dom",
            DB.NewDBParameter("@name", username), DB.NewDBParameter("@dom", domain)) ?? DBNull.Value);
        // With no display name found, the username stands in, so this answer always has four
        // parts.
        return new[] { ((int)RelationType.User).ToString(), username, display == "" ? username : display, domain };
    }

    /// <summary>The relation dialog's save: a relation of the chosen type from each selected asset to the chosen asset
    /// (assetOrUser 1: tblAssetRelations), to the chosen user (tblAssetUserRelations, as name and domain) or, for "Top
    /// Console User" (assetOrUser -1), to each asset's own last user (tblAssets.Username, Userdomain), or to the chosen OU
    /// or AD group (assetUserRelationType 2 or 4: tblAssetUserRelations.OU, ADObjectID); answers "ok" or the error.</summary>
    object AddRelations()
    {
        // The selected assets are the JSON id list posted under the dialog's submit button name.
        List<int> assets = AssetIds(Request.Form["AddRelation(s)"]);
        string data = Request.Form["assetOrUserData"] ?? "";
        int type;
        // These checks answer a plain message instead of JSON, and nothing is written.
        if (!int.TryParse(Request.Form["typeSelect"], out type)) return "No relation type selected.";
        if (data == "") return "No asset or user selected.";
        // Dates are read in the current user's date format; a missing or unparsable date is stored
        // as NULL, not refused.
        DateTime start, end;
        object startDate = DateTime.TryParseExact(Request.Form["startdate"], LS.User.Current().DateFormat, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out start) ? (object)start : DBNull.Value;
        object endDate = DateTime.TryParseExact(Request.Form["enddate"], LS.User.Current().DateFormat, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out end) ? (object)end : DBNull.Value;
        string comments = Request.Form["comments"] ?? "";
        foreach (int asset in assets)
        {
            // The same form value picks the branch for every asset. For "-1" each asset's own
            // Username and Userdomain are copied, and an asset with no stored username gets no
            // row.
            if (Request.Form["assetOrUser"] == "1")
            {
                // Here data is the chosen asset's id, and a non-numeric value throws
                // FormatException. Meeting the chosen asset itself returns at once, and rows
                // already inserted for earlier assets stay.
                if (int.Parse(data) == asset) return "An asset cannot be related to itself.";
                DB.ExecuteSQL("INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type, StartDate, EndDate, Comments) VALUES (@parent, @child, @type, @start, @end, @comments)",
                    DB.NewDBParameter("@parent", asset), DB.NewDBParameter("@child", int.Parse(data)), DB.NewDBParameter("@type", type),
                    DB.NewDBParameter("@start", startDate), DB.NewDBParameter("@end", endDate), DB.NewDBParameter("@comments", comments));
            }
            else if (Request.Form["assetOrUser"] == "-1")
                DB.ExecuteSQL("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type, StartDate, EndDate, Comments) SELECT AssetID, Username, " +
                    "Userdomain, @type, @start, @end, @comments FROM tblAssets WHERE AssetID = @asset AND Username IS NOT NULL AND Username <> ''",
                    DB.NewDBParameter("@asset", asset), DB.NewDBParameter("@type", type), DB.NewDBParameter("@start", startDate),
                    DB.NewDBParameter("@end", endDate), DB.NewDBParameter("@comments", comments));
            else
            {
                // OU and AD group relations fill only the OU or ADObjectID column and leave the
                // name columns empty; continue skips the user insert below.
                if (Request.Form["assetUserRelationType"] == ((int)RelationType.OU).ToString() || Request.Form["assetUserRelationType"] == ((int)RelationType.AdGroup).ToString())
                {
                    bool ou = Request.Form["assetUserRelationType"] == ((int)RelationType.OU).ToString();
                    // For a group, data must be the numeric ADObjectID, or int.Parse throws.
                    DB.ExecuteSQL("INSERT INTO tblAssetUserRelations (AssetID, OU, ADObjectID, Type, StartDate, EndDate, Comments) VALUES (@asset, @ou, @group, @type, @start, @end, @comments)",
                        DB.NewDBParameter("@asset", asset), DB.NewDBParameter("@ou", ou ? (object)data : DBNull.Value), DB.NewDBParameter("@group", ou ? DBNull.Value : (object)int.Parse(data)),
                        DB.NewDBParameter("@type", type), DB.NewDBParameter("@start", startDate), DB.NewDBParameter("@end", endDate), DB.NewDBParameter("@comments", comments));
                    continue;
                }
                // Other choices arrive as two parts joined by |||, and their order depends on the
                // kind.
                string[] parts = data.Split(new[] { "|||" }, StringSplitOptions.None);
                string username = parts[0], domain = parts.Length > 1 ? parts[1] : "";
                // An AdUser entry lists the computer first, so "PC01|||admin" stores user admin
                // with domain PC01, while a directory user "user1|||CORP" keeps the name first.
                if (Request.Form["assetUserRelationType"] == ((int)RelationType.AdUser).ToString() && parts.Length > 1)
                {
                    domain = parts[0];
                    username = parts[1];
                }
                DB.ExecuteSQL("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type, StartDate, EndDate, Comments) VALUES (@asset, @name, @dom, @type, @start, @end, @comments)",
                    DB.NewDBParameter("@asset", asset), DB.NewDBParameter("@name", username), DB.NewDBParameter("@dom", domain), DB.NewDBParameter("@type", type),
                    DB.NewDBParameter("@start", startDate), DB.NewDBParameter("@end", endDate), DB.NewDBParameter("@comments", comments));
            }
        }
        // Reached only after every asset has been processed.
        return "ok";
    }

    /// <summary>The location dialog's save: the asset (assetid) becomes a child of the chosen location (an asset of type 66).</summary>
    object AddToLocation()
    {
        // assetid is read from the query string or the form; a missing or non-numeric value
        // throws.
        int asset = int.Parse(Request["assetid"]);
        // An asset that already has a location is refused before any insert.
        if (new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository()).HasLocation(asset))
            return new { Error = true, Emsg = "This asset has already been added to a location." };
        // The INSERT ... SELECT writes a type 0 row only when locationSelect names an asset of
        // type 66; any other id inserts nothing, and the answer below is the same either way.
        DB.ExecuteSQL("INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type) SELECT AssetID, @asset, 0 FROM tblAssets WHERE AssetID = @location AND Assettype = 66",
            DB.NewDBParameter("@asset", asset), DB.NewDBParameter("@location", int.Parse(Request.Form["locationSelect"])));
        return new { Error = false, Emsg = "" };
    }
}
