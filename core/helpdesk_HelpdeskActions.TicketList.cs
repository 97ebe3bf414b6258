using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>What the ticket list script of part 102 (~/js/Tickets.js.aspx) asks ~/helpdesk/HelpdeskActions.aspx: the
/// page of tickets that the filter panel's settings (its getFilteredOptions(), posted as fields) list, sorted and searched,
/// the rows changed since the last update, a saved filter's settings for the panel, a subject's hover text, the names
/// that the agent and user filters suggest, an export of the ticked tickets, and the list menu's unassign, remove
/// subscriptions and remove SLA. An agent lists all tickets, any other user the tickets he asked for
/// (htblticket.fromuserid). Follow-ups, personal tickets and the "unanswered" and "agent initiated" marks are kept in no
/// table, so those filters list every ticket.</summary>
public partial class helpdesk_HelpdeskActions
{
    /// <summary>The settings of getFilteredOptions() that make up a filter (not the page, the sort or the rows shown).</summary>
    internal static readonly string[] FilterKeys = { "statusfilters", "typefilters", "teamfilters", "agentfilters", "clientfilters", "priorityfilters", "sourcefilters",
        "customfields", "flagged", "assigned", "unassigned", "related", "isspam", "slaovertime", "subscribed", "agentinit", "unanswered", "datefrom", "dateto", "search", "customfieldsshown" };

    /// <summary>The columns shown when the user picked none (customfieldsshown: "1" and a FilterType, "2" and a custom field id).</summary>
    private static readonly string[] DefaultColumns = { "11", "12", "15", "16", "14", "17", "18", "19" };

