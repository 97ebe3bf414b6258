using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;

namespace LS.CF
{
    /// <summary>~/configuration/AssetPages/AssetpagesActions.aspx, which the asset pages settings page calls with ?action=:
    /// save (id = the setting's input, val = its value) stores one setting in the tsysconfig row 'LSW'; addassetstate,
    /// addassetaction and addtsysassetlinks, posted, add a row from the form fields named after the page's controls
    /// (statename; description, action, sortorder, enabled, Confirmation, advanced, ishyperlink; vendor, assetlink);
    /// delstates, deltsysactions and deltsysassetlinks (the delete links' rel) delete the row that the table's axis cells
    /// name (State; actionid; Vendor and Assetlink). Adds and deletes answer with JSON {Error, Emsg, AddedRows}, AddedRows
    /// holding the new row as the table's axis cells list it. Opened (not posted), an add gives its dialog's form with
    /// those fields. A table's id as action (tblstates, edittsysactions, tsysCustomNames, tsysassetlinks) is an in-place
    /// edit of one value of a row: a cell's (value, its axis the one that the row lacks, originalvalue its old value) or a
    /// select's or check box's (under its title).</summary>
    public static class AssetpagesActions
    {
        // The inputs that the settings page saves one by one, with their tsysconfig columns.
        static readonly Dictionary<string, string> Settings = new Dictionary<string, string>
        {
            { "txtactionpath", "Actionpath" }, { "txtwolport", "wolport" }, { "Qrcodehostname", "Qrcodehostname" },
        };

        // The tables edited in place: their database table, their axes and their controls' titles with the columns they
        // show; the first axis, or both for the links (which have no key of their own), names the row.
        sealed class EditTable
        {
            public string Table;
            public int Keys;
            public Dictionary<string, string> Axes, Controls;
        }

        static readonly Dictionary<string, EditTable> EditTables = new Dictionary<string, EditTable>
        {
            ["tblstates"] = new EditTable { Table = "tblState", Keys = 1, Axes = new Dictionary<string, string> { { "State", "State" }, { "Statename", "Statename" } },
                Controls = new Dictionary<string, string>() },
            ["edittsysactions"] = new EditTable { Table = "tsysactions", Keys = 1,
                Axes = new Dictionary<string, string> { { "actionid", "ActionID" }, { "Description", "Description" }, { "aAction", "Action" }, { "Sortorder", "Sortorder" } },
                Controls = new Dictionary<string, string> { { "Icon", "Icon" }, { "enabled", "enabled" }, { "confirmation", "confirmation" }, { "advanced", "advanced" }, { "ishyperlink", "ishyperlink" } } },
            ["tsysCustomNames"] = new EditTable { Table = "tsysCustomNames", Keys = 1,
                Axes = new Dictionary<string, string> { { "Customname", "Customname" }, { "Displayname", "Displayname" }, { "Info", "Info" }, { "Values", "[Values]" } },
                Controls = new Dictionary<string, string> { { "Type", "Type" } } },
            ["tsysassetlinks"] = new EditTable { Table = "tsysassetlinks", Keys = 2, Axes = new Dictionary<string, string> { { "Vendor", "Vendor" }, { "Assetlink", "Assetlink" } },
                Controls = new Dictionary<string, string>() },
        };

