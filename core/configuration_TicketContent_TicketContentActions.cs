using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using LS;
using Newtonsoft.Json;

/// <summary>Base of the ticket-content popups (~/configuration/TicketContent/TicketContentActions.aspx, part 003):
/// the form fields that the compiled page's builders set, and the data its renderers read. The first commit makes no
/// permission check here, so none is added. A dialog is loaded by GET; its form posts back to the same URL, and the save
/// answers JSON {Error, Emsg, AddedRows}: the new item's row (its id first), or the message that the dialog shows.</summary>
public abstract class configuration_TicketContent_TicketContentActions : System.Web.UI.Page
{
    protected HtmlForm frmchangetypes;
    protected HtmlForm addtickettype;
    protected HtmlForm Form1;
    protected HtmlForm Form2;
    protected HtmlForm Form3;
    protected HtmlForm typefieldform;
    protected HtmlForm frmchangetemplatetext;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm addvaluefrm;
    protected HtmlForm deltickettypefrm;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (Request.HttpMethod != "POST") return;
        switch (Request["action"])
        {
            case "addticketstate": AddState(); break;
            case "addpriority": AddPriority(); break;
            case "addtickettype": AddType(); break;
            case "addticketsource": AddSource(); break;
            case "addtemplatecategory": AddTemplateCategory(); break;
            case "addcustomfield": AddCustomField(); break;
            case "addvalues": AddValues(int.Parse(Request["id"]), int.TryParse(Request.Form["type"], out int type) ? type : 4); Reply(false, ""); break;
            case "setcustomfieldcolor": SetValueColor(); break;
            case "altertypecustomfields": AlterTypeCustomFields(); break;
            case "alterteamstypes": AlterTeamTypes(); break;
            case "delticketstate": Replace("htblticketstates", "ticketstateid", "ticketstateid", Request.Form["newid"], "CacheItem.States", "CacheItem.HDStates"); break;
            case "delpriority": Replace("htblpriorities", "priorityid", "priority", Request.Form["newid"], "CacheItem.Priorities"); break;
            case "deltickettype": Replace("htbltickettypes", "tickettypeid", "tickettypeid", Request.Form["newid"], "CacheNames.TicketType"); break;
            case "delsource": Replace("htblsources", "sourceid", "sourceid", Request.Form["repl"], "CacheItem.HDSources"); break;
            default: return;
        }
        Response.End();
    }

    private void Reply(bool error, string emsg, params object[][] addedRows)
    {
        Response.Clear();
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = emsg, AddedRows = addedRows }));
    }

    /// <summary>A posted name, trimmed; null (and the error answered) when it is empty.</summary>
    private string Name(string field)
    {
        string name = (Request.Form[field] ?? "").Trim();
        if (name != "") return name;
        Reply(true, Tr.Do("The name is required"));
        return null;
    }

    private int Insert(string sql, params IDbDataParameter[] parameters)
    {
        return Convert.ToInt32(DB.ExecuteScalar(sql + "; SELECT CAST(scope_identity() AS int)", parameters));
    }

    private static void ClearCache(params string[] keys)
    {
        foreach (string key in keys) HttpRuntime.Cache.Remove(key);
    }

    private void AddState()
    {
        string name = Name("statename");
        if (name == null) return;
        int id = Insert("INSERT INTO htblticketstates (statename, color) VALUES (@name, @color)", DB.NewDBParameter("@name", name), DB.NewDBParameter("@color", Request.Form["color"]));
        ClearCache("CacheItem.States", "CacheItem.HDStates");
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name), Request.Form["color"] });
    }

    private void AddPriority()
    {
        string name = Name("priority");
        if (name == null) return;
        int id = Insert("INSERT INTO htblpriorities (name, color) VALUES (@name, @color)", DB.NewDBParameter("@name", name), DB.NewDBParameter("@color", Request.Form["color"]));
        ClearCache("CacheItem.Priorities");
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name), Request.Form["color"] });
    }

    /// <summary>A ticket type with its icon, default agent (defagent, 0 none), ticket description setting and team
    /// (defteam, htbltickettypeteams).</summary>
    private void AddType()
    {
        string name = Name("typename");
        if (name == null) return;
        int agent = int.TryParse(Request.Form["defagent"], out int a) ? a : 0;
        int id = Insert("INSERT INTO htbltickettypes (typename, icon, initialdescription, agentid) VALUES (@name, @icon, @initialdescription, @agentId)",
            DB.NewDBParameter("@name", name), DB.NewDBParameter("@icon", Request.Form["icon"] ?? ""), DB.NewDBParameter("@initialdescription", Request.Form["initialdescription"] ?? "2"),
            DB.NewDBParameter("@agentId", agent > 0 ? (object)agent : DBNull.Value));
        if (int.TryParse(Request.Form["defteam"], out int team))
            DB.ExecuteSQL("INSERT INTO htbltickettypeteams (tickettypeid, teamid) VALUES (@typeId, @teamId)", DB.NewDBParameter("@typeId", id), DB.NewDBParameter("@teamId", team));
        ClearCache("CacheNames.TicketType");
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name), Request.Form["icon"] ?? "" });
    }

    private void AddSource()
    {
        string name = Name("name");
        if (name == null) return;
        int id = Insert("INSERT INTO htblsources (name, icon) VALUES (@name, @icon)", DB.NewDBParameter("@name", name), DB.NewDBParameter("@icon", Request.Form["icon"] ?? ""));
        ClearCache("CacheItem.HDSources");
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name), Request.Form["icon"] ?? "" });
    }

    private void AddTemplateCategory()
    {
        string name = Name("name");
        if (name == null) return;
        int id = Insert("INSERT INTO htbltemplatecategories (name) VALUES (@name)", DB.NewDBParameter("@name", name));
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name) });
    }

    /// <summary>A custom field (name, labeltext, type) with its values (AddValues). AddedRows: the custom field table's
    /// row (fieldid, name, labeltext).</summary>
    private void AddCustomField()
    {
        string name = Name("name");
        if (name == null) return;
        int type = int.TryParse(Request.Form["type"], out int t) ? t : 0;
        string label = Request.Form["labeltext"] ?? "";
        int id = Insert("INSERT INTO htblcustomfields (name, labeltext, type) VALUES (@name, @label, @type)", DB.NewDBParameter("@name", name), DB.NewDBParameter("@label", label), DB.NewDBParameter("@type", type));
        AddValues(id, type);
        Reply(false, "", new object[] { id, HttpUtility.HtmlEncode(name), HttpUtility.HtmlEncode(label) });
    }

    /// <summary>The values of custom field fieldId for the types that take a list (4, 5, 10, 12): the lines of
    /// delimitedfieldinput when given, else val1..val{nroffields} with their colours (color{n}, color2{n}).</summary>
    private void AddValues(int fieldId, int type)
    {
        if (type != 4 && type != 5 && type != 10 && type != 12) return;
        var values = new List<string[]>();
        string delimited = (Request.Form["delimitedfieldinput"] ?? "").Trim();
        if (delimited != "")
            foreach (string value in delimited.Split(new[] { '\n', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)) values.Add(new[] { value.Trim(), null, null });
        else
            for (int i = 1; i <= (int.TryParse(Request.Form["nroffields"], out int n) ? n : 5); i++)
                values.Add(new[] { (Request.Form["val" + i] ?? "").Trim(), Request.Form["color" + i], Request.Form["color2" + i] });
        foreach (string[] value in values.Where(v => v[0] != ""))
            DB.ExecuteSQL("INSERT INTO htblcustomfieldvalues (fieldid, value, color, color2) VALUES (@fieldId, @value, @color, @color2)", DB.NewDBParameter("@fieldId", fieldId),
                DB.NewDBParameter("@value", value[0]), DB.NewDBParameter("@color", (object)value[1] ?? DBNull.Value), DB.NewDBParameter("@color2", (object)value[2] ?? DBNull.Value));
    }

    /// <summary>The colours (color, color2) of custom field value ?id=, picked in the values dialog.</summary>
    private void SetValueColor()
    {
        DB.ExecuteSQL("UPDATE htblcustomfieldvalues SET color = @color, color2 = @color2 WHERE fieldvalueid = @id",
            DB.NewDBParameter("@color", Request.Form["color"]), DB.NewDBParameter("@color2", Request.Form["color2"]), DB.NewDBParameter("@id", Request["id"]));
        Reply(false, "");
    }

    /// <summary>The custom fields of ticket type ?id= as the dialog's script keeps them (fieldsJSON: by "custom_{fieldid}",
    /// selected, order, the flags, and the field and value it is nested under, "custom_{fieldid}" and
    /// "fieldvalue_{fieldvalueid}"): the type's fields and their nesting are written anew.</summary>
    private void AlterTypeCustomFields()
    {
        int typeId = int.Parse(Request["id"]);
        var fields = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, object>>>(Request.Form["fieldsJSON"] ?? "{}").Values.Where(f => Convert.ToBoolean(f["selected"])).ToList();
        DB.ExecuteSQL("DELETE FROM htblcustomfieldvaluelinks WHERE fieldid IN (SELECT tickettypecustomfieldid FROM htbltickettypecustomfield WHERE tickettypeid = @typeId)", DB.NewDBParameter("@typeId", typeId));
        DB.ExecuteSQL("DELETE FROM htbltickettypecustomfield WHERE tickettypeid = @typeId", DB.NewDBParameter("@typeId", typeId));
        Func<Dictionary<string, object>, string, bool> flag = (f, key) => f.TryGetValue(key, out object v) && v != null && Convert.ToBoolean(v);
        foreach (var field in fields)
        {
            int typeFieldId = Insert(@"INSERT INTO htbltickettypecustomfield (tickettypeid, fieldid, orderindex, agentOnly, requiredOnCreation, requiredOnClosing, collapsed, linked)
                VALUES (@typeId, @fieldId, @order, @agentOnly, @required, @requiredOnClosing, @collapsed, @linked)", DB.NewDBParameter("@typeId", typeId),
                DB.NewDBParameter("@fieldId", Convert.ToInt32(field["id"])), DB.NewDBParameter("@order", Convert.ToInt32(field["order"])), DB.NewDBParameter("@agentOnly", flag(field, "agentsOnly")),
                DB.NewDBParameter("@required", flag(field, "required")), DB.NewDBParameter("@requiredOnClosing", flag(field, "requiredOnClosing")),
                DB.NewDBParameter("@collapsed", flag(field, "collapsed")), DB.NewDBParameter("@linked", flag(field, "linked")));
            string parent = Convert.ToString(field["parentid"]), value = Convert.ToString(field["parentvalueid"]);
            if (parent.StartsWith("custom_") && value.StartsWith("fieldvalue_"))
                DB.ExecuteSQL("INSERT INTO htblcustomfieldvaluelinks (fieldid, parentfieldid, fieldvalueid) VALUES (@typeFieldId, @parent, @value)", DB.NewDBParameter("@typeFieldId", typeFieldId),
                    DB.NewDBParameter("@parent", int.Parse(parent.Substring(7))), DB.NewDBParameter("@value", int.Parse(value.Substring(11))));
        }
        Reply(false, "");
    }

    /// <summary>The ticket types of team ?id=: those checked (typeids, "3,7").</summary>
    private void AlterTeamTypes()
    {
        int teamId = int.Parse(Request["id"]);
        DB.ExecuteSQL("DELETE FROM htbltickettypeteams WHERE teamid = @teamId", DB.NewDBParameter("@teamId", teamId));
        foreach (string type in (Request.Form["typeids"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            DB.ExecuteSQL("INSERT INTO htbltickettypeteams (tickettypeid, teamid) VALUES (@typeId, @teamId)", DB.NewDBParameter("@typeId", int.Parse(type)), DB.NewDBParameter("@teamId", teamId));
        Reply(false, "");
    }

    /// <summary>Deletes item ?id= of table (key column key) after the tickets that have it (htblticket.ticketColumn)
    /// take the replacement picked in the delete dialog. The Closed state (1), which the helpdesk names by number,
    /// stays.</summary>
    private void Replace(string table, string key, string ticketColumn, string replacement, params string[] cacheKeys)
    {
        int id = int.TryParse(Request["id"], out int i) ? i : 0;
        if (!int.TryParse(replacement, out int newId) || newId == id || DB.ExecuteScalar("SELECT " + key + " FROM " + table + " WHERE " + key + " = @newId", DB.NewDBParameter("@newId", newId)) == null)
        {
            Reply(true, Tr.Do("Select the item that replaces the deleted one"));
            return;
        }
        if (table == "htblticketstates" && id == 1)
        {
            Reply(true, Tr.Do("The Closed state cannot be deleted"));
            return;
        }
        DB.ExecuteSQL("UPDATE htblticket SET " + ticketColumn + " = @newId WHERE " + ticketColumn + " = @id", DB.NewDBParameter("@newId", newId), DB.NewDBParameter("@id", id));
        if (table == "htbltickettypes")
            foreach (string link in new[] { "htbltickettypeteams", "htbltickettypecustomfield" })
                DB.ExecuteSQL("DELETE FROM " + link + " WHERE tickettypeid = @id", DB.NewDBParameter("@id", id));
        DB.ExecuteSQL("DELETE FROM " + table + " WHERE " + key + " = @id", DB.NewDBParameter("@id", id));
        ClearCache(cacheKeys);
        Reply(false, "", new object[] { id, newId });
    }

    private DataTable dsCustomFields;
    private DataTable customFieldTypes;

    /// <summary>Every custom field, by name, with linkcount: how many ticket types use it.</summary>
    protected DataTable DsCustomFields
    {
        get
        {
            return dsCustomFields ??= DB.ExecuteDataset("SELECT htblcustomfields.*, (SELECT COUNT(*) FROM htbltickettypecustomfield WHERE htbltickettypecustomfield.fieldid = htblcustomfields.fieldid) AS linkcount FROM htblcustomfields ORDER BY name");
        }
    }

    /// <summary>The custom field types (typeid, typename).</summary>
    protected DataTable CustomFieldTypes
    {
        get { return customFieldTypes ??= LS.Controllers.Helpdesk.HDCustomFieldController.LoadCustomFieldTypes(); }
    }

    /// <summary>The file names of the ticket icons under ~/helpdesk/icons/.</summary>
    protected IEnumerable<string> icons
    {
        get
        {
            string folder = Server.MapPath("~/helpdesk/icons");
            if (!Directory.Exists(folder)) return new string[0];
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f);
        }
    }
}
