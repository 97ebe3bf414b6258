using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/Assetgroups/AssetgroupsActions.aspx: the list of IP address range locations
/// (action=loadiplocations) that the asset groups page runs in-process and reloads with its filters, sorting and paging;
/// the add dialogs of a static group (frmAddGroup, also opened from the asset page and the OID scanning pages), a dynamic
/// group (addDynamicGroup) and an IP range location (frmaddiprangelocation, with Realstart and Realend: that location's
/// edit; the package shares page's edit dialog, editIPLocation, names the location by startIP and endIP), which give
/// their form when opened and save when it is posted back, answering JSON {Error, Emsg, AddedRows}; deliplocation
/// (Realstart, Realend); delassetgroup and deldynassetgroup (groupID: the group with its members); the in-place
/// renames of a dynamic group (dynAssetGroupTbl: groupID) and of a location (iprangelocations: Realstart, Realend);
/// a dynamic group's panel (loadFilters) and the "Import from AD" dialog (loadimportrangesADScreen).</summary>
public class configuration_Assetgroups_AssetgroupsActions : NoViewStatePage
{
    public configuration_Assetgroups_AssetgroupsActions()
    {
        AppRelativeVirtualPath = "~/configuration/Assetgroups/AssetgroupsActions.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        bool posted = Request.HttpMethod == "POST";
        switch (Request.QueryString["action"])
        {
            case "frmAddGroup":
                if (posted) AddGroup(false);
                else WriteForm("frmAddGroup");
                break;
            case "addDynamicGroup":
                if (posted) AddGroup(true);
                else WriteForm("frmAddDynamicGroup");
                break;
            case "frmaddiprangelocation":
                if (posted) SaveLocation("Realstart", "Realend");
                else WriteLocationForm("Realstart", "Realend");
                break;
            case "editIPLocation":
                if (posted) SaveLocation("startIP", "endIP");
                else WriteLocationForm("startIP", "endIP");
                break;
            case "delassetgroup":
            case "deldynassetgroup":
                DeleteGroup(Request.QueryString["action"] == "deldynassetgroup");
                break;
            case "dynAssetGroupTbl":
                Rename("UPDATE tblAssetGroups SET AssetGroup = @name WHERE AssetGroupID = @id AND Dynamic = 1", "A group name is required.",
                    DB.NewDBParameter("@id", int.Parse((Request.Form["groupID"] ?? "").Trim())));
                break;
            case "iprangelocations":
                Rename("UPDATE tsysIPLocations SET IPLocation = @name WHERE StartIP = @start AND EndIP = @end", "A location name is required.",
                    DB.NewDBParameter("@start", Request.Form["Realstart"] ?? ""), DB.NewDBParameter("@end", Request.Form["Realend"] ?? ""));
                break;
            case "deliplocation":
                DB.ExecuteSQL("DELETE FROM tsysIPLocations WHERE StartIP = @start AND EndIP = @end",
                    DB.NewDBParameter("@start", Request.Form["Realstart"] ?? ""), DB.NewDBParameter("@end", Request.Form["Realend"] ?? ""));
                WriteJson(false, "", new object[0]);
                break;
            case "loadFilters":
                WriteFilters();
                break;
            case "loadimportrangesADScreen":
                WriteImportScreen();
                break;
        }
    }

    /// <summary>A new group's dialog: its name.</summary>
    void WriteForm(string id)
    {
        Response.Write("<form id=\"" + id + "\" method=\"post\">\n<table cellpadding=\"2\">\n<tr><td>Group name:</td><td>" +
            "<input type=\"text\" id=\"groupname\" name=\"groupname\" class=\"required\" style=\"width: 250px;\" /></td></tr>\n</table>\n</form>\n");
    }