        public static void Load(object sender, EventArgs e)
        {
            HttpRequest request = HttpContext.Current.Request;
            bool posted = request.HttpMethod == "POST";
            var added = new List<object[]>();
            // The query names the call: the add-action form has a field named "action" too.
            switch (request.QueryString["action"])
            {
                case "save":
                    string column;
                    if (Settings.TryGetValue(request["id"] ?? "", out column))
                        DB.ExecuteSQL("UPDATE tsysconfig SET " + column + " = @val WHERE Config = @config",
                            DB.NewDBParameter("@val", request["val"] ?? ""), DB.NewDBParameter("@config", "LSW"));
                    return;
                case "addassetstate" when posted:
                    // Custom states are numbered from 10 on (the page takes 1-9 as built in).
                    object last = DB.ExecuteScalar("SELECT MAX(State) FROM tblState");
                    int state = Math.Max(last == null || last == DBNull.Value ? 0 : Convert.ToInt32(last), 9) + 1;
                    DB.ExecuteSQL("INSERT INTO tblState (State, Statename) VALUES (@state, @name)",
                        DB.NewDBParameter("@state", state), DB.NewDBParameter("@name", request.Form["statename"]));
                    added.Add(new object[] { request.Form["statename"], state });
                    break;
                case "addassetaction" when posted:
                    int sortorder = int.Parse(request.Form["sortorder"]);
                    // A new action takes the icon that the page's template row shows.
                    object id = DB.ExecuteScalar("INSERT INTO tsysactions (Description, Action, Icon, Sortorder, enabled, confirmation, advanced, ishyperlink) " +
                        "VALUES (@description, @action, @icon, @sortorder, @enabled, @confirmation, @advanced, @ishyperlink); SELECT scope_identity()",
                        DB.NewDBParameter("@description", request.Form["description"]), DB.NewDBParameter("@action", request.Form["action"]),
                        DB.NewDBParameter("@icon", "action.gif"), DB.NewDBParameter("@sortorder", sortorder),
                        DB.NewDBParameter("@enabled", request.Form["enabled"] != null), DB.NewDBParameter("@confirmation", request.Form["Confirmation"] != null),
                        DB.NewDBParameter("@advanced", request.Form["advanced"] != null), DB.NewDBParameter("@ishyperlink", request.Form["ishyperlink"] != null));
                    added.Add(new object[] { Convert.ToInt32(id), request.Form["description"], request.Form["action"], sortorder });
                    break;
                case "addtsysassetlinks" when posted:
                    DB.ExecuteSQL("INSERT INTO tsysassetlinks (Vendor, Assetlink) VALUES (@vendor, @assetlink)",
                        DB.NewDBParameter("@vendor", request.Form["vendor"]), DB.NewDBParameter("@assetlink", request.Form["assetlink"] ?? ""));
                    added.Add(new object[] { request.Form["vendor"], request.Form["assetlink"] ?? "" });
                    break;
                case "delstates":
                    DB.ExecuteSQL("DELETE FROM tblState WHERE State = @state", DB.NewDBParameter("@state", int.Parse(request["State"])));
                    break;
                case "deltsysactions":
                    DB.ExecuteSQL("DELETE FROM tsysactions WHERE ActionID = @id", DB.NewDBParameter("@id", int.Parse(request["actionid"])));
                    break;
                case "deltsysassetlinks":
                    DB.ExecuteSQL("DELETE FROM tsysassetlinks WHERE Vendor = @vendor AND Assetlink = @assetlink",
                        DB.NewDBParameter("@vendor", request["Vendor"]), DB.NewDBParameter("@assetlink", request["Assetlink"] ?? ""));
                    break;
                case string table when posted && EditTables.ContainsKey(table):
                    Edit(request, EditTables[table]);
                    break;
                case "addassetstate":
                    WriteForm("frmAddAssetState", Field("State name:", "text", "statename", "required"));
                    return;
                case "addassetaction":
                    WriteForm("frmAddAssetAction", Field("Description:", "text", "description", "required") + Field("Action:", "text", "action", "") +
                        Field("Sort order:", "text", "sortorder", "required digits") + Field("Enabled:", "checkbox", "enabled", "") +
                        Field("Confirmation:", "checkbox", "Confirmation", "") + Field("Advanced:", "checkbox", "advanced", "") +
                        Field("Hyperlink:", "checkbox", "ishyperlink", ""));
                    return;
                case "addtsysassetlinks":
                    WriteForm("frmAddAssetLink", Field("Vendor:", "text", "vendor", "required") + Field("Link:", "text", "assetlink", ""));
                    return;
                default:
                    return;
            }
            HttpContext.Current.Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "", AddedRows = added }));
        }

        static void Edit(HttpRequest request, EditTable edit)
        {
            bool cell = request.Form["value"] != null;
            string changed = cell ? edit.Axes.Keys.First(axis => request.Form[axis] == null) : edit.Controls.Keys.First(title => request.Form[title] != null);
            var keys = edit.Axes.Keys.Take(edit.Keys).ToList();
            var parameters = keys.Select((axis, i) => DB.NewDBParameter("@key" + i, axis == changed ? request.Form["originalvalue"] : request.Form[axis])).ToList();
            parameters.Add(DB.NewDBParameter("@value", cell ? request.Form["value"].Trim() : request.Form[changed]));
            DB.ExecuteSQL("UPDATE " + edit.Table + " SET " + (cell ? edit.Axes : edit.Controls)[changed] + " = @value WHERE " +
                string.Join(" AND ", keys.Select((axis, i) => edit.Axes[axis] + " = @key" + i)), parameters.ToArray());
        }

        static string Field(string label, string type, string name, string cssClass)
        {
            return "<tr><td>" + label + "</td><td><input type=\"" + type + "\" id=\"" + name + "\" name=\"" + name + "\"" +
                (cssClass == "" ? "" : " class=\"" + cssClass + "\"") + (type == "text" ? " style=\"width: 250px;\"" : "") + " /></td></tr>\n";
        }

        static void WriteForm(string id, string rows)
        {
            HttpContext.Current.Response.Write("<form id=\"" + id + "\" method=\"post\">\n<table cellpadding=\"2\">\n" + rows + "</table>\n</form>\n");
        }
    }
}
