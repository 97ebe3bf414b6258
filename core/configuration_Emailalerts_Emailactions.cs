/*
 * Handles every action in Render, so the response is only what the matched case writes. Servername
 * resolves the server once per request, and most queries narrow to it through OnServer, where an
 * empty name matches every server's rows. Adds use NewRowServer instead, so a new row gets a named
 * server. Cases guarded by "when posted" match only POSTs: a GET of such an action matches no case
 * and writes nothing. Dialogs write their form on a GET, and the same action posted back saves
 * through a method that returns Answer's JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS;
using Newtonsoft.Json;

/// <summary>~/configuration/Emailalerts/Emailactions.aspx?action=: the calls of the e-mail alerts page (part 054) for one
/// scan server's e-mail groups (tsysmailgroups), report mailings (tsysreports with their time schedules in
/// tsysreporttimeschedules) and event log alerts (tsyseventalerts). The page's own calls name no server: the server is
/// the form's servername, else the one the calling page shows (its ?server=); a call that names none reaches all servers.
/// The dialogs (addmailgroup, addeventalert, addtimeschedules, getalertdetails) show their form on a GET and save it when
/// posted; saves and the configuration table's adds, edits and deletes answer JSON {Error, Emsg, AddedRows}, AddedRows
/// holding the new row as the table's axis cells list it (or the edited cell's new value).</summary>
public class configuration_Emailalerts_Emailactions : NoViewStatePage
{
    public configuration_Emailalerts_Emailactions()
    {
        AppRelativeVirtualPath = "~/configuration/Emailalerts/Emailactions.aspx";
    }

    /// <summary>
    /// Nothing is done at load; every action is handled in Render.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// base.Render is never called, so no page markup surrounds the output. An action this switch
    /// does not know writes an empty response.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        bool posted = Request.HttpMethod == "POST";
        // Resolved before the switch, so every case sees the same server. An empty string stands
        // for all servers in the OnServer queries.
        string server = Servername();
        switch (Request.QueryString["action"])
        {
            case "getreportqueries":
                // Answers a JSON array of report names. With no server named, DISTINCT lists a
                // report that several servers mail only once.
                writer.Write(JsonConvert.SerializeObject(Rows("SELECT DISTINCT Reportquery FROM tsysreports WHERE " + OnServer, server)
                    .Select(row => row["Reportquery"].ToString())));
                return;
            case "getemailgroups":
                // The answer is a JSON object whose keys and values are both the group name. With
                // no server named, a name used on two servers gives one key, because the later
                // write replaces the same entry.
                var groups = new Dictionary<string, string>();
                foreach (DataRow row in Rows("SELECT Mailgroup FROM tsysmailgroups WHERE " + OnServer + " ORDER BY Mailgroup", server))
                    groups[row["Mailgroup"].ToString()] = row["Mailgroup"].ToString();
                writer.Write(JsonConvert.SerializeObject(groups));
                return;
            case "getexportreporterrors":
                // Each failed export's report and its error, as the report table's error cell shows it.
                var errors = Rows("SELECT Reportquery, ExportError, ErrorDate FROM tsysreports WHERE ExportError <> '' AND " + OnServer, server)
                    .Select(row => new object[] { row["Reportquery"].ToString(), row["ExportError"] + (row["ErrorDate"] == DBNull.Value ? "" :
                        " on " + Convert.ToDateTime(row["ErrorDate"]).ToString(LS.User.Current().DateTimeFormat)) }).ToList();
                // Each row is [report, error text]. For example, an error with an ErrorDate
                // becomes "<error> on <date in the user's DateTimeFormat>"; an error without a
                // date stays bare.
                writer.Write(Answer(false, "", errors));
                return;
            // With no server named, SendNow is set on that report's row on every server.
            case "setsendnow" when posted:
                // The scanning service mails or exports a report whose SendNow is set, then clears it.
                DB.ExecuteSQL("UPDATE tsysreports SET SendNow = 1 WHERE Reportquery = @report AND " + OnServer,
                    DB.NewDBParameter("@report", Request["id"]), DB.NewDBParameter("@server", server));
                writer.Write(Answer(false, "", null));
                return;
            case "addtimeschedules":
                // The dialog only chooses; the page stores the choice with addalerttimeschedules.
                if (posted) writer.Write(Answer(false, "", null));
                else WriteTimeSchedules(writer, server);
                return;
            case "addalerttimeschedules" when posted:
                // Replaces the report's schedules before answering; the answer carries no rows.
                SaveTimeSchedules(server);
                writer.Write(Answer(false, "", null));
                return;
            case "getalertdetails":
                // AlertID is read through Request, so it may come from the query or from the form.
                // A missing or non-numeric id makes int.Parse throw.
                if (posted) writer.Write(SaveEventAlert(server, int.Parse(Request["AlertID"])));
                else WriteEventAlertForm(writer, server, int.Parse(Request["AlertID"]));
                return;
            case "addmailgroup":
                // Through NewRowServer, a group added where no server is named goes to the first
                // server rather than to an empty Servername.
                if (posted) writer.Write(AddMailgroup(NewRowServer(server)));
                else WriteMailgroupForm(writer);
                return;
            case "addeventalert":
                // Id 0 makes SaveEventAlert insert a new alert instead of updating one.
                if (posted) writer.Write(SaveEventAlert(NewRowServer(server), 0));
                else WriteEventAlertForm(writer, server, 0);
                return;
            case "removeeventalert" when posted:
                // Takes the query's id, else the posted AlertID, and deletes the alert by that id
                // alone, without the OnServer condition.
                DB.ExecuteSQL("DELETE FROM tsyseventalerts WHERE AlertID = @id", DB.NewDBParameter("@id", int.Parse(Request["id"] ?? Request.Form["AlertID"])));
                writer.Write(Answer(false, "", null));
                return;
            case "deledittsysreports" when posted:
                // The report's schedules are deleted before the report itself, so none is left
                // naming a report that is gone.
                var report = DB.NewDBParameter("@report", Request["id"] ?? Request.Form["Reportquery"]);
                DB.ExecuteSQL("DELETE FROM tsysreporttimeschedules WHERE Reportquery = @report AND " + OnServer, report, DB.NewDBParameter("@server", server));
                DB.ExecuteSQL("DELETE FROM tsysreports WHERE Reportquery = @report AND " + OnServer, report, DB.NewDBParameter("@server", server));
                writer.Write(Answer(false, "", null));
                return;
            case "deltsysMailgroups" when posted:
                // Only the posted MailgroupID is read here, not the query's id.
                writer.Write(DeleteMailgroup(int.Parse(Request.Form["MailgroupID"])));
                return;
            case "edittsysmailgroups" when posted:
                writer.Write(EditMailgroup(int.Parse(Request.Form["MailgroupID"])));
                return;
            case "edittsysreports" when posted:
                // The report is found by the posted Reportquery within the call's server.
                writer.Write(EditReport(server, Request.Form["Reportquery"]));
                return;
            case "edittsyseventalerts" when posted:
                writer.Write(EditEventAlert(int.Parse(Request.Form["AlertID"])));
                return;
        }
    }

    // The rows of the call's server, or of all servers when the call names none.
    const string OnServer = "(@server = '' OR Servername = @server)";

    string Servername()
    {
        // The posted form field comes first.
        string name = Request.Form["servername"];
        // Falls back to the referring page's query string. For example, a referrer ending in
        // ?server=SCAN01 gives SCAN01.
        if (string.IsNullOrEmpty(name) && Request.UrlReferrer != null) name = HttpUtility.ParseQueryString(Request.UrlReferrer.Query)["server"];
        // With no referrer and no parameter, the result is "", which OnServer treats as all
        // servers.
        return name ?? "";
    }

    // A new row belongs to a server: without one named, the first server, as the page itself opens on it.
    static string NewRowServer(string server)
    {
        // GetFirstFieldValueString returns the alphabetically first server name.
        return server != "" ? server : DB.GetFirstFieldValueString("SELECT Servername FROM tsysasservers ORDER BY Servername");
    }

    static IEnumerable<DataRow> Rows(string sql, string server)
    {
        // Binds only @server, so the sql passed in may use no other parameter. The rows come back
        // enumerable for the LINQ callers.
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@server", server)).Rows.Cast<DataRow>();
    }

    static string Answer(bool error, string message, List<object[]> rows)
    {
        // Null rows become an empty list, so AddedRows is serialized as [] rather than null.
        return JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows ?? new List<object[]>() });
    }

    static string Encode(object value)
    {
        // Null gives an empty string. Other values are encoded for a double-quoted attribute
        // value.
        return HttpUtility.HtmlAttributeEncode(value == null ? "" : value.ToString());
    }

    // The dialogs' forms carry the server of the page they open on (its hidden uscanserver field).
    static void WriteServerField(HtmlTextWriter writer, string form)
    {
        writer.Write("<input type=\"hidden\" name=\"servername\" />");
        // The script copies the calling page's #uscanserver value into the field when the dialog's
        // markup is loaded. The posted form then carries servername, which Servername() reads
        // first.
        writer.Write("<script type=\"text/javascript\">$('#" + form + " input[name=servername]').val($('#uscanserver').val());</script>");
    }

    void WriteMailgroupForm(HtmlTextWriter writer)
    {
        writer.Write("<form id=\"frmaddmailgroup\"><table>");
        // AddMailgroup repeats the empty-name check on the server side.
        writer.Write("<tr><td><label for=\"Mailgroup\">Group</label></td><td><input type=\"text\" id=\"Mailgroup\" name=\"Mailgroup\" class=\"required\" /></td></tr>");
        writer.Write("<tr><td><label for=\"Members\">E-mail addresses</label></td><td><input type=\"text\" id=\"Members\" name=\"Members\" /></td></tr>");
        writer.Write("</table>");
        WriteServerField(writer, "frmaddmailgroup");
        writer.Write("</form>");
    }

    string AddMailgroup(string server)
    {
        string name = (Request.Form["Mailgroup"] ?? "").Trim();
        // Members is stored as typed, without trimming or checking.
        string members = Request.Form["Members"] ?? "";
        if (name == "") return Answer(true, "The group needs a name.", null);
        // The duplicate check covers this server only, so the same name may exist on another
        // server. COUNT(*) is compared as text with "0".
        if (DB.ExecuteScalar("SELECT COUNT(*) FROM tsysmailgroups WHERE Servername = @server AND Mailgroup = @name",
                DB.NewDBParameter("@server", server), DB.NewDBParameter("@name", name)).ToString() != "0")
            return Answer(true, "An e-mail group with this name already exists.", null);
        // scope_identity() in the same batch returns the id of this insert. It comes back as a
        // decimal, hence the Convert.ToInt32.
        object id = DB.ExecuteScalar("INSERT INTO tsysmailgroups (Servername, Mailgroup, Members) VALUES (@server, @name, @members); SELECT scope_identity()",
            DB.NewDBParameter("@server", server), DB.NewDBParameter("@name", name), DB.NewDBParameter("@members", members));
        // The new row is [id, name, members].
        return Answer(false, "", new List<object[]> { new object[] { Convert.ToInt32(id), name, members } });
    }

    // The page takes the deleted group out of its report and alert lists; its rows here lose it too.
    string DeleteMailgroup(int id)
    {
        // The group's server and name are read first, because reports and alerts refer to a group
        // by name on its server, not by its id.
        DataRow group = DB.GetFirstDataRow("SELECT Servername, Mailgroup FROM tsysmailgroups WHERE MailgroupID = @id", DB.NewDBParameter("@id", id));
        if (group == null) return Answer(true, "The e-mail group no longer exists.", null);
        var server = DB.NewDBParameter("@server", group["Servername"]);
        var name = DB.NewDBParameter("@name", group["Mailgroup"]);
        DB.ExecuteSQL("UPDATE tsysreports SET Mailgroup = NULL WHERE Servername = @server AND Mailgroup = @name", server, name);
        DB.ExecuteSQL("UPDATE tsyseventalerts SET Mailgroup = NULL WHERE Servername = @server AND Mailgroup = @name", server, name);
        // The group row is deleted last, after its references are cleared from reports and alerts.
        DB.ExecuteSQL("DELETE FROM tsysmailgroups WHERE MailgroupID = @id", DB.NewDBParameter("@id", id));
        // Besides the usual fields, the answer carries action and the deleted name, so the page
        // knows which name to drop from its lists.
        return JsonConvert.SerializeObject(new { Error = false, Emsg = "", AddedRows = new List<object[]>(), action = "deltsysMailgroups", Mailgroup = group["Mailgroup"].ToString() });
    }

    // A cell edit posts the row's other cells and the edited one's value: the column that is missing is the edited one.
    string EditMailgroup(int id)
    {
        string value = Request.Form["value"] ?? "";
        if (Request.Form["Mailgroup"] != null)
        {
            // Mailgroup was posted, so the edited cell is Members. Its value is stored untrimmed,
            // and an empty one is accepted.
            DB.ExecuteSQL("UPDATE tsysmailgroups SET Members = @members WHERE MailgroupID = @id", DB.NewDBParameter("@members", value), DB.NewDBParameter("@id", id));
            return Answer(false, "", new List<object[]> { new object[] { value } });
        }
        value = value.Trim();
        DataRow group = DB.GetFirstDataRow("SELECT Servername, Mailgroup FROM tsysmailgroups WHERE MailgroupID = @id", DB.NewDBParameter("@id", id));
        if (group == null) return Answer(true, "The e-mail group no longer exists.", null);
        // The answer carries the old name along with the error.
        if (value == "") return Answer(true, "The group needs a name.", new List<object[]> { new object[] { group["Mailgroup"] } });
        var server = DB.NewDBParameter("@server", group["Servername"]);
        var old = DB.NewDBParameter("@old", group["Mailgroup"]);
        var name = DB.NewDBParameter("@name", value);
        // The group is renamed first. Reports and alerts on the same server that used the old name
        // are then moved to the new one, so their links follow the rename.
        DB.ExecuteSQL("UPDATE tsysmailgroups SET Mailgroup = @name WHERE MailgroupID = @id", name, DB.NewDBParameter("@id", id));
        DB.ExecuteSQL("UPDATE tsysreports SET Mailgroup = @name WHERE Servername = @server AND Mailgroup = @old", name, server, old);
        DB.ExecuteSQL("UPDATE tsyseventalerts SET Mailgroup = @name WHERE Servername = @server AND Mailgroup = @old", name, server, old);
        return Answer(false, "", new List<object[]> { new object[] { value } });
    }

    // The report row's settings, each posted under the title of its select or check box (the option's value, 1/0), or as
    // the value of the edited cell; a cell edit posts the row's other axis cells too, as text, which no setting takes.
    string EditReport(string server, string reportquery)
    {
        var posted = new Dictionary<string, string>();
        foreach (string column in new[] { "AlertType", "Mailgroup", "ExportType", "Overwrite", "DateFormat" })
            if (Request.Form[column] != null) posted[column] = Request.Form[column];
        // Each type not posted as its own field takes the edited value. For example, an edit of
        // the export cell posts AlertType as text but not ExportType, so value "2" goes to
        // ExportType. If both are missing, both take it, and the checks below keep only the one
        // the value fits.
        if (Request.Form["value"] != null)
            foreach (string column in new[] { "AlertType", "ExportType" })
                if (Request.Form[column] == null) posted[column] = Request.Form["value"];

        var values = new Dictionary<string, object>();
        int number;
        string text;
        // AlertType is kept only for "true" or "false", ExportType only for 1 to 3, and Overwrite
        // only for "1" or "0". Mailgroup "" is stored as NULL.
        if (posted.TryGetValue("AlertType", out text) && (text == "true" || text == "false")) values["AlertType"] = text == "true";
        if (posted.TryGetValue("Mailgroup", out text)) values["Mailgroup"] = text == "" ? null : text;
        if (posted.TryGetValue("ExportType", out text) && int.TryParse(text, out number) && number >= 1 && number <= 3) values["ExportType"] = number;
        if (posted.TryGetValue("Overwrite", out text) && (text == "1" || text == "0")) values["Overwrite"] = text == "1";
        // DateFormat posts a key into the current user's AcceptedDateFormats. The format it maps
        // to is stored, not the key.
        if (posted.TryGetValue("DateFormat", out text) && int.TryParse(text, out number) && LS.User.Current().AcceptedDateFormats.ContainsKey(number))
            values["DateFormat"] = LS.User.Current().AcceptedDateFormats[number];
        // Runs one UPDATE for each accepted setting. The column name comes only from the fixed
        // keys above, and the values are bound as parameters. A post where no value passes changes
        // nothing but still answers success.
        foreach (var value in values)
            DB.ExecuteSQL("UPDATE tsysreports SET " + value.Key + " = @value WHERE Reportquery = @report AND " + OnServer,
                DB.NewDBParameter("@value", value.Value), DB.NewDBParameter("@report", reportquery), DB.NewDBParameter("@server", server));
        // The posted value is echoed as it came. It is JSON null when no value field was posted.
        return Answer(false, "", new List<object[]> { new object[] { Request.Form["value"] } });
    }

    string EditEventAlert(int id)
    {
        // Runs whenever Mailgroup is posted; an empty choice is stored as NULL.
        if (Request.Form["Mailgroup"] != null)
            DB.ExecuteSQL("UPDATE tsyseventalerts SET Mailgroup = @group WHERE AlertID = @id",
                DB.NewDBParameter("@group", Request.Form["Mailgroup"] == "" ? null : Request.Form["Mailgroup"]), DB.NewDBParameter("@id", id));
        string value = (Request.Form["value"] ?? "").Trim();
        // Alertname missing while value is present means the name cell was edited. When only
        // Mailgroup was posted, the answer's value is "".
        if (Request.Form["Alertname"] == null && Request.Form["value"] != null)
        {
            if (value == "") return Answer(true, "The alert needs a name.", null);
            DB.ExecuteSQL("UPDATE tsyseventalerts SET Alertname = @name WHERE AlertID = @id", DB.NewDBParameter("@name", value), DB.NewDBParameter("@id", id));
        }
        return Answer(false, "", new List<object[]> { new object[] { value } });
    }

    // The event alert's form: new (id 0) or the alert's details, with the e-mail groups of its server.
    void WriteEventAlertForm(HtmlTextWriter writer, string server, int id)
    {
        // Id 0, or an id with no row, gives an empty form for a new alert.
        DataRow alert = id == 0 ? null : DB.GetFirstDataRow("SELECT Servername, Alertname, Mailgroup FROM tsyseventalerts WHERE AlertID = @id", DB.NewDBParameter("@id", id));
        // An existing alert lists its own server's groups rather than those of the call's server.
        if (alert != null) server = alert["Servername"].ToString();
        writer.Write("<form id=\"frmeventalert\"><table>");
        writer.Write("<tr><td><label for=\"Alertname\">Alert name</label></td><td><input type=\"text\" id=\"Alertname\" name=\"Alertname\" class=\"required\" value=\"" +
            Encode(alert == null ? "" : alert["Alertname"]) + "\" /></td></tr>");
        writer.Write("<tr><td><label for=\"Mailgroup\">E-mail Group</label></td><td><select id=\"Mailgroup\" name=\"Mailgroup\"><option value=\"\"></option>");
        // For a new alert with no server named, the groups of all servers are listed, and DISTINCT
        // merges equal names.
        foreach (DataRow group in Rows("SELECT DISTINCT Mailgroup FROM tsysmailgroups WHERE " + OnServer + " ORDER BY Mailgroup", server))
            writer.Write("<option value=\"" + Encode(group["Mailgroup"]) + "\"" + (alert != null && alert["Mailgroup"].ToString() == group["Mailgroup"].ToString() ? " selected=\"selected\"" : "") +
                ">" + HttpUtility.HtmlEncode(group["Mailgroup"].ToString()) + "</option>");
        writer.Write("</select></td></tr></table>");
        // Only a new alert's form carries servername; an edit is saved by AlertID alone.
        if (alert == null) WriteServerField(writer, "frmeventalert");
        writer.Write("</form>");
    }

    string SaveEventAlert(string server, int id)
    {
        string name = (Request.Form["Alertname"] ?? "").Trim();
        string group = Request.Form["Mailgroup"] ?? "";
        if (name == "") return Answer(true, "The alert needs a name.", null);
        // An edit updates by id, and the server argument is not used for it.
        if (id != 0)
        {
            DB.ExecuteSQL("UPDATE tsyseventalerts SET Alertname = @name, Mailgroup = @group WHERE AlertID = @id",
                DB.NewDBParameter("@name", name), DB.NewDBParameter("@group", group == "" ? null : group), DB.NewDBParameter("@id", id));
            return Answer(false, "", new List<object[]> { new object[] { id, name } });
        }
        // The new alert's row is [new id, name], like the edit's [id, name].
        object added = DB.ExecuteScalar("INSERT INTO tsyseventalerts (Servername, Alertname, Mailgroup) VALUES (@server, @name, @group); SELECT scope_identity()",
            DB.NewDBParameter("@server", server), DB.NewDBParameter("@name", name), DB.NewDBParameter("@group", group == "" ? null : group));
        return Answer(false, "", new List<object[]> { new object[] { Convert.ToInt32(added), name } });
    }

    // The time schedules to choose from, those of the report checked. The page reads the choice from
    // #tempSelectedTimeSchedules (a JSON object: row id timeschedule_ID to the schedule's name) and each name from the
    // second cell of the row with that id.
    void WriteTimeSchedules(HtmlTextWriter writer, string server)
    {
        // The report's current schedules, which start checked. With no server named, a schedule
        // counts if any server's row of the report has it.
        var chosen = new HashSet<int>(DB.ExecuteDataset("SELECT TimeScheduleID FROM tsysreporttimeschedules WHERE Reportquery = @report AND " + OnServer,
            DB.NewDBParameter("@report", Request["reportquery"]), DB.NewDBParameter("@server", server)).Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row["TimeScheduleID"])));
        var selected = new Dictionary<string, string>();
        writer.Write("<form id=\"frmtimeschedules\"><table id=\"timeSchedulesTbl\" class=\"configtable\"><tbody>");
        foreach (DataRow schedule in DB.ExecuteDataset("SELECT TimeScheduleID, ScheduleName FROM tsystimeschedules ORDER BY ScheduleName").Rows)
        {
            int id = Convert.ToInt32(schedule["TimeScheduleID"]);
            string name = schedule["ScheduleName"].ToString();
            // For example, schedule 7 named "Nightly" that is already chosen adds
            // "timeschedule_7": "Nightly".
            if (chosen.Contains(id)) selected["timeschedule_" + id] = name;
            writer.Write("<tr id=\"timeschedule_" + id + "\"><td><input type=\"checkbox\" class=\"timeschedulechk\"" + (chosen.Contains(id) ? " checked=\"checked\"" : "") +
                " /></td><td>" + HttpUtility.HtmlEncode(name) + "</td></tr>");
        }
        // An empty string is written instead of "{}" when nothing is chosen, which matches the
        // script's $.isEmptyObject check.
        writer.Write("</tbody></table><input type=\"hidden\" id=\"tempSelectedTimeSchedules\" value=\"" + Encode(selected.Count == 0 ? "" : JsonConvert.SerializeObject(selected)) + "\" />");
        writer.Write("<table id=\"selectedTimeSchedulesTbl\" style=\"display: none;\"></table><input type=\"hidden\" id=\"selectedTimeSchedules\" /></form>");
        // Every checkbox change rebuilds the whole map from the checked rows, taking each name
        // from the row's second cell.
        writer.Write("<script type=\"text/javascript\">$('#frmtimeschedules .timeschedulechk').on('change', function () { var chosen = {};" +
            " $('#frmtimeschedules .timeschedulechk:checked').each(function () { var row = $(this).closest('tr'); chosen[row.attr('id')] = row.find('td:nth-child(2)').text(); });" +
            " $('#tempSelectedTimeSchedules').val($.isEmptyObject(chosen) ? '' : JSON.stringify(chosen)); });</script>");
    }

    // The report's time schedules become those chosen (0: none), on its server or on each server that mails it.
    void SaveTimeSchedules(string server)
    {
        string report = Request["reportquery"];
        // With no server named, every server that has a row for the report gets the same
        // schedules.
        var servers = server != "" ? new List<string> { server } : DB.ExecuteDataset("SELECT DISTINCT Servername FROM tsysreports WHERE Reportquery = @report",
            DB.NewDBParameter("@report", report)).Rows.Cast<DataRow>().Select(row => row["Servername"].ToString()).ToList();
        // For example, "3,0,5" gives [3, 5], and "0" or "" gives none, so the report's schedules
        // are only deleted. A part that is not a number makes int.Parse throw.
        var schedules = (Request["selectedtimeschedules"] ?? "").Split(',').Where(id => id != "" && id != "0").Select(int.Parse).ToList();
        foreach (string name in servers)
        {
            // The schedules are replaced, not merged: all of the report's rows for this server are
            // deleted before the chosen ones are inserted.
            DB.ExecuteSQL("DELETE FROM tsysreporttimeschedules WHERE Reportquery = @report AND Servername = @server",
                DB.NewDBParameter("@report", report), DB.NewDBParameter("@server", name));
            foreach (int schedule in schedules)
                DB.ExecuteSQL("INSERT INTO tsysreporttimeschedules (Reportquery, Servername, TimeScheduleID) VALUES (@report, @server, @schedule)",
                    DB.NewDBParameter("@report", report), DB.NewDBParameter("@server", name), DB.NewDBParameter("@schedule", schedule));
        }
    }
}