    /// <summary>A new static or dynamic group. Its row: the name, the number of assets and the id (the callers that add
    /// the group to a list read [0] and [2]) for a static group; for the dynamic groups' table a value for each of its
    /// cells (markup; an empty one keeps the template row's cell): the name and the id.</summary>
    void AddGroup(bool dynamic)
    {
        string name = (Request.Form["groupname"] ?? "").Trim();
        if (name == "")
        {
            WriteJson(true, "A group name is required.", new object[0]);
            return;
        }
        int id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO tblAssetGroups (AssetGroup, Builtin, Dynamic) VALUES (@name, 0, @dynamic); SELECT scope_identity()",
            DB.NewDBParameter("@name", name), DB.NewDBParameter("@dynamic", dynamic)));
        WriteJson(false, "", new[] { dynamic ? new object[] { "", HttpUtility.HtmlEncode(name), id, "", "" } : new object[] { name, 0, id } });
    }

    /// <summary>A static or dynamic group and its members.</summary>
    void DeleteGroup(bool dynamic)
    {
        var id = DB.NewDBParameter("@id", int.Parse((Request.Form["groupID"] ?? "").Trim()));
        DB.ExecuteSQL("DELETE FROM tblAssetGroupLink WHERE AssetGroupID = @id AND AssetGroupID IN (SELECT AssetGroupID FROM tblAssetGroups WHERE Dynamic = @dynamic)",
            id, DB.NewDBParameter("@dynamic", dynamic));
        DB.ExecuteSQL("DELETE FROM tblAssetGroups WHERE AssetGroupID = @id AND Dynamic = @dynamic", id, DB.NewDBParameter("@dynamic", dynamic));
        WriteJson(false, "", new object[0]);
    }

    /// <summary>A cell's in-place edit: the name typed (value) is stored by sql, and shown as the answer's value.</summary>
    void Rename(string sql, string required, params IDbDataParameter[] row)
    {
        string name = (Request.Form["value"] ?? "").Trim();
        if (name == "")
        {
            WriteJson(true, required, new object[0]);
            return;
        }
        var parameters = new System.Collections.Generic.List<IDbDataParameter>(row) { DB.NewDBParameter("@name", name) };
        DB.ExecuteSQL(sql, parameters.ToArray());
        WriteJson(false, "", new[] { new object[] { HttpUtility.HtmlEncode(name) } });
    }

    /// <summary>The location that the query's start and end (an edit) name, else none (an add).</summary>
    DataRow StoredLocation(string start, string end)
    {
        if (string.IsNullOrEmpty(Request.QueryString[start])) return null;
        return DB.GetFirstDataRow("SELECT LocationID, IPLocation, StartIP, EndIP, Share, ShareName, SharePassword FROM tsysIPLocations WHERE StartIP = @start AND EndIP = @end",
            DB.NewDBParameter("@start", Request.QueryString[start]), DB.NewDBParameter("@end", Request.QueryString[end] ?? ""));
    }

    void WriteLocationForm(string start, string end)
    {
        DataRow stored = StoredLocation(start, end);
        Response.Write("<form id=\"frmaddiprangelocation\" method=\"post\">\n<table cellpadding=\"2\">\n");
        foreach (string[] field in new[] { new[] { "Location name:", "IPLocation" }, new[] { "IP-range start:", "StartIP" }, new[] { "IP-range end:", "EndIP" } })
            Response.Write("<tr><td>" + field[0] + "</td><td><input type=\"text\" id=\"" + field[1] + "\" name=\"" + field[1] + "\" class=\"required\" style=\"width: 250px;\" value=\"" +
                (stored == null ? "" : HttpUtility.HtmlAttributeEncode(stored[field[1]].ToString())) + "\" /></td></tr>\n");
        Response.Write("</table>\n</form>\n");
    }

    /// <summary>Adds the location, or saves the one that the query's start and end name. Its row, as the package shares
    /// page's list has its cells: name, start, end, share, share name; for an edit then the old start and end, which find
    /// the row, and "1" where no share password is kept (the list shows the hash as matching).</summary>
    void SaveLocation(string startKey, string endKey)
    {
        string name = (Request.Form["IPLocation"] ?? "").Trim(), start = (Request.Form["StartIP"] ?? "").Trim(), end = (Request.Form["EndIP"] ?? "").Trim();
        System.Net.IPAddress first, last;
        if (name == "" || !System.Net.IPAddress.TryParse(start, out first) || !System.Net.IPAddress.TryParse(end, out last))
        {
            WriteJson(true, "A location name and a valid start and end IP address are required.", new object[0]);
            return;
        }
        DataRow stored = StoredLocation(startKey, endKey);
        if (stored == null)
            DB.ExecuteSQL("INSERT INTO tsysIPLocations (IPLocation, StartIP, EndIP) VALUES (@name, @start, @end)",
                DB.NewDBParameter("@name", name), DB.NewDBParameter("@start", start), DB.NewDBParameter("@end", end));
        else
            DB.ExecuteSQL("UPDATE tsysIPLocations SET IPLocation = @name, StartIP = @start, EndIP = @end WHERE LocationID = @id",
                DB.NewDBParameter("@name", name), DB.NewDBParameter("@start", start), DB.NewDBParameter("@end", end), DB.NewDBParameter("@id", stored["LocationID"]));
        WriteJson(false, "", new[] { stored == null ? new object[] { name, start, end, "", "" } : new object[] { name, start, end, stored["Share"], stored["ShareName"],
            stored["StartIP"], stored["EndIP"], stored["SharePassword"].ToString() == "" ? "1" : "0" } });
    }

    /// <summary>The dynamic group's panel beside the dynamic groups' table, which starts hidden: the group's name. No
    /// filter of a dynamic group is stored in this build (nothing that the first commit holds saves or reads one).</summary>
    void WriteFilters()
    {
        int id;
        DataRow group = int.TryParse((Request.QueryString["assetGroupID"] ?? "").Trim(), out id)
            ? DB.GetFirstDataRow("SELECT AssetGroup FROM tblAssetGroups WHERE AssetGroupID = @id AND Dynamic = 1", DB.NewDBParameter("@id", id)) : null;
        if (group == null) return;
        Response.Write("<div style=\"padding: 5px;\"><b>" + HttpUtility.HtmlEncode(group["AssetGroup"]) + "</b><br /><br />No filters.</div>\n" +
            "<script type=\"text/javascript\">$(\".rightBlock\").show();</script>\n");
    }

    /// <summary>The "Import from AD" dialog for the scanning server (servername): the IP ranges of the directory's sites
    /// and subnets, which the server reads from the directory. No directory is reachable here, so it finds none, and its
    /// OK closes the dialog.</summary>
    void WriteImportScreen()
    {
        Response.Write("<form id=\"ImportRangesAD\" method=\"post\" onsubmit=\"$('#DialogLoader').dialog('destroy').remove(); return false;\">\n" +
            "<p>Scanning server: " + HttpUtility.HtmlEncode(Request.QueryString["servername"] ?? "") + "</p>\n<p>No Active Directory sites with subnets were found.</p>\n</form>\n");
    }

    void WriteJson(bool error, string message, object rows)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["action"] != "loadiplocations") return;
        int total;
        DataTable locations = LS.CF.AssetGroups.IpLocations(Request, out total);
        string actions = General.PathPrefix() + "configuration/Assetgroups/AssetgroupsActions.aspx";

        // The asset groups page reads the count, sorts on the .iplocsorter headers (order = s + column index), filters
        // with the inputs iplocfilter1-5 and deletes with a row's Realstart and Realend.
        writer.Write("<input type=\"hidden\" id=\"iplocationscount\" value=\"" + total + "\" />\n");
        writer.Write("<table id=\"iprangelocations\" class=\"configtable\">\n<thead>\n<tr><th></th>");
        foreach (string title in new[] { "Location", "Start IP", "End IP", "Share", "Share name" })
            writer.Write("<th class=\"iplocsorter\">" + title + "</th>");
        writer.Write("<th style=\"display: none;\"></th><th style=\"display: none;\"></th><th></th><th></th></tr>\n<tr><th></th>");
        string[] filters = { "name", "start", "end", "share", "sharename" };
        for (int i = 0; i < filters.Length; i++)
            writer.Write("<th><input type=\"text\" id=\"iplocfilter" + (i + 1) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Request[filters[i]]) + "\" /></th>");
        writer.Write("<th style=\"display: none;\"></th><th style=\"display: none;\"></th><th></th><th></th></tr>\n</thead>\n<tbody>\n");
        foreach (DataRow location in locations.Rows)
        {
            writer.Write("<tr><td><img src=\"" + General.PathPrefix() + "images/network16.png\" width=\"16\" height=\"16\" alt=\"\" /></td>");
            foreach (string column in new[] { "IPLocation", "StartIP", "EndIP", "Share", "ShareName" })
                writer.Write("<td>" + HttpUtility.HtmlEncode(location[column]) + "</td>");
            writer.Write("<td axis=\"Realstart\" style=\"display: none;\">" + HttpUtility.HtmlEncode(location["StartIP"]) + "</td>");
            writer.Write("<td axis=\"Realend\" style=\"display: none;\">" + HttpUtility.HtmlEncode(location["EndIP"]) + "</td>");
            writer.Write("<td width=\"16\"><a class=\"editLocation\" title=\"Edit IP range location\" href=\"" + HttpUtility.HtmlAttributeEncode(actions +
                "?action=frmaddiprangelocation&Realstart=" + HttpUtility.UrlEncode(location["StartIP"].ToString()) + "&Realend=" +
                HttpUtility.UrlEncode(location["EndIP"].ToString())) + "\"><img src=\"" + General.PathPrefix() + "images/edit.png\" alt=\"\" /></a></td>");
            writer.Write("<td width=\"16\"><a class=\"deliplocation\" href=\"#\"><img src=\"" + General.PathPrefix() + "images/delete16.png\" alt=\"\" /></a></td></tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