    /// <summary>A saved filter's settings (htblcustomticketfilters.filter: the list's settings as JSON, the search
    /// escape()d by the script); empty when there is none.</summary>
    internal static Dictionary<string, string> SavedFilter(object filterId)
    {
        var options = new Dictionary<string, string>();
        string json = Convert.ToString(DB.ExecuteScalar("SELECT filter FROM htblcustomticketfilters WHERE filterid = @filterId", DB.NewDBParameter("@filterId", filterId)));
        if (!json.TrimStart().StartsWith("{")) return options;
        foreach (var pair in JObject.Parse(json))
            options[pair.Key] = pair.Value.Type == JTokenType.Null ? "" : pair.Value.ToString();
        if (options.ContainsKey("search"))
            options["search"] = Regex.Replace(options["search"], "%u([0-9A-Fa-f]{4})|%([0-9A-Fa-f]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value + m.Groups[2].Value, 16)).ToString());
        return options;
    }

    /// <summary>The settings that the session keeps for each filter tab (by tab id), as the list last posted them.</summary>
    internal static Dictionary<int, Dictionary<string, string>> TabFilters()
    {
        var session = LS.User.Current().SessionObjects;
        if (!session.ContainsKey("tabfilters")) session["tabfilters"] = new Dictionary<int, Dictionary<string, string>>();
        return (Dictionary<int, Dictionary<string, string>>)session["tabfilters"];
    }

    /// <summary>The keys of a setting posted as a JSON object ({"2": 0, "5": 0}).</summary>
    internal static List<string> Keys(string json)
    {
        if (string.IsNullOrWhiteSpace(json) || !json.TrimStart().StartsWith("{")) return new List<string>();
        return JObject.Parse(json).Properties().Select(p => p.Name).ToList();
    }

    /// <summary>alltickets and fullsearch: AddedRows [the header row, then a row per ticket of ?page= (?top= a page)],
    /// Emsg the number of tickets the filter lists.</summary>
    private void ListTickets()
    {
        var page = PageOfTickets(Request.Form.Get, out int count);
        var columns = Columns(Request.Form["customfieldsshown"]);
        var rows = new List<string> { Header(columns) };
        rows.AddRange(page.Select(ticket => Row(ticket, columns)));
        Response.Clear();
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = count + ",", AddedRows = rows }));
    }

    /// <summary>lastupdatedtickets: the tickets of the page that the list does not show (currenttickets) or that changed
    /// since lastupdated (the script's Date, UTC), as [row, ticket id, the ticket shown above it or 0]; ErrorType the shown
    /// tickets that left the page; Emsg the count.</summary>
    private void LastUpdatedTickets()
    {
        var page = PageOfTickets(Request.Form.Get, out int count);
        var columns = Columns(Request.Form["customfieldsshown"]);
        var shown = (Request.Form["currenttickets"] ?? "").Split(',').Where(x => int.TryParse(x, out _)).Select(int.Parse).ToList();
        DateTime since = DateTime.TryParse(Request.Form["lastupdated"], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out DateTime utc)
            ? utc.ToLocalTime() : DateTime.MinValue;
        var rows = new List<object[]>();
        int above = 0;
        foreach (DataRow ticket in page)
        {
            int id = Convert.ToInt32(ticket["ticketid"]);
            if (!shown.Contains(id) || LastChange(ticket) > since) rows.Add(new object[] { Row(ticket, columns), id, above });
            above = id;
        }
        var gone = shown.Except(page.Select(t => Convert.ToInt32(t["ticketid"])));
        Response.Clear();
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = count + ",", ErrorType = string.Join(",", gone), AddedRows = rows }));
    }

    /// <summary>The tickets that the settings list, sorted (?sort= a column of the sort menu, 0 the agent's default sort
    /// "41": column 4, 1 descending; ?order=), the page ?page= of ?top= of them.</summary>
    private List<DataRow> PageOfTickets(Func<string, string> option, out int count)
    {
        LS.User user = LS.User.Current();
        var where = new List<string>();
        var parameters = new List<IDbDataParameter> { DB.NewDBParameter("@me", user.UserId), DB.NewDBParameter("@agent", user.AgentId), DB.NewDBParameter("@now", DateTime.Now) };
        Func<object, string> param = value => { string name = "@p" + parameters.Count; parameters.Add(DB.NewDBParameter(name, value)); return name; };
        Func<string, string> list = json => string.Join(", ", Keys(option(json)).Select(k => param(int.Parse(k))));
        if (!user.IsAgent()) where.Add("htblticket.fromuserid = @me");
        where.Add(option("isspam") == "1" ? "htblticket.spam = 1" : "COALESCE(htblticket.spam, 0) = 0");
        foreach (var column in new[] { new[] { "statusfilters", "htblticket.ticketstateid" }, new[] { "typefilters", "htblticket.tickettypeid" }, new[] { "priorityfilters", "htblticket.priority" }, new[] { "sourcefilters", "htblticket.sourceid" } })
            if (Keys(option(column[0])).Count > 0) where.Add(column[1] + " IN (" + list(column[0]) + ")");
        if (Keys(option("teamfilters")).Count > 0) where.Add("htblticket.ticketid IN (SELECT ticketid FROM htblticketteam WHERE teamid IN (" + list("teamfilters") + "))");
        if (Keys(option("agentfilters")).Count > 0) where.Add("(" + string.Join(" OR ", Keys(option("agentfilters")).Select(n => "agentusers.name LIKE " + param("%" + n + "%"))) + ")");
        if (Keys(option("clientfilters")).Count > 0) where.Add("(" + string.Join(" OR ", Keys(option("clientfilters")).Select(n => "users.name LIKE " + param("%" + n + "%"))) + ")");
        var mine = new List<string>();
        if (option("assigned") == "1") mine.Add("htblticket.agentid = @agent");
        if (option("unassigned") == "1") mine.Add("htblticket.agentid IS NULL");
        if (mine.Count > 0) where.Add("(" + string.Join(" OR ", mine) + ")");
        if (option("related") == "1") where.Add("(htblticket.fromuserid = @me OR htblticket.ticketid IN (SELECT ticketid FROM htblticketuserrelation WHERE userid = @me))");
        if (option("subscribed") == "1") where.Add("htblticket.ticketid IN (SELECT ticketid FROM htblticketsubscribers WHERE agentid = @agent)");
        if (option("slaovertime") == "1") where.Add("htblticket.slaname <> '' AND (CASE WHEN htblticket.resolvecalc = 1 THEN htblticket.slaresolved ELSE htblticket.slainitial END) < @now");
        if (DateTime.TryParseExact(option("datefrom"), user.DateFormat, null, System.Globalization.DateTimeStyles.None, out DateTime from)) where.Add("htblticket.[date] >= " + param(from));
        if (DateTime.TryParseExact(option("dateto"), user.DateFormat, null, System.Globalization.DateTimeStyles.None, out DateTime to)) where.Add("htblticket.[date] < " + param(to.AddDays(1)));
        string fields = option("customfields");
        if (!string.IsNullOrWhiteSpace(fields) && fields.TrimStart().StartsWith("{"))
            foreach (var field in JObject.Parse(fields).Properties())
                where.Add("htblticket.ticketid IN (SELECT ticketid FROM htblticketcustomfield WHERE fieldid = " + param(int.Parse(field.Name)) + " AND data LIKE " + param("%" + field.Value + "%") + ")");
        // The search (HTML-encoded by the script): each word, or "quoted words", in the subject or a note; * is any text.
        foreach (Match term in Regex.Matches(HttpUtility.HtmlDecode(option("search") ?? ""), "(?:[^\\s\"]+|\"[^\"]*\")+"))
        {
            string text = "%" + term.Value.Replace("\"", "").Replace('*', '%') + "%";
            where.Add("(htblticket.subject LIKE " + param(text) + " OR htblticket.ticketid IN (SELECT ticketid FROM htblnotes WHERE note LIKE " + param(HttpUtility.HtmlEncode(text)) + ")"
                + (int.TryParse(term.Value, out int number) ? " OR htblticket.ticketid = " + param(number) : "") + ")");
        }
        DataTable tickets = DB.ExecuteDataset(@"SELECT htblticket.ticketid, htblticket.subject, htblticket.ticketstateid, htblticketstates.statename, htblticketstates.color AS statecolor,
            htbltickettypes.typename, htbltickettypes.icon, htblpriorities.name AS priorityname, htblpriorities.color AS prioritycolor, htblteams.teamname, htblteams.color AS teamcolor,
            htblticket.agentid, agentusers.name AS agentname, agentusers.username AS agentlogin, agentusers.userdomain AS agentdomain, users.name AS username, users.username AS userlogin,
            users.userdomain, users.email, htblticket.[date], htblticket.slaname, htblticket.resolvecalc, htblticket.slainitial, htblticket.slaresolved,
            (SELECT MAX(htblnotes.[date]) FROM htblnotes WHERE htblnotes.ticketid = htblticket.ticketid) AS lastnote,
            (SELECT MAX(htbloldticketdata.changed) FROM htbloldticketdata WHERE htbloldticketdata.ticketid = htblticket.ticketid) AS lastedit,
            (SELECT MAX(htblnotes.[date]) FROM htblnotes WHERE htblnotes.ticketid = htblticket.ticketid AND htblnotes.userid = htblticket.fromuserid) AS lastusernote
            FROM htblticket LEFT JOIN htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid
            LEFT JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid LEFT JOIN htblpriorities ON htblpriorities.priorityid = htblticket.priority
            LEFT JOIN htblteams ON htblteams.teamid = (SELECT MIN(teamid) FROM htblticketteam WHERE htblticketteam.ticketid = htblticket.ticketid)
            LEFT JOIN htblagents ON htblagents.agentid = htblticket.agentid LEFT JOIN htblusers AS agentusers ON agentusers.userid = htblagents.userid
            LEFT JOIN htblusers AS users ON users.userid = htblticket.fromuserid WHERE " + string.Join(" AND ", where), parameters.ToArray());

        int.TryParse(Request.QueryString["sort"], out int sort);
        bool descending = Request.QueryString["order"] != "asc";
        if (sort == 0 && user.TicketsSort.Length > 1 && int.TryParse(user.TicketsSort.Substring(0, user.TicketsSort.Length - 1), out sort))
            descending = user.TicketsSort.EndsWith("1");
        Func<DataRow, object> key;
        switch (sort)
        {
            case 2: key = t => Convert.ToString(t["subject"]); break;
            case 3: key = t => Convert.ToString(t["username"]); break;
            case 4: key = t => LastChange(t); break;
            case 5: key = t => Convert.ToString(t["typename"]); break;
            case 6: key = t => Convert.ToString(t["agentname"]); break;
            case 7: key = t => Convert.ToString(t["statename"]); break;
            case 8: key = t => Convert.ToString(t["priorityname"]); break;
            case 9: key = t => Deadline(t) ?? DateTime.MaxValue; break;
            case 11: key = t => Date(t["lastusernote"]) ?? DateTime.MinValue; break;
            default: key = t => Convert.ToInt32(t["ticketid"]); break;
        }
        var sorted = descending
            ? tickets.Rows.Cast<DataRow>().OrderByDescending(key, Comparer<object>.Default).ThenByDescending(t => Convert.ToInt32(t["ticketid"]))
            : tickets.Rows.Cast<DataRow>().OrderBy(key, Comparer<object>.Default).ThenBy(t => Convert.ToInt32(t["ticketid"]));
        count = tickets.Rows.Count;
        int top = int.TryParse(Request.QueryString["top"], out int t1) && t1 > 0 ? t1 : 100;
        int page = int.TryParse(Request.QueryString["page"], out int p1) && p1 > 0 ? p1 : 1;
        return sorted.Skip((page - 1) * top).Take(top).ToList();
    }

    private static DateTime? Date(object value)
    {
        if (value is DateTime d) return d;
        return DateTime.TryParse(Convert.ToString(value), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d) ? d : (DateTime?)null;
    }

    /// <summary>When the ticket last changed: its newest note or edit of its subject and description, else its date.</summary>
    private static DateTime LastChange(DataRow ticket)
    {
        return new[] { Date(ticket["date"]), Date(ticket["lastnote"]), Date(ticket["lastedit"]) }.Max() ?? DateTime.MinValue;
    }

    /// <summary>The SLA's running target: the first response, or the resolution once the response is met (resolvecalc).</summary>
    private static DateTime? Deadline(DataRow ticket)
    {
        if (Convert.ToString(ticket["slaname"]) == "") return null;
        return Date(Utils.FixDbNull<bool>(ticket["resolvecalc"]) ? ticket["slaresolved"] : ticket["slainitial"]);
    }

    private static string[] Columns(string shown)
    {
        var columns = (shown ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Where(c => c.Length > 1 && (c[0] == '1' || c[0] == '2')).ToArray();
        return columns.Length > 0 ? columns : DefaultColumns;
    }

    private string Header(string[] columns)
    {
        var fields = HDCustomFieldController.GetClonedCachedCustomFields();
        var header = new StringBuilder("<tr><th class=\"checktickettd\"></th>");
        foreach (string column in columns)
        {
            int id = int.Parse(column.Substring(1));
            string name = column[0] == '1' ? ((FilterType)id).GetDescription() : fields.ContainsKey(id) ? fields[id].GetNameTranslation(LS.User.Current().Lang) : "";
            header.Append("<th>" + HttpUtility.HtmlEncode(Strings.UCaseFirst(Tr.Do(name))) + "</th>");
        }
        return header.Append("<th>" + Tr.Do("Last changed", Tr.TranslationEncoding.Html) + "</th></tr>").ToString();
    }

    /// <summary>A ticket's row as the list script reads it: data-id, the check box (.checkticket), the subject that
    /// opens the ticket and shows its hover (.subject), and the cells that the menus change (.ticketstate, .tickettype,
    /// .ticketpriority, .ticketteamname, the agent or .selfassign, .updateddate and .updatedtime).</summary>
    private string Row(DataRow ticket, string[] columns)
    {
        LS.User user = LS.User.Current();
        int id = Convert.ToInt32(ticket["ticketid"]);
        Func<string, string> e = name => HttpUtility.HtmlEncode(Convert.ToString(ticket[name]));
        DateTime changed = LastChange(ticket);
        var row = new StringBuilder("<tr data-id=\"" + id + "\" data-descr=\"\" data-lastupdate=\"" + changed.ToString("yyyy-MM-dd HH:mm:ss") + "\"><td class=\"checktickettd\"><div>");
        if (user.IsAgent() && user.IsInRole(Permission.SelectTicket)) row.Append("<input type=\"checkbox\" class=\"checkticket\" data-id=\"" + id + "\"/>");
        row.Append("</div></td>");
        foreach (string column in columns)
        {
            int field = int.Parse(column.Substring(1));
            if (column[0] == '2')
            {
                row.Append("<td>" + HttpUtility.HtmlEncode(Convert.ToString(DB.ExecuteScalar("SELECT data FROM htblticketcustomfield WHERE ticketid = @ticketId AND fieldid = @fieldId",
                    DB.NewDBParameter("@ticketId", id), DB.NewDBParameter("@fieldId", field)))) + "</td>");
                continue;
            }
            switch ((FilterType)field)
            {
                case FilterType.ID: row.Append("<td>" + id + "</td>"); break;
                case FilterType.Title:
                    row.Append("<td><a class=\"subject\" href=\"" + General.PathPrefix() + "helpdesk/Ticket.aspx?tid=" + id + "\">" + e("subject") + "</a>");
                    var assets = DB.ExecuteDataset("SELECT tblAssets.AssetName FROM htblticketasset JOIN tblAssets ON tblAssets.AssetID = htblticketasset.assetid WHERE htblticketasset.ticketid = @ticketId ORDER BY tblAssets.AssetName",
                        DB.NewDBParameter("@ticketId", id)).Rows.Cast<DataRow>().Select(a => HttpUtility.HtmlEncode(Convert.ToString(a[0]))).ToList();
                    if (assets.Count > 0) row.Append("<div class=\"ticketassets\"><span class=\"ticketassetslist\">" + string.Join(", ", assets) + "</span></div>");
                    row.Append("</td>");
                    break;
                case FilterType.Description:
                    string text = HttpUtility.HtmlDecode(Regex.Replace(Convert.ToString(DB.ExecuteScalar("SELECT note FROM htblnotes WHERE ticketid = @ticketId AND notetype = 3", DB.NewDBParameter("@ticketId", id))), "<[^>]*>", " "));
                    row.Append("<td>" + HttpUtility.HtmlEncode(text.Length > 100 ? text.Substring(0, 100) + "..." : text) + "</td>");
                    break;
                case FilterType.Type:
                    row.Append("<td class=\"tickettype\"><img src=\"" + General.PathPrefix() + "helpdesk/icons/" + HttpUtility.UrlPathEncode(Convert.ToString(ticket["icon"])) + "\" width=\"16\" height=\"16\" alt=\"\"/> <span class=\"firstspan\">" + e("typename") + "</span></td>");
                    break;
                case FilterType.State:
                    row.Append("<td><span class=\"ticketstate\" style=\"" + LS.WS.HelpdeskActions.GetStateStyle(Convert.ToString(ticket["ticketstateid"]), Convert.ToString(ticket["statecolor"])) + "\">" + e("statename") + "</span></td>");
                    break;
                case FilterType.Priority:
                    row.Append("<td><span class=\"ticketpriority\" title=\"" + e("priorityname") + "\" style=\"background-color: " + e("prioritycolor") + ";\">&nbsp;</span></td>");
                    break;
                case FilterType.Team:
                    string hidden = Convert.ToString(ticket["teamname"]) == "" ? " style=\"display: none;\"" : "";
                    row.Append("<td><img src=\"" + General.PathPrefix() + "images/groups.png\" width=\"16\" height=\"16\" alt=\"\"" + hidden + "/> <span class=\"ticketteamname\" style=\"color: " + e("teamcolor") + ";" + (hidden == "" ? "" : " display: none;") + "\">" + e("teamname") + "</span></td>");
                    break;
                case FilterType.Agent:
                    if (ticket["agentid"] != DBNull.Value) row.Append("<td><b>" + Tr.Do("Assigned to", Tr.TranslationEncoding.Html) + "</b> <span>" + e("agentname") + "</span></td>");
                    else if (user.IsAgent() && user.IsInRole(Permission.AssignSelf)) row.Append("<td><a href=\"#\" class=\"selfassign\" data-id=\"" + id + "\">" + Tr.Do("Assign to me", Tr.TranslationEncoding.Html) + "</a></td>");
                    else row.Append("<td><span>" + Tr.Do("Unassigned", Tr.TranslationEncoding.Html) + "</span></td>");
                    break;
                case FilterType.User: row.Append("<td><span class=\"clientname\">" + e("username") + "</span></td>"); break;
                case FilterType.Date: row.Append("<td>" + (Date(ticket["date"]) is DateTime created ? created.ToString(user.DateFormat + " " + user.TimeFormat) : "") + "</td>"); break;
                default: row.Append("<td></td>"); break;
            }
        }
        return row.Append("<td><span class=\"updateddate\">" + changed.ToString(user.DateFormat) + "</span> <span class=\"updatedtime\">" + changed.ToString(user.TimeFormat) + "</span></td></tr>").ToString();
    }

    /// <summary>A saved filter (istab=0, id: htblcustomticketfilters) or a filter tab's settings (istab=1, id: the tab;
    /// its settings as the list last posted them, else its saved filter) as the filter panel reads them: [0] [filter id,
    /// date from, date to, "follow-up rule, then 1/0 for assigned, unassigned, related, ignored, SLA overtime, subscribed,
    /// agent initiated, unanswered" "," sort "," order "," per page], [1] states, [2] types, [3] priorities, [4] teams,
    /// [5] sources, [6] none, [7] agents, [8] users, [9] custom fields ("id|||value"), [10] the search, [11] [the columns].</summary>
    private void GetCustomFilter()
    {
        int id = int.TryParse(Request["id"], out int i) ? i : 0;
        Dictionary<string, string> options = null;
        if (Request["istab"] == "1")
            lock (LS.User.Current().TabsLock)
            {
                TabFilters().TryGetValue(id, out options);
                if (options == null && LS.User.Current().SessionObjects.TryGetValue("filtertabs", out object tabs) && ((Dictionary<int, DataRow>)tabs).TryGetValue(id, out DataRow tab))
                    options = SavedFilter(tab["filterid"]);
            }
        else options = SavedFilter(id);
        options = options ?? new Dictionary<string, string>();
        Func<string, string> o = key => options.TryGetValue(key, out string value) ? value ?? "" : "";
        string sortDefault = LS.User.Current().TicketsSort;
        string sort = o("sort") != "" && o("sort") != "0" ? o("sort") : sortDefault.Length > 1 ? sortDefault.Substring(0, sortDefault.Length - 1) : "1";
        string order = o("order") != "" ? o("order") : sortDefault.EndsWith("0") ? "asc" : "desc";
        string flags = (o("flagged") == "" ? "0" : o("flagged").Substring(0, 1))
            + string.Concat(new[] { "assigned", "unassigned", "related", "isspam", "slaovertime", "subscribed", "agentinit", "unanswered" }.Select(k => o(k) == "1" ? "1" : "0"));
        string custom = o("customfields");
        var rows = new List<object>
        {
            new object[] { id, o("datefrom"), o("dateto"), flags + "," + sort + "," + order + "," + (o("top") == "" ? "100" : o("top")) },
            Keys(o("statusfilters")), Keys(o("typefilters")), Keys(o("priorityfilters")), Keys(o("teamfilters")), Keys(o("sourcefilters")), new string[0],
            Keys(o("agentfilters")), Keys(o("clientfilters")),
            custom.TrimStart().StartsWith("{") ? JObject.Parse(custom).Properties().Select(p => p.Name + "|||" + HttpUtility.HtmlEncode(Convert.ToString(p.Value))).ToList() : new List<string>(),
            o("search"), new object[] { o("customfieldsshown") },
        };
        Reply(rows);
    }

    /// <summary>The subject's hover text: the ticket's description, or its last public (1) or internal (2) note as the
    /// helpdesk setup's ticketshover picks; AddedRows [[its HTML]], Emsg its note type. A user sees no internal note.</summary>
    private void GetDescription()
    {
        int ticket = int.Parse(Request["tid"]);
        LS.User user = LS.User.Current();
        if (!TicketController.HasTicketAccess(ticket) && Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticket WHERE ticketid = @ticketId AND fromuserid = @me",
            DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", user.UserId))) == 0) { Refuse(); return; }
        int type = Utils.FixDbNull<int>(DB.ExecuteScalar("SELECT ticketshover FROM htblsetup"));
        type = type == 1 || (type == 2 && user.IsAgent()) ? type : 3;
        object note = DB.ExecuteScalar("SELECT note FROM htblnotes WHERE noteid = (SELECT MAX(noteid) FROM htblnotes WHERE ticketid = @ticketId AND notetype = @type)",
            DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@type", type));
        Reply(new[] { new object[] { Convert.ToString(note) } }, null, type.ToString());
    }

    /// <summary>The names that the agent filter (agent=1: the active agents) or the user filter suggests for srch.</summary>
    private void ClientsList()
    {
        if (!LS.User.Current().IsAgent()) { Refuse(); return; }
        string sql = Request.Form["agent"] == "1"
            ? "SELECT TOP 50 htblusers.name FROM htblagents JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblagents.active = 1 AND htblusers.name LIKE @search ORDER BY htblusers.name"
            : "SELECT TOP 50 name FROM htblusers WHERE name LIKE @search ORDER BY name";
        Reply(DB.ExecuteDataset(sql, DB.NewDBParameter("@search", "%" + Request.Form["srch"] + "%")).Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList());
    }

    /// <summary>The ticked tickets (tickets=1,2) as a .CSV file in the columns that the ticket import reads.</summary>
    private void ExportTickets()
    {
        var tickets = Ids(Request["tickets"]);
        if (!MayChange(tickets)) { Refuse(); return; }
        LS.User user = LS.User.Current();
        Func<object, string> csv = v => "\"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"";
        Func<object, object, object, string> who = (domain, name, email) => Convert.ToString(name) != "" ? domain + "\\" + name : Convert.ToString(email);
        var file = new StringBuilder("OLD_TICKET_ID,SUBJECT,STATE,TYPE,PRIORITY,TEAM,AGENT,USER,DATE,DESCRIPTION\r\n");
        foreach (int ticket in tickets)
            foreach (DataRow t in DB.ExecuteDataset(@"SELECT htblticket.ticketid, htblticket.subject, htblticketstates.statename, htbltickettypes.typename, htblpriorities.name AS priorityname,
                (SELECT MIN(htblteams.teamname) FROM htblticketteam JOIN htblteams ON htblteams.teamid = htblticketteam.teamid WHERE htblticketteam.ticketid = htblticket.ticketid) AS teamname,
                agentusers.userdomain AS agentdomain, agentusers.username AS agentlogin, agentusers.email AS agentemail, users.userdomain, users.username, users.email, htblticket.[date],
                (SELECT MIN(note) FROM htblnotes WHERE htblnotes.ticketid = htblticket.ticketid AND notetype = 3) AS description
                FROM htblticket LEFT JOIN htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid LEFT JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid
                LEFT JOIN htblpriorities ON htblpriorities.priorityid = htblticket.priority LEFT JOIN htblagents ON htblagents.agentid = htblticket.agentid
                LEFT JOIN htblusers AS agentusers ON agentusers.userid = htblagents.userid LEFT JOIN htblusers AS users ON users.userid = htblticket.fromuserid
                WHERE htblticket.ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket)).Rows)
                file.Append(string.Join(",", new[] { t["ticketid"], t["subject"], t["statename"], t["typename"], t["priorityname"], t["teamname"],
                    t["agentlogin"] is DBNull ? "" : who(t["agentdomain"], t["agentlogin"], t["agentemail"]), who(t["userdomain"], t["username"], t["email"]),
                    Date(t["date"]) is DateTime d ? d.ToString(user.DateFormat + " HH:mm") : "",
                    HttpUtility.HtmlDecode(Regex.Replace(Convert.ToString(t["description"]), "<[^>]*>", " ")).Trim() }.Select(csv)) + "\r\n");
        Response.Clear();
        Response.ContentType = "text/csv";
        Response.AddHeader("Content-Disposition", "attachment; filename=tickets.csv");
        Response.BinaryWrite(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(file.ToString())).ToArray());
    }

    /// <summary>Takes the agent off the tickets (ticks), for the roles that may reassign tickets, as the list menu shows "Unassign".</summary>
    private void UnassignAll()
    {
        var tickets = Ids(Request.Form["ticks"]);
        if (!LS.User.Current().IsInRole(Permission.ReAssignTickets) || !MayChange(tickets)) { Refuse(); return; }
        foreach (int ticket in tickets)
            DB.ExecuteSQL("UPDATE htblticket SET agentid = NULL WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }

    /// <summary>Ends the agent's own subscriptions to the tickets (ids), for the roles that may add ticket subscribers.</summary>
    private void RemoveSubscriptions()
    {
        var tickets = Ids(Request.Form["ids"]);
        if (!LS.User.Current().IsInRole(Permission.AddTicketWatch) || !MayChange(tickets)) { Refuse(); return; }
        foreach (int ticket in tickets)
            DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @me", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", LS.User.Current().AgentId));
        Reply();
    }

    /// <summary>Takes the SLA off the tickets (ticks), for the roles that may set it (as changesla and customsla).</summary>
    private void RemoveSla()
    {
        var tickets = Ids(Request.Form["ticks"]);
        if (!LS.User.Current().IsInRole(Permission.TicketSetSla) || !MayChange(tickets)) { Refuse(); return; }
        foreach (int ticket in tickets)
            DB.ExecuteSQL("UPDATE htblticket SET slaname = NULL, slainitial = NULL, slaresolved = NULL WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }
}
