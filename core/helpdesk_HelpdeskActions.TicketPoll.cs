using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using Newtonsoft.Json;

/// <summary>The ticket screen's poll (pollticket: part 102's Getnewnotes, every 20 s and after each ticket action), which
/// draws the ticket: its data, the notes, attachments and events after those the screen has (lastnoteid, lastfileid,
/// lastscheduleid), the edited notes, subscribers, CC users, custom fields and requester. No table keeps a follow-up flag,
/// a personal mark, unsent or outside notes, or who is editing the ticket or adding a note: those are empty, as are the
/// ticket's age and the note under an edited description, whose wording no first-commit code gives; the history counts
/// none, as gettickethistory lists none.</summary>
public partial class helpdesk_HelpdeskActions
{
    private void PollTicket()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        LS.User user = LS.User.Current();
        Func<IDbDataParameter> id = () => DB.NewDBParameter("@ticketId", ticket);
        Func<object, string> h = value => HttpUtility.HtmlEncode(Convert.ToString(value));
        Func<object, string> when = value => Date(value)?.ToString(user.DateTimeFormat) ?? "";
        DataRow t = DB.GetFirstDataRow(@"SELECT htblticket.subject, htblticket.ticketstateid, htblticket.tickettypeid, htblticket.fromuserid, htblticket.slaname, htblticket.[date],
            htblticketstates.statename, htblticketstates.color AS statecolor, htbltickettypes.typename, htbltickettypes.icon, htblteams.teamname, htblteams.color AS teamcolor,
            htblpriorities.name AS priorityname, htblpriorities.color AS prioritycolor, agentusers.displayname AS agentname,
            (SELECT note FROM htblnotes WHERE htblnotes.ticketid = htblticket.ticketid AND notetype = 3) AS description,
            (SELECT MAX(htblnotes.[date]) FROM htblnotes WHERE htblnotes.ticketid = htblticket.ticketid) AS lastnote,
            (SELECT MAX(htbloldticketdata.changed) FROM htbloldticketdata WHERE htbloldticketdata.ticketid = htblticket.ticketid) AS lastedit
            FROM htblticket LEFT JOIN htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid
            LEFT JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid LEFT JOIN htblpriorities ON htblpriorities.priorityid = htblticket.priority
            LEFT JOIN htblteams ON htblteams.teamid = (SELECT MIN(teamid) FROM htblticketteam WHERE htblticketteam.ticketid = htblticket.ticketid)
            LEFT JOIN htblagents ON htblagents.agentid = htblticket.agentid LEFT JOIN htblusers AS agentusers ON agentusers.userid = htblagents.userid
            WHERE htblticket.ticketid = @ticketId", id());
        var notes = DB.ExecuteDataset(@"SELECT htblnotes.noteid, htblnotes.notetype, htblnotes.note, htblnotes.[date], htblnotes.userid, htblusers.email, htblusers.userdomain,
            htblusers.username, htblusers.displayname, htblnotes.timeworked, (SELECT COUNT(*) FROM htblnotehistory WHERE htblnotehistory.noteid = htblnotes.noteid) AS edits
            FROM htblnotes LEFT JOIN htblusers ON htblusers.userid = htblnotes.userid WHERE htblnotes.ticketid = @ticketId AND htblnotes.notetype IN (1, 2) ORDER BY htblnotes.noteid", id()).Rows.Cast<DataRow>().ToList();
        int worked = notes.Sum(n => Utils.FixDbNull<int>(n["timeworked"]));
        DateTime changed = LastChange(t);

        Response.Clear();
        Response.ContentType = "application/json";
        Response.Write(JsonConvert.SerializeObject(new
        {
            Redirect = false,
            Status = "1",
            LastUpdate = changed.ToString("yyyy-MM-dd HH:mm:ss"),
            EditRestriction = 0,
            EditingUsers = "",
            // [noteid, notetype, note, date, userid, e-mail, domain, user name, display name, name shown, file, may edit, outside note, picture]
            Lastnotes = notes.Where(n => Convert.ToInt32(n["noteid"]) > Number("lastnoteid")).Select(n => new object[] { n["noteid"], n["notetype"], n["note"], when(n["date"]),
                n["userid"], Convert.ToString(n["email"]), h(n["userdomain"]), h(n["username"]), h(n["displayname"]), h(n["displayname"]), "", "1", "", Picture(n) }),
            // [file uid, name, icon, attachment id (lastfileid), noteid, hash, attachment id, file id]
            Lastfiles = DB.ExecuteDataset(@"SELECT htblfiles.uid, htblattachements.filename, htblattachements.attachmentid, htblattachements.noteid, htblfiles.bithash, htblattachements.fileid
                FROM htblattachements JOIN htblnotes ON htblnotes.noteid = htblattachements.noteid LEFT JOIN htblfiles ON htblfiles.fileid = htblattachements.fileid
                WHERE htblnotes.ticketid = @ticketId AND htblattachements.attachmentid > @after ORDER BY htblattachements.attachmentid", id(), DB.NewDBParameter("@after", Number("lastfileid")))
                .Rows.Cast<DataRow>().Select(f => new object[] { f["uid"], h(f["filename"]), General.GetIcon(Convert.ToString(f["filename"])), f["attachmentid"], f["noteid"], f["bithash"], f["attachmentid"], f["fileid"] }),
            // [scheduleid, title, start, end, description, owner, editable, repeats, ends, occurrences, summary]
            Lastschedules = DB.ExecuteDataset(@"SELECT htblschedule.scheduleid, htblschedule.title, htblschedule.[date], htblschedule.enddate, htblschedule.description, htblusers.displayname,
                htblschedulerepeat.repeatid, htblschedulerepeat.ends, htblschedulerepeat.occurrences FROM htblschedule LEFT JOIN htblschedulerepeat ON htblschedulerepeat.scheduleid = htblschedule.scheduleid
                LEFT JOIN htblagents ON htblagents.agentid = htblschedule.createdby LEFT JOIN htblusers ON htblusers.userid = htblagents.userid
                WHERE htblschedule.ticketid = @ticketId AND COALESCE(htblschedule.deleted, 0) = 0 AND htblschedule.scheduleid > @after ORDER BY htblschedule.scheduleid", id(), DB.NewDBParameter("@after", Number("lastscheduleid")))
                .Rows.Cast<DataRow>().Select(s => new object[] { s["scheduleid"], h(s["title"]), when(s["date"]), when(s["enddate"]), h(s["description"]), h(s["displayname"]),
                    EventController.IsEventEditable(EventController.GetCachedEvent(Convert.ToInt32(s["scheduleid"]))).ToString(), (s["repeatid"] != DBNull.Value).ToString(), Convert.ToString(s["ends"]), Convert.ToString(s["occurrences"]), "" }),
            DeletedAttachments = new object[0],
            // [agent, -, -, state, state style, state id, type, type icon, team, team colour, priority colour, priority]
            TicketData = new object[] { h(t["agentname"]), "", "", h(t["statename"]), LS.WS.HelpdeskActions.GetStateStyle(Convert.ToString(t["ticketstateid"]), Convert.ToString(t["statecolor"])),
                Convert.ToString(t["ticketstateid"]), h(t["typename"]), HttpUtility.UrlPathEncode(Convert.ToString(t["icon"])), h(t["teamname"]), Convert.ToString(t["teamcolor"]),
                Convert.ToString(t["prioritycolor"]), h(t["priorityname"]) },
            AgentImg = "agent.png",
            UpdateText = Tr.Do("last updated on", Tr.TranslationEncoding.Html) + " " + h(changed.ToString(user.DateTimeFormat)),
            AddingNotes = 0,
            NoteUsers = "",
            EditedNotes = notes.Where(n => Convert.ToInt32(n["edits"]) > 0).Select(n => new object[] { n["noteid"], n["note"], "1" }),
            SLA = h(t["slaname"]),
            Age = "",
            // [subscriptionid, type, name, user name, domain, userid]
            Subscribers = DB.ExecuteDataset(@"SELECT htblticketsubscribers.subscriptionid, htblticketsubscribers.type, htblusers.displayname, htblusers.username, htblusers.userdomain, htblusers.userid
                FROM htblticketsubscribers JOIN htblagents ON htblagents.agentid = htblticketsubscribers.agentid JOIN htblusers ON htblusers.userid = htblagents.userid
                WHERE htblticketsubscribers.ticketid = @ticketId ORDER BY htblticketsubscribers.subscriptionid", id()).Rows.Cast<DataRow>().Select(s => s.ItemArray),
            Flag = "",
            Unsentnotes = new object[0],
            Customfields = CustomFieldRows(ticket, Utils.FixDbNull<int>(t["tickettypeid"])),
            Ispersonal = "",
            Subject = h(t["subject"]),
            Description = Convert.ToString(t["description"]),
            TimeWorked = "1",
            NotesTimeWorked = notes.Where(n => Utils.FixDbNull<int>(n["timeworked"]) > 0).Select(n => n["noteid"] + "|" + Worked(Utils.FixDbNull<int>(n["timeworked"]))),
            TimeWorkedOn = worked == 0 ? "" : Worked(worked),
            DescriptionEdit = "",
            AddCCClient = !(user.IsAgent() && user.IsInRole(LS.Enums.Permission.TicketUsermanage) && TicketController.HasEditRights(ticket))
                && Utils.FixDbNull<bool>(((DataTable)Application["hdsetup"]).Rows[0]["clientcc"]),
            CCusers = UserDetails("userid IN (SELECT userid FROM htblticketuserrelation WHERE ticketid = @id)", ticket),
            OutsideNotes = new object[0],
            ClientData = UserDetails("userid = @id", Utils.FixDbNull<int>(t["fromuserid"])).FirstOrDefault() ?? new object[0],
            HistoryCount = 0,
        }));
    }

    /// <summary>Minutes worked as the ticket screen shows them: "1d 2h 5m" (no days when under one).</summary>
    private static string Worked(int minutes)
    {
        return (minutes / 1440 > 0 ? minutes / 1440 + "d " : "") + (minutes % 1440 / 60) + "h " + (minutes % 60) + "m";
    }

    /// <summary>The user's picture (Thumbnail.aspx) at 32 pixels, from a row with username and userdomain.</summary>
    private static string Picture(DataRow user)
    {
        return General.PathPrefix() + "Thumbnail.aspx?user=" + HttpUtility.UrlEncode(Convert.ToString(user["username"])) + "&domain=" + HttpUtility.UrlEncode(Convert.ToString(user["userdomain"])) + "&size=32"
            + LS.WS.HelpdeskActions.GetUserImageVersion(Convert.ToString(user["userid"]), Convert.ToString(user["userdomain"]), Convert.ToString(user["username"]));
    }

    /// <summary>The helpdesk users (which: a condition on @id) as setClientData and ccUserAppend read them: [userid, name,
    /// user name, domain, e-mail, address, company, department, telephone, mobile, info, their number of tickets, the
    /// first and the last one's date, picture].</summary>
    private List<object[]> UserDetails(string which, int id)
    {
        return DB.ExecuteDataset(@"SELECT userid, displayname, username, userdomain, email, address, company, department, telephone, mobile, info,
            (SELECT COUNT(*) FROM htblticket WHERE fromuserid = htblusers.userid) AS tickets, (SELECT MIN([date]) FROM htblticket WHERE fromuserid = htblusers.userid) AS firstticket,
            (SELECT MAX([date]) FROM htblticket WHERE fromuserid = htblusers.userid) AS lastticket FROM htblusers WHERE " + which + " ORDER BY displayname", DB.NewDBParameter("@id", id))
            .Rows.Cast<DataRow>().Select(u => u.ItemArray.Take(12).Select(Convert.ToString).Concat(new[] { "firstticket", "lastticket" }.Select(c => Date(u[c])?.ToString(LS.User.Current().DateFormat) ?? ""))
                .Concat(new[] { Picture(u) }).ToArray<object>()).ToList();
    }

    /// <summary>The ticket's custom field rows as the ticket form's builder writes them (getcustfields): the fields of its
    /// type but the linked ones, then, after a separator, those left from an earlier type that hold a value.</summary>
    private string CustomFieldRows(int ticket, int typeId)
    {
        var rows = new StringWriter();
        Server.Execute(new Writes(() =>
        {
            int j = 0;
            var fields = HDCustomFieldController.GetTicketCustomFields(ticket, typeId);
            foreach (var cf in fields.Values.Where(f => !f.Linked)) HDCustomFieldController.RenderCustomField(cf, -1, typeId, false, ref j, fields, null);
            j = 0;
            var independent = HDCustomFieldController.GetIndependantCustomFields(ticket, typeId);
            foreach (var cf in independent.Values.Where(f => !string.IsNullOrEmpty(f.Data)))
            {
                if (j == 0) Response.Write("<tr class='fieldSeparator'><td colspan='5'><div class='lijntje' style='margin: 10px 0px;'></div></td></tr>");
                HDCustomFieldController.RenderCustomField(cf, -1, typeId, true, ref j, independent, null);
            }
        }), rows, true);
        return rows.ToString();
    }

    /// <summary>Runs a builder that writes to the response, so that Server.Execute catches what it writes.</summary>
    private sealed class Writes : IHttpHandler
    {
        private readonly Action write;

        public Writes(Action write)
        {
            this.write = write;
        }

        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            write();
        }
    }
}
