using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>~/configuration/HelpdeskSetup/HelpdeskSetupActions.aspx (also reached as
/// ~/configuration/HelpdeskLicenses/HelpdeskSetupActions.aspx): the server half of the general helpdesk settings page
/// (part 086, LS.Templates.Configuration.ConfigurationHelpdeskSetup) and of the API keys page's delete link (part 005).
/// Saves answer JSON {Error, Emsg, AddedRows}. The add dialogs (the pages' AddForm links) give their form when opened
/// and save when it is posted back; their AddedRows hold the new row for the link's table, one value a column, where an
/// empty value keeps the table's template row's cell. A table's delete link posts the row's hidden key under its axis
/// name (id also taken). An edit in a table posts the table's id as action, the new value and the row's cells by axis
/// name (select and checkbox by title); the table shows AddedRows[0][0].</summary>
public class configuration_HelpdeskSetup_HelpdeskSetupActions : NoViewStatePage
{
    private static readonly DateTime DurationBase = new DateTime(1900, 1, 1);
    private static readonly string[] Days = { "mon", "tue", "wed", "thu", "fri", "sat", "sun" };

    protected void Page_Load(object sender, EventArgs e)
    {
        // The same configuration permission as the other configuration actions (TicketTransferActions).
        LS.User.Current().CheckRoleRedirect(Permission.ConfigurationPage);
        bool post = Request.HttpMethod == "POST";
        try
        {
            switch (Request["action"])
            {
                case "editsetting": EditSetting(); break;
                case "scheduletypecolor": Save("UPDATE htblscheduletypes SET color = @p1 WHERE typeid = @p2", Request.Form["color"], Id("id")); break;
                case "setscheduletypedefault": Save("UPDATE htblscheduletypes SET isdefault = CASE WHEN typeid = @p1 THEN 1 ELSE 0 END", Id("id")); break;
                case "hideallrelations": Save("DELETE FROM htblshownclientrelations"); break;
                case "editshortcut": EditShortcut(); break;
                case "setbusinesshours": SetBusinessHours(); break;
                case "editslatimes": EditSlaTimes(); break;
                case "slasort": SortSlas(); break;
                case "deletesla": DB.ExecuteSQL("DELETE FROM htblslatargets WHERE slaid = @p1", Parameters(new object[] { RowKey("slaid") }));
                    Save("DELETE FROM htblsla WHERE slaid = @p1", RowKey("slaid")); break;
                case "tblslas": EditSlaRow(); break;
                case "tblscheduletypes": Rename("htblscheduletypes", "typeid"); break;
                case "getslatargets": WriteSlaTargets(Id("id")); break;
                case "editslatypes": SetTargets(1, (Request.Form["types"] ?? "").Split(',')); break;
                case "editslaprios": SetTargets(2, (Request.Form["prios"] ?? "").Split(',')); break;
                case "editslasources": SetTargets(3, (Request.Form["srcs"] ?? "").Split(',')); break;
                case "editslacompanies": SetTargets(5, Numbered("companies")); break;
                case "editsladeps": SetTargets(6, Numbered("deps")); break;
                case "addslaclient": DB.ExecuteSQL("DELETE FROM htblslatargets WHERE slaid = @p1 AND targettype = 4 AND targetid = @p2", Parameters(new object[] { Id("id"), Id("uid") }));
                    Save("INSERT INTO htblslatargets (slaid, targettype, targetid) VALUES (@p1, 4, @p2)", Id("id"), Id("uid")); break;
                case "delslaclient": Save("DELETE FROM htblslatargets WHERE slaid = @p1 AND targettype = 4 AND targetid = @p2", Id("id"), Id("uid")); break;
                case "deleteexclusion": Save("DELETE FROM htblassignexclusions WHERE assignexclusionid = @p1", RowKey("exclusionid")); break;
                case "deletedisplayrelation": Save("DELETE FROM htblshownclientrelations WHERE RelationTypeID = @p1", RowKey("relationtypeid")); break;
                case "deleteapikey": Save("DELETE FROM tblapikeys WHERE keyid = @p1", RowKey("keyid")); break;
                case "addsla": if (post) AddSla(); else WriteAddSlaForm(); break;
                case "addscheduletype": if (post) AddScheduleType(); else WriteAddScheduleTypeForm(); break;
                case "addagentexclusion": if (post) AddAgentExclusion(); else WriteAddAgentExclusionForm(); break;
                case "addexclusion": if (post) AddExclusion(); else WriteAddExclusionForm(); break;
                case "addshownrelations": if (post) AddShownRelations(); else WriteAddShownRelationsForm(); break;
                case "deletescheduletype": if (post) DeleteScheduleType(); else WriteDeleteScheduleTypeForm(); break;
            }
        }
        catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
        {
            // The page shows Emsg of a failed save (a value that the database refuses, an id that is no number).
            WriteJson(true, ex.Message, new object[0]);
        }
    }

    private int Id(string name)
    {
        return int.Parse(Request[name], CultureInfo.InvariantCulture);
    }

    /// <summary>The key of a table row that its delete link posts: the hidden cell's axis name, or id.</summary>
    private int RowKey(string axis)
    {
        return int.Parse(Request[axis] ?? Request["id"], CultureInfo.InvariantCulture);
    }

    private static IDbDataParameter[] Parameters(object[] values)
    {
        return values.Select((value, i) => DB.NewDBParameter("@p" + (i + 1), value ?? DBNull.Value)).ToArray();
    }

    private void Save(string sql, params object[] values)
    {
        DB.ExecuteSQL(sql, Parameters(values));
        WriteJson(false, "", new object[0]);
    }

    private void WriteJson(bool error, string message, object rows)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows }));
    }

    /// <summary>One helpdesk setting (a column of htblsetup, named by field): the posted value is JSON {field: value};
    /// type 2 is a checkbox, sent as "on" when ticked.</summary>
    private void EditSetting()
    {
        string field = Request.QueryString["field"] ?? "";
        DataColumn column = DB.ExecuteDataset("SELECT * FROM htblsetup").Columns[field];
        if (column == null)
        {
            WriteJson(true, "There is no helpdesk setting '" + field + "'.", new object[0]);
            return;
        }
        string value = (string)JObject.Parse(Request.Form["value"] ?? "{}")[field] ?? "";
        object stored = Request.QueryString["type"] == "2" ? (object)(value == "on" ? 1 : 0) : value;
        Save("UPDATE htblsetup SET [" + column.ColumnName + "] = @p1", stored);
    }

    /// <summary>A shortcut's key; the cached shortcuts, which the settings page and the helpdesk read, are loaded anew.</summary>
    private void EditShortcut()
    {
        int id = Id("id"), code = Id("code");
        string key = Request.Form["key"] ?? "";
        DB.ExecuteSQL("UPDATE htblshortcuts SET [key] = @p1, code = @p2 WHERE shortcutid = @p3", Parameters(new object[] { key, code, id }));
        var cached = (Dictionary<int, HDShortcut>)CacheController.GetFromCache(CacheItem.HDShortcuts);
        lock (cached)
        {
            cached.Clear();
            foreach (var pair in HDShortcutController.LoadAll()) cached[pair.Key] = pair.Value;
        }
        WriteJson(false, "", new object[0]);
    }

    /// <summary>The seven days as the page posts them: hours[business{day}] start, hours[business{day}2] end (H:mm),
    /// hours[nowork{day}] "1" for no workday.</summary>
    private void SetBusinessHours()
    {
        var values = new List<object>();
        var sets = new List<string>();
        foreach (string day in Days)
        {
            DateTime start, end;
            if (!TryParseTime(Request.Form["hours[business" + day + "]"], out start) || !TryParseTime(Request.Form["hours[business" + day + "2]"], out end))
            {
                WriteJson(true, "Invalid time format entered.", new object[0]);
                return;
            }
            values.AddRange(new object[] { start, end, Request.Form["hours[nowork" + day + "]"] == "1" ? 1 : 0 });
            sets.Add(day + " = @p" + (values.Count - 2) + ", " + day + "2 = @p" + (values.Count - 1) + ", " + day + "not = @p" + values.Count);
        }
        Save("UPDATE htblbusinesshours SET " + string.Join(", ", sets), values.ToArray());
    }

    private static bool TryParseTime(string value, out DateTime time)
    {
        TimeSpan span;
        bool ok = TimeSpan.TryParseExact(value ?? "", new[] { @"h\:m", @"hh\:mm", @"h\:mm" }, CultureInfo.InvariantCulture, out span) && span.TotalHours < 24;
        time = DurationBase + span;
        return ok;
    }

    /// <summary>An SLA's initial response and resolve times (days, hours, minutes). A resolve time shorter than the
    /// initial response time is refused, and the page gets the stored times back to show.</summary>
    private void EditSlaTimes()
    {
        int id = Id("id");
        TimeSpan initial = new TimeSpan(Id("day1"), Id("hour1"), Id("minute1"), 0);
        TimeSpan resolved = new TimeSpan(Id("day2"), Id("hour2"), Id("minute2"), 0);
        if (resolved < initial)
        {
            DataRow stored = DB.GetFirstDataRow("SELECT initial, resolved FROM htblsla WHERE slaid = @p1", Parameters(new object[] { id }));
            TimeSpan i = (DateTime)stored["initial"] - DurationBase, r = (DateTime)stored["resolved"] - DurationBase;
            WriteJson(true, "The resolve time can't be shorter than the initial response time.", new[] { new object[] { i.Days, i.Hours, i.Minutes, r.Days, r.Hours, r.Minutes } });
            return;
        }
        Save("UPDATE htblsla SET initial = @p1, resolved = @p2 WHERE slaid = @p3", DurationBase + initial, DurationBase + resolved, id);
    }

    /// <summary>An edit in the SLA table (action: the table's id, with the row's cells by axis): its enabled box
    /// (slaenable 1/0), its hours (0 calendar, 1 business) or its name (value). The table shows AddedRows[0][0].</summary>
    private void EditSlaRow()
    {
        string column = Request.Form["slaenable"] != null ? "enabled" : Request.Form["hours"] != null ? "hours" : null;
        if (column == null)
        {
            Rename("htblsla", "slaid");
            return;
        }
        string value = Request.Form[column == "enabled" ? "slaenable" : "hours"] == "1" ? "1" : "0";
        DB.ExecuteSQL("UPDATE htblsla SET " + column + " = @p1 WHERE slaid = @p2", Parameters(new object[] { int.Parse(value), Id("slaid") }));
        WriteJson(false, "", new[] { new object[] { value } });
    }

    /// <summary>A name edited in a configuration table (value), on the row that the axis cell idColumn names. An empty
    /// name is refused and the table gets the old one back.</summary>
    private void Rename(string table, string idColumn)
    {
        string name = (Request.Form["value"] ?? "").Trim();
        if (name == "")
        {
            WriteJson(true, "A name is required.", new[] { new object[] { HttpUtility.HtmlEncode(Request.Form["originalvalue"] ?? "") } });
            return;
        }
        DB.ExecuteSQL("UPDATE " + table + " SET name = @p1 WHERE " + idColumn + " = @p2", Parameters(new object[] { name, Id(idColumn) }));
        WriteJson(false, "", new[] { new object[] { HttpUtility.HtmlEncode(name) } });
    }

    /// <summary>The SLAs' dispatching order: the posted ids, comma-separated, first first.</summary>
    private void SortSlas()
    {
        string[] ids = (Request.Form["ids"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < ids.Length; i++)
            DB.ExecuteSQL("UPDATE htblsla SET sortorder = @p1 WHERE slaid = @p2", Parameters(new object[] { i, int.Parse(ids[i], CultureInfo.InvariantCulture) }));
        WriteJson(false, "", new object[0]);
    }

    /// <summary>A required name posted by an add dialog; null (and the refusal written) when it is empty.</summary>
    private string RequiredName()
    {
        string name = (Request.Form["name"] ?? "").Trim();
        if (name == "") WriteJson(true, "A name is required.", new object[0]);
        return name == "" ? null : name;
    }

    private static string Options(DataTable rows, string value, string text, string selected)
    {
        return string.Concat(rows.Rows.Cast<DataRow>().Select(row => "<option value=\"" + HttpUtility.HtmlAttributeEncode(row[value].ToString()) + "\"" +
            (row[value].ToString() == selected ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(row[text].ToString()) + "</option>"));
    }

    private void WriteForm(string id, string rows)
    {
        Response.Write("<form id=\"" + id + "\" method=\"post\">\n<table cellpadding=\"2\">\n" + rows + "</table>\n</form>\n");
    }

    private void WriteAddSlaForm()
    {
        WriteForm("addslafrm", "<tr><td>Name:</td><td><input type=\"text\" id=\"name\" name=\"name\" class=\"required\" style=\"width: 250px;\"/></td></tr>\n" +
            "<tr><td>Hours:</td><td><select id=\"hours\" name=\"hours\"><option value=\"0\">Calendar hours</option><option value=\"1\">Business hours</option></select></td></tr>\n");
    }

    /// <summary>A new SLA, last in the dispatching order, with no times yet, enabled, for all ticket types, priorities and
    /// sources; its row as the page writes one.</summary>
    private void AddSla()
    {
        string name = RequiredName();
        if (name == null) return;
        int hours = Request.Form["hours"] == "1" ? 1 : 0;
        int slaid = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblsla (name, hours, initial, resolved, enabled, sortorder) VALUES (@p1, @p2, @p3, @p3, 1, " +
            "(SELECT COALESCE(MAX(sortorder), 0) + 1 FROM htblsla)); SELECT scope_identity()", Parameters(new object[] { name, hours, DurationBase })));
        DB.ExecuteSQL("INSERT INTO htblslatargets (slaid, targettype, targetid) VALUES (@p1, 1, 0), (@p1, 2, 0), (@p1, 3, 0)", Parameters(new object[] { slaid }));
        WriteJson(false, "", new[] { new object[] { "", HttpUtility.HtmlEncode(name), slaid,
            "<select name=\"hours\" title=\"hours\"><option value=\"0\"" + (hours == 0 ? " selected=\"selected\"" : "") + ">Calendar hours</option><option value=\"1\"" + (hours == 1 ? " selected=\"selected\"" : "") + ">Business hours</option></select>",
            SlaTimes("1", slaid), SlaTimes("2", slaid),
            "<a href=\"#\" data-id=\"" + slaid + "\" class=\"slatargets btn\" style=\"height: 13px; font-size: 11px; padding: 2px 4px;\"><img width=\"9\" height=\"9\" src=\"" + General.PathPrefix() + "images/expand.gif\" style=\"padding-top:2px;\"/>&nbsp;Show targets</a><div class=\"slatargetslist\" style=\"display: none;\"></div>",
            "<a href=\"#\" class=\"down\" style=\"float: left;\"><img src=\"" + General.PathPrefix() + "img/ContextMenu/arrow_down.png\" width=\"16\" height=\"16\"/></a><a href=\"#\" class=\"up\" style=\"float: left;\"><img src=\"" + General.PathPrefix() + "img/ContextMenu/arrow_up.png\" width=\"16\" height=\"16\"/></a>",
            "<input type=\"checkbox\" title=\"slaenable\" name=\"slaenable\" checked=\"checked\"/>", "" } });
    }

    /// <summary>The day, hour and minute selects of a time (1 initial response, 2 resolve), at 0.</summary>
    private static string SlaTimes(string n, int slaid)
    {
        return "<div style=\"width: 290px;\">" + TimeSelect("sladay" + n, slaid, 31) + "<span style=\"float: left;\">days </span>" + TimeSelect("slahour" + n, slaid, 24) +
            "<span style=\"float: left;\">hours </span>" + TimeSelect("slaminute" + n, slaid, 60) + "<span style=\"float: left;\">minutes</span></div>";
    }

    private static string TimeSelect(string cssClass, int slaid, int count)
    {
        return "<select data-id=\"" + slaid + "\" class=\"" + cssClass + "\">" + string.Concat(Enumerable.Range(0, count).Select(i => "<option value=\"" + i + "\">" + i + "</option>")) + "</select>";
    }

    private void WriteAddScheduleTypeForm()
    {
        WriteForm("addscheduletypefrm", "<tr><td>Name:</td><td><input type=\"text\" id=\"name\" name=\"name\" class=\"required\" style=\"width: 250px;\"/></td></tr>\n" +
            "<tr><td>Color:</td><td><input type=\"text\" id=\"color\" name=\"color\" value=\"#3a87ad\" style=\"width: 80px;\"/></td></tr>\n");
    }

    /// <summary>A new calendar event type (not the default); its row as the page writes one.</summary>
    private void AddScheduleType()
    {
        string name = RequiredName();
        if (name == null) return;
        string color = (Request.Form["color"] ?? "").Trim();
        int typeid = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblscheduletypes (name, color, isdefault) VALUES (@p1, @p2, 0); SELECT scope_identity()", Parameters(new object[] { name, color })));
        string c = HttpUtility.HtmlEncode(color);
        WriteJson(false, "", new[] { new object[] { "", HttpUtility.HtmlEncode(name), typeid,
            "<input type=\"text\" class=\"schedulecolor stylish\" data-id=\"" + typeid + "\" style=\"background-color: " + c + "; color " + c + ";\"/>",
            "<input name=\"setscheduletypedefault\" class=\"setscheduletypedefault\" rel=\"" + typeid + "\" title=\"default\" type=\"radio\"/>",
            "<a href=\"#\" class=\"alteritemlanguages\" data-type=\"scheduletype\" data-id=\"" + typeid + "\"><img alt=\"lang\" src=\"" + General.PathPrefix() + "images/translate.png\" width=\"16\" height=\"16\"/></a>", "" } });
    }

    private void WriteAddAgentExclusionForm()
    {
        DataTable agents = DB.ExecuteDataset(@"SELECT htblagents.agentid, htblusers.displayname FROM htblagents INNER JOIN htblusers ON htblusers.userid = htblagents.userid
            WHERE htblagents.active = 1 AND htblagents.agentid NOT IN (SELECT typeid FROM htblassignexclusions WHERE type = 1) ORDER BY htblusers.displayname");
        WriteForm("addagentexclusionfrm", "<tr><td>Agent:</td><td><select id=\"agentid\" name=\"agentid\" class=\"required\">" + Options(agents, "agentid", "displayname", null) + "</select></td></tr>\n");
    }

    /// <summary>An agent left out of auto assign (exclusion type 1).</summary>
    private void AddAgentExclusion()
    {
        int agentid = Id("agentid");
        string name = Convert.ToString(DB.ExecuteScalar("SELECT htblusers.displayname FROM htblagents INNER JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblagents.agentid = @p1", Parameters(new object[] { agentid })));
        int id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblassignexclusions (type, typeid) VALUES (1, @p1); SELECT scope_identity()", Parameters(new object[] { agentid })));
        WriteJson(false, "", new[] { new object[] { "", id, HttpUtility.HtmlEncode(name), "" } });
    }

    /// <summary>The other exclusions, by type (the page's labels): their items with their names.</summary>
    private static readonly (int Type, string Label, string Sql)[] ExclusionTypes =
    {
        (2, "Agent team", "SELECT teamid AS id, teamname AS name FROM htblteams ORDER BY teamname"),
        (3, "Ticket type", "SELECT tickettypeid AS id, typename AS name FROM htbltickettypes ORDER BY typename"),
        (4, "Ticket state", "SELECT ticketstateid AS id, statename AS name FROM htblticketstates ORDER BY statename"),
        (5, "Ticket priority", "SELECT priorityid AS id, name FROM htblpriorities ORDER BY priorityid"),
    };

    private void WriteAddExclusionForm()
    {
        string groups = "";
        foreach (var type in ExclusionTypes)
            groups += "<optgroup label=\"" + type.Label + "\">" + string.Concat(DB.ExecuteDataset(type.Sql).Rows.Cast<DataRow>().Select(row =>
                "<option value=\"" + type.Type + "_" + row["id"] + "\">" + HttpUtility.HtmlEncode(row["name"].ToString()) + "</option>")) + "</optgroup>";
        WriteForm("addexclusionfrm", "<tr><td>Exclude:</td><td><select id=\"exclusion\" name=\"exclusion\" class=\"required\">" + groups + "</select></td></tr>\n");
    }

    /// <summary>A team, ticket type, state or priority left out of auto assign (posted as "type_id").</summary>
    private void AddExclusion()
    {
        string[] parts = (Request.Form["exclusion"] ?? "").Split('_');
        int type = int.Parse(parts[0], CultureInfo.InvariantCulture), typeid = int.Parse(parts[1], CultureInfo.InvariantCulture);
        var kind = ExclusionTypes.Single(t => t.Type == type);
        string name = DB.ExecuteDataset(kind.Sql).Rows.Cast<DataRow>().Where(row => Convert.ToInt32(row["id"]) == typeid).Select(row => row["name"].ToString()).Single();
        int id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblassignexclusions (type, typeid) VALUES (@p1, @p2); SELECT scope_identity()", Parameters(new object[] { type, typeid })));
        WriteJson(false, "", new[] { new object[] { "", id, kind.Label, HttpUtility.HtmlEncode(name), "" } });
    }

    private void WriteAddShownRelationsForm()
    {
        DataTable types = DB.ExecuteDataset("SELECT RelationTypeID, Name FROM tsysAssetRelationTypes WHERE RelationTypeID NOT IN (SELECT RelationTypeID FROM htblshownclientrelations) ORDER BY Name");
        WriteForm("addshownrelationsfrm", string.Concat(types.Rows.Cast<DataRow>().Select(row => "<tr><td><input type=\"checkbox\" name=\"relationtypeid\" id=\"relationtype" + row["RelationTypeID"] +
            "\" value=\"" + row["RelationTypeID"] + "\"/></td><td><label for=\"relationtype" + row["RelationTypeID"] + "\">" + HttpUtility.HtmlEncode(row["Name"].ToString()) + "</label></td></tr>\n")));
    }

    /// <summary>The ticked relation types, whose assets users may then pick; a row each.</summary>
    private void AddShownRelations()
    {
        var rows = new List<object[]>();
        foreach (string value in (Request.Form["relationtypeid"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            DataRow type = DB.GetFirstDataRow("SELECT RelationTypeID, Name, RelationTypeIcon10 FROM tsysAssetRelationTypes WHERE RelationTypeID = @p1", Parameters(new object[] { int.Parse(value, CultureInfo.InvariantCulture) }));
            DB.ExecuteSQL("INSERT INTO htblshownclientrelations (RelationTypeID) VALUES (@p1)", Parameters(new object[] { type["RelationTypeID"] }));
            rows.Add(new object[] { "<img alt=\"\" src=\"" + General.PathPrefix() + "images/" + HttpUtility.HtmlAttributeEncode(type["RelationTypeIcon10"].ToString()) + "\" width=\"16\" height=\"16\"/>",
                type["RelationTypeID"], HttpUtility.HtmlEncode(type["Name"].ToString()), "" });
        }
        WriteJson(false, "", rows);
    }

    private void WriteDeleteScheduleTypeForm()
    {
        DataTable others = DB.ExecuteDataset("SELECT typeid, name, isdefault FROM htblscheduletypes WHERE typeid <> @p1 ORDER BY name", Parameters(new object[] { Id("id") }));
        DataRow def = others.Rows.Cast<DataRow>().FirstOrDefault(row => row["isdefault"] != DBNull.Value && Convert.ToBoolean(row["isdefault"]));
        WriteForm("deletescheduletypefrm", "<tr><td colspan=\"2\"><input type=\"hidden\" id=\"id\" name=\"id\" value=\"" + Id("id") + "\"/>The events of this type get the type:</td></tr>\n" +
            "<tr><td>Event type:</td><td><select id=\"newid\" name=\"newid\">" + Options(others, "typeid", "name", def == null ? null : def["typeid"].ToString()) + "</select></td></tr>\n");
    }

    /// <summary>Deletes an event type, its events moved to the chosen type. The default type stays.</summary>
    private void DeleteScheduleType()
    {
        int id = Id("id");
        object isDefault = DB.ExecuteScalar("SELECT isdefault FROM htblscheduletypes WHERE typeid = @p1", Parameters(new object[] { id }));
        if (isDefault != null && isDefault != DBNull.Value && Convert.ToBoolean(isDefault))
        {
            WriteJson(true, "The default event type can't be deleted.", new object[0]);
            return;
        }
        if (!string.IsNullOrEmpty(Request.Form["newid"]))
            DB.ExecuteSQL("UPDATE htblschedule SET typeid = @p1 WHERE typeid = @p2", Parameters(new object[] { Id("newid"), id }));
        Save("DELETE FROM htblscheduletypes WHERE typeid = @p1", id);
    }

    /// <summary>The posted list {name}[1] .. {name}[teller] (the companies or departments of an SLA).</summary>
    private string[] Numbered(string name)
    {
        return Enumerable.Range(1, Id("teller")).Select(i => (Request.Form[name + "[" + i + "]"] ?? "").Trim()).Where(v => v != "").ToArray();
    }

    /// <summary>Replaces an SLA's targets of one kind: ids (ticket types, priorities, sources; "0" all of them, none
    /// posted: none) or names (companies, departments).</summary>
    private void SetTargets(int targettype, string[] values)
    {
        int slaid = Id("id");
        DB.ExecuteSQL("DELETE FROM htblslatargets WHERE slaid = @p1 AND targettype = @p2", Parameters(new object[] { slaid, targettype }));
        foreach (string value in values.Where(v => v != ""))
            DB.ExecuteSQL("INSERT INTO htblslatargets (slaid, targettype, targetid, name) VALUES (@p1, @p2, @p3, @p4)", targettype >= 5
                ? Parameters(new object[] { slaid, targettype, 0, value }) : Parameters(new object[] { slaid, targettype, int.Parse(value, CultureInfo.InvariantCulture), null }));
        WriteJson(false, "", new object[0]);
    }

    /// <summary>The targets panel of an SLA (loaded under its "Show targets" button): ticket types, priorities and
    /// sources to tick ("All" or some), and the users, companies and departments it is for.</summary>
    private void WriteSlaTargets(int slaid)
    {
        DataTable targets = DB.ExecuteDataset(@"SELECT htblslatargets.targettype, htblslatargets.targetid, htblslatargets.name, htblusers.displayname, htblusers.email
            FROM htblslatargets LEFT JOIN htblusers ON htblslatargets.targettype = 4 AND htblusers.userid = htblslatargets.targetid WHERE htblslatargets.slaid = @p1", Parameters(new object[] { slaid }));
        Func<int, IEnumerable<DataRow>> of = type => targets.Rows.Cast<DataRow>().Where(row => Convert.ToInt32(row["targettype"]) == type);
        var html = new System.Text.StringBuilder("<div class=\"getslatargetsfrm\" data-slaid=\"" + slaid + "\">");
        foreach (var list in new[] { (1, "Ticket types", "allslatypes", "slatype", "SELECT tickettypeid AS id, typename AS name FROM htbltickettypes ORDER BY typename"),
            (2, "Priorities", "allslapriorities", "slaprio", "SELECT priorityid AS id, name FROM htblpriorities ORDER BY priorityid"),
            (3, "Sources", "allslasources", "slasource", "SELECT sourceid AS id, name FROM htblsources ORDER BY name") })
        {
            var ticked = new HashSet<int>(of(list.Item1).Select(row => Convert.ToInt32(row["targetid"])));
            html.Append("<dl><dt><b>" + list.Item2 + "</b></dt><dd><div><input type=\"checkbox\" class=\"" + list.Item3 + "\" id=\"" + list.Item3 + slaid + "\"" + (ticked.Contains(0) ? " checked=\"checked\"" : "") +
                "/><label for=\"" + list.Item3 + slaid + "\">All</label></div>");
            foreach (DataRow row in DB.ExecuteDataset(list.Item5).Rows)
                html.Append("<div><input type=\"checkbox\" class=\"" + list.Item4 + "\" data-id=\"" + row["id"] + "\" id=\"" + list.Item4 + slaid + "_" + row["id"] + "\"" +
                    (ticked.Contains(Convert.ToInt32(row["id"])) ? " checked=\"checked\"" : "") + "/><label for=\"" + list.Item4 + slaid + "_" + row["id"] + "\">" + HttpUtility.HtmlEncode(row["name"].ToString()) + "</label></div>");
            html.Append("</dd></dl>");
        }
        string delete = "<img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/>";
        html.Append("<dl><dt><b>Users</b></dt><dd><a href=\"#\" class=\"addslaclient btn\">Add user</a><table>");
        foreach (DataRow row in of(4))
            html.Append("<tr data-id=\"" + row["targetid"] + "\"><td><img alt=\"\" src=\"" + General.PathPrefix() + "images/user.png\" width=\"16\" height=\"16\"/></td><td>" +
                HttpUtility.HtmlEncode(row["displayname"].ToString()) + " (" + HttpUtility.HtmlEncode(row["email"].ToString()) + ")</td><td><a href=\"#\" class=\"delslaclient\">" + delete + "</a></td></tr>");
        html.Append("</table></dd></dl>");
        foreach (var list in new[] { (5, "Companies", "addslacompany", "slacompany", "delslacompany", "domain.gif"), (6, "Departments", "addsladep", "sladepartment", "delsladepartment", "company.png") })
        {
            html.Append("<dl><dt><b>" + list.Item2 + "</b></dt><dd><a href=\"#\" class=\"" + list.Item3 + " btn\">Add</a><table>");
            foreach (DataRow row in of(list.Item1))
                html.Append("<tr><td><img alt=\"\" src=\"" + General.PathPrefix() + "images/" + list.Item6 + "\" width=\"16\" height=\"16\"/></td><td><input type=\"text\" class=\"required " + list.Item4 +
                    " stylish\" value=\"" + HttpUtility.HtmlAttributeEncode(row["name"].ToString()) + "\"/></td><td><a href=\"#\" class=\"" + list.Item5 + "\">" + delete + "</a></td></tr>");
            html.Append("</table></dd></dl>");
        }
        Response.Write(html.Append("</div>").ToString());
    }
}
